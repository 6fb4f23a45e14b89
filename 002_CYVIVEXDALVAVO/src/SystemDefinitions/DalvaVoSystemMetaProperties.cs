/*
 * Gives each DalvaVo meta property a fixed identity made of two static fields, a GUID and a name
 * string, and builds the matching property objects in one static factory method.
 * DefineSystemMetaProperties works in three phases. It declares one local per property. It creates
 * each local through SystemDesignMetaProperty.CreateSystemDesignMetaProperty and sets a
 * Description, plus a selection list or a reference target where one is needed. Finally it adds
 * all 71 locals to a new CYVIVEXClassList<MetaProperty> and returns it. The SLL_ GUIDs never
 * become properties; each one is only passed to SetSelectiveList.
 */
using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Diese Klasse definiert die Metaeigenschaften
    /// </summary>
    public class DalvaVoSystemMetaProperties
    {
        // Das Systemnamespace das für alle Metaeigenschaften in diesem Cube benutzt werden soll
        public const string NS_SYSTEM_DALVAVO = "CYVIVEX.DalvaVo";

        // Special Properties
        public static Guid PROPERTY_UID_UNIQUE_FILENAME = Guid.Parse("dd3dd428-60d8-43e2-b8e9-4f30107db33d");
        /// <summary>
        /// Each property is identified by the pair of a fixed GUID and a name constant, all in the
        /// namespace NS_SYSTEM_DALVAVO. Changing a GUID produces a different property rather than
        /// renaming the existing one, so the values below have to stay as they are.
        /// </summary>
        public const string PROPERTY_NAME_UNIQUE_FILENAME = "UNIQUE_FILENAME";

        /// <summary>
        /// These static Guid fields are filled by Guid.Parse when the class is first initialised. A
        /// malformed literal would throw FormatException at that moment, which appears as
        /// TypeInitializationException on the first use of a static field or of the factory method.
        /// The const name strings are inlined by the compiler, so using them does not trigger that
        /// initialisation.
        /// </summary>
        public static Guid PROPERTY_UID_MP_PROCESS_START = Guid.Parse("29c98dee-1530-48a0-8257-a508696293de");
        public const string PROPERTY_NAME_MP_PROCESS_START = "MP_PROCESS_START";

        /// <summary>
        /// The factory creates this as a String property, while process start and end are DateTime.
        /// The duration is therefore stored text, and nothing in this class computes it from the
        /// start and end values.
        /// </summary>
        public static Guid PROPERTY_UID_MP_PROCESS_DURATION = Guid.Parse("28036dce-4bff-4670-bb9a-28db7fb8a105");
        public const string PROPERTY_NAME_MP_PROCESS_DURATION = "MP_PROCESS_DURATION";

        public static Guid PROPERTY_UID_MP_PROCESS_END = Guid.Parse("80272010-c9be-4623-8934-d637feebba6d");
        public const string PROPERTY_NAME_MP_PROCESS_END = "MP_PROCESS_END";

        /// <summary>
        /// The factory creates this import duration and the two import properties below it as plain
        /// String properties, with no selection list attached, so they accept any text.
        /// </summary>
        public static Guid PROPERTY_UID_MP_IMPORT_DURATION_TXT = Guid.Parse("0bfa2034-ee6b-4aa2-8cb2-9ef5d445989e");
        public const string PROPERTY_NAME_MP_IMPORT_DURATION_TXT = "MP_IMPORT_DURATION_TXT";

        public static Guid PROPERTY_UID_EXCEL_IMPORT_STATUS = Guid.Parse("73cc7b41-0831-48e2-9f8f-1144ccec2bbd");
        public const string PROPERTY_NAME_EXCEL_IMPORT_STATUS = "EXCEL_IMPORT_STATUS";

        public static Guid PROPERTY_UID_EXCEL_IMPORT_TYPE = Guid.Parse("713cfe8d-fbfe-4e47-93ff-059ff1614c5a");
        public const string PROPERTY_NAME_EXCEL_IMPORT_TYPE = "EXCEL_IMPORT_TYPE";

        /// <summary>
        /// Every LK_ name in this class belongs to a MetaReferenceWithIndex property, and every
        /// MetaReferenceWithIndex property has an LK_ name. The factory gives each one a target
        /// through SetMetaReferenceID; for this one the target is GuidUtility.REF_PUNCHPOINT_UID.
        /// </summary>
        public static Guid PROPERTY_UID_LK_PUNCHPOINT = Guid.Parse("3558f450-4eb5-4949-a51c-006f5216e3a9");
        public const string PROPERTY_NAME_LK_PUNCHPOINT = "LK_PUNCHPOINT";

        /// <summary>
        /// City, company phone, country, street, postal code and house are all created as separate
        /// String properties. A single MP_ADRESS String property is defined further down, and the
        /// factory does not derive it from these parts.
        /// </summary>
        public static Guid PROPERTY_UID_MP_CITY = Guid.Parse("88101e32-c847-bb1d-7f92-50d783515529");
        public const string PROPERTY_NAME_MP_CITY = "MP_CITY";

        /// <summary>
        /// This one and MP_CONTACT_PERSON below end up with the same Description, "Contact Person".
        /// This one is a reference to GuidUtility.REF_USER_UID, while the MP_ one is free text, so
        /// the two can only be told apart by their GUID and name, not by their description.
        /// </summary>
        public static Guid PROPERTY_UID_LK_CONTACT_PERSON = Guid.Parse("969e8b49-9eaf-b198-9d9a-1a8a78b46986");
        public const string PROPERTY_NAME_LK_CONTACT_PERSON = "LK_CONTACT_PERSON";

        public static Guid PROPERTY_UID_MP_COMPANY_PHONE = Guid.Parse("c0e540a7-9ae1-6abb-66a5-d5ef05a6a9c4");
        public const string PROPERTY_NAME_MP_COMPANY_PHONE = "MP_COMPANY_PHONE";

        public static Guid PROPERTY_UID_MP_COUNTRY = Guid.Parse("076721dd-b905-f257-b7f2-a847f23fc62f");
        public const string PROPERTY_NAME_MP_COUNTRY = "MP_COUNTRY";

        public static Guid PROPERTY_UID_MP_STREET = Guid.Parse("f84ba742-ddca-13dc-9fdb-e967063587d8");
        public const string PROPERTY_NAME_MP_STREET = "MP_STREET";

        /// <summary>
        /// The factory stores this one in the local mprop_mp_company_category and describes it as
        /// "Company Category". The name string passed to the factory is still "MP_COMPANY_GROUP";
        /// renaming the local changes nothing that is passed on.
        /// </summary>
        public static Guid PROPERTY_UID_MP_COMPANY_GROUP = Guid.Parse("86b401aa-9387-4391-8d43-315699668c4d");
        public const string PROPERTY_NAME_MP_COMPANY_GROUP = "MP_COMPANY_GROUP";

        public static Guid PROPERTY_UID_MP_CONTACT_PERSON = Guid.Parse("fc66e346-816f-4d36-b58a-8158251e4b29");
        public const string PROPERTY_NAME_MP_CONTACT_PERSON = "MP_CONTACT_PERSON";

        public static Guid PROPERTY_UID_MP_POSTAL_CODE = Guid.Parse("847fb056-901d-32d1-a81e-b083f54bffc9");
        public const string PROPERTY_NAME_MP_POSTAL_CODE = "MP_POSTAL_CODE";

        public static Guid PROPERTY_UID_LK_COMPANY = Guid.Parse("cb2bca01-f135-4183-9c59-14a6a2fd54e4");
        public const string PROPERTY_NAME_LK_COMPANY = "LK_COMPANY";

        public static Guid PROPERTY_UID_MP_HOUSE = Guid.Parse("1aa2ba22-3ec8-7324-df56-77eb2214b02c");
        public const string PROPERTY_NAME_MP_HOUSE = "MP_HOUSE";

        /// <summary>
        /// This is a reference property, but its target is GuidUtility.REF_ICON_UID rather than a
        /// logo-specific reference constant.
        /// </summary>
        public static Guid PROPERTY_UID_LK_LOGO = Guid.Parse("8f44cd6a-ab29-25dd-bc03-6dfb8e226fc1");
        public const string PROPERTY_NAME_LK_LOGO = "LK_LOGO";

        public static Guid PROPERTY_UID_MP_NBR_OF_USERS = Guid.Parse("ca32a573-2215-430f-b6b6-0d42f97e3b8d");
        public const string PROPERTY_NAME_MP_NBR_OF_USERS = "MP_NBR_OF_USERS";

        public static Guid PROPERTY_UID_GROUP_TYPE = Guid.Parse("c02a7b4a-23e6-4be1-9bd9-6c0f1e6427b6");
        public const string PROPERTY_NAME_GROUP_TYPE = "GROUP_TYPE";

        /// <summary>
        /// MP_COSTS is the only property in this class that the factory creates as
        /// PropertyTypes.FloatNumber.
        /// </summary>
        public static Guid PROPERTY_UID_MP_COSTS = Guid.Parse("f1502c45-3d36-4ed5-9960-7ebac20bc505");
        public const string PROPERTY_NAME_MP_COSTS = "MP_COSTS";

        /// <summary>
        /// The four timesheet properties use different prefixes (MP_TS_, SC_TIMESHEET_,
        /// MP_TIMESHEET_). Inside the factory they are grouped by the mprop_mp_ts_ locals, not by
        /// these prefixes, so search by local name when changing them.
        /// </summary>
        public static Guid PROPERTY_UID_MP_TS_USER = Guid.Parse("e7eec00d-e4ed-4549-adab-d83428fcd6cb");
        public const string PROPERTY_NAME_MP_TS_USER = "MP_TS_USER";

        public static Guid PROPERTY_UID_SC_TIMESHEET_DESCRIPTION = Guid.Parse("e12c8d92-0d56-491f-b3f5-5cb24765a5dd");
        public const string PROPERTY_NAME_SC_TIMESHEET_DESCRIPTION = "SC_TIMESHEET_DESCRIPTION";

        /// <summary>
        /// The factory creates the timesheet date as a String, unlike the process start and end,
        /// which are DateTime. Its values are therefore kept as text.
        /// </summary>
        public static Guid PROPERTY_UID_MP_TS_DATE = Guid.Parse("501e3b6b-9dfb-426d-8c1d-e7925d147d4d");
        public const string PROPERTY_NAME_MP_TS_DATE = "MP_TS_DATE";

        /// <summary>
        /// This selection list GUID is declared before the UID and name pair it belongs to, but it
        /// is wired the same way as the others: the factory passes it to SetSelectiveList on the
        /// timesheet status property.
        /// </summary>
        public static Guid SLL_TIMESHEET_STATUS = Guid.Parse("d830a2bc-a96d-4696-ad5c-5fb30a08d8a9");
        public static Guid PROPERTY_UID_MP_TIMESHEET_STATUS = Guid.Parse("aa4bb680-0679-4c80-9a66-3550f7998846");
        public const string PROPERTY_NAME_MP_TIMESHEET_STATUS = "MP_TIMESHEET_STATUS";

        /// <summary>
        /// ACCESS_KEY and ACCESS_KEY_ACK are two independent String properties. The factory creates
        /// them without any link between them.
        /// </summary>
        public static Guid PROPERTY_UID_ACCESS_KEY = Guid.Parse("6af434cc-3852-42bf-80b8-3a864e3eaf83");
        public const string PROPERTY_NAME_ACCESS_KEY = "ACCESS_KEY";

        /// <summary>
        /// ANNOTATION_COPY, HOTSPOTS and ANNOTATIONS are the only three properties the factory
        /// creates as PropertyTypes.CompressedLongString.
        /// </summary>
        public static Guid PROPERTY_UID_ANNOTATION_COPY = Guid.Parse("23e57e61-c40a-4e8e-a84a-6294a20355b8");
        public const string PROPERTY_NAME_ANNOTATION_COPY = "ANNOTATION_COPY";

        public static Guid PROPERTY_UID_HOTSPOTS = Guid.Parse("2a94b8e8-041d-4ccf-9f03-18815a447de2");
        public const string PROPERTY_NAME_HOTSPOTS = "HOTSPOTS";

        public static Guid PROPERTY_UID_ACCESS_KEY_ACK = Guid.Parse("556c5edf-2d6d-4834-961b-ac9c70f4826c");
        public const string PROPERTY_NAME_ACCESS_KEY_ACK = "ACCESS_KEY_ACK";

        /// <summary>
        /// GEO is the only property in this class created as PropertyTypes.GeoCoords.
        /// </summary>
        public static Guid PROPERTY_UID_GEO = Guid.Parse("872c1be5-97a7-4d0a-a091-3ffcefa0976a");
        public const string PROPERTY_NAME_GEO = "GEO";

        /// <summary>
        /// LOGINNAME and MOBILE_LOGINNAME are separate String properties with distinct GUIDs. The
        /// LK_ login properties at the end of the class are references, not login names.
        /// </summary>
        public static Guid PROPERTY_UID_LOGINNAME = Guid.Parse("391a62f8-ea33-4d7b-93be-de592bcc5f33");
        public const string PROPERTY_NAME_LOGINNAME = "LOGINNAME";

        public static Guid PROPERTY_UID_PASSWORDHASH = Guid.Parse("4d0008cd-c417-4946-a6b3-6145d2215e79");
        public const string PROPERTY_NAME_PASSWORDHASH = "PASSWORDHASH";

        // SelectionLists
        public static Guid PROPERTY_UID_MP_PROCESS_TYPE = Guid.Parse("465be0ba-5cae-488f-a36f-91193acf53ce");
        /// <summary>
        /// From here on, a section that carries an SLL_ field holds two GUIDs. The PROPERTY_UID_
        /// GUID is the identity of the property, and the SLL_ GUID only names the list it draws
        /// values from. Swapping the two in the factory would create a property under the list's
        /// identity.
        /// </summary>
        public static Guid SLL_PROCESS_TYPE = Guid.Parse("77e3113c-81f5-4a1b-9039-76ce95a250b3");
        public const string PROPERTY_NAME_MP_PROCESS_TYPE = "MP_PROCESS_TYPE";

        // Process Status
        public static Guid PROPERTY_UID_MP_PROCESS_STATUS = Guid.Parse("86698c93-4653-4ee5-875e-0033be58c2ac");
        /// <summary>
        /// SLL_PROCESS_STATUS is attached to the status property through SetSelectiveList. The
        /// property itself is created as a PropList.
        /// </summary>
        public static Guid SLL_PROCESS_STATUS = Guid.Parse("d234cf63-bf90-40db-9803-96cc4d894b54");
        public const string PROPERTY_NAME_MP_PROCESS_STATUS = "MP_PROCESS_STATUS";

        // User Role
        public static Guid PROPERTY_UID_USER_ROLE = Guid.Parse("d7371ebe-6aed-4667-ad03-6f919bf00f40");
        public static Guid SLL_USER_ROLE = Guid.Parse("2398516b-12f1-449f-a389-051bf6d9f0f4");
        public const string PROPERTY_NAME_USER_ROLE = "USER_ROLE";

        // Document Type
        public static Guid PROPERTY_UID_MP_DOCUMENT_TYPE = Guid.Parse("4cff7c63-094f-49c3-bbc7-5ab4eee394c8");
        /// <summary>
        /// The document type is the only property that receives a selection list while being
        /// created as PropertyTypes.String instead of PropList.
        /// </summary>
        public static Guid SLL_DOCUMENT_TYPE = Guid.Parse("522f7138-b8af-4c8e-82a0-a437ce7cd523");
        public const string PROPERTY_NAME_MP_DOCUMENT_TYPE = "MP_DOCUMENT_TYPE";

        // Scopechange Userrights
        public static Guid PROPERTY_UID_USER_RIGHT_SC = Guid.Parse("2580c1e4-abaa-4a4f-aabd-1c8f995c2718");
        /// <summary>
        /// This literal is in upper case, unlike most others. Guid.Parse accepts hex digits in
        /// either case and Guid equality compares values, so it equals the same GUID written in
        /// lower case.
        /// </summary>
        public static Guid SLL_USER_RIGHTS_SC = Guid.Parse("1BD892D5-7BCA-4417-B4E3-4D893A19F6A3");
        public const string PROPERTY_NAME_USER_RIGHT_SC = "USER_RIGHT_SC";

        // Validity
        public static Guid PROPERTY_UID_VALIDITY = Guid.Parse("9039218e-9736-4cf4-ab57-93b5b192b30a");
        /// <summary>
        /// The field is named SLL_VALIDITY_TYPE, but the property constants are plain VALIDITY. The
        /// factory pairs them when it creates mprop_validity.
        /// </summary>
        public static Guid SLL_VALIDITY_TYPE = Guid.Parse("52dfc3ac-46d2-49a5-9cfb-0b641631ba86");
        public const string PROPERTY_NAME_VALIDITY = "VALIDITY";

        // Accept Punchpoints
        public static Guid PROPERTY_UID_PP_RIGHT_ACCEPT = Guid.Parse("8c25e988-73fb-46b1-ba11-884cc649c3be");
        /// <summary>
        /// Accepting, resolving, issuing and creating punchpoints are four separate BooleanNumber
        /// flags. USER_RIGHTS_PP, further down, is a PropList backed by its own selection list, and
        /// the factory does not connect it to these flags.
        /// </summary>
        public const string PROPERTY_NAME_PP_RIGHT_ACCEPT = "PP_RIGHT_ACCEPT";

        // Reporting Userrights
        public static Guid PROPERTY_UID_USER_RIGHTS = Guid.Parse("069a27db-a1b4-40ee-bdb7-70c98937218a");
        /// <summary>
        /// The reporting rights property is a PropList bound to this upper-case selection list
        /// GUID. COMMISSIONING_REPORTING_RIGHT is defined separately as a BooleanNumber flag.
        /// </summary>
        public static Guid SLL_REPORTING_USERRIGHTS = Guid.Parse("4A96AAFF-8000-45F5-86B9-3E204AA7D044");
        public const string PROPERTY_NAME_USER_RIGHTS = "USER_RIGHTS";

        // Superuser
        public static Guid PROPERTY_UID_SUPERUSER = Guid.Parse("739628ea-cc5e-46bc-890e-f607a8f55a24");
        /// <summary>
        /// SUPERUSER becomes a BooleanNumber flag, while USER_RIGHTS_SU becomes a PropList with its
        /// own selection list. They are two independent properties.
        /// </summary>
        public const string PROPERTY_NAME_SUPERUSER = "SUPERUSER";

        // Resolve Punchpoints
        public static Guid PROPERTY_UID_PP_RIGHT_RESOLVE = Guid.Parse("72da7021-710d-4dc6-81cb-18facf7a03b7");
        public const string PROPERTY_NAME_PP_RIGHT_RESOLVE = "PP_RIGHT_RESOLVE";

        // Adress
        public static Guid PROPERTY_UID_MP_ADRESS = Guid.Parse("a1525370-988d-4605-a446-175ea6556cb5");
        public const string PROPERTY_NAME_MP_ADRESS = "MP_ADRESS";

        // Approve Scopechange Technically
        public static Guid PROPERTY_UID_SC_RIGHT_TECHNICALLY = Guid.Parse("fdb6914d-6bc2-45fc-b89c-156c0b445586");
        /// <summary>
        /// The scope change rights for technical approval, budgetary approval, issuing and creating
        /// all become BooleanNumber flags. USER_RIGHT_SC is a separate PropList backed by
        /// SLL_USER_RIGHTS_SC.
        /// </summary>
        public const string PROPERTY_NAME_SC_RIGHT_TECHNICALLY = "SC_RIGHT_TECHNICALLY";

        // Position
        public static Guid PROPERTY_UID_MP_POSITION = Guid.Parse("e2a6ee3d-dbc7-4416-921d-7699e60cbd86");
        public const string PROPERTY_NAME_MP_POSITION = "MP_POSITION";

        // NFC ID
        public static Guid PROPERTY_UID_NFC_ID = Guid.Parse("3907fcc4-9868-4d81-8c35-a7193ecd2a58");
        /// <summary>
        /// NFC_ID is a String property. LK_NFC_LOGIN near the end of the class is a separate
        /// reference property with its own GUID.
        /// </summary>
        public const string PROPERTY_NAME_NFC_ID = "NFC_ID";

        // Issue Punchpoints
        public static Guid PROPERTY_UID_PP_RIGHT_ISSUE = Guid.Parse("1078978d-fdfa-4464-9a26-d399918b51f2");
        public const string PROPERTY_NAME_PP_RIGHT_ISSUE = "PP_RIGHT_ISSUE";

        // Skype
        public static Guid PROPERTY_UID_MP_SKYPE_CONTACT = Guid.Parse("bd05340b-4ca7-4f99-a3d0-2d7787029fb1");
        public const string PROPERTY_NAME_MP_SKYPE_CONTACT = "MP_SKYPE_CONTACT";

        // Mobilelogin
        public static Guid PROPERTY_UID_MOBILE_LOGINNAME = Guid.Parse("bd1f4799-5558-4618-a89d-adda7e197a57");
        public const string PROPERTY_NAME_MOBILE_LOGINNAME = "MOBILE_LOGINNAME";

        // Punchpoint Userrights
        public static Guid PROPERTY_UID_USER_RIGHTS_PP = Guid.Parse("3da51ccf-066e-4a23-9856-fb17700de80c");
        /// <summary>
        /// Upper-case GUID; Guid.Parse yields the same value regardless of hex case.
        /// </summary>
        public static Guid SLL_USER_RIGHTS_PP = Guid.Parse("FE6360F9-B7C9-4C71-B554-2B1BC779AD6C");
        public const string PROPERTY_NAME_USER_RIGHTS_PP = "USER_RIGHTS_PP";

        // Created
        public static Guid PROPERTY_UID_CREATED = Guid.Parse("534b1877-459c-4791-9e3b-af9079b6b2d5");
        public const string PROPERTY_NAME_CREATED = "CREATED";

        // Comment
        public static Guid PROPERTY_UID_MP_USER_COMMENT = Guid.Parse("ee0aef55-fea0-45b3-9c95-ddd97d7514f0");
        public const string PROPERTY_NAME_MP_USER_COMMENT = "MP_USER_COMMENT";

        // Availability
        public static Guid PROPERTY_UID_MP_AVAILABLITY = Guid.Parse("75634cd5-4edd-4702-9190-3033cbbb0218");
        public const string PROPERTY_NAME_MP_AVAILABLITY = "MP_AVAILABLITY";

        // Superuser Userrights
        public static Guid PROPERTY_UID_USER_RIGHTS_SU = Guid.Parse("4c75a0e9-5d45-4fd6-91a4-fe83dc4cd389");
        /// <summary>
        /// The superuser rights list GUID is written in upper case as well; Guid.Parse reads it the
        /// same as lower case.
        /// </summary>
        public static Guid SLL_USER_RIGHTS_SU = Guid.Parse("BE34D07A-1547-4E28-AEAD-F5ABC6C4E077");
        public const string PROPERTY_NAME_USER_RIGHTS_SU = "USER_RIGHTS_SU";

        // User Administration Right
        public static Guid PROPERTY_UID_USER_ADMINISTRATION = Guid.Parse("85e041fc-f4c0-4663-8a37-fe307b113f76");
        /// <summary>
        /// The factory stores this in a SystemDesignMetaProperty local but creates it as
        /// BooleanNumber and attaches no selection list.
        /// </summary>
        public const string PROPERTY_NAME_USER_ADMINISTRATION = "USER_ADMINISTRATION";

        // Create Punchpoints
        public static Guid PROPERTY_UID_PP_RIGHT_CREATE = Guid.Parse("4b19a867-9581-41a6-a42d-6bd5a15e40c1");
        public const string PROPERTY_NAME_PP_RIGHT_CREATE = "PP_RIGHT_CREATE";

        // Create Scopechange
        public static Guid PROPERTY_UID_SC_RIGHT_CREATE = Guid.Parse("2bade57b-d816-492c-9285-e537bd75ebab");
        public const string PROPERTY_NAME_SC_RIGHT_CREATE = "SC_RIGHT_CREATE";

        // Telephone number
        public static Guid PROPERTY_UID_MP_TELEPHONE_NUMER = Guid.Parse("fbc35cbb-5085-4867-8962-1deab3a170d4");
        public const string PROPERTY_NAME_MP_TELEPHONE_NUMER = "MP_TELEPHONE_NUMER";

        // User UID
        public static Guid PROPERTY_UID_MP_USER_UID = Guid.Parse("17dad05f-8464-4bee-bc8e-93b49c894935");
        /// <summary>
        /// MP_USER_UID is created as a plain String. It is not a reference like LK_CONTACT_PERSON,
        /// so the value is not tied to GuidUtility.REF_USER_UID.
        /// </summary>
        public const string PROPERTY_NAME_MP_USER_UID = "MP_USER_UID";

        // Approve Scopechange Financially
        public static Guid PROPERTY_UID_SC_RIGHT_BUDGETARY = Guid.Parse("d459f80a-ffe3-439f-ac8b-08801845c230");
        public const string PROPERTY_NAME_SC_RIGHT_BUDGETARY = "SC_RIGHT_BUDGETARY";

        // Issue Scopechange
        public static Guid PROPERTY_UID_SC_RIGHT_ISSUE = Guid.Parse("74593c82-32b6-4876-8d6c-7f85eeda86d1");
        public const string PROPERTY_NAME_SC_RIGHT_ISSUE = "SC_RIGHT_ISSUE";

        // Commissioning Reporting Rights
        public static Guid PROPERTY_UID_COMMISSIONING_REPORTING_RIGHT = Guid.Parse("877d8614-0a04-48e0-a1ab-a4cb10d616d7");
        /// <summary>
        /// This is a BooleanNumber flag and is independent of the PropList reporting rights defined
        /// under USER_RIGHTS.
        /// </summary>
        public const string PROPERTY_NAME_COMMISSIONING_REPORTING_RIGHT = "COMMISSIONING_REPORTING_RIGHT";

        // Password
        public static Guid PROPERTY_UID_PASSWORD_UNENCRYPTED = Guid.Parse("d8ade3ec-9d02-4695-ab22-7fc88a813614");
        public const string PROPERTY_NAME_PASSWORD_UNENCRYPTED = "PASSWORD_UNENCRYPTED";

        // Email
        public static Guid PROPERTY_UID_MP_EMAIL = Guid.Parse("5496bcd9-b22e-45d7-8683-9797883edb05");
        public const string PROPERTY_NAME_MP_EMAIL = "MP_EMAIL";

        // Annotations
        public static Guid PROPERTY_UID_ANNOTATIONS = Guid.Parse("737103a3-5ea2-4ba7-8891-58480250f080");
        public const string PROPERTY_NAME_ANNOTATIONS = "ANNOTATIONS";

        // Adminrights
        public static Guid PROPERTY_UID_ADMINRIGHTS = Guid.Parse("4889f6b0-fee8-4f45-8e98-2ba4ec375856");
        /// <summary>
        /// ADMINRIGHTS is a BooleanNumber flag, separate from USER_ADMINISTRATION, which the
        /// factory also creates as BooleanNumber.
        /// </summary>
        public const string PROPERTY_NAME_ADMINRIGHTS = "ADMINRIGHTS";


        //#############################
        // Serverdefinitions
        //#############################

        // Forward to mobile login
        public static Guid PROPERTY_UID_LK_MOBILE_LOGIN = Guid.Parse("84b0c265-cbac-4158-b14c-3bdfe3806d74");
        /// <summary>
        /// Each of the four login properties in this section is a MetaReferenceWithIndex property.
        /// The factory points each one at its own GuidUtility.REF_*_LOGIN_UID constant through
        /// SetMetaReferenceID.
        /// </summary>
        public const string PROPERTY_NAME_LK_MOBILE_LOGIN = "LK_MOBILE_LOGIN";


        // Forward to manual login
        public static Guid PROPERTY_UID_LK_MANUAL_LOGIN = Guid.Parse("76e7bb74-a61f-4426-a509-5aa9dedb317f");
        public const string PROPERTY_NAME_LK_MANUAL_LOGIN = "LK_MANUAL_LOGIN";


        // Forward to nfc login
        public static Guid PROPERTY_UID_LK_NFC_LOGIN = Guid.Parse("4e752d14-451c-4ba0-98a3-d80da415813e");
        public const string PROPERTY_NAME_LK_NFC_LOGIN = "LK_NFC_LOGIN";


        // Forward to web client login
        public static Guid PROPERTY_UID_LK_WEB_LOGIN = Guid.Parse("fe515752-d654-4751-90a5-e076c024d20f");
        /// <summary>
        /// This is the last UID and name pair in the class; the factory's creation and Add blocks
        /// also end with it.
        /// </summary>
        public const string PROPERTY_NAME_LK_WEB_LOGIN = "LK_WEB_LOGIN";


        /// <summary>
        /// Diese Methode erzeugt alle Systemmetaeigenschaften die für den DalvaVo Cube in einem System vorliegen müssen.
        /// </summary>
        public static CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            // Die Listen
            CYVIVEXClassList<MetaProperty> list_mprops = new CYVIVEXClassList<MetaProperty>();

            // All locals are declared here and assigned later. C# definite assignment means a
            // local that is added to the list but never created fails to compile, so each new
            // property needs a declaration, a creation and an Add.
            MetaProperty mprop_unique_filename;
            // Every call to SetSelectiveList or SetMetaReferenceID in this method is made on a
            // local declared as SystemDesignMetaProperty. Locals that only set Description are
            // declared as MetaProperty.
            SystemDesignMetaProperty mprop_validity;
            SystemDesignMetaProperty mprop_doctype;

            // The declaration order here, the creation order and the Add order differ from each
            // other. Only the Add block decides the order of entries in the returned list.
            MetaProperty mprop_mp_process_time_start;
            MetaProperty mprop_mp_process_time_duration;
            SystemDesignMetaProperty mprop_mp_process_type;
            SystemDesignMetaProperty mprop_mp_process_status;
            MetaProperty mprop_mp_process_time_end;
            MetaProperty mprop_mp_process_import_time;            
            MetaProperty mprop_mp_excel_import_status;
            MetaProperty mprop_mp_excel_import_type;

            // From here on, each declaration lines up one-to-one with an Add call further down: 60
            // locals in this block, and 71 in the whole method.
            SystemDesignMetaProperty mprop_punchpoint;
            MetaProperty mprop_mp_city;
            SystemDesignMetaProperty mprop_contact_person;
            MetaProperty mprop_mp_company_phone_nbr;
            MetaProperty mprop_mp_country;
            MetaProperty mprop_mp_street;
            MetaProperty mprop_mp_company_category;
            MetaProperty mprop_mp_contact_person;
            MetaProperty mprop_mp_postal_code;
            SystemDesignMetaProperty mprop_company;
            MetaProperty mprop_mp_house;
            SystemDesignMetaProperty mprop_logo;
            MetaProperty mprop_mp_nbr_of_users;
            MetaProperty mprop_mp_usergroup_type;
            MetaProperty mprop_mp_costs;
            MetaProperty mprop_mp_ts_user;
            MetaProperty mprop_mp_ts_description;
            MetaProperty mprop_mp_ts_date;
            SystemDesignMetaProperty mprop_mp_ts_status;
            MetaProperty mprop_mp_access_key;
            MetaProperty mprop_mp_annotation_copy;
            MetaProperty mprop_mp_hotspots;
            MetaProperty mprop_mp_access_key_ack;
            MetaProperty mprop_mp_geo;
            MetaProperty mprop_mp_login_name;
            MetaProperty mprop_mp_password_hash;
            SystemDesignMetaProperty mprop_mp_user_role;
            SystemDesignMetaProperty mprop_mp_user_right_sc;            
            MetaProperty mprop_mp_right_accpp;
            SystemDesignMetaProperty mprop_mp_right_reporting;
            MetaProperty mprop_mp_isSuperUser;
            MetaProperty mprop_mp_right_rspp;
            MetaProperty mprop_mp_adress;
            MetaProperty mprop_mp_right_sctec;
            MetaProperty mprop_mp_position;
            MetaProperty mprop_mp_nfc_id;
            MetaProperty mprop_mp_right_ispp;
            MetaProperty mprop_mp_skype;
            MetaProperty mprop_mp_mobilelogin;
            SystemDesignMetaProperty mprop_mp_right_pp;
            MetaProperty mprop_mp_created;
            MetaProperty mprop_mp_comment;
            MetaProperty mprop_mp_availability;
            SystemDesignMetaProperty mprop_mp_rights_su;
            SystemDesignMetaProperty mprop_mp_user_rights_adm;
            MetaProperty mprop_mp_right_crpp;
            MetaProperty mprop_mp_sc_right_cr;
            MetaProperty mprop_mp_telephone_nbr;
            SystemDesignMetaProperty mprop_mp_user_UID;
            MetaProperty mprop_mp_sc_right_budget;
            MetaProperty mprop_mp_sc_right_issue;
            MetaProperty mprop_mp_right_commissioningreporting;
            MetaProperty mprop_mp_pw_unencrypted;
            MetaProperty mprop_mp_email;
            MetaProperty mprop_mp_annotations;
            MetaProperty mprop_mp_right_admin;
            SystemDesignMetaProperty mprop_mp_LKMobilelogin;
            SystemDesignMetaProperty mprop_mp_LKManuallogin;
            SystemDesignMetaProperty mprop_mp_LKNFClogin;
            SystemDesignMetaProperty mprop_mp_LKWeblogin;


            // Every creation call in this method passes the environment, a PropertyTypes value,
            // the PROPERTY_NAME_ constant, NS_SYSTEM_DALVAVO and the PROPERTY_UID_ GUID, in that
            // order. A new property should follow the same argument order.
            mprop_unique_filename = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_UNIQUE_FILENAME, NS_SYSTEM_DALVAVO, PROPERTY_UID_UNIQUE_FILENAME);
            mprop_unique_filename.Description = "Unique Filename";

            // A PropList property gets its values from a selection list, which is attached right
            // after creation by passing the SLL_ GUID to SetSelectiveList.
            mprop_validity = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_VALIDITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_VALIDITY);
            mprop_validity.SetSelectiveList(SLL_VALIDITY_TYPE);
            mprop_validity.Description = "Validity";

            // This is the only creation call that passes two more arguments, false and 255. Their
            // meaning is defined by CreateSystemDesignMetaProperty.
            mprop_doctype = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_DOCUMENT_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_DOCUMENT_TYPE, false, 255);
            mprop_doctype.SetSelectiveList(SLL_DOCUMENT_TYPE);
            mprop_doctype.Description = "Document Type";

            mprop_mp_process_type = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_MP_PROCESS_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_PROCESS_TYPE);
            mprop_mp_process_type.SetSelectiveList(SLL_PROCESS_TYPE);
            mprop_mp_process_type.Description = "Type";

            // Start and end are created as DateTime, while the duration in between is created as
            // String. That matches the constants defined above.
            mprop_mp_process_time_start = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DateTime, PROPERTY_NAME_MP_PROCESS_START, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_PROCESS_START);
            mprop_mp_process_time_start.Description = "Process start";

            mprop_mp_process_status = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_MP_PROCESS_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_PROCESS_STATUS);
            mprop_mp_process_status.SetSelectiveList(SLL_PROCESS_STATUS);
            mprop_mp_process_status.Description = "Status";

            // A String property; the factory does not compute any value for it.
            mprop_mp_process_time_duration = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_PROCESS_DURATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_PROCESS_DURATION);
            mprop_mp_process_time_duration.Description = "Process duration";

            mprop_mp_process_time_end = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DateTime, PROPERTY_NAME_MP_PROCESS_END, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_PROCESS_END);
            mprop_mp_process_time_end.Description = "Process end";

            mprop_mp_process_import_time = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_IMPORT_DURATION_TXT, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_IMPORT_DURATION_TXT);
            mprop_mp_process_import_time.Description = "Import Duration";

            // The import status and import type are created as plain String properties, so nothing
            // here restricts their values to a list.
            mprop_mp_excel_import_status = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_EXCEL_IMPORT_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_EXCEL_IMPORT_STATUS);
            mprop_mp_excel_import_status.Description = "Import Status";

            mprop_mp_excel_import_type = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_EXCEL_IMPORT_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_EXCEL_IMPORT_TYPE);
            mprop_mp_excel_import_type.Description = "Import Type";

            // A MetaReferenceWithIndex property needs a target, which SetMetaReferenceID sets from
            // a GuidUtility.REF_ constant immediately after creation.
            mprop_punchpoint = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_PUNCHPOINT, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PUNCHPOINT);
            mprop_punchpoint.SetMetaReferenceID(GuidUtility.REF_PUNCHPOINT_UID);
            mprop_punchpoint.Description = "Punchpoint";

            mprop_mp_city = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_CITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_CITY);
            mprop_mp_city.Description = "City";

            // The LK_ contact person references GuidUtility.REF_USER_UID. Its Description is the
            // same as the one for mprop_mp_contact_person, created below as a String.
            mprop_contact_person = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_CONTACT_PERSON, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_CONTACT_PERSON);
            mprop_contact_person.SetMetaReferenceID(GuidUtility.REF_USER_UID);
            mprop_contact_person.Description = "Contact Person";

            mprop_mp_company_phone_nbr = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_COMPANY_PHONE, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_COMPANY_PHONE);
            mprop_mp_company_phone_nbr.Description = "Phone Number (Company)";

            mprop_mp_country = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_COUNTRY, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_COUNTRY);
            mprop_mp_country.Description = "Country";

            mprop_mp_street = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_STREET, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_STREET);
            mprop_mp_street.Description = "Street";

            // The local and the Description say category, but the name and GUID passed in are the
            // MP_COMPANY_GROUP constants.
            mprop_mp_company_category = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_COMPANY_GROUP, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_COMPANY_GROUP);
            mprop_mp_company_category.Description = "Company Category";

            mprop_mp_contact_person = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_CONTACT_PERSON, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_CONTACT_PERSON);
            mprop_mp_contact_person.Description = "Contact Person";

            mprop_mp_postal_code = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_POSTAL_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_POSTAL_CODE);
            mprop_mp_postal_code.Description = "Postal Code";

            // The company reference targets GuidUtility.REF_COMPANY_UID.
            mprop_company = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_COMPANY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_COMPANY);
            mprop_company.SetMetaReferenceID(GuidUtility.REF_COMPANY_UID);
            mprop_company.Description = "Company";

            mprop_mp_house = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_HOUSE, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_HOUSE);
            mprop_mp_house.Description = "House";

            // The logo reference targets GuidUtility.REF_ICON_UID.
            mprop_logo = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_LOGO, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_LOGO);
            mprop_logo.SetMetaReferenceID(GuidUtility.REF_ICON_UID);
            mprop_logo.Description = "Logo";

            mprop_mp_nbr_of_users = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_MP_NBR_OF_USERS, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_NBR_OF_USERS);
            mprop_mp_nbr_of_users.Description = "Number of Users";

            mprop_mp_usergroup_type = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_GROUP_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_GROUP_TYPE);
            mprop_mp_usergroup_type.Description = "Type of Usergroup";

            // The only FloatNumber property in this method.
            mprop_mp_costs = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.FloatNumber, PROPERTY_NAME_MP_COSTS, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_COSTS);
            mprop_mp_costs.Description = "Costs";

            mprop_mp_ts_user = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_TS_USER, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_TS_USER);
            mprop_mp_ts_user.Description = "User";

            mprop_mp_ts_description = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_SC_TIMESHEET_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_TIMESHEET_DESCRIPTION);
            mprop_mp_ts_description.Description = "Timesheet Description";

            // The timesheet date is created as String, not DateTime.
            mprop_mp_ts_date = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_TS_DATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_TS_DATE);
            mprop_mp_ts_date.Description = "Date";

            // Here Description is set before SetSelectiveList, the reverse of the other list
            // properties in this method. It is still the only place SLL_TIMESHEET_STATUS is used.
            mprop_mp_ts_status = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_MP_TIMESHEET_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_TIMESHEET_STATUS);
            mprop_mp_ts_status.Description = "Timesheet Status";
            mprop_mp_ts_status.SetSelectiveList(SLL_TIMESHEET_STATUS);

            mprop_mp_access_key = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_ACCESS_KEY, NS_SYSTEM_DALVAVO, PROPERTY_UID_ACCESS_KEY);
            mprop_mp_access_key.Description = "Access Key";

            // The first of the three CompressedLongString properties. HOTSPOTS and ANNOTATIONS
            // follow the same pattern.
            mprop_mp_annotation_copy = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.CompressedLongString, PROPERTY_NAME_ANNOTATION_COPY, NS_SYSTEM_DALVAVO, PROPERTY_UID_ANNOTATION_COPY);
            mprop_mp_annotation_copy.Description = "Annotation copy";

            mprop_mp_hotspots = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.CompressedLongString, PROPERTY_NAME_HOTSPOTS, NS_SYSTEM_DALVAVO, PROPERTY_UID_HOTSPOTS);
            mprop_mp_hotspots.Description = "Hotspots";

            mprop_mp_access_key_ack = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_ACCESS_KEY_ACK, NS_SYSTEM_DALVAVO, PROPERTY_UID_ACCESS_KEY_ACK);
            mprop_mp_access_key_ack.Description = "Access Key Acknowl.";

            // Uses PropertyTypes.GeoCoords; no other property in this method does.
            mprop_mp_geo = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.GeoCoords, PROPERTY_NAME_GEO, NS_SYSTEM_DALVAVO, PROPERTY_UID_GEO);
            mprop_mp_geo.Description = "Geo";

            mprop_mp_login_name = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_LOGINNAME, NS_SYSTEM_DALVAVO, PROPERTY_UID_LOGINNAME);
            mprop_mp_login_name.Description = "Login name";

            mprop_mp_password_hash = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_PASSWORDHASH, NS_SYSTEM_DALVAVO, PROPERTY_UID_PASSWORDHASH);
            mprop_mp_password_hash.Description = "Password hash";

            // The user role is a PropList bound to SLL_USER_ROLE.
            mprop_mp_user_role = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_USER_ROLE, NS_SYSTEM_DALVAVO, PROPERTY_UID_USER_ROLE);
            mprop_mp_user_role.SetSelectiveList(SLL_USER_ROLE);
            mprop_mp_user_role.Description = "User Role";

            // Scope change user rights come from SLL_USER_RIGHTS_SC. They are independent of the
            // BooleanNumber scope change flags created below.
            mprop_mp_user_right_sc = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_USER_RIGHT_SC, NS_SYSTEM_DALVAVO, PROPERTY_UID_USER_RIGHT_SC);
            mprop_mp_user_right_sc.SetSelectiveList(SLL_USER_RIGHTS_SC);
            mprop_mp_user_right_sc.Description = "Scopechange Userrights";

            // This is the first of twelve BooleanNumber flags in this method. The others are the
            // resolve, issue and create punchpoint flags, the superuser flag, user administration,
            // admin rights, commissioning reporting, and the four scope change rights.
            mprop_mp_right_accpp = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_PP_RIGHT_ACCEPT, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_RIGHT_ACCEPT);
            mprop_mp_right_accpp.Description = "Accept Punchpoints";

            // The reporting rights list is bound through SLL_REPORTING_USERRIGHTS.
            mprop_mp_right_reporting = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_USER_RIGHTS, NS_SYSTEM_DALVAVO, PROPERTY_UID_USER_RIGHTS);
            mprop_mp_right_reporting.SetSelectiveList(SLL_REPORTING_USERRIGHTS);
            mprop_mp_right_reporting.Description = "Reporting Userrights";

            // The superuser flag is a BooleanNumber. The superuser rights list is a separate
            // PropList property created below.
            mprop_mp_isSuperUser = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_SUPERUSER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SUPERUSER);
            mprop_mp_isSuperUser.Description = "Superuser Right";

            mprop_mp_right_rspp = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_PP_RIGHT_RESOLVE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_RIGHT_RESOLVE);
            mprop_mp_right_rspp.Description = "Resolve Punchpoints";

            mprop_mp_adress = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_ADRESS, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_ADRESS);
            mprop_mp_adress.Description = "Adress";

            mprop_mp_right_sctec = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_SC_RIGHT_TECHNICALLY, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_RIGHT_TECHNICALLY);
            mprop_mp_right_sctec.Description = "Approve Scopechange Technically";            

            mprop_mp_position = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_POSITION, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_POSITION);
            mprop_mp_position.Description = "Position";

            // NFC_ID is a String; the NFC login reference is created separately at the end of the
            // method.
            mprop_mp_nfc_id = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_NFC_ID, NS_SYSTEM_DALVAVO, PROPERTY_UID_NFC_ID);
            mprop_mp_nfc_id.Description = "NFC ID";

            mprop_mp_right_ispp = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_PP_RIGHT_ISSUE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_RIGHT_ISSUE);
            mprop_mp_right_ispp.Description = "Issue Punchpoints";

            mprop_mp_skype = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_SKYPE_CONTACT, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_SKYPE_CONTACT);
            mprop_mp_skype.Description = "Skype";

            // The mobile login name is a String and is a different property from the mobile login
            // reference created at the end.
            mprop_mp_mobilelogin = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MOBILE_LOGINNAME, NS_SYSTEM_DALVAVO, PROPERTY_UID_MOBILE_LOGINNAME);
            mprop_mp_mobilelogin.Description = "Mobile Login";



            // The punchpoint user rights list is bound through SLL_USER_RIGHTS_PP.
            mprop_mp_right_pp = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_USER_RIGHTS_PP, NS_SYSTEM_DALVAVO, PROPERTY_UID_USER_RIGHTS_PP);
            mprop_mp_right_pp.SetSelectiveList(SLL_USER_RIGHTS_PP);
            mprop_mp_right_pp.Description = "Punchpoint Userrights";

            mprop_mp_created = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_CREATED, NS_SYSTEM_DALVAVO, PROPERTY_UID_CREATED);
            mprop_mp_created.Description = "Created";

            mprop_mp_comment = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_USER_COMMENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_USER_COMMENT);
            mprop_mp_comment.Description = "Comment";

            mprop_mp_availability = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_AVAILABLITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_AVAILABLITY);
            mprop_mp_availability.Description = "Availability";

            // The superuser rights list is bound through SLL_USER_RIGHTS_SU.
            mprop_mp_rights_su = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.PropList, PROPERTY_NAME_USER_RIGHTS_SU, NS_SYSTEM_DALVAVO, PROPERTY_UID_USER_RIGHTS_SU);
            mprop_mp_rights_su.SetSelectiveList(SLL_USER_RIGHTS_SU);
            mprop_mp_rights_su.Description = "Superuser Userrights";

            // The local is declared as SystemDesignMetaProperty, but only Description is set on
            // it.
            mprop_mp_user_rights_adm = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_USER_ADMINISTRATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_USER_ADMINISTRATION);
            mprop_mp_user_rights_adm.Description = "User Administration Right";

            mprop_mp_right_crpp = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_PP_RIGHT_CREATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_RIGHT_CREATE);
            mprop_mp_right_crpp.Description = "Create Punchpoints";

            mprop_mp_sc_right_cr = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_SC_RIGHT_CREATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_RIGHT_CREATE);
            mprop_mp_sc_right_cr.Description = "Create Scopechange";

            mprop_mp_telephone_nbr = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_TELEPHONE_NUMER, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_TELEPHONE_NUMER);
            mprop_mp_telephone_nbr.Description = "Telephone number";

            // The local is declared as SystemDesignMetaProperty, but it is created as a String and
            // receives neither a list nor a reference target.
            mprop_mp_user_UID = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_USER_UID, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_USER_UID);
            mprop_mp_user_UID.Description = "User UID";

            mprop_mp_sc_right_budget = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_SC_RIGHT_BUDGETARY, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_RIGHT_BUDGETARY);
            mprop_mp_sc_right_budget.Description = "Approve Scopechange Financially";

            mprop_mp_sc_right_issue = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_SC_RIGHT_ISSUE, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_RIGHT_ISSUE);
            mprop_mp_sc_right_issue.Description = "Issue Scopechange";

            mprop_mp_right_commissioningreporting = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_COMMISSIONING_REPORTING_RIGHT, NS_SYSTEM_DALVAVO, PROPERTY_UID_COMMISSIONING_REPORTING_RIGHT);
            mprop_mp_right_commissioningreporting.Description = "Commissioning Reporting Rights";

            mprop_mp_pw_unencrypted = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_PASSWORD_UNENCRYPTED, NS_SYSTEM_DALVAVO, PROPERTY_UID_PASSWORD_UNENCRYPTED);
            mprop_mp_pw_unencrypted.Description = "Password";

            mprop_mp_email = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.String, PROPERTY_NAME_MP_EMAIL, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_EMAIL);
            mprop_mp_email.Description = "Email";

            mprop_mp_annotations = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.CompressedLongString, PROPERTY_NAME_ANNOTATIONS, NS_SYSTEM_DALVAVO, PROPERTY_UID_ANNOTATIONS);
            // This is the only Description set from a name constant instead of a literal. It
            // therefore reads "ANNOTATIONS", exactly as the name.
            mprop_mp_annotations.Description = PROPERTY_NAME_ANNOTATIONS;

            mprop_mp_right_admin = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BooleanNumber, PROPERTY_NAME_ADMINRIGHTS, NS_SYSTEM_DALVAVO, PROPERTY_UID_ADMINRIGHTS);
            mprop_mp_right_admin.Description = "Adminrights";


            // Mobile-Login
            mprop_mp_LKMobilelogin = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_MOBILE_LOGIN, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_MOBILE_LOGIN);
            mprop_mp_LKMobilelogin.SetMetaReferenceID(GuidUtility.REF_MOBILE_LOGIN_UID);
            mprop_mp_LKMobilelogin.Description = "Mobile login";


            // Manual-Login
            mprop_mp_LKManuallogin = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_MANUAL_LOGIN, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_MANUAL_LOGIN);
            // The manual login reference targets GuidUtility.REF_MANUAL_LOGIN_UID.
            mprop_mp_LKManuallogin.SetMetaReferenceID(GuidUtility.REF_MANUAL_LOGIN_UID);
            mprop_mp_LKManuallogin.Description = "Manual login";


            // Nfc-Login
            mprop_mp_LKNFClogin = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_NFC_LOGIN, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_NFC_LOGIN);
            // The NFC login reference targets GuidUtility.REF_NFC_LOGIN_UID.
            mprop_mp_LKNFClogin.SetMetaReferenceID(GuidUtility.REF_NFC_LOGIN_UID);
            mprop_mp_LKNFClogin.Description = "Nfc Login";


            // Web-Login           
            mprop_mp_LKWeblogin = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.MetaReferenceWithIndex, PROPERTY_NAME_LK_WEB_LOGIN, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_WEB_LOGIN);
            // The web login reference targets GuidUtility.REF_WEB_LOGIN_UID.
            mprop_mp_LKWeblogin.SetMetaReferenceID(GuidUtility.REF_WEB_LOGIN_UID);
            mprop_mp_LKWeblogin.Description = "Web client login";



            // Every object is fully configured before it is added. The adds come after all the
            // creation calls, so each entry already has its Description, list or reference set.
            list_mprops.Add(mprop_unique_filename);
            list_mprops.Add(mprop_validity);
            list_mprops.Add(mprop_doctype);

            // Status is added before duration and type, which differs from both the declaration
            // order and the creation order.
            list_mprops.Add(mprop_mp_process_time_start);
            list_mprops.Add(mprop_mp_process_status);
            list_mprops.Add(mprop_mp_process_time_duration);
            list_mprops.Add(mprop_mp_process_type);
            list_mprops.Add(mprop_mp_process_time_end);
            list_mprops.Add(mprop_mp_process_import_time);
            list_mprops.Add(mprop_mp_excel_import_status);
            list_mprops.Add(mprop_mp_excel_import_type);

            list_mprops.Add(mprop_punchpoint);
            list_mprops.Add(mprop_mp_city);
            list_mprops.Add(mprop_contact_person);
            list_mprops.Add(mprop_mp_company_phone_nbr);
            list_mprops.Add(mprop_mp_country);
            list_mprops.Add(mprop_mp_street);
            list_mprops.Add(mprop_mp_company_category);
            list_mprops.Add(mprop_mp_contact_person);
            list_mprops.Add(mprop_mp_postal_code);
            list_mprops.Add(mprop_company);
            list_mprops.Add(mprop_mp_house);
            list_mprops.Add(mprop_logo);
            list_mprops.Add(mprop_mp_nbr_of_users);
            list_mprops.Add(mprop_mp_usergroup_type);
            list_mprops.Add(mprop_mp_costs);
            // Timesheet description is added before the timesheet user, the reverse of their
            // declaration order.
            list_mprops.Add(mprop_mp_ts_description);
            list_mprops.Add(mprop_mp_ts_user);
            list_mprops.Add(mprop_mp_ts_date);
            list_mprops.Add(mprop_mp_ts_status);
            list_mprops.Add(mprop_mp_access_key);
            list_mprops.Add(mprop_mp_annotation_copy);
            list_mprops.Add(mprop_mp_hotspots);
            list_mprops.Add(mprop_mp_access_key_ack);
            list_mprops.Add(mprop_mp_geo);
            list_mprops.Add(mprop_mp_login_name);
            list_mprops.Add(mprop_mp_password_hash);
            list_mprops.Add(mprop_mp_user_role);
            list_mprops.Add(mprop_mp_user_right_sc);
            list_mprops.Add(mprop_mp_right_accpp);
            list_mprops.Add(mprop_mp_right_reporting);
            // The resolve flag is added before the superuser flag, the reverse of their
            // declaration and creation order.
            list_mprops.Add(mprop_mp_right_rspp);
            list_mprops.Add(mprop_mp_isSuperUser);
            list_mprops.Add(mprop_mp_adress);
            list_mprops.Add(mprop_mp_right_sctec);
            list_mprops.Add(mprop_mp_position);
            list_mprops.Add(mprop_mp_nfc_id);
            list_mprops.Add(mprop_mp_right_ispp);
            list_mprops.Add(mprop_mp_skype);
            list_mprops.Add(mprop_mp_mobilelogin);
            list_mprops.Add(mprop_mp_right_pp);
            list_mprops.Add(mprop_mp_created);
            list_mprops.Add(mprop_mp_comment);
            list_mprops.Add(mprop_mp_availability);
            list_mprops.Add(mprop_mp_rights_su);
            list_mprops.Add(mprop_mp_user_rights_adm);
            list_mprops.Add(mprop_mp_right_crpp);
            list_mprops.Add(mprop_mp_sc_right_cr);
            list_mprops.Add(mprop_mp_telephone_nbr);
            list_mprops.Add(mprop_mp_user_UID);
            list_mprops.Add(mprop_mp_sc_right_budget);
            list_mprops.Add(mprop_mp_sc_right_issue);
            list_mprops.Add(mprop_mp_right_commissioningreporting);
            list_mprops.Add(mprop_mp_pw_unencrypted);
            list_mprops.Add(mprop_mp_email);
            list_mprops.Add(mprop_mp_annotations);
            list_mprops.Add(mprop_mp_right_admin);
            // The four login references are the last entries in the returned list.
            list_mprops.Add(mprop_mp_LKMobilelogin);
            list_mprops.Add(mprop_mp_LKManuallogin);
            list_mprops.Add(mprop_mp_LKNFClogin);
            list_mprops.Add(mprop_mp_LKWeblogin);

            // The method returns a new list after 71 Add calls, one for each local. Each call to
            // the method builds its own list and its own property objects.
            return list_mprops;
        }


    }
}
