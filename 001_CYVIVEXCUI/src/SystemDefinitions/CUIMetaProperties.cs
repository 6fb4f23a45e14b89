/*
 * Builds the fixed catalogue of system meta properties the CUI layer registers with a
 * CYVIVEXEnvironment. Each property gets a string name constant and a parsed Guid constant, and
 * these are joined in DefineSystemMetaProperties. That method creates each property through the
 * private helper CreatingNewMetaProperties, then sets its namespace, description, and a string
 * length, selective list or meta reference. It adds each one to a list in a fixed order.
 * DefineSystemMetaProxyProperties then builds proxy counterparts under the same names, and their
 * list is appended to the end. No state is kept between calls, so each call to
 * DefineSystemMetaProperties returns a new set of objects.
 */
using System;
using CYVIVEX.Kernel;
namespace CYVIVEX.CUI.SystemDefinitions
{
    /// <summary>
    /// CYVIVEX.CUI system meta properties – 
    /// the MetaProperties that are referenced and used by the CYVIVEX.CUI system guids.
    /// </summary>
    public class CUIMetaProperties
    {
        #region Constants

        /// <summary>
        /// String length short.
        /// </summary>
        public const int STR_LEN_SHORT = 25;

        /// <summary>
        /// String length medium.
        /// </summary>
        public const int STR_LEN_MED = 255;

        /// <summary>
        /// String length high.
        /// </summary>
        public const int STR_LEN_HIGH = 2000;

        /// <summary>
        /// String length max.
        /// </summary>
        public const int STR_LEN_MAX = 0;


        /// <summary>
        /// Namespace given to the classification, control-type, nested-name, identity, label,
        /// description, owner, CDevice, CTS and language-flag properties, and to every proxy
        /// property built in DefineSystemMetaProxyProperties.
        /// </summary>
        public const string NAMESPACE = "Comos.Interface";
        /// <summary>
        /// Namespace for the execution, service URL, project, database, registration, proxy,
        /// event-value, action, sequence, notification and status properties, which make up the
        /// middle block of DefineSystemMetaProperties.
        /// </summary>
        public const string NAMESPACE_ADMIN = "Comos.Interface.Administration";

        #endregion  Constants

        #region Guids

        /// <summary>
        /// Each PROPERTY_UID_ field pairs with the PROPERTY_NAME_ constant of the same suffix, and
        /// the two are passed together to CreatingNewMetaProperties. The CDevice pair is the one
        /// whose suffixes differ: PROPERTY_UID_COMOSDCDEVICE goes with PROPERTY_NAME_COMOSCDEVICE.
        /// These fields are parsed when the type is first used, so a malformed string here would
        /// make the type initializer throw before any method can run.
        /// </summary>
        public static Guid PROPERTY_UID_HCLASS = Guid.Parse("313B3F12-0429-46E5-8C76-A7D828A04090");
        public static Guid PROPERTY_UID_FCLASS = Guid.Parse("6ADAE2DA-465F-4C3A-B50F-E079B7E8B8C2");
        public static Guid PROPERTY_UID_CDEVICES = Guid.Parse("8542FE1C-89EE-4709-90F7-86B65A4E02DD");
        public static Guid PROPERTY_UID_CONTROLTYPE = Guid.Parse("0196E3A2-7FC9-4DDA-B1BA-1F3898E7BF74");
        public static Guid PROPERTY_UID_NESTEDNAME = Guid.Parse("57DF2148-9F97-42F4-8281-7FF87DA74983");
        public static Guid PROPERTY_UID_COMOSUID = Guid.Parse("B3B29A1C-45B6-4B0F-B104-FD8179CB2CD7");
        public static Guid PROPERTY_UID_COMOSNAME = Guid.Parse("6660126A-7A18-4803-92E3-02AFF049C799");
        public static Guid PROPERTY_UID_COMOSLABEL = Guid.Parse("CDB9349F-E0EB-429D-ADFB-CBDD80487B28");
        public static Guid PROPERTY_UID_COMOSDESCR = Guid.Parse("FF3F7EAE-B046-446B-A158-05BA81F5FBEB");
        public static Guid PROPERTY_UID_COMOSOWNER = Guid.Parse("53B5CE26-1C66-4312-88AD-DF8920750BD6");
        public static Guid PROPERTY_UID_COMOSDCDEVICE = Guid.Parse("BF177038-7108-4451-9B15-F9E1D05A6C90");
        public static Guid PROPERTY_UID_COMOSCTS = Guid.Parse("A0DC3236-0C33-4B4C-9BD6-85367C1E5B38");
        public static Guid PROPERTY_UID_CREATIONEXECUTION = Guid.Parse("87B839A8-99C3-41A5-8DA0-271970C84413");
        public static Guid PROPERTY_UID_UPDATEEXECUTION = Guid.Parse("8021C148-BF3A-44F0-87CF-1404712DAA62");
        public static Guid PROPERTY_UID_SERVICEURL = Guid.Parse("5065ADDD-1180-41FE-A213-9F2329AC5A72");
        public static Guid PROPERTY_UID_COMOSLKPROJ = Guid.Parse("7565E144-8F89-4387-9A5A-EDCB64F2A62C");
        public static Guid PROPERTY_UID_COMOSPROJUID = Guid.Parse("D2C1771B-3CF0-488C-B968-7EF40C41D17E");
        public static Guid PROPERTY_UID_COMOSWORKOVERLAY = Guid.Parse("D9D35195-2A25-45B3-9622-DEF9A91832EA");
        public static Guid PROPERTY_UID_COMOSPROPERTYDBID = Guid.Parse("FBB19B91-504F-43D1-AAE4-4265A4C03E8F");
        public static Guid PROPERTY_UID_REGFILEFOLDER = Guid.Parse("5767DD87-C1C3-48E1-BD4C-D387A4B3EB57");
        public static Guid PROPERTY_UID_ENTERPRISESERVICEURL = Guid.Parse("BB25D5B0-47B3-4A39-836C-F004036E0394");
        public static Guid PROPERTY_UID_ENTERPRISESERVICEPORT = Guid.Parse("02F1D2E4-56EA-4093-BEF3-865F20300CE5");
        public static Guid PROPERTY_UID_LKIFEXECUTION = Guid.Parse("4F053413-498A-4D11-98CB-D02EEE86D1FB");
        public static Guid PROPERTY_UID_LKPROXY = Guid.Parse("F84B6A6B-81EB-4374-BF49-A9EBB7B7B5BA");
        public static Guid PROPERTY_UID_PROPERTYNAME = Guid.Parse("2CB4118D-7411-44F2-8F8B-E5CB435C0E45");
        public static Guid PROPERTY_UID_PROPERTYINDEX = Guid.Parse("0B60D394-C93C-4241-BEB9-1F0F3B64D5EC");
        public static Guid PROPERTY_UID_VALUECOMOS = Guid.Parse("54E3EC3E-68EF-4D72-85D6-17D8C6849A0F");
        public static Guid PROPERTY_UID_VALUEUBIK = Guid.Parse("9E8044F3-9D80-4899-8A9E-9C4B970917AE");
        public static Guid PROPERTY_UID_ACTION = Guid.Parse("830BB84E-B297-4D33-BB0A-6C40D1EDF383");
        public static Guid PROPERTY_UID_DBKEY = Guid.Parse("8134443D-84EB-429D-860F-6376D69B5B2F");
        public static Guid PROPERTY_UID_SEQUENCE = Guid.Parse("3B69B051-5995-4484-BD22-4509BC24196F");
        public static Guid PROPERTY_UID_NOTIFICATION = Guid.Parse("B41925A6-20C0-4F12-AAC2-5482F68ED4A4");
        public static Guid PROPERTY_UID_NOTIFICATIONLOG = Guid.Parse("172E3ADB-3B97-4E63-95F9-02F96392BC8A");
        public static Guid PROPERTY_UID_STATUS = Guid.Parse("50979746-E270-49BF-B859-F0CAEC766FAD");
        /// <summary>
        /// This value is written in lower case, unlike its neighbours. Guid.Parse ignores hex case,
        /// so it yields the same Guid as the upper-case spelling would.
        /// </summary>
        public static Guid PROPERTY_UID_COMOSDESCRMULTILANG = Guid.Parse("1b1770e6-0192-4cfe-b8de-dfcb96d7f2b3");
        public static Guid PROPERTY_UID_LCID = Guid.Parse("A9E8DFD4-B40A-4B89-A980-0F1E5B51F1F6");
        public static Guid PROPERTY_UID_ISPRIMARY = Guid.Parse("4E3DA546-B42E-40D8-AC94-6F94274308E3");
        public static Guid PROPERTY_UID_ISCURRENT = Guid.Parse("A344D9F1-7BB5-4C70-AE39-8E95C22A46C3");
        public static Guid PROPERTY_UID_ISUSERDEFAULT = Guid.Parse("4CD065AE-9B13-4B32-B581-98B8B80CDD2D");
        public static Guid PROPERTY_UID_ISPROJSTRUCTURE = Guid.Parse("3A5016DB-68E6-4A8F-9F00-5588EAED19D0");



        #endregion Guids

        #region Names

        // Description (Multilang, Comos) 
        public const string PROPERTY_NAME_COMOSDESCRMULTILANG = "ComosDescriptionM";
        // LCID (Comos)
        public const string PROPERTY_NAME_LCID = "LCID";
        // Is Primary Language (Metaclass: ProjectLCIDs)
        public const string PROPERTY_NAME_ISPRIMARY = "IS_PRIMARY";
        // Is Current Language (Metaclass: ProjectLCIDs)
        public const string PROPERTY_NAME_ISCURRENT = "IS_CURRENT";
        // Is User Default (Metaclass: ProjectLCIDs)
        public const string PROPERTY_NAME_ISUSERDEFAULT = "IS_USER_DEFAULT";
        // Is Proj Structure
        public const string PROPERTY_NAME_ISPROJSTRUCTURE = "IS_PROJECT_STRUCTURE";

        #region New Name Consts
        // Hierarchical Classification
        public const string PROPERTY_NAME_HCLASS = "HCLASS";
        // Functional Classification
        public const string PROPERTY_NAME_FCLASS = "FCLASS";
        // Comos CDevice UIDs
        public const string PROPERTY_NAME_CDEVICES = "CDEVICES";
        // Comos Control Type
        public const string PROPERTY_NAME_CONTROLTYPE = "CONTROL_TYPE";
        // Comos Nested Name
        public const string PROPERTY_NAME_NESTEDNAME = "NESTED_NAME";

        // SystemUID (Comos)
        public const string PROPERTY_NAME_COMOSUID = "ComosUID";
        // Name (Comos)
        public const string PROPERTY_NAME_COMOSNAME = "ComosName";
        // Label (Comos)
        public const string PROPERTY_NAME_COMOSLABEL = "ComosLabel";
        // Description (Comos)
        public const string PROPERTY_NAME_COMOSDESCR = "ComosDescription";
        // Owner (Comos)
        public const string PROPERTY_NAME_COMOSOWNER = "ComosOwner";
        // CDevice (Comos)
        public const string PROPERTY_NAME_COMOSCDEVICE = "ComosCDevice";
        // CTS (Comos)
        public const string PROPERTY_NAME_COMOSCTS = "ComosCTS";

        /// Creation Execution
        public const string PROPERTY_NAME_CREATIONEXECUTION = "CREATION_EXECUTION";
        /// Update Execution
        public const string PROPERTY_NAME_UPDATEEXECUTION = "UPDATE_EXECUTION";
        // RestAPI Sevice Url
        public const string PROPERTY_NAME_SERVICEURL = "SERVICE_URL";

        // Comos Project Data
        public const string PROPERTY_NAME_COMOSLKPROJ = "LK_PROJECT";
        // Comos Project SystemUID
        public const string PROPERTY_NAME_COMOSPROJUID = "PROJECT_ID";
        // Comos Working Overlay SystemUID
        public const string PROPERTY_NAME_COMOSWORKOVERLAY = "WORKING_OVERLAY_ID";
        // Comos Database ID
        public const string PROPERTY_NAME_COMOSPROPERTYDBID = "DATABASE_ID";
        // Registration - Folder
        public const string PROPERTY_NAME_REGFILEFOLDER = "REGISTRATION_FILE_FOLDER";
        // Enterprise Service Url
        public const string PROPERTY_NAME_ENTERPRISESERVICEURL = "ENTERPRISE_SERVICE_URL";
        // Enterprise Service Port 
        public const string PROPERTY_NAME_ENTERPRISESERVICEPORT = "ENTERPRISE_SERVICE_PORT";
        // Interface Execution
        public const string PROPERTY_NAME_LKIFEXECUTION = "LK_IF_EXECUTION";
        // Proxy
        public const string PROPERTY_NAME_LKPROXY = "LK_PROXY";

        // Property Name
        public const string PROPERTY_NAME_PROPERTYNAME = "PROPERTY_NAME";
        // Property Index
        public const string PROPERTY_NAME_PROPERTYINDEX = "PROPERTY_INDEX";
        // Property Value Comos
        public const string PROPERTY_NAME_VALUECOMOS = "VALUE_COMOS";
        // Property Value CYVIVEX
        public const string PROPERTY_NAME_VALUEUBIK = "VALUE_CYVIVEX";
        //  Action
        public const string PROPERTY_NAME_ACTION = "ACTION";
        //  Database Key
        public const string PROPERTY_NAME_DBKEY = "DBKEY";
        //  Sequenze
        public const string PROPERTY_NAME_SEQUENCE = "SEQUENCE";
        //  Notification
        public const string PROPERTY_NAME_NOTIFICATION = "NOTIFICATION";
        // Notification Log
        public const string PROPERTY_NAME_NOTIFICATIONLOG = "NOTIFICATION_LOG";
        // Status
        public const string PROPERTY_NAME_STATUS = "STATUS";
        #endregion

        #endregion

        #region Methodes

        /// <summary>
        /// Defines the component specific meta properties.
        /// </summary>
        /// <param name="environment">The current CYVIVEX environment.</param>
        /// <returns></returns>
        public static CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            // The order of the Add calls below is the order the properties appear in the returned
            // list. 40 properties are created in this method, and the 8 proxy properties are
            // appended after them.
            CYVIVEXClassList<MetaProperty> systemMetaProperties = new CYVIVEXClassList<MetaProperty>();

            // Hierarchical Classification
            SystemDesignMetaProperty metaProp;
            // Every block follows the same steps. The helper creates the property through the out
            // parameter and gives object-typed ones a hash index. The caller then sets Namespace
            // and Description, adds at most one type-specific setting, and calls Add. The extra
            // setting is SetStringLen for strings, SetSelectiveList for some ints, and
            // SetMetaReferenceID for object and owner types. Skipping the out assignment is
            // impossible because the compiler requires the helper to assign it.
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_HCLASS, PROPERTY_UID_HCLASS, false, 0, out metaProp);
            metaProp.Namespace = NAMESPACE;
            metaProp.Description = "Hierarchical Classification";
            // STR_LEN_MED caps this classification string at 255. FCLASS, CDEVICES, NESTEDNAME,
            // the name and label properties, and the URL, folder and property-name properties use
            // the same cap.
            metaProp.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(metaProp);

            // Functional Classification
            SystemDesignMetaProperty metaProp1;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_FCLASS, PROPERTY_UID_FCLASS, false, 0, out metaProp1);
            metaProp1.Namespace = NAMESPACE;
            metaProp1.SetStringLen(STR_LEN_MED);
            metaProp1.Description = "Functional Classification";
            systemMetaProperties.Add(metaProp1);

            // Comos CDevice UIDs
            SystemDesignMetaProperty metaProp2;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_CDEVICES, PROPERTY_UID_CDEVICES, false, 0, out metaProp2);
            metaProp2.Namespace = NAMESPACE;
            metaProp2.Description = "Comos CDevice UIDs";
            metaProp2.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(metaProp2);

            // Comos Control Type
            SystemDesignMetaProperty metaProp3;
            // Integer-typed, so no string length is set. Its allowed values come from the
            // selective list identified by GuidUtility.CONTROL_TYPE_SELLIST_UID.
            CreatingNewMetaProperties(environment, PropertyTypes.tpInt, PROPERTY_NAME_CONTROLTYPE, PROPERTY_UID_CONTROLTYPE, false, 0, out metaProp3);
            metaProp3.Namespace = NAMESPACE;
            metaProp3.Description = "Comos Control Type";
            metaProp3.SetSelectiveList(GuidUtility.CONTROL_TYPE_SELLIST_UID);
            systemMetaProperties.Add(metaProp3);

            // Comos Nested Name
            SystemDesignMetaProperty metaProp4;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_NESTEDNAME, PROPERTY_UID_NESTEDNAME, false, 0, out metaProp4);
            metaProp4.Namespace = NAMESPACE;
            metaProp4.Description = "Comos Nested Name";
            metaProp4.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(metaProp4);

            // SystemUID (Comos)
            SystemDesignMetaProperty metaProp5;
            // Identifier-like strings use STR_LEN_SHORT, which is 25. This holds for this UID and
            // for the owner, CDevice, project UID, working overlay, database ID, DBKEY and LCID
            // properties.
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSUID, PROPERTY_UID_COMOSUID, false, 0, out metaProp5);
            metaProp5.Namespace = NAMESPACE;
            metaProp5.Description = "SystemUID (Comos)";
            metaProp5.SetStringLen(STR_LEN_SHORT);
            systemMetaProperties.Add(metaProp5);

            // Name (Comos)
            SystemDesignMetaProperty metaProp6;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSNAME, PROPERTY_UID_COMOSNAME, false, 0, out metaProp6);
            metaProp6.Namespace = NAMESPACE;
            metaProp6.SetStringLen(STR_LEN_MED);
            metaProp6.Description = "Name (Comos)";
            systemMetaProperties.Add(metaProp6);

            // Label (Comos)
            SystemDesignMetaProperty metaProp7;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSLABEL, PROPERTY_UID_COMOSLABEL, false, 0, out metaProp7);
            metaProp7.Namespace = NAMESPACE;
            metaProp7.SetStringLen(STR_LEN_MED);
            metaProp7.Description = "Label (Comos)";
            systemMetaProperties.Add(metaProp7);

            // Description (Comos)
            SystemDesignMetaProperty metaProp8;
            // Free-text descriptions take STR_LEN_HIGH, which is 2000. The multi-language
            // description that follows uses the same limit.
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSDESCR, PROPERTY_UID_COMOSDESCR, false, 0, out metaProp8);
            metaProp8.Namespace = NAMESPACE;
            metaProp8.SetStringLen(STR_LEN_HIGH);
            metaProp8.Description = "Description (Comos)";
            systemMetaProperties.Add(metaProp8);

            // Description (Multilang, Comos)
            SystemDesignMetaProperty metaProp40;
            // This is the only call in this method that passes true for multiLang. Its proxy
            // counterpart is marked the same way through SetMultiLanguage.
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSDESCRMULTILANG, PROPERTY_UID_COMOSDESCRMULTILANG, true, 0, out metaProp40);
            metaProp40.Namespace = NAMESPACE;
            metaProp40.SetStringLen(STR_LEN_HIGH);
            metaProp40.Description = "Description Multilanguage (Comos)";
            systemMetaProperties.Add(metaProp40);

            // Owner (Comos)
            SystemDesignMetaProperty metaProp9;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSOWNER, PROPERTY_UID_COMOSOWNER, false, 0, out metaProp9);
            metaProp9.Namespace = NAMESPACE;
            metaProp9.SetStringLen(STR_LEN_SHORT);
            metaProp9.Description = "Owner (Comos)";
            // The owner is stored as a short string and also carries the meta reference
            // GuidUtility.REF_COMOSOWNER. Its proxy counterpart sets the same reference, so the
            // two stay consistent.
            metaProp9.SetMetaReferenceID(GuidUtility.REF_COMOSOWNER);
            systemMetaProperties.Add(metaProp9);

            // CDevice (Comos)
            SystemDesignMetaProperty metaProp10;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSCDEVICE, PROPERTY_UID_COMOSDCDEVICE, false, 0, out metaProp10);
            metaProp10.Namespace = NAMESPACE;
            metaProp10.SetStringLen(STR_LEN_SHORT);
            metaProp10.Description = "CDevice (Comos)";
            systemMetaProperties.Add(metaProp10);

            // CTS (Comos)
            SystemDesignMetaProperty metaProp11;
            // Date-typed. No string length or reference applies.
            CreatingNewMetaProperties(environment, PropertyTypes.tpDate, PROPERTY_NAME_COMOSCTS, PROPERTY_UID_COMOSCTS, false, 0, out metaProp11);
            metaProp11.Namespace = NAMESPACE;
            metaProp11.Description = "CTS (Comos)";
            systemMetaProperties.Add(metaProp11);


            // This is the first property in NAMESPACE_ADMIN. It is tpObject, so the helper has
            // already set a hash index. It references GuidUtility.EXECUTION_REF, as do the
            // update-execution and interface-execution properties.
            SystemDesignMetaProperty metaProp20;
            CreatingNewMetaProperties(environment, PropertyTypes.tpObject, PROPERTY_NAME_CREATIONEXECUTION, PROPERTY_UID_CREATIONEXECUTION, false, 0, out metaProp20);
            metaProp20.Namespace = NAMESPACE_ADMIN;
            metaProp20.Description = "Creation Execution";
            metaProp20.SetMetaReferenceID(GuidUtility.EXECUTION_REF);
            systemMetaProperties.Add(metaProp20);

            SystemDesignMetaProperty metaProp21;
            CreatingNewMetaProperties(environment, PropertyTypes.tpObject, PROPERTY_NAME_UPDATEEXECUTION, PROPERTY_UID_UPDATEEXECUTION, false, 0, out metaProp21);
            metaProp21.Namespace = NAMESPACE_ADMIN;
            metaProp21.Description = "Update Execution";
            metaProp21.SetMetaReferenceID(GuidUtility.EXECUTION_REF);
            systemMetaProperties.Add(metaProp21);

            SystemDesignMetaProperty metaProp22;
            // A plain string with the medium limit. It shares NAMESPACE_ADMIN but, unlike its
            // object-typed neighbours, gets no hash index from the helper.
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_SERVICEURL, PROPERTY_UID_SERVICEURL, false, 0, out metaProp22);
            metaProp22.Namespace = NAMESPACE_ADMIN;
            metaProp22.Description = "RestAPI Sevice Url";
            metaProp22.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(metaProp22);

            SystemDesignMetaProperty metaProp31;
            // Object-typed, so it is hash-indexed by the helper. It points at
            // GuidUtility.REF_COMOS_LK_PROJECT.
            CreatingNewMetaProperties(environment, PropertyTypes.tpObject, PROPERTY_NAME_COMOSLKPROJ, PROPERTY_UID_COMOSLKPROJ, false, 0, out metaProp31);
            metaProp31.Namespace = NAMESPACE_ADMIN;
            metaProp31.SetMetaReferenceID(GuidUtility.REF_COMOS_LK_PROJECT);
            metaProp31.Description = "Comos Project Data";
            systemMetaProperties.Add(metaProp31);

            SystemDesignMetaProperty metaProp32;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSPROJUID, PROPERTY_UID_COMOSPROJUID, false, 0, out metaProp32);
            metaProp32.Namespace = NAMESPACE_ADMIN;
            metaProp32.SetStringLen(STR_LEN_SHORT);
            metaProp32.Description = "Comos Project SystemUID";
            systemMetaProperties.Add(metaProp32);

            SystemDesignMetaProperty metaProp33;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSWORKOVERLAY, PROPERTY_UID_COMOSWORKOVERLAY, false, 0, out metaProp33);
            metaProp33.Namespace = NAMESPACE_ADMIN;
            metaProp33.SetStringLen(STR_LEN_SHORT);
            metaProp33.Description = "Comos Working Overlay SystemUID";
            systemMetaProperties.Add(metaProp33);

            SystemDesignMetaProperty metaProp34;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_COMOSPROPERTYDBID, PROPERTY_UID_COMOSPROPERTYDBID, false, 0, out metaProp34);
            metaProp34.Namespace = NAMESPACE_ADMIN;
            metaProp34.SetStringLen(STR_LEN_SHORT);
            metaProp34.Description = "Comos Database ID";
            systemMetaProperties.Add(metaProp34);

            // Folder
            SystemDesignMetaProperty metaProp35;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_REGFILEFOLDER, PROPERTY_UID_REGFILEFOLDER, false, 0, out metaProp35);
            metaProp35.Namespace = NAMESPACE_ADMIN;
            metaProp35.Description = "Registration - folder";
            metaProp35.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(metaProp35);

            // ENTERPRISE_SERVICE_URL
            SystemDesignMetaProperty metaProp36;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_ENTERPRISESERVICEURL, PROPERTY_UID_ENTERPRISESERVICEURL, false, 0, out metaProp36);
            metaProp36.Namespace = NAMESPACE_ADMIN;
            metaProp36.SetStringLen(STR_LEN_MED);
            metaProp36.Description = "Enterprise Service Url";
            systemMetaProperties.Add(metaProp36);

            // ENTERPRISE_SERVICE_PORT
            SystemDesignMetaProperty metaProp37;
            // The port is stored as tpInt, so it takes no string length or selective list.
            CreatingNewMetaProperties(environment, PropertyTypes.tpInt, PROPERTY_NAME_ENTERPRISESERVICEPORT, PROPERTY_UID_ENTERPRISESERVICEPORT, false, 0, out metaProp37);
            metaProp37.Namespace = NAMESPACE_ADMIN;
            metaProp37.Description = "Enterprise Service Port";
            systemMetaProperties.Add(metaProp37);

            // LkIfExecution
            SystemDesignMetaProperty metaProp38;
            CreatingNewMetaProperties(environment, PropertyTypes.tpObject, PROPERTY_NAME_LKIFEXECUTION, PROPERTY_UID_LKIFEXECUTION, false, 0, out metaProp38);
            metaProp38.Namespace = NAMESPACE_ADMIN;
            metaProp38.SetMetaReferenceID(GuidUtility.EXECUTION_REF);
            metaProp38.Description = "Interface Execution";
            systemMetaProperties.Add(metaProp38);

            // Proxy
            SystemDesignMetaProperty metaProp39;
            // Object-typed and hash-indexed by the helper. Its reference Guid is parsed inline on
            // every call of this method rather than read from GuidUtility.
            CreatingNewMetaProperties(environment, PropertyTypes.tpObject, PROPERTY_NAME_LKPROXY, PROPERTY_UID_LKPROXY, false, 0, out metaProp39);
            metaProp39.Namespace = NAMESPACE_ADMIN;
            metaProp39.Description = "Proxy";
            metaProp39.SetMetaReferenceID(Guid.Parse("d92f6f3a-e0a7-4657-8ae0-0d67b75bbefb"));
            systemMetaProperties.Add(metaProp39);

            SystemDesignMetaProperty metaProp42;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_PROPERTYNAME, PROPERTY_UID_PROPERTYNAME, false, 0, out metaProp42);
            metaProp42.Namespace = NAMESPACE_ADMIN;
            metaProp42.Description = "Property Name";
            metaProp42.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(metaProp42);

            SystemDesignMetaProperty metaProp43;
            CreatingNewMetaProperties(environment, PropertyTypes.tpInt, PROPERTY_NAME_PROPERTYINDEX, PROPERTY_UID_PROPERTYINDEX, false, 0, out metaProp43);
            metaProp43.Namespace = NAMESPACE_ADMIN;
            metaProp43.Description = "Property Index";
            systemMetaProperties.Add(metaProp43);

            SystemDesignMetaProperty metaProp44;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_VALUECOMOS, PROPERTY_UID_VALUECOMOS, false, 0, out metaProp44);
            metaProp44.Namespace = NAMESPACE_ADMIN;
            metaProp44.Description = "Comos Value";
            // Passes STR_LEN_MAX, which is 0, to SetStringLen. VALUE_CYVIVEX, NOTIFICATION and
            // NOTIFICATION_LOG get the same setting.
            metaProp44.SetStringLen(STR_LEN_MAX);
            systemMetaProperties.Add(metaProp44);

            SystemDesignMetaProperty metaProp45;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_VALUEUBIK, PROPERTY_UID_VALUEUBIK, false, 0, out metaProp45);
            metaProp45.Namespace = NAMESPACE_ADMIN;
            metaProp45.SetStringLen(STR_LEN_MAX);
            metaProp45.Description = "Comos CYVIVEX";
            systemMetaProperties.Add(metaProp45);

            SystemDesignMetaProperty metaProp46;
            // Integer action whose values come from the selective list
            // GuidUtility.CUI_EVENT_ACTION_ENUM. It is the only block here that sets no
            // Description.
            CreatingNewMetaProperties(environment, PropertyTypes.tpInt, PROPERTY_NAME_ACTION, PROPERTY_UID_ACTION, false, 0, out metaProp46);
            metaProp46.Namespace = NAMESPACE_ADMIN;
            metaProp46.SetSelectiveList(GuidUtility.CUI_EVENT_ACTION_ENUM);
            systemMetaProperties.Add(metaProp46);

            SystemDesignMetaProperty metaProp47;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_DBKEY, PROPERTY_UID_DBKEY, false, 0, out metaProp47);
            metaProp47.Namespace = NAMESPACE_ADMIN;
            metaProp47.SetStringLen(STR_LEN_SHORT);
            metaProp47.Description = "Comos Database Key";
            systemMetaProperties.Add(metaProp47);

            SystemDesignMetaProperty metaProp48;
            // A plain integer with no list or reference.
            CreatingNewMetaProperties(environment, PropertyTypes.tpInt, PROPERTY_NAME_SEQUENCE, PROPERTY_UID_SEQUENCE, false, 0, out metaProp48);
            metaProp48.Namespace = NAMESPACE_ADMIN;
            metaProp48.Description = "Sequence";
            systemMetaProperties.Add(metaProp48);

            SystemDesignMetaProperty metaProp49;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_NOTIFICATION, PROPERTY_UID_NOTIFICATION, false, 0, out metaProp49);
            metaProp49.Namespace = NAMESPACE_ADMIN;
            metaProp49.Description = "Notification Content";
            metaProp49.SetStringLen(STR_LEN_MAX);
            systemMetaProperties.Add(metaProp49);

            SystemDesignMetaProperty metaProp50;
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_NOTIFICATIONLOG, PROPERTY_UID_NOTIFICATIONLOG, false, 0, out metaProp50);
            metaProp50.Namespace = NAMESPACE_ADMIN;
            metaProp50.SetStringLen(STR_LEN_MAX);
            metaProp50.Description = "Notification Log";
            systemMetaProperties.Add(metaProp50);

            SystemDesignMetaProperty metaProp51;
            // Integer status restricted to GuidUtility.ENUM_EVENT_NOTIFICATION_STATUS. It is the
            // last NAMESPACE_ADMIN property before the language block switches back to NAMESPACE.
            CreatingNewMetaProperties(environment, PropertyTypes.tpInt, PROPERTY_NAME_STATUS, PROPERTY_UID_STATUS, false, 0, out metaProp51);
            metaProp51.Namespace = NAMESPACE_ADMIN;
            metaProp51.Description = "Status";
            metaProp51.SetSelectiveList(GuidUtility.ENUM_EVENT_NOTIFICATION_STATUS);
            systemMetaProperties.Add(metaProp51);

            // LCID (Comos)
            SystemDesignMetaProperty lcidProperty;
            // The language block reads its UIDs through the qualified CUIMetaProperties name.
            // These are the same static fields used unqualified elsewhere.
            CreatingNewMetaProperties(environment, PropertyTypes.tpString2Char, PROPERTY_NAME_LCID, CUIMetaProperties.PROPERTY_UID_LCID, false, 0, out lcidProperty);
            lcidProperty.Namespace = NAMESPACE;
            lcidProperty.Description = "Comos LCID";
            lcidProperty.SetStringLen(STR_LEN_SHORT);
            systemMetaProperties.Add(lcidProperty);

            SystemDesignMetaProperty isPrimaryProperty;
            // Boolean flags take no length, list or reference, so after namespace and description
            // they are added directly. This holds for IS_PRIMARY, IS_CURRENT, IS_USER_DEFAULT and
            // IS_PROJECT_STRUCTURE.
            CreatingNewMetaProperties(environment, PropertyTypes.tpBool, PROPERTY_NAME_ISPRIMARY, CUIMetaProperties.PROPERTY_UID_ISPRIMARY, false, 0, out isPrimaryProperty);
            isPrimaryProperty.Namespace = NAMESPACE;
            isPrimaryProperty.Description = "Is Comos Primary Language";
            systemMetaProperties.Add(isPrimaryProperty);

            SystemDesignMetaProperty isCurrentProperty;
            CreatingNewMetaProperties(environment, PropertyTypes.tpBool, PROPERTY_NAME_ISCURRENT, CUIMetaProperties.PROPERTY_UID_ISCURRENT, false, 0, out isCurrentProperty);
            isCurrentProperty.Namespace = NAMESPACE;
            isCurrentProperty.Description = "Is Comos Current Language";
            systemMetaProperties.Add(isCurrentProperty);

            SystemDesignMetaProperty isUserDefaultProperty;
            CreatingNewMetaProperties(environment, PropertyTypes.tpBool, PROPERTY_NAME_ISUSERDEFAULT, CUIMetaProperties.PROPERTY_UID_ISUSERDEFAULT, false, 0, out isUserDefaultProperty);
            isUserDefaultProperty.Namespace = NAMESPACE;
            isUserDefaultProperty.Description = "Is Comos User Default Language";
            systemMetaProperties.Add(isUserDefaultProperty);

            SystemDesignMetaProperty isProjectStructureProperty;
            CreatingNewMetaProperties(environment, PropertyTypes.tpBool, PROPERTY_NAME_ISPROJSTRUCTURE, CUIMetaProperties.PROPERTY_UID_ISPROJSTRUCTURE, false, 0, out isProjectStructureProperty);
            isProjectStructureProperty.Namespace = NAMESPACE;
            isProjectStructureProperty.Description = "Is Comos Project Structure Language";
            systemMetaProperties.Add(isProjectStructureProperty);

            // Add meta properties for Proxy
            systemMetaProperties.AddRange(DefineSystemMetaProxyProperties(environment));


            // The returned list holds the 40 created properties followed by the 8 proxy
            // properties. Eight names therefore occur twice, once as a plain property and once as
            // a proxy, each with a different Guid. An example is PROPERTY_NAME_COMOSUID, which
            // appears with PROPERTY_UID_COMOSUID and with GuidUtility.MPP_COMOS_UID.
            return systemMetaProperties;
        }

        /// <summary>
        /// Defines the System Meta Proxy Properties.
        /// </summary>
        /// <param name="environment">The current environment.</param>
        /// <returns></returns>
        static CYVIVEXClassList<MetaProperty> DefineSystemMetaProxyProperties(CYVIVEXEnvironment environment)
        {
            // A separate list is built so the caller can append it with AddRange after all plain
            // properties.
            CYVIVEXClassList<MetaProperty> systemMetaProperties = new CYVIVEXClassList<MetaProperty>();

            // Proxy properties are built directly by constructor, not through
            // CreatingNewMetaProperties. The trailing arguments are read from the matching
            // GuidUtility virtual-property array by index. This one needs elements 0 and 1, and
            // indexing past an array's end would throw IndexOutOfRangeException.
            SystemDesignMetaProxyProperty comosUidProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_UID, PROPERTY_NAME_COMOSUID, NAMESPACE, PropertyTypes.tpString2Char, GuidUtility.MPP_COMOS_UID_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_UID_VIRTUAL_PROPERTIES[1]);
            // Every proxy property gets the same meta class id and a MetaAttribute taken from the
            // environment's tpPROXYPROP system meta class. The environment is queried once per
            // proxy.
            comosUidProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosUidProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            comosUidProxyProperty.SetStringLen(STR_LEN_SHORT);
            // The helper's hash-index rule only applies to tpObject, so this string proxy sets the
            // index itself. Only the UID and owner proxies are hash-indexed in this method.
            comosUidProxyProperty.IndexType = PropertyIndexTypes.tpHashIndex;
            systemMetaProperties.Add(comosUidProxyProperty);

            SystemDesignMetaProxyProperty comosNameProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_NAME, PROPERTY_NAME_COMOSNAME, NAMESPACE, PropertyTypes.tpString2Char, GuidUtility.MPP_COMOS_NAME_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_NAME_VIRTUAL_PROPERTIES[1]);
            comosNameProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosNameProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            // The length limits mirror the plain properties of the same name. Name and label use
            // 255, UID, owner and CDevice use 25, and the two descriptions use 2000.
            comosNameProxyProperty.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(comosNameProxyProperty);

            SystemDesignMetaProxyProperty comosLabelProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_LABEL, PROPERTY_NAME_COMOSLABEL, NAMESPACE, PropertyTypes.tpString2Char, GuidUtility.MPP_COMOS_LABEL_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_LABEL_VIRTUAL_PROPERTIES[1]);
            comosLabelProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosLabelProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            comosLabelProxyProperty.SetStringLen(STR_LEN_MED);
            systemMetaProperties.Add(comosLabelProxyProperty);

            SystemDesignMetaProxyProperty comosDescriptionProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_DESCR, PROPERTY_NAME_COMOSDESCR, NAMESPACE, PropertyTypes.tpString2Char, GuidUtility.MPP_COMOS_DESCR_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_DESCR_VIRTUAL_PROPERTIES[1]);
            comosDescriptionProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosDescriptionProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            comosDescriptionProxyProperty.SetStringLen(STR_LEN_HIGH);
            systemMetaProperties.Add(comosDescriptionProxyProperty);

            SystemDesignMetaProxyProperty comosDescriptionMultiLanguageProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_DESCR_M, PROPERTY_NAME_COMOSDESCRMULTILANG, NAMESPACE, PropertyTypes.tpString2Char, GuidUtility.MPP_COMOS_DESCR_M_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_DESCR_M_VIRTUAL_PROPERTIES[1]);
            comosDescriptionMultiLanguageProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosDescriptionMultiLanguageProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            // Marks this proxy as multi-language after construction. This matches the true
            // multiLang flag on the plain multi-language description property.
            comosDescriptionMultiLanguageProxyProperty.SetMultiLanguage(true);
            comosDescriptionMultiLanguageProxyProperty.SetStringLen(STR_LEN_HIGH);
            systemMetaProperties.Add(comosDescriptionMultiLanguageProxyProperty);

            // The owner proxy reads four entries, indexes 0 through 3, from its virtual-property
            // array, where the other proxies read two. That array must therefore hold at least
            // four elements.
            SystemDesignMetaProxyProperty comosOwnerProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_OWNER, PROPERTY_NAME_COMOSOWNER, NAMESPACE, PropertyTypes.tpString2Char, GuidUtility.MPP_COMOS_OWNER_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_OWNER_VIRTUAL_PROPERTIES[1], GuidUtility.MPP_COMOS_OWNER_VIRTUAL_PROPERTIES[2], GuidUtility.MPP_COMOS_OWNER_VIRTUAL_PROPERTIES[3]);
            comosOwnerProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosOwnerProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            // Uses the same owner reference Guid as the plain owner property, and adds a hash
            // index below as the UID proxy does.
            comosOwnerProxyProperty.SetMetaReferenceID(GuidUtility.REF_COMOSOWNER);
            comosOwnerProxyProperty.IndexType = PropertyIndexTypes.tpHashIndex;
            comosOwnerProxyProperty.SetStringLen(STR_LEN_SHORT);
            systemMetaProperties.Add(comosOwnerProxyProperty);

            SystemDesignMetaProxyProperty comosCDeviceProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_CDEVICE, PROPERTY_NAME_COMOSCDEVICE, NAMESPACE, PropertyTypes.tpString2Char, GuidUtility.MPP_COMOS_CDEVICE_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_CDEVICE_VIRTUAL_PROPERTIES[1]);
            comosCDeviceProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosCDeviceProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            comosCDeviceProxyProperty.SetStringLen(STR_LEN_SHORT);
            systemMetaProperties.Add(comosCDeviceProxyProperty);

            // Date-typed like the plain CTS property, so no string length is set.
            SystemDesignMetaProxyProperty comosCtsProxyProperty = new SystemDesignMetaProxyProperty(environment, GuidUtility.MPP_COMOS_CTS, PROPERTY_NAME_COMOSCTS, NAMESPACE, PropertyTypes.tpDate, GuidUtility.MPP_COMOS_CTS_VIRTUAL_PROPERTIES[0], GuidUtility.MPP_COMOS_CTS_VIRTUAL_PROPERTIES[1]);
            comosCtsProxyProperty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            comosCtsProxyProperty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.tpPROXYPROP);
            systemMetaProperties.Add(comosCtsProxyProperty);

            // Returns 8 proxy properties in the fixed order UID, name, label, description,
            // multi-language description, owner, CDevice, CTS.
            return systemMetaProperties;
        }

        /// <summary>
        /// Shared factory for every plain property in DefineSystemMetaProperties. The uid parameter
        /// is nullable, but every call here passes a non-null Guid field, and orderID is always 0.
        /// The result comes back through the out parameter, so the caller must finish configuring
        /// it before adding it to a list.
        /// </summary>
        private static void CreatingNewMetaProperties(CYVIVEXEnvironment environment, PropertyTypes type, string name, Guid? uid, bool multiLang, int orderID, out SystemDesignMetaProperty metaProperty)
        {
            // Type, name, uid, multiLang and orderID are all passed to the factory. Namespace,
            // description and length are left for the caller to set afterwards.
            metaProperty = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, type, name, uid, multiLang, orderID);
            // This is the one type-based default applied here. Every tpObject property, namely the
            // executions, LK_PROJECT, LK_IF_EXECUTION and LK_PROXY, gets a hash index without its
            // caller setting one. Other types keep whatever index the factory gives them.
            if (type == PropertyTypes.tpObject)
                metaProperty.IndexType = PropertyIndexTypes.tpHashIndex;
        }

        #endregion Methodes
    }
}
