#region Using directives
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

using CYVIVEX.Interface;

using CYVIVEX.Data.SystemDefinitions;
#endregion

namespace CYVIVEX.CUI.SystemDefinitions
{
    /// <summary>
    /// Declares a system-design meta class whose own meta properties are a control type and a
    /// nested name, and whose parent is resolved from the environment.
    /// </summary>
    public class ComosMetaPropertyMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "COMOSMETAPROPERTY";
        private const string NAMESPACE = "Comos.Interface.Administration";
        private const string DESCRIPTION = "Comos Meta Proxy Property";

        /// <summary>
        /// Static and shared by every instance, and taken from GuidUtility rather than declared
        /// here; the constructor passes it to InitUidAndEnvironment, so all instances of this class
        /// get the same identity.
        /// </summary>
        public static Guid UID = GuidUtility.COMOS_METAPROXY_PROPERTY_UID;

        public ComosMetaPropertyMetaClass(CYVIVEXEnvironment environment)
        {
            // Identity and environment are set first, ahead of the strings, the module id and the
            // property list that the later calls apply.
            this.InitUidAndEnvironment(ComosMetaPropertyMetaClass.UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            // Every class here tags itself with CUIPlugin.ID, so all these definitions are
            // attributed to the same plugin module.
            this.SetModuleId(CUIPlugin.ID);

            var metaProperties = new List<Guid>();

            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_CONTROLTYPE);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_NESTEDNAME);

            // The list order is the order the ids reach DefineMetaProperties: control type first,
            // nested name second.
            DefineMetaProperties(metaProperties);
        }

        public override MetaClass Inheritance
        {
            get
            {
                // The parent is looked up in the environment on every read rather than cached in a
                // field, so it reflects whatever the environment holds for
                // META_CLASS_PROXY_META_CLASS at that moment.
                return this.Environment.GetSystemMetaClass(SystemObjects.META_CLASS_PROXY_META_CLASS);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }

    }

    /// <summary>
    /// Declares a system-design meta class whose meta property list comes from the overridable
    /// GetMetaProperties, so subclasses such as ComosMetaProxyMetaClass480 can extend it without
    /// repeating the constructor.
    /// </summary>
    public class ComosMetaProxyMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "COMOSMETAPROXY";
        private const string NAMESPACE = "Comos.Interface.Administration";
        private const string DESCRIPTION = "Comos Meta Proxy";

        public static Guid UID = GuidUtility.COMOS_METAPROXY_UID;

        public ComosMetaProxyMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(ComosMetaProxyMetaClass.UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);

            // GetMetaProperties is virtual and is called from this constructor, so a derived
            // override runs before the derived constructor body; overrides must therefore not
            // depend on fields that the derived constructor sets.
            var metaProperties = GetMetaProperties();
            DefineMetaProperties(metaProperties);
        }

        protected virtual List<Guid> GetMetaProperties()
        {
            // A new list is built on each call, so an override can append to the result without
            // changing the list any other instance received.
            return new List<Guid>() { CUIMetaProperties.PROPERTY_UID_HCLASS, CUIMetaProperties.PROPERTY_UID_FCLASS, CUIMetaProperties.PROPERTY_UID_CDEVICES };
        }

        public override MetaClass Inheritance
        {
            get
            {
                // The parent is resolved through SystemObjects.META_PROXY_META_PROXY on each read.
                return this.Environment.GetSystemMetaClass(SystemObjects.META_PROXY_META_PROXY);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }
    }

    /// <summary>
    /// Declares the project meta class, which carries six meta properties, and inherits from the
    /// environment's META_PROJECT system meta class.
    /// </summary>
    public class ComosProjectMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "COMOS_PROJECT";
        private const string NAMESPACE = "Comos.Interface";
        private const string DESCRIPTION = "Comos Project";

        public static Guid UID = GuidUtility.COMOS_PROJECT;

        public ComosProjectMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(ComosProjectMetaClass.UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);

            // The six ids are added one after another and the list is handed to
            // DefineMetaProperties in that order.
            var metaProperties = new List<Guid>();

            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_COMOSPROJUID);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_COMOSWORKOVERLAY);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_COMOSPROPERTYDBID);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_REGFILEFOLDER);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_ENTERPRISESERVICEURL);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_ENTERPRISESERVICEPORT);

            DefineMetaProperties(metaProperties);
        }



        public override MetaClass Inheritance
        {
            get
            {
                return this.Environment.GetSystemMetaClass(SystemObjects.META_PROJECT);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }
    }

    /// <summary>
    /// Unlike the classes above, this one derives from SystemDesignMetaProxy and defines two things
    /// in turn: ordinary meta properties, then a list of proxy properties that map names onto
    /// CUIMetaProperties ids.
    /// </summary>
    public class ComosProxyRootMetaClass : SystemDesignMetaProxy
    {
        private const string NAME = "COMOSPROXYROOT";
        private const string NAMESPACE = "Comos.Interface";
        private const string DESCRIPTION = "Comos Proxy Rootobject";

        public static Guid UID = GuidUtility.COMOS_PROXY_ROOT;

        public ComosProxyRootMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(ComosProxyRootMetaClass.UID, environment);

            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);
            // COMOS_METAPROXY_UID is the same GuidUtility value that ComosMetaProxyMetaClass uses
            // as its UID, so this root and the proxies that repeat this call point at that meta
            // class.
            this.SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            var metaProperties = new List<Guid>();

            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_CREATIONEXECUTION);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_UPDATEEXECUTION);
            // One of the four ids comes from InterfacingMetaProperties rather than
            // CUIMetaProperties.
            metaProperties.Add(InterfacingMetaProperties.PROPERTY_UID_SERVICE_LOGIN);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_COMOSLKPROJ);


            this.DefineMetaProperties(metaProperties);

            // Each MetaProxyPropertyInfo takes the environment, its own id, a flag, an integer, an
            // update mode, the backing CUIMetaProperties id and a name.
            var metaProxyProperties = new List<MetaProxyPropertyInfo>();
            // This ComosUID entry is the only one in the list with true as its flag argument.
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_UID, true, -1, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_COMOSUID, "ComosUID"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_NAME, false, -1, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_COMOSNAME, "ComosName"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_LABEL, false, -1, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_COMOSLABEL, "ComosLabel"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_DESCR, false, -1, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_COMOSDESCR, "ComosDescription"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_OWNER, false, -1, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_COMOSOWNER, "ComosOwner"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_CDEVICE, false, -1, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_CDEVICES, "ComosCDevice"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_CTS, false, -1, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_COMOSCTS, "ComosCTS"));
            // The multilingual description entry differs from the others in its integer argument,
            // 0 instead of -1.
            metaProxyProperties.Add(new MetaProxyPropertyInfo(environment, GuidUtility.MPP_COMOS_DESCR_M, false, 0, ProxyUpdateModes.Static, CUIMetaProperties.PROPERTY_UID_COMOSDESCRMULTILANG, "ComosDescriptionM"));

            // Proxy properties are defined after the ordinary meta properties.
            this.DefineMetaProxyProperties(metaProxyProperties);

        }


        public override MetaClass Inheritance
        {
            get
            {
                return this.Environment.GetSystemMetaClass(SystemObjects.META_PROXY_ROOT);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                // This root is the only class in this file that reports META_CLASS_PROXIES instead
                // of a system-design or plugin class type.
                return MetaClassTypes.META_CLASS_PROXIES;
            }
            set { }
        }
    }

    /// <summary>
    /// Declares a revision proxy that defines no meta properties of its own; its parent is the
    /// ComosProxyRootMetaClass instance passed in, not a lookup in the environment.
    /// </summary>
    public class ComosRevisionProxyMetaClass : ComosSystemDesignMetaProxy
    {
        private const string NAME = "COMOSREVISIONPROXY";
        private const string NAMESPACE = "Comos.Interface";
        private const string DESCRIPTION = "Comos Revision Proxy";

        public static Guid UID = GuidUtility.COMOS_REVISION_PROXY;

        private ComosProxyRootMetaClass m_parent;

        public ComosRevisionProxyMetaClass(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
        {
            this.InitUidAndEnvironment(ComosRevisionProxyMetaClass.UID, environment);

            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);
            this.SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            var metaProperties = new List<Guid>();
            // An empty list is still passed, so DefineMetaProperties runs for this class with zero
            // ids.
            DefineMetaProperties(metaProperties);

            // The parent is stored after DefineMetaProperties has run, so any read of Inheritance
            // made during that call returns null; passing a null parent leaves Inheritance null
            // for good.
            m_parent = parent;
        }



        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }
    }

    /// <summary>
    /// Declares the CUI system event meta class, with seven meta properties, as a direct child of
    /// the environment's META_BASECLASS.
    /// </summary>
    public class CUIEventMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "CUI_EVENT";
        private const string NAMESPACE = "Comos.Interface.Administration";
        private const string DESCRIPTION = "CUI System Events";

        public static Guid UID = GuidUtility.CUI_SYSTEM_EVENT;

        public CUIEventMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(CUIEventMetaClass.UID, environment);

            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);

            var metaProperties = new List<Guid>();

            // The seven ids are all taken from CUIMetaProperties and are passed in this order.
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_LKIFEXECUTION);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_LKPROXY);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_PROPERTYNAME);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_PROPERTYINDEX);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_VALUECOMOS);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_VALUEUBIK);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_ACTION);

            DefineMetaProperties(metaProperties);
        }

        public override MetaClass Inheritance
        {
            get
            {
                return this.Environment.GetSystemMetaClass(SystemObjects.META_BASECLASS);
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }
    }

    /// <summary>
    /// Declares the event notification meta class, which has no parent and combines shared
    /// CUIMetaProperties ids with six property ids declared on the class itself.
    /// </summary>
    public class CUIEventNotificationMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "CUI_EVENT_NOTIFICATION";
        private const string NAMESPACE = "Comos.Interface.Administration";
        private const string DESCRIPTION = "CUI Event Notification";
        public static Guid UID = GuidUtility.EVENT_NOTIFICATION;

        /// <summary>
        /// These six ids are public static fields of this class, so other code refers to them
        /// through CUIEventNotificationMetaClass rather than CUIMetaProperties.
        /// </summary>
        public static Guid PROPERTY_UID_CTS = new Guid("61908fe8-faee-4192-a7d1-37dec3f732dc");
        public static Guid PROPERTY_UID_UTS = new Guid("bc06d2fc-0b3c-439b-84f9-9aa906809b40");
        public static Guid PROPERTY_UID_VERSION = new Guid("7cad6fa1-4290-4c97-beee-9c732e0609a7");
        public static Guid PROPERTY_UID_DELSTATUS = new Guid("58891d6a-682a-43f1-a8ba-70e8100555e4");
        public static Guid PROPERTY_UID_CREATESESSION = new Guid("73708145-62fc-4520-8c24-6e7f71036413");
        public static Guid PROPERTY_UID_UPDATESESSION = new Guid("179d4a77-4531-44d9-a615-a0aead0697a1");

        public CUIEventNotificationMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(CUIEventNotificationMetaClass.UID, environment);

            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);

            var metaProperties = new List<Guid>();

            // Five shared ids come first and the six local ids follow, eleven in all.
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_DBKEY);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_SEQUENCE);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_NOTIFICATION);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_NOTIFICATIONLOG);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_STATUS);
            metaProperties.Add(CUIEventNotificationMetaClass.PROPERTY_UID_CTS);
            metaProperties.Add(CUIEventNotificationMetaClass.PROPERTY_UID_UTS);
            metaProperties.Add(CUIEventNotificationMetaClass.PROPERTY_UID_VERSION);
            metaProperties.Add(CUIEventNotificationMetaClass.PROPERTY_UID_CREATESESSION);
            metaProperties.Add(CUIEventNotificationMetaClass.PROPERTY_UID_UPDATESESSION);
            metaProperties.Add(CUIEventNotificationMetaClass.PROPERTY_UID_DELSTATUS);

            DefineMetaProperties(metaProperties);
        }

        public override MetaClass Inheritance
        {
            get
            {
                // Null is returned unconditionally, so this meta class sits at the top of its own
                // hierarchy.
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }

    }

    /// <summary>
    /// Declares the relation-data meta class for project languages, with five meta properties; its
    /// parent is fetched by id from the environment's system objects.
    /// </summary>
    public class ComosProjectLanguageRelationDataMetaClass : SystemDesignMetaClass
    {
        private const string NAME = "SYSREL_PROJECT_LANGUAGE";
        private const string NAMESPACE = "Comos.Interface";
        private const string DESCRIPTION = "Comos Project <-> Langauge";

        public static Guid UID = GuidUtility.PROJECT_LANGUAGE_RELATION;
        /// <summary>
        /// PARENT_UID is the id used by the Inheritance getter to find the parent.
        /// </summary>
        public static Guid PARENT_UID = GuidUtility.RELATION_DATA;

        public ComosProjectLanguageRelationDataMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(ComosProjectLanguageRelationDataMetaClass.UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);

            var metaProperties = new List<Guid>();
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_LCID);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_ISPRIMARY);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_ISCURRENT);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_ISUSERDEFAULT);
            metaProperties.Add(CUIMetaProperties.PROPERTY_UID_ISPROJSTRUCTURE);
            DefineMetaProperties(metaProperties);
        }

        public override MetaClass Inheritance
        {
            get
            {
                MetaClass parent;
                BaseClass parentBC;
                // A fresh lookup runs on every read. If TryGetSystemObject finds the object and it
                // is a MetaClass, it is returned. If it is found but is some other BaseClass, the
                // 'as' cast yields null. If it is not found, null is returned directly.
                if (this.Environment.TryGetSystemObject(PARENT_UID, out parentBC) == true)
                {
                    parent = parentBC as MetaClass;
                }
                else
                {
                    parent = null;
                }
                return parent;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                // This class reports PLUGIN_META_CLASS, while the other classes here report
                // system-design or proxy class types.
                return MetaClassTypes.PLUGIN_META_CLASS;
            }
            set { }
        }

    }



    /// <summary>
    /// Declares the doc-objects proxy: no ordinary meta properties, two dynamic proxy properties
    /// added by its DefineMetaProxyProperties override, and the passed ComosDocumentProxyMetaClass
    /// as parent.
    /// </summary>
    public class ComosDocObjMetaProxyMetaClass : ComosSystemDesignMetaProxy
    {
        private const string NAME = "COMOSDOCOBJSPROXY";
        private const string NAMESPACE = "Comos.Interface";
        private const string DESCRIPTION = "Comos DocObjs Proxy";

        public static Guid UID = GuidUtility.COMOS_DOCOBJS_PROXY;

        private ComosDocumentProxyMetaClass m_parent;

        public ComosDocObjMetaProxyMetaClass(CYVIVEXEnvironment environment, ComosDocumentProxyMetaClass parent)
        {
            this.InitUidAndEnvironment(ComosDocObjMetaProxyMetaClass.UID, environment);

            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);
            this.SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            var metaProperties = new List<Guid>();

            DefineMetaProperties(metaProperties);

            // The parent is stored before the proxy properties are defined, so Inheritance already
            // returns it during that call.
            m_parent = parent;

            // Null is passed on purpose; the override below turns null into a new list and fills
            // it.
            this.DefineMetaProxyProperties(null);
        }

        /// <summary>
        /// A null argument becomes an empty list. Two Dynamic entries with Guid.Empty and an empty
        /// name are appended, and the list goes to the base implementation. A list passed in by a
        /// caller is extended in place.
        /// </summary>
        protected override void DefineMetaProxyProperties(List<MetaProxyPropertyInfo> metaProxyProperties)
        {
            if (metaProxyProperties == null)
                metaProxyProperties = new List<MetaProxyPropertyInfo>();

            // Guid.Empty and an empty name mean these entries carry no backing CUIMetaProperties
            // id and no name.
            metaProxyProperties.Add(new MetaProxyPropertyInfo(this.Environment, GuidUtility.MPP_COMOS_DOCOBJS_REFERENCE, false, -1, ProxyUpdateModes.Dynamic, System.Guid.Empty, ""));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(this.Environment, GuidUtility.MPP_COMOS_DOCOBJS_REFERENCE_2, false, -1, ProxyUpdateModes.Dynamic, System.Guid.Empty, ""));
            base.DefineMetaProxyProperties(metaProxyProperties);
        }

        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            // Assignments to Inheritance are ignored here instead of throwing, and the parent
            // stays the one given to the constructor.
            set
            {
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }
    }

    /// <summary>
    /// Extends ComosDocumentProxyMetaClass440 by adding three document proxy properties and
    /// replacing the meta property set with SYNC_DOCOBJS; construction is forwarded unchanged to
    /// the base.
    /// </summary>
    public class ComosDocumentProxyMetaClass450 : ComosDocumentProxyMetaClass440
    {
        public ComosDocumentProxyMetaClass450(CYVIVEXEnvironment environment, ComosProxyRootMetaClass parent)
           : base(environment, parent)
        { }

        /// <summary>
        /// The three entries are appended to the list received, or to a new one if it is null,
        /// before the base implementation gets it. For example, a null argument reaches the base as
        /// a list of exactly these three.
        /// </summary>
        protected override void DefineMetaProxyProperties(List<MetaProxyPropertyInfo> metaProxyProperties)
        {
            if (metaProxyProperties == null)
                metaProxyProperties = new List<MetaProxyPropertyInfo>();

            // The original-document entry is Static, while the two extra description entries are
            // Dynamic.
            metaProxyProperties.Add(new MetaProxyPropertyInfo(this.Environment, GuidUtility.COMOS_ORG_DOC, false, -1, ProxyUpdateModes.Static, CUIMetaProperties450.PROPERTY_UID_COMOS_ORG_DOCUMENT, "ComosOrgDocument"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(this.Environment, GuidUtility.MPP_COMOS_DOCUMENT_DESC_2, false, -1, ProxyUpdateModes.Dynamic, CUIMetaProperties450.PROPERTY_UID_COMOS_ORG_DOCUMENT_DESC_2, "Description2"));
            metaProxyProperties.Add(new MetaProxyPropertyInfo(this.Environment, GuidUtility.MPP_COMOS_DOCUMENT_DESC_3, false, -1, ProxyUpdateModes.Dynamic, CUIMetaProperties450.PROPERTY_UID_COMOS_ORG_DOCUMENT_DESC_3, "Description3"));
           
            base.DefineMetaProxyProperties(metaProxyProperties);
        }

        /// <summary>
        /// The base SetMetaProperties is not called, so only SYNC_DOCOBJS is defined from this
        /// path.
        /// </summary>
        protected override void SetMetaProperties()
        {
            var metaProperties = new List<Guid>();
            metaProperties.Add(GuidUtility.SYNC_DOCOBJS);
            DefineMetaProperties(metaProperties);
        }


    }


    /// <summary>
    /// Extends ComosLoginMetaClass so that each call to DefineMetaProperties also includes the
    /// pre-authentication property.
    /// </summary>
    public class ComosLoginMetaClass450 : ComosLoginMetaClass
    {
        public ComosLoginMetaClass450(CYVIVEXEnvironment environment) : base(environment)
        {
        }

        /// <summary>
        /// PRE_AUTH is appended to the caller's list, or to a new list if the argument is null. For
        /// example, ids [a, b] reach the base as [a, b, PRE_AUTH]. There is no duplicate check, so
        /// calling this twice with the same list adds PRE_AUTH twice.
        /// </summary>
        public override void DefineMetaProperties(List<Guid> metaPropertyIds)
        {
            if (metaPropertyIds == null)
                metaPropertyIds = new List<Guid>();
            metaPropertyIds.Add(CUIMetaProperties450.PROPERTY_UID_PRE_AUTH);
            base.DefineMetaProperties(metaPropertyIds);
        }
    }

    /// <summary>
    /// Declares the reference-document proxy: an empty meta property list, the COMOS_METAPROXY_UID
    /// meta class, and the passed ComosDocumentProxyMetaClass as parent.
    /// </summary>
    public class ComosReferenceDocumentProxyMetaClass : ComosSystemDesignMetaProxy
    {
        private const string NAME = "COMOSREFERENCEDOCUMENTPROXY";
        private const string NAMESPACE = "Comos.Interface";
        private const string DESCRIPTION = "Comos Reference Document Proxy";

        public static Guid UID = GuidUtility.COMOS_REFERENCE_DOCUMENT_PROXY;

        private ComosDocumentProxyMetaClass m_parent;

        public ComosReferenceDocumentProxyMetaClass(CYVIVEXEnvironment environment, ComosDocumentProxyMetaClass parent)
        {
            this.InitUidAndEnvironment(ComosReferenceDocumentProxyMetaClass.UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(CUIPlugin.ID);
            this.SetMetaClassId(GuidUtility.COMOS_METAPROXY_UID);

            var metaProperties = new List<Guid>();
            DefineMetaProperties(metaProperties);

            // As in the revision proxy, the parent is set only after DefineMetaProperties has run,
            // and a null parent leaves Inheritance null.
            m_parent = parent;
        }



        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get
            {
                return MetaClassTypes.SYSTEMDESIGN_META_CLASS;
            }
            set { }
        }
    }

    /// <summary>
    /// Extends ComosMetaProxyMetaClass by appending two document-type ids to its meta property
    /// list; the base constructor's virtual call picks up the extended list.
    /// </summary>
    public class ComosMetaProxyMetaClass480 : ComosMetaProxyMetaClass
    {
        public ComosMetaProxyMetaClass480(CYVIVEXEnvironment environment) : base(environment)
        {
        }

        protected override List<Guid> GetMetaProperties()
        {
            // The base list is extended, with ?? supplying an empty list in case it is null. With
            // the shown base this gives five ids in order: HCLASS, FCLASS, CDEVICES,
            // DOCUMENT_TYPE, LK_DOCUMENT_TYPE.
            List<Guid> metaPropertyIds = base.GetMetaProperties() ?? new List<Guid>();
            metaPropertyIds.Add(CUIMetaProperties480.PROPERTY_UID_DOCUMENT_TYPE);
            metaPropertyIds.Add(CUIMetaProperties480.PROPERTY_UID_LK_DOCUMENT_TYPE);
            return metaPropertyIds;
        }
    }

}
