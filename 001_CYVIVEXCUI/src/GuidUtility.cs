using System;

namespace CYVIVEX.CUI
{
    /// <summary>
    /// This static class provides universal unique ids (GUIDS) used by COMOS and by UBIQULEs inner workings in COMOS
    /// </summary>
    public static class GuidUtility
    {
        /// <summary>
        /// The module id of the CUI plug-in.
        /// </summary>
        public static Guid CUI_MODULE_UID => new Guid("5D1F3C7A-2B84-4E6F-9A31-C0E8B7D24F19");

        /// <summary>
        /// Defines the parent <see cref="CYVIVEX.CUI.ProxyPlugin.MetaProxy"/> of all <see cref="CYVIVEX.CUI.ComosPluginMenuC"/>
        /// </summary>
        public static Guid COMOS_METAPROXY_UID
        {
            // Changing this literal orphans every menu object already parented to the old id.
            get
            {
                // Each read builds a new Guid from the literal, so callers get equal values but no
                // shared instance; these ids must match the ones already stored in the platform.
                return new Guid("301427E4-8234-4381-8868-3A28BB1EF052");
            }
        }
        /// <summary>
        /// Defines the parent <see cref="CYVIVEX.CUI.ProxyPlugin.MetaProxy"/> of all <see cref="CYVIVEX.CUI.ProxyPlugin.ComosProxyPlugInController"/>
        /// </summary>
        public static Guid COMOS_METAPROXY_PROPERTY_UID
        {
            // Identifies the meta proxy of the proxy plugin controllers; it must stay distinct
            // from COMOS_METAPROXY_UID.
            get
            {
                return new Guid("73EB54A9-5C13-493A-847F-BD42353956CD");
            }
        }

        /// <summary>
        /// Defines the admin interface for COMOS
        /// </summary>
        public static Guid COMOS_INTERFACE_ADMIN
        {
            get
            {
                // Holds the same value as INTERFACE_ADMIN_COMOS; if one changes, the other must
                // change with it or lookups by either name diverge.
                return new Guid("E09BFECA-18E1-45E5-A605-038912882C2D");
            }
        }

        public static Guid CONTROL_TYPE_SELLIST_UID
        {
            get
            {
                // Selective list control type; the value must match the control type already
                // defined in the platform.
                return new Guid("EDFBF457-57AA-4B29-9FEB-24F9AEE28E38");
            }
        }

        /// <summary>
        /// Reference to the enum container description for a <see cref="CYVIVEX.CUI.ProxyPlugin.AdminInterfaces.CUIEventAction"/>
        /// <para>
        /// Defines the available <see cref="CYVIVEX.CUI.ProxyPlugin.AdminInterfaces.CUIEventAction"/>s to select in the detail dialogue
        /// </para>
        /// </summary>
        public static Guid CUI_EVENT_ACTION_ENUM
        {
            get
            {
                // Points to the enum container that lists the selectable event actions in the
                // detail dialogue.
                return new Guid("A3EB95D8-7535-4CB6-ABD2-0D69E08D2B13");
            }
        }

        /// <summary>
        /// Defines the COMOS import_type for <see cref="Content.SelectiveList2"/>
        /// <para>
        /// Used to select costum imports for a given <see cref="CYVIVEX.CUI.ProxyPlugin.AdminInterfaces.CUIInterface"/>
        /// </para>
        /// </summary>
        public static Guid CUI_COMOS_IMPORT_TYPE_SELECTIVE_LIST
        {
            get
            {
                // Selective list used to pick custom imports per interface.
                return new Guid("F41AF24F-1129-45C3-8108-B8A796CF48A6");
            }
        }

        /// <summary>
        /// Defines the parent <see cref="CUI.COMOSProxies.BaseClasses.DeviceProxy"/> of all <see cref="CYVIVEX.CUI.COMOSProxies.ComosDevice"/>s
        /// </summary>
        public static Guid COMOS_DEVICE_PROXY
        {
            get
            {
                // Parent proxy of device objects; renaming or changing it splits existing devices
                // from new ones.
                return new Guid("D2FD7374-8C12-47AB-8FF3-910B6E082D94");
            }
        }

        /// <summary>
        /// Defines the parent <see cref="CUI.COMOSProxies.ComosDocument"/> of all <see cref="CYVIVEX.CUI.COMOSProxies.ComosDocument"/>s
        /// </summary>
        public static Guid COMOS_DOCUMENT_PROXY
        {
            get
            {
                // Parent proxy of document objects.
                return new Guid("7A8020A5-46A0-4CAC-889D-1851ED33BCFC");
            }
        }

        /// <summary>
        /// Defines the parent <see cref="CUI.COMOSProxies.ComosRevision"/> of all <see cref="CYVIVEX.CUI.COMOSProxies.ComosDocument"/>s
        /// </summary>
        public static Guid COMOS_REVISION_PROXY
        {
            get
            {
                // Parent proxy of revision objects, kept apart from the document proxy.
                return new Guid("303644C9-6E3F-4919-83FA-DBA8CA79DF4B");
            }
        }

        /// <summary>
        /// Defines the n7 login class it nesseccary to login to comos electron
        /// </summary>
        public static Guid COMOS_LOGIN
        {
            get
            {
                // Login class; all login lookups rely on this id.
                return new Guid("9BC3FD2E-888C-44D6-8B27-B44BC0D129CE");
            }
        }

        /// <summary>
        /// Defines the N7 comos project class no guarantuee that the project is opened at a given time
        /// </summary>
        public static Guid COMOS_PROJECT
        {
            get
            {
                // Project class; holding its id does not mean a project is open.
                return new Guid("AE40699E-400E-4A7F-9370-8CD6AB183C8F");
            }
        }

        /// <summary>
        /// Defines the class of the object that executes all script actions on the Comos server.
        /// </summary>
        public static Guid CUI_CLS_COMOS_UBIQULE
        {
            get
            {
                // Class of the object that runs script actions on the server.
                return new Guid("549F06F6-AFBE-45CA-98A9-FFE3BE89BC85");
            }
        }

        /// <summary>
        /// Defines the class of the item that receives messages from comos about actions to take on import.
        /// </summary>
        public static Guid CUI_CLS_COMOS_IMPORT_ITEM
        {
            get
            {
                // Import items and export items below use distinct classes so message direction
                // can be told apart by class alone.
                return new Guid("EA51F779-5DE9-413C-ABF3-A43D37005122");
            }
        }
        /// <summary>
        /// Defines the class of the item that sends messages to comos about required actions on export.
        /// </summary>
        public static Guid CUI_CLS_COMOS_EXPORT_ITEM
        {
            get
            {
                return new Guid("80967FAE-3C66-447D-9A7C-E731AF251E66");
            }
        }
        /// <summary>
        /// Defines the class of the item that contains the import and export items communicating with comos.
        /// </summary>
        public static Guid CUI_CLS_COMOS_CONTENT
        {
            get
            {
                // Lower case literal; Guid parsing ignores case, so comparisons are unaffected.
                return new Guid("23c90ba9-f1e8-4dc9-a931-596f32f9db9c");
            }
        }
        /// <summary>
        /// Guid of the folder, that contains the <see cref="CUI.ProxyPlugin.ComosProxyPlugInController"/>.
        /// </summary>
        public static Guid COMOS_PROXY_ROOT
        {
            get
            {
                // Folder that holds the proxy plugin controller.
                return new Guid("1a83d93d-016f-4493-a4d5-c245526725c2");
            }
        }

        /// <summary>
        /// Defines the class, that contains a system event
        /// </summary>
        public static Guid CUI_SYSTEM_EVENT
        {
            get
            {
                // Class of a system event object.
                return new Guid("D0CFCDA3-0F9D-4AE0-A2DB-9FEDAFD00363");
            }
        }

        /// <summary>
        /// Defines the enum, where all known import conflicts are listed
        /// </summary>
        public static Guid IMPORT_CONFLICTS
        {
            get
            {
                // Enum of known import conflicts; its counterpart for export follows.
                return new Guid("9883CF2A-47EB-4873-8FE5-DBFEDA5A5ACC");
            }
        }
        /// <summary>
        /// Defines the enum, where all known export conflicts are listed
        /// </summary>
        public static Guid EXPORT_CONFLICTS
        {
            get
            {
                // Export conflicts enum, separate from the import conflicts enum.
                return new Guid("DEE32A2F-8796-4A09-9951-72AA55C2F8B9");
            }
        }
        /// <summary>
        /// Defines the class, that contains a guid to be notified in case of event
        /// </summary>
        public static Guid EVENT_NOTIFICATION
        {
            get
            {
                // Class holding the id to be notified when an event occurs.
                return new Guid("846FD096-899C-443F-863B-3EC518E116E1");
            }
        }
        /// <summary>
        /// Defines the enum containing the notification result.
        /// </summary>
        public static Guid ENUM_EVENT_NOTIFICATION_STATUS
        {
            get
            {
                // Enum of notification result states.
                return new Guid("3AD26ECE-B67A-4D55-882C-005CA59BA8EA");
            }
        }
        #region Plugin Interface UID
        /// <summary>
        /// Defines the colums and model of the list for plugin <see cref="CUI.ProxyPlugin.ComosProxyPlugInController"/>
        /// </summary>
        public static Guid MPP_COMOS_UID
        {
            get
            {
                // Each MPP_* id below pairs with an array of the same name plus
                // _VIRTUAL_PROPERTIES.
                return new Guid("ae1a9097-3bc8-47be-9180-e3b0c775287f");
            }
        }

        public static Guid[] MPP_COMOS_UID_VIRTUAL_PROPERTIES
        {
            get
            {
                // A new array is returned on every read, so a caller that modifies it cannot alter
                // the shared ids; the order of entries may matter to consumers.
                return new Guid[]
                {
                    new Guid("4d6a0119-84f8-4e2a-9034-8bbe27e87d1e"),
                    new Guid("08b6a0de-6b1c-4a23-9ce2-7859ca7eedc0"),
                    new Guid("7666b3fd-3669-486b-bf7a-4d80a21ba0ae"),
                    new Guid("fd3c4f8f-d5f6-4bf6-b957-5f80cd2ab4b2")
                };
            }
        }

        public static Guid MPP_COMOS_NAME
        {
            get
            {
                // Meta proxy property for the name, paired with MPP_COMOS_NAME_VIRTUAL_PROPERTIES.
                return new Guid("f630a6f5-f992-4940-943a-247156203d8c");
            }
        }

        public static Guid[] MPP_COMOS_NAME_VIRTUAL_PROPERTIES
        {
            get
            {
                // Two virtual properties here, against four for MPP_COMOS_UID; callers must not
                // assume a fixed length.
                return new Guid[]
                {
                    new Guid("ffa827fd-2956-4622-9f9f-6a4e5c9b9b6a"),
                    new Guid("1004754e-ce42-4c4f-89ab-64e3458c5200")
                };
            }
        }

        public static Guid MPP_COMOS_LABEL
        {
            get
            {
                // Meta proxy property for the label.
                return new Guid("2ecc97d2-38c0-42a3-a853-841d82607123");
            }
        }

        public static Guid[] MPP_COMOS_LABEL_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("de65ebb8-5bd6-4f58-b499-d0e9a301daaf"),
                    new Guid("a0d26936-5616-47e2-893f-3722d5711794")
                };
            }
        }

        public static Guid MPP_COMOS_DESCR
        {
            get
            {
                // Meta proxy property for the description.
                return new Guid("db10e2d2-e5be-4c17-b592-cd681105e4c6");
            }
        }

        public static Guid[] MPP_COMOS_DESCR_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("1e220867-5523-40c7-928e-ba3036da68a3"),
                    new Guid("022d28d2-ed8e-467f-bcf4-0639b189731a")
                };
            }
        }

        public static Guid MPP_COMOS_DESCR_M
        {
            get
            {
                // Upper case literal unlike its neighbours; case does not affect the parsed value.
                return new Guid("BA8F01AA-9EA9-474B-BA41-7205654FE60E");
            }
        }

        public static Guid[] MPP_COMOS_DESCR_M_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("B2BC7635-E8F7-4D62-9AB1-23BF81AC5B2B"),
                    new Guid("48213F63-9C65-416A-99F4-E948F9C6B39A")
                };
            }
        }

        public static Guid MPP_COMOS_OWNER
        {
            get
            {
                // Meta proxy property for the owner, with four virtual properties.
                return new Guid("a3c85c6f-3638-454f-af27-6427159eda8a");
            }
        }

        public static Guid[] MPP_COMOS_OWNER_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("0d71d232-11e7-4010-b29b-f3a886a969d0"),
                    new Guid("3236d57e-3cfa-4d9e-8585-f992c7c6820a"),
                    new Guid("26302cb4-14d8-4ec6-9fb5-d33c26d4bccc"),
                    new Guid("029b4589-0928-4a15-b91c-5c8c1ad32fa1")
                };
            }
        }

        public static Guid MPP_COMOS_CDEVICE
        {
            get
            {
                // Meta proxy property for the CDevice.
                return new Guid("9c489a51-1c37-484a-ac42-81c203888b50");
            }
        }

        public static Guid[] MPP_COMOS_CDEVICE_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("9cfa46ad-c8bf-421d-a271-ae313934298e"),
                    new Guid("c3e5f555-b007-4c94-80d3-220a147f1e29")
                };
            }
        }

        public static Guid MPP_COMOS_CTS
        {
            get
            {
                // Meta proxy property for the CTS value.
                return new Guid("ac605112-4c68-4bff-9097-70f11aadba77");
            }
        }

        public static Guid[] MPP_COMOS_CTS_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("d916c97f-8cc5-40c1-a05e-525e5b1a09c5"),
                    new Guid("3b0be7a5-c6ba-418b-8b52-5c5dfcd38200")
                };
            }
        }

        #endregion Plugin Interface UID

        /// <summary>
        /// Defines the root folder of all interfaces
        /// </summary>
        public static Guid INTERFACE_ADMIN_ROOT
        {
            get
            {
                // Verbatim string prefix has no effect here, since the literal has no escapes.
                return new Guid(@"c65480bb-da32-4a51-95d0-2a570ca8b8f4");
            }
        }

        /// <summary>
        /// Defines the interface created by UBIQULE
        /// </summary>
        public static Guid INTERFACE_ADMIN_COMOS
        {
            get
            {
                // Same value as COMOS_INTERFACE_ADMIN.
                return new Guid(@"E09BFECA-18E1-45E5-A605-038912882C2D");
            }
        }
        #region Plugin Relation UID
        /// <summary>
        /// relationclass for getting from comos project to ubiqule translation project.
        /// </summary>
        public static Guid PROJECT_LANGUAGE_RELATION
        {
            get
            {
                // Relation from project to translation project; RELATION_PROJECT_LANGUAGE is a
                // different id despite the similar name.
                return new Guid(@"89d0b992-3ece-4f93-a765-cddcbaecd962");
            }
        }

        /// <summary>
        /// relationclass for getting from ubiqule translation project to relationdata objekt.
        /// </summary>
        public static Guid RELATION_DATA
        {
            get
            {
                // Relation from translation project to relation data object.
                return new Guid(@"aa107c40-9fd2-4177-8fd2-4971ae4539f9");
            }
        }

        /// <summary>
        /// relationclass for getting from comos document to an execution doc.
        /// </summary>
        public static Guid EXECUTION_REF
        {
            get
            {
                // Relation from a document to an execution document.
                return new Guid(@"5BA035F3-10D4-4447-BDD2-C08D39666C4D");
            }
        }

        /// <summary>
        /// relationclass for getting from comos document to an COMOS_OWNER.
        /// </summary>
        public static Guid REF_COMOSOWNER
        {
            get
            {
                // Relation from a document to its owner object.
                return new Guid(@"B35E334E-9EC7-4D52-8564-4DE2227F9FB0");
            }
        }

        /// <summary>
        /// relationclass for getting from LK_PROJECT to rootfolder of the mappingproperties.
        /// </summary>
        public static Guid REF_COMOS_LK_PROJECT
        {
            get
            {
                // Relation from the project to the root folder of the mapping properties.
                return new Guid(@"7E9C76C8-EFBD-4553-BE63-F66074295B92");
            }
        }


        /// <summary>
        /// relationclass for getting from orgdocumen to a ubiqule relationdata object.
        /// </summary>
        public static Guid RELATION_PROJECT_LANGUAGE
        {
            get
            {
                // Distinct from PROJECT_LANGUAGE_RELATION; do not swap the two.
                return new Guid(@"A7BA0F10-2C84-4E24-94CB-48C762F75D66");
            }
        }

        /// <summary>
        /// relationclass for getting from comosdoc to comos doctype.
        /// </summary>
        public static Guid COMOS_DOCUMENT_TYPE_PROXY
        {
            get
            {
                // Document type proxy class.
                return new Guid(@"2B6A3C09-152B-48A5-A31F-4A40A617C5E8");
            }
        }
        /// <summary>
        /// relationclass for getting from comosdoc to comos doctype.
        /// </summary>
        public static Guid COMOS_NATIVE_DOCUMENT_PROXY
        {
            get
            {
                // Native document proxy class.
                return new Guid(@"ACA4DF5A-6DBC-4283-B65D-F9F0F82B8294");
            }
        }

        /// <summary>
        /// relationclass for getting from comosdoc to comos doctype.
        /// </summary>
        public static Guid REF_DOC_TYPE
        {
            get
            {
                // Relation from a document to its document type; COMOS_DOC_TYPE_REFERENCE covers
                // both original and reference documents.
                return new Guid(@"5205AAA4-AB84-40AD-8E50-51AE84A8C89E");
            }
        }

        /// <summary>
        /// relationclass for getting from UBIQULE_LINK_TOOL to owning comos company
        /// </summary>
        public static Guid REF_UBIQULE_COMOS_OWNER
        {
            get
            {
                // Relation from the link tool object to its owning object.
                return new Guid(@"334520A6-62A3-4B85-9668-941AB03F42AD");
            }
        }

        public static Guid COMOS_EXTERNAL_DOCUMENT_PROXY
        {
            get
            {
                // External document proxy class.
                return new Guid(@"60A6F1D2-E5BB-437F-9BAB-EBE4262A1B2D");
            }
        }
        #endregion Plugin Relation UID

        #region Document Details
        /// <summary>
        /// Metaproxy property that takes care of the fileending propertylabel.
        /// </summary>
        public static Guid MPP_COMOS_FILE_ENDING
        {
            get
            {
                // Meta proxy property for the file ending label.
                return new Guid("F07474A5-BF1C-40E6-9A50-B2A417676554");
            }
        }

        /// <summary>
        /// virtual properties that belong to a <see cref="GuidUtility.MPP_COMOS_FILE_ENDING"/>.
        /// </summary>
        public static Guid[] MPP_COMOS_FILE_ENDING_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                  new Guid("DA86906C-36F2-4362-B5AB-7C57D723F981"),
                  new Guid("11F73695-9172-4A3A-8603-0A82DEE747D6")
                  
                };
            }
        }

        /// <summary>
        /// Metaproxy property that takes care of the doctype.
        /// </summary>
        public static Guid MPP_COMOS_DOCUMENT_TYPE
        {
            get
            {
                // Meta proxy property for the document type, with four virtual properties.
                return new Guid("2DB54C20-F373-4CC2-8C82-240BF3D9F4DC");
            }
        }

        /// <summary>
        /// virtual properties that belong to a <see cref="GuidUtility.MPP_COMOS_DOCUMENT_TYPE"/>.
        /// </summary>
        public static Guid[] MPP_COMOS_DOCUMENT_TYPE_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                  new Guid("417944BB-A59A-42DE-B5EB-459FA8234A93"),
                  new Guid("1D103D92-E26E-40AF-9A8A-9112FA4BD5F0"),
                   new Guid("617DC4F3-CF66-4D04-930E-4184240B5EDF"),
                   new Guid("FEF596AE-82AC-478B-870A-6E8C197293F4")
                  
                };
            }
        }

        /// <summary>
        /// meta-property to be used in COMOS documents 
        /// </summary>
        public static Guid MPP_COMOS_DOCUMENT_DESC_2
        {
            get
            {
                // Meta property for the second description of documents.
                return new Guid("e9b9091e-33ce-471c-8f54-5a9122dca46e");
            }
        }


        /// <summary>
        /// meta-property to be used in COMOS documents 
        /// </summary>
        public static Guid MPP_COMOS_DOCUMENT_DESC_3
        {
            get
            {
                // Meta property for the third description of documents.
                return new Guid("96ab611e-43c8-4d4d-b9ca-a90278795649");
            }
        }

        /// <summary>
        /// Defines the class of the referenced document proxy.
        /// </summary>
        public static Guid COMOS_REFERENCE_DOCUMENT_PROXY
        {
            get
            {
                // Class of the reference document proxy, which links to an original document
                // through COMOS_ORG_DOC_REFERENCE.
                return new Guid( "750CC7B9-374D-4536-A857-90CEC5B57BA0");
            }
        }

        /// <summary>
        /// Defines the relationclass to reach the referenced org doc of a referenced document.
        /// </summary>
        public static Guid COMOS_ORG_DOC_REFERENCE
        {
            get
            {
                // Relation from a reference document to its original document.
                return new Guid("189eb14d-e1e0-484e-a76c-3a98adb40170");
            }
        }

        /// <summary>
        /// Defines the class of the org docs proxy.
        /// </summary>
        public static Guid COMOS_ORG_DOC
        {
            get
            {
                // Class of the original document proxy.
                return new Guid("89b9eb0a-d964-4ace-9a6f-1d62788f422a");
            }
        }

        public static Guid[] MPP_COMOS_DOCUMENT_DESC_2_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("e99cac34-ec5a-4532-842d-3a8ce74b511c"),
                     new Guid("a70a98ac-e1b0-4813-a87b-5c0ea4e490d1")
                 };
            }
        }

        public static Guid[] MPP_COMOS_DOCUMENT_DESC_3_VIRTUAL_PROPERTIES
        {
            get
            {
                return new Guid[]
                {
                    new Guid("cc9ddee0-257a-4e3f-bfcd-ae25e056c2a7"),
                     new Guid("43ef8301-7601-4b81-9e94-5b1a0cb0cc73")
                 };
            }
        }

        public static Guid[] MPP_COMOS_ORG_DOCUMENT
        {
            get
            {
                // Array of virtual properties without a matching single MPP id, unlike the other
                // arrays.
                return new Guid[]
                {
                    new Guid("eba855d6-9044-44d0-a268-9a5444373cae"),
                     new Guid("11a75312-7b98-4ac6-90ac-4f7f6c33eb4f"),
                      new Guid("23172d6d-90e1-4a56-9c7a-beca7b935324"),
                       new Guid("3ab706da-45d4-45dc-bf7f-f1f1702d3725"),
                 };
            }
        }

        public static Guid COMOS_DOCOBJS_PROXY
        {
            get
            {
                // Class of the document object proxy.
                return new Guid("f093e78b-6ce4-45a8-9bf1-5f291d942052");
            }
        }

        public static Guid MPP_COMOS_DOCOBJS_REFERENCE
        {
            get
            {
                return new Guid("75387673-1cec-478f-9d54-2c211bc16a2e");
            }
        }


        public static Guid MPP_COMOS_DOCOBJS_REFERENCE_2
        {
            get
            {
                return new Guid("aa3959b3-0214-461c-a60e-6c7134256a28");
            }
        }

        public static Guid[] MPP_COMOS_DOCOBJS_REFERNCES_1
        {
            get
            {
                // Virtual properties paired with MPP_COMOS_DOCOBJS_REFERENCE.
                return new Guid[]
                {
                    new Guid("171589e6-2545-4e7f-98cc-01f1bb2b0a3b"),
                     new Guid("7700bdfd-80cf-4999-ba51-965cfe654b4d"),
                      new Guid("15d65d10-d180-490e-823b-5afbdf075f96"),
                       new Guid("fddf71b9-a5f0-4810-934b-ec5e4b415902"),
                 };
            }
        }
        public static Guid[] MPP_COMOS_DOCOBJS_REFERNCES_2
        {
            get
            {
                // Virtual properties paired with MPP_COMOS_DOCOBJS_REFERENCE_2.
                return new Guid[]
                {
                    new Guid("a1dd05dd-ec80-490e-bb11-ea1ef997a1ab"),
                     new Guid("6db28344-2e15-45fa-96e7-86e39ce6154c"),
                      new Guid("88a098fc-bfe2-45a9-a5f2-87a6e7eaafb7"),
                       new Guid("8cff9c1a-40ac-4837-9772-763e0dc72a5a"),
                 };
            }
        }

        public static Guid REF_COMOS_DEVICE_PROXY
        {
            get
            {
                // Relation to the device proxy.
                return new Guid("ef2bd21e-037b-49d9-ad5a-99b0b8cf6244");
            }
        }

        public static Guid SYNC_DOCOBJS
        {
            get
            {
                // Id used for synchronizing document objects.
                return new Guid("080bb23c-8eb9-4387-ba4c-32cee37a32fc");
            }
        }

        /// <summary>
        /// relationclass for getting from comosdoc (org and ref) to comos doctype.
        /// </summary>
        public static Guid COMOS_DOC_TYPE_REFERENCE
        {
            get
            {
                // Relation from original and reference documents to their document type.
                return new Guid(@"C95CCE3B-8C1B-4B3D-931C-DFA7C76AB2FD");
            }
        }

        #endregion Document Details
    }
}
