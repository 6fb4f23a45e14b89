/*
 * Builds a fixed set of proxy meta properties for the Dalvavo.Import namespace. Each property has
 * a static GUID field and a string-name constant; DefineSystemMetaProperties pairs them,
 * constructs one SystemDesignMetaProxyProperty per pair with a value type and further fixed GUIDs,
 * configures it and appends it to a new list. All properties get the same meta class id and the
 * same system meta class as MetaAttribute. Text properties also get a length from the STR_LEN_
 * constants. The fifteen properties built with four extra GUIDs also get a meta reference id from
 * GuidUtility, and most of them a row search table index; the method keeps no state between calls.
 */
using System;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// Every member is static or const, so an instance of this class carries no data and callers
    /// use the type name directly. The fields are read by the factory method further down and by
    /// any code that needs to find a property by its identity or name.
    /// </summary>
    public class DalvaVoMetaProxyProperties
    {
        /// <summary>
        /// These are the length values passed to SetStringLen on text properties. Length 25 goes to
        /// OPERATION, SUBOPERATION, NORMALDURATIONUNIT, WORKUNIT, WORKCENTER, ACTIVITYCODE,
        /// LK_ACTIVITYCODE, COMPANYCODE and LK_COMPANY. Because they are const, their values are
        /// copied into every assembly compiled against them, so changing one requires rebuilding
        /// those callers.
        /// </summary>
        public const int STR_LEN_SHORT = 25;
        /// <summary>
        /// Length 50 is used for exactly two properties, the turnaround and engineering project
        /// links built first in the method.
        /// </summary>
        public const int STR_LEN_MED = 50;
        /// <summary>
        /// Length 255 is the value most text properties in the method receive, including the user
        /// fields, the equipment and location fields and the material fields.
        /// </summary>
        public const int STR_LEN_LONG = 255;
        /// <summary>
        /// Length 4000 is passed for COMMENT only; no other property in the method uses this
        /// constant.
        /// </summary>
        public const int STR_LEN_VERY_LONG = 4000;
        /// <summary>
        /// This constant is passed for LONGTEXT only. The value handed to SetStringLen there is 0,
        /// whereas every other text property receives a positive length; the method itself attaches
        /// no further meaning to it.
        /// </summary>
        public const int STR_LEN_MAX = 0;

        

        /// <summary>
        /// Each GUID field is the identity of one property and is handed to exactly one
        /// constructor, paired with the PROPERTY_NAME_ constant that has the same suffix. Guid
        /// cannot be const, so these are static fields filled by Guid.Parse during type
        /// initialisation, no later than first use of a static field. A malformed literal would
        /// surface as a TypeInitializationException wrapping a FormatException.
        /// </summary>
        public static Guid PROPERTY_UID_PROJECT_TURNAROUND = Guid.Parse("3FD993AE-67D5-4E72-A8EF-F3CAFC9B28CB");
        /// <summary>
        /// This is the engineering counterpart of the turnaround identity. Both project properties
        /// are built first and added first, so they occupy indexes 0 and 1 of the returned list.
        /// </summary>
        public static Guid PROPERTY_UID_PROJECT_ENGINEERING = Guid.Parse("478ED1EC-7FD5-4041-A4D7-8A2B5F61E289");

        /// <summary>
        /// This is the identity of the ID property, whose Description in the method reads Primary
        /// Key. It heads the 26-entry work order group that follows the project links in the list.
        /// </summary>
        public static Guid PROPERTY_UID_ID = Guid.Parse("4713ECDC-976F-4E99-924A-EAB15254C332");
        /// <summary>
        /// OPERATIONID and OPERATION are two separate properties with separate identities.
        /// OPERATIONID gets length 255 in the method, while OPERATION gets only 25.
        /// </summary>
        public static Guid PROPERTY_UID_OPERATIONID = Guid.Parse("2A1E8CAE-A51A-4830-906D-2577A4FF59E3");
        public static Guid PROPERTY_UID_WORKORDER = Guid.Parse("01462C66-C229-44CE-8736-FFE4CE5B5876");
        /// <summary>
        /// This identity belongs to a four-GUID property that refers to
        /// GuidUtility.REF_PX_WORKORDER. Its plain counterpart is WORKORDER, on the line above.
        /// </summary>
        public static Guid PROPERTY_UID_LK_WORKORDER = Guid.Parse("B68ED6B5-1BB1-49BE-914B-3E73CD26894B");
        public static Guid PROPERTY_UID_OPERATION = Guid.Parse("6C5CDB12-E7C1-4EDB-8B27-34170186FC57");
        public static Guid PROPERTY_UID_SUBOPERATION = Guid.Parse("8837D5EB-29D9-4A10-A8CD-E66A03D4774B");
        public static Guid PROPERTY_UID_SHORTTEXT = Guid.Parse("D611243C-90F2-40ED-870B-D246DCDEFAD1");
        public static Guid PROPERTY_UID_NUMBER = Guid.Parse("C2BC7B6A-05D0-49F9-890F-496F84072E7D");
        /// <summary>
        /// NORMALDURATION and NORMALDURATIONUNIT split one value in two. The first is built as
        /// PTNumber and the second as 25-character text, so a duration needs both properties to be
        /// read together.
        /// </summary>
        public static Guid PROPERTY_UID_NORMALDURATION = Guid.Parse("E749FE1B-CCD0-4FDE-AB20-7783BBF834BF");
        public static Guid PROPERTY_UID_NORMALDURATIONUNIT = Guid.Parse("061AA525-30F7-44F7-A830-F9008E93FEB8");
        /// <summary>
        /// WORK and WORKUNIT follow the same split as the duration pair above: a numeric amount and
        /// a short text unit.
        /// </summary>
        public static Guid PROPERTY_UID_WORK = Guid.Parse("38BD6975-9FF1-453B-81BE-16BADD1954C3");
        public static Guid PROPERTY_UID_WORKUNIT = Guid.Parse("D1F766DD-4209-4735-8B64-807C856183F6");
        public static Guid PROPERTY_UID_WORKCENTER = Guid.Parse("A3356D31-164E-4878-A0DE-DFC7DBED86C0");
        public static Guid PROPERTY_UID_ACTIVITYCODE = Guid.Parse("04CAC1FB-A139-449C-8A99-50C41A35F820");
        public static Guid PROPERTY_UID_LK_ACTIVITYCODE = Guid.Parse("8D53AACB-CFC8-4405-AF1F-248B1E501724");
        /// <summary>
        /// ESTART, EFINISH, LSTART and LFINISH identify the only four properties built with
        /// PropertyTypes.PTDateTime. Like the numeric properties, they never receive a string
        /// length.
        /// </summary>
        public static Guid PROPERTY_UID_ESTART = Guid.Parse("B7E09677-9249-471F-B119-E85175890C8E");
        public static Guid PROPERTY_UID_EFINISH = Guid.Parse("6DAC4C6E-250A-465C-A032-689425EE8497");
        public static Guid PROPERTY_UID_LSTART = Guid.Parse("0DE54B78-8B76-4486-8E67-15BE6FF4FB2D");
        public static Guid PROPERTY_UID_LFINISH = Guid.Parse("B9D5AB9C-B239-41D2-B815-BE1785405F23");
        /// <summary>
        /// COMPANY, COMPANYCODE and LK_COMPANY form a trio. In the method, COMPANY gets length 255,
        /// while COMPANYCODE and the link both get 25.
        /// </summary>
        public static Guid PROPERTY_UID_COMPANY = Guid.Parse("DC46F928-FF47-4187-AE9A-8D2892AA14E7");
        public static Guid PROPERTY_UID_COMPANYCODE = Guid.Parse("391669D9-1FED-4EBD-9DA7-FFDD728240BD");
        public static Guid PROPERTY_UID_LK_COMPANY = Guid.Parse("4D829785-6F14-4813-A730-F5ECE5DAC55E");
        public static Guid PROPERTY_UID_PLANNER = Guid.Parse("A7278817-4E45-487A-B429-94C8B853C128");
        public static Guid PROPERTY_UID_PERMITCODE = Guid.Parse("E25D6C33-3E05-4DC3-AB88-F7052F62A8BF");
        /// <summary>
        /// COMMENT and LONGTEXT below are the two text properties whose length differs from the 25,
        /// 50 and 255 values used elsewhere: 4000 and 0 respectively.
        /// </summary>
        public static Guid PROPERTY_UID_COMMENT = Guid.Parse("F2B49848-0E33-446A-BA63-C34F9A4E2669");
		public static Guid PROPERTY_UID_LONGTEXT = Guid.Parse("4854B5E2-D5C6-407E-B537-46BEF7EA8B90");
        /// <summary>
        /// This identity opens the four-entry equipment group in the method. The plain EQUIPMENTID
        /// identity further down is built and added in a later group, not beside this one.
        /// </summary>
        public static Guid PROPERTY_UID_LK_EQUIPMENTID = Guid.Parse("3A6F34D6-F578-4272-A51C-C6D348B66298");
        /// <summary>
        /// DESCRIPTION carries the Description text Workorder Description. Keep it distinct from
        /// EQUIPMENTDESCRIPTION, SYSTEMDESCRIPTION, SUBSYSTEMDESCRIPTION and MATERIAL_DESCR, which
        /// have their own identities.
        /// </summary>
        public static Guid PROPERTY_UID_DESCRIPTION = Guid.Parse("EC8AE6E1-9E0D-486F-81B6-4DDBD48E1723");
        public static Guid PROPERTY_UID_WBS = Guid.Parse("D0609496-0DE0-47ED-BE0A-373F2CC707CF");
        public static Guid PROPERTY_UID_DRAINLIST_DOCUMENT = Guid.Parse("42F29EAC-F46C-4C64-B8CC-44A612FF10F5");
        public static Guid PROPERTY_UID_ASSISTINGSYSTEM1 = Guid.Parse("DFBFE0CE-D9FF-4F84-B11E-7EBF226379AA");
        public static Guid PROPERTY_UID_ASSISTINGSYSTEM2 = Guid.Parse("33365E1E-BCC7-4BB6-B9C5-2D2B469D00F9");
        public static Guid PROPERTY_UID_SYSTEMDESCRIPTION = Guid.Parse("071EFCD1-296D-4823-B722-D3C5150820CA");
        public static Guid PROPERTY_UID_SUBSYSTEMDESCRIPTION = Guid.Parse("BD2E2C1E-0761-4A95-A8A2-F203AA334EA4");
        /// <summary>
        /// The three coordinate properties are PTNumber, joining NUMBER, NORMALDURATION, WORK and
        /// REQUIREMENT_QUANTITY as the seven numeric properties. None of the seven calls
        /// SetStringLen.
        /// </summary>
        public static Guid PROPERTY_UID_COORDINATELONG = Guid.Parse("E966EA2A-EA0A-4628-A183-3E43CC12001C");
        public static Guid PROPERTY_UID_COORDINATELAT = Guid.Parse("08BFCEF6-021A-4652-8585-1EDD752E0481");
        public static Guid PROPERTY_UID_COORDINATEALTITUDE = Guid.Parse("52819D71-C516-420D-9A20-FBE0BDEE6F37");
        /// <summary>
        /// MAINT_PLANT is separate from PLANT and LK_PLANT further down. All three are text of
        /// length 255.
        /// </summary>
        public static Guid PROPERTY_UID_MAINT_PLANT = Guid.Parse("E9D4E800-0406-4184-AC04-15DC61B19ABB");
        public static Guid PROPERTY_UID_EQUIPMENTDESCRIPTION = Guid.Parse("B309F31D-19B4-4578-AB4D-5C389819C07F");
        /// <summary>
        /// The property using this identity has the Description Sortfield rather than a label
        /// echoing its name. Search by PROPERTY_NAME_TAG_NR, not by the label.
        /// </summary>
        public static Guid PROPERTY_UID_TAG_NR = Guid.Parse("10EE01A9-C155-47B4-A92A-07E4BE916B4D");
        public static Guid PROPERTY_UID_PRIORITYSAP = Guid.Parse("77E791F6-432E-491A-B8EF-051697CD0DC6");
        /// <summary>
        /// LOCATIONHEIGHT is built as text of length 255, not as a number like the coordinate
        /// properties above it.
        /// </summary>
        public static Guid PROPERTY_UID_LOCATIONHEIGHT = Guid.Parse("34F8773C-C3CF-4D5B-9C0E-3A1BD43307E5");
        public static Guid PROPERTY_UID_LOCATIONSTAGE = Guid.Parse("A0C09F36-C4D2-446D-82DE-E50922D048DA");
        public static Guid PROPERTY_UID_LOCATION = Guid.Parse("33A38BCD-B8C0-4A28-BF31-7A82E94783CC");
        public static Guid PROPERTY_UID_GRIDCODE = Guid.Parse("A2C4F8FE-6E8C-4C18-8722-1EF120137E36");
        public static Guid PROPERTY_UID_MEDIUM = Guid.Parse("7E5650A8-D39B-49DC-A6CE-712A5B180134");
        public static Guid PROPERTY_UID_PLANT = Guid.Parse("C5DC8543-41F1-4CB4-AB2F-F57B3B14AB42");
        /// <summary>
        /// LK_PLANT refers to GuidUtility.REF_PX_PLANT, and its Description reads Link to Plant
        /// Section.
        /// </summary>
        public static Guid PROPERTY_UID_LK_PLANT = Guid.Parse("1F02FB2F-D229-4B5B-B96C-BC539EB7DDBC");
        public static Guid PROPERTY_UID_LK_ZONE = Guid.Parse("C9696F02-115A-4CAE-BDBB-18E1228130E6");
        public static Guid PROPERTY_UID_ZONE = Guid.Parse("EBF1EDAF-5BC3-420A-B05E-307993DDCA15");
        /// <summary>
        /// LK_PLANNUMBER refers to REF_PX_PLOT_PLAN, so the reference constant's name does not
        /// mirror the property name. Keep this pairing intact when editing either side.
        /// </summary>
        public static Guid PROPERTY_UID_LK_PLANNUMBER = Guid.Parse("EBD29F6F-4CBF-4473-AD42-E1D2E67A5F23");
        public static Guid PROPERTY_UID_PLANNUMBER = Guid.Parse("2DAC3662-86D6-42C6-9300-A4BF3F19D155");
        public static Guid PROPERTY_UID_LK_SUBSYSTEM = Guid.Parse("882F2843-F3A1-45DC-8175-EA2911370C32");
        public static Guid PROPERTY_UID_SUBSYSTEM = Guid.Parse("15D49A60-C9E9-4FD2-8232-84C1D3F4743A");
        public static Guid PROPERTY_UID_SYSTEM = Guid.Parse("4220C209-8DF5-4184-A173-01A069EA692C");
        /// <summary>
        /// LK_SYSTEM refers to REF_PX_MAIN_SYSTEM, another case where the reference constant is
        /// named differently from the property.
        /// </summary>
        public static Guid PROPERTY_UID_LK_SYSTEM = Guid.Parse("40FEAEAF-A678-4437-AED6-BF4CDF926B30");
        public static Guid PROPERTY_UID_LK_MEDIUM = Guid.Parse("ECE6B4B3-62FA-4E1C-933B-505FF8412DB9");
        public static Guid PROPERTY_UID_PIDNUMBER = Guid.Parse("1FBACD8D-0547-4C9C-87EF-F9C4CF829713");
        public static Guid PROPERTY_UID_EQUIPMENTID = Guid.Parse("334CEB7A-9B18-4391-B983-7963EF5CD562");
        /// <summary>
        /// This identity starts the seven-entry material group, whose properties are added at
        /// indexes 61 to 67.
        /// </summary>
        public static Guid PROPERTY_UID_LK_OPERATION_NUMBER = Guid.Parse("AB5B5DE9-26B4-43CD-B244-EF0863E74099");
        public static Guid PROPERTY_UID_MATERIAL_NUMBER = Guid.Parse("2B128291-0E5A-4905-B020-27CDD62A46A4");
        public static Guid PROPERTY_UID_MATERIAL_DESCR = Guid.Parse("FC567813-3520-40AC-8DC3-F99F04C241B6");
        /// <summary>
        /// The name constant paired with this identity stores the string ITEM_NUMBER, not a string
        /// containing BOMITEMNUMBER.
        /// </summary>
        public static Guid PROPERTY_UID_BOMITEMNUMBER = Guid.Parse("1740524F-5EB1-444D-B845-D711ED4443B6");
        public static Guid PROPERTY_UID_ITEM_CATEGORY = Guid.Parse("5115578B-717C-48AB-A165-67B1E967926A");
        /// <summary>
        /// REQUIREMENT_QUANTITY is numeric, and BASE_UNIT_OF_MEASURE on the next line holds its
        /// unit as text, the same amount-plus-unit split used for duration and work.
        /// </summary>
        public static Guid PROPERTY_UID_REQUIREMENT_QUANTITY = Guid.Parse("7CE26EF6-376E-4693-B576-E99B919ECB13");
        public static Guid PROPERTY_UID_BASE_UNIT_OF_MEASURE = Guid.Parse("CAA38738-250E-4A4A-8EE2-F96FB63DF3B5");
        /// <summary>
        /// PX_NAME and PX_DESCR are plain text properties built with two GUIDs and no reference
        /// target. They are added right after the user group.
        /// </summary>
        public static Guid PROPERTY_UID_PX_NAME = Guid.Parse("50F76DF3-4FEC-49E0-BB22-0D8C5B6C53C8");
        public static Guid PROPERTY_UID_PX_DESCR = Guid.Parse("A1F5664D-5919-4A3A-AF7D-FCE2871E4175");
        // user
        public static Guid PROPERTY_UID_NAME = Guid.Parse("02CE7EE9-D4A6-4351-B3FE-89C08105A7D0");
        /// <summary>
        /// From NAME down to MP_EMAIL, the identities belong to the user group of the method, whose
        /// fifteen properties are the only ones that set no Description.
        /// </summary>
        public static Guid PROPERTY_UID_NFC = Guid.Parse("AE553502-A134-4B23-9A50-F1209829415F");
        public static Guid PROPERTY_UID_DESKTOP_LOGIN = Guid.Parse("262E3212-9FC9-4C44-A55C-5C8BE18473D7");
        public static Guid PROPERTY_UID_MOBILE_LOGIN = Guid.Parse("92E97B34-C1C9-4F08-AEDE-E89FE22BC8CA");
        public static Guid PROPERTY_UID_PASSWORD = Guid.Parse("1798DE79-F4B3-4764-BBDC-B9C51AF8F7EF");
        /// <summary>
        /// REPORTING_USERRIGHTS, PUNCHPOINT_USERRIGHTS and the two PPROPERTY_ fields below identify
        /// the only four PTBoolean properties. They get neither a string length nor a reference
        /// target.
        /// </summary>
        public static Guid PROPERTY_UID_REPORTING_USERRIGHTS = Guid.Parse("CA7CD987-F4F4-42D9-94D0-80314CE35A6F");
        public static Guid PROPERTY_UID_PUNCHPOINT_USERRIGHTS = Guid.Parse("126CB866-AB71-4D38-BD44-C5CABE4D5A4D");
        public static Guid PROPERTY_UID_MP_POSITION = Guid.Parse("3B6A88D0-2F3D-4EC7-A812-23EAA2E63B27");
        /// <summary>
        /// These two fields are spelled with a PPROPERTY_ prefix, and code must use them exactly as
        /// spelled. Their paired name constants use the ordinary PROPERTY_NAME_ prefix.
        /// </summary>
        public static Guid PPROPERTY_UID_SCOPECHANGE_USERRIGHTS = Guid.Parse("C8A6F44A-BE56-41EA-9391-91C554CEBC66");
        public static Guid PPROPERTY_UID_SUPERUSER_USERRIGHTS = Guid.Parse("14CEC5DE-93CD-4394-A629-8B9831CEEB13");
        /// <summary>
        /// The field is spelled MP_AVAILABLITY, while the stored string on the name constant reads
        /// AVAILABILITY; each spelling applies in its own place.
        /// </summary>
        public static Guid PROPERTY_UID_MP_AVAILABLITY = Guid.Parse("7357F18C-B8E8-42C1-8968-BD33FAFFE3E2");
        public static Guid PROPERTY_UID_MP_ADRESS = Guid.Parse("B86EEF6A-8CE9-47FE-A54C-B27B05BDCA9C");
        public static Guid PROPERTY_UID_MP_SKYPE = Guid.Parse("7EBD81DE-F884-47AC-A416-8C83B4038458");
        public static Guid PROPERTY_UID_MP_TELEPHONE_NUMBER = Guid.Parse("0334F240-9DE7-4CF4-B0BB-369B05E76441");
        public static Guid PROPERTY_UID_MP_EMAIL = Guid.Parse("5F475226-2735-44AC-8CB4-C81A6BE891B7");

        /// <summary>
        /// Equipment group and type each have a plain text property and an LK_ property. The method
        /// adds the group pair before it even builds the type pair.
        /// </summary>
        public static Guid PROPERTY_UID_EQUIPMENT_GROUP = Guid.Parse("B09AB884-7C11-41BB-A181-B4E3EACE000E");
        public static Guid PROPERTY_UID_EQUIPMENT_TYPE = Guid.Parse("5C010484-9F85-4C7C-8E86-A13E405093B5");
        public static Guid PROPERTY_UID_LK_EQUIPMENT_GROUP = Guid.Parse("EBDB7ADF-A868-4CEC-B591-77BE282B95A1");
        public static Guid PROPERTY_UID_LK_EQUIPMENT_TYPE = Guid.Parse("3929CAD4-9945-4E88-B4DE-ACA94DA46F43");

        /// <summary>
        /// This is the only GUID field written in lower-case hex. Guid.Parse accepts either case,
        /// so the parsed value is the same as it would be in upper case.
        /// </summary>
        public static Guid PROPERTY_UID_TARGET_NAME = Guid.Parse("30c95014-b20c-4587-873d-3546a76279c2");


        /// <summary>
        /// This namespace string is passed to every one of the 90 constructors, so all entries in
        /// the returned list share it.
        /// </summary>
        public const string NAMESPACE = "Dalvavo.Import";

        /// <summary>
        /// These are the name strings stored on the properties. For most, the string equals the
        /// constant's suffix, but some differ, such as PRJ_TURNAROUND here, ITEM_NUMBER, FILENAME
        /// and the MP_ group, so search stored data by the string value.
        /// </summary>
        public const string PROPERTY_NAME_PROJECT_TURNAROUND = "PRJ_TURNAROUND";
        public const string PROPERTY_NAME_PROJECT_ENGINEERING = "PRJ_ENGINEERING";
        public const string PROPERTY_NAME_ID = "ID";
        public const string PROPERTY_NAME_OPERATIONID = "OPERATIONID";
        public const string PROPERTY_NAME_WORKORDER = "WORKORDER";
        /// <summary>
        /// Names starting LK_ belong to properties built with four GUIDs and a reference target.
        /// Each has a plain counterpart name without the prefix, for example WORKORDER for
        /// LK_WORKORDER.
        /// </summary>
        public const string PROPERTY_NAME_LK_WORKORDER = "LK_WORKORDER";
        public const string PROPERTY_NAME_OPERATION = "OPERATION";
        public const string PROPERTY_NAME_SUBOPERATION = "SUBOPERATION";
        public const string PROPERTY_NAME_SHORTTEXT = "SHORTTEXT";
        public const string PROPERTY_NAME_NUMBER = "NUMBER";
        public const string PROPERTY_NAME_NORMALDURATION = "NORMALDURATION";
        public const string PROPERTY_NAME_NORMALDURATIONUNIT = "NORMALDURATIONUNIT";
        public const string PROPERTY_NAME_WORK = "WORK";
        public const string PROPERTY_NAME_WORKUNIT = "WORKUNIT";
        public const string PROPERTY_NAME_WORKCENTER = "WORKCENTER";
        public const string PROPERTY_NAME_ACTIVITYCODE = "ACTIVITYCODE";
        public const string PROPERTY_NAME_LK_ACTIVITYCODE = "LK_ACTIVITYCODE";
        public const string PROPERTY_NAME_ESTART = "ESTART";
        public const string PROPERTY_NAME_EFINISH = "EFINISH";
        public const string PROPERTY_NAME_LSTART = "LSTART";
        public const string PROPERTY_NAME_LFINISH = "LFINISH";
        public const string PROPERTY_NAME_COMPANY = "COMPANY";
        public const string PROPERTY_NAME_COMPANYCODE = "COMPANYCODE";
        public const string PROPERTY_NAME_LK_COMPANY = "LK_COMPANY";
        public const string PROPERTY_NAME_PLANNER = "PLANNER";
        public const string PROPERTY_NAME_PERMITCODE = "PERMITCODE";
        public const string PROPERTY_NAME_COMMENT = "COMMENT";
		public const string PROPERTY_NAME_LONGTEXT = "LONGTEXT";
        /// <summary>
        /// LK_EQUIPMENTID is the link name whose plain partner is EQUIPMENTID further down. The two
        /// properties sit in different groups of the returned list.
        /// </summary>
        public const string PROPERTY_NAME_LK_EQUIPMENTID = "LK_EQUIPMENTID";
        public const string PROPERTY_NAME_DESCRIPTION = "DESCRIPTION";
        public const string PROPERTY_NAME_WBS = "WBS";
        public const string PROPERTY_NAME_DRAINLIST_DOCUMENT = "DRAINLIST_DOCUMENT";
        public const string PROPERTY_NAME_ASSISTINGSYSTEM1 = "ASSISTINGSYSTEM1";
        public const string PROPERTY_NAME_ASSISTINGSYSTEM2 = "ASSISTINGSYSTEM2";
        public const string PROPERTY_NAME_SYSTEMDESCRIPTION = "SYSTEMDESCRIPTION";
        public const string PROPERTY_NAME_SUBSYSTEMDESCRIPTION = "SUBSYSTEMDESCRIPTION";
        public const string PROPERTY_NAME_COORDINATELONG = "COORDINATELONG";
        public const string PROPERTY_NAME_COORDINATELAT = "COORDINATELAT";
        public const string PROPERTY_NAME_COORDINATEALTITUDE = "COORDINATEALTITUDE";
        public const string PROPERTY_NAME_MAINT_PLANT = "MAINT_PLANT";
        public const string PROPERTY_NAME_EQUIPMENTDESCRIPTION = "EQUIPMENTDESCRIPTION";
        public const string PROPERTY_NAME_TAG_NR = "TAG_NR";
        public const string PROPERTY_NAME_PRIORITYSAP = "PRIORITYSAP";
        public const string PROPERTY_NAME_LOCATIONHEIGHT = "LOCATIONHEIGHT";
        public const string PROPERTY_NAME_LOCATIONSTAGE = "LOCATIONSTAGE";
        public const string PROPERTY_NAME_LOCATION = "LOCATION";
        public const string PROPERTY_NAME_GRIDCODE = "GRIDCODE";
        public const string PROPERTY_NAME_MEDIUM = "MEDIUM";
        public const string PROPERTY_NAME_PLANT = "PLANT";
        public const string PROPERTY_NAME_LK_PLANT = "LK_PLANT";
        public const string PROPERTY_NAME_LK_ZONE = "LK_ZONE";
        public const string PROPERTY_NAME_ZONE = "ZONE";
        public const string PROPERTY_NAME_LK_PLANNUMBER = "LK_PLANNUMBER";
        public const string PROPERTY_NAME_PLANNUMBER = "PLANNUMBER";
        public const string PROPERTY_NAME_LK_SUBSYSTEM = "LK_SUBSYSTEM";
        public const string PROPERTY_NAME_SUBSYSTEM = "SUBSYSTEM";
        public const string PROPERTY_NAME_SYSTEM = "SYSTEM";
        public const string PROPERTY_NAME_LK_SYSTEM = "LK_SYSTEM";
        public const string PROPERTY_NAME_LK_MEDIUM = "LK_MEDIUM";
        public const string PROPERTY_NAME_PIDNUMBER = "PIDNUMBER";
        public const string PROPERTY_NAME_EQUIPMENTID = "EQUIPMENTID";
        public const string PROPERTY_NAME_LK_OPERATION_NUMBER = "LK_OPERATION_NUMBER";
        public const string PROPERTY_NAME_MATERIAL_NUMBER = "MATERIAL_NUMBER";
        /// <summary>
        /// MATERIAL_DESCR maps to the longer string MATERIAL_DESCRIPTION, and the next constant,
        /// BOMITEMNUMBER, maps to ITEM_NUMBER.
        /// </summary>
        public const string PROPERTY_NAME_MATERIAL_DESCR = "MATERIAL_DESCRIPTION";
        public const string PROPERTY_NAME_BOMITEMNUMBER = "ITEM_NUMBER";
        public const string PROPERTY_NAME_ITEM_CATEGORY = "ITEM_CATEGORY";
        public const string PROPERTY_NAME_REQUIREMENT_QUANTITY = "REQUIREMENT_QUANTITY";
        public const string PROPERTY_NAME_BASE_UNIT_OF_MEASURE = "BASE_UNIT_OF_MEASURE";
        public const string PROPERTY_NAME_PX_NAME = "PX_NAME";
        public const string PROPERTY_NAME_PX_DESCR = "PX_DESCR";

        /// <summary>
        /// This begins the user group names. NAME is a bare string with no suffix, so it relies on
        /// the shared NAMESPACE to stand apart from the other names.
        /// </summary>
        public const string PROPERTY_NAME_NAME = "NAME";
        public const string PROPERTY_NAME_NFC = "NFC";
        public const string PROPERTY_NAME_DESKTOP_LOGIN = "DESKTOP_LOGIN";
        public const string PROPERTY_NAME_MOBILE_LOGIN = "MOBILE_LOGIN";
        public const string PROPERTY_NAME_PASSWORD = "PASSWORD";
        public const string PROPERTY_NAME_REPORTING_USERRIGHTS = "REPORTING_USERRIGHTS";
        public const string PROPERTY_NAME_PUNCHPOINT_USERRIGHTS = "PUNCHPOINT_USERRIGHTS";
        /// <summary>
        /// The MP_ name constants drop that prefix in their strings: MP_POSITION is stored as
        /// POSITION, MP_TELEPHONE_NUMBER as TELEPHONE, MP_EMAIL as EMAIL, and likewise for the
        /// rest.
        /// </summary>
        public const string PROPERTY_NAME_MP_POSITION = "POSITION";
        /// <summary>
        /// Although the GUID field for this property uses the PPROPERTY_ spelling, this name
        /// constant does not.
        /// </summary>
        public const string PROPERTY_NAME_SCOPECHANGE_USERRIGHTS = "SCOPECHANGE_USERRIGHTS";
        public const string PROPERTY_NAME_SUPERUSER_USERRIGHTS = "SUPERUSER_USERRIGHTS";
        /// <summary>
        /// The constant is spelled MP_AVAILABLITY, but its stored string reads AVAILABILITY.
        /// </summary>
        public const string PROPERTY_NAME_MP_AVAILABLITY = "AVAILABILITY";
        public const string PROPERTY_NAME_MP_ADRESS = "ADRESS";
        public const string PROPERTY_NAME_MP_SKYPE = "SKYPE";
        public const string PROPERTY_NAME_MP_TELEPHONE_NUMBER = "TELEPHONE";
        public const string PROPERTY_NAME_MP_EMAIL = "EMAIL";

        public const string PROPERTY_NAME_EQUIPMENT_GROUP = "EQUIPMENT_GROUP";
        public const string PROPERTY_NAME_EQUIPMENT_TYPE = "EQUIPMENT_TYPE";
        public const string PROPERTY_NAME_LK_EQUIPMENT_GROUP = "LK_EQUIPMENT_GROUP";
        public const string PROPERTY_NAME_LK_EQUIPMENT_TYPE = "LK_EQUIPMENT_TYPE";
        /// <summary>
        /// TARGET_NAME is stored under the string FILENAME. Its property is the last one the method
        /// builds and adds.
        /// </summary>
        public const string PROPERTY_NAME_TARGET_NAME = "FILENAME";

        /// <summary>
        /// Creates a fresh list on each call and fills it in a fixed order: project links, the work
        /// order fields, equipment and location fields, material fields, user fields, the two PX_
        /// fields, equipment group and type pairs, and the target name. The environment is passed
        /// to each constructor and is asked once per property for the SysClsidObject system meta
        /// class. The result always has 90 entries, built anew on every call.
        /// </summary>
        public static CYVIVEX.Kernel.CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEX.Kernel.CYVIVEXEnvironment environment)
        {
            // The list is a local that is returned at the end and is not stored in any field, so
            // each caller owns the list it receives.
            CYVIVEX.Kernel.CYVIVEXClassList<MetaProperty> metaProperties = new CYVIVEX.Kernel.CYVIVEXClassList<MetaProperty>();

            // Project links
            SystemDesignMetaProxyProperty propProjectTurnaround = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PROJECT_TURNAROUND, PROPERTY_NAME_PROJECT_TURNAROUND, NAMESPACE, PropertyTypes.PTText, Guid.Parse("31967C95-C04A-432D-854D-0F5B532B53D0"), Guid.Parse("3A1E255F-E42D-48C7-BE3B-18D292D75D31"), Guid.Parse("BA90E0AA-D12F-45C9-AD2B-2C9FAC4DCE2A"), Guid.Parse("27FCB1DD-3D18-4B22-BF6F-F95A1A787D9A"));
            // The project links are text properties whose constructor receives four GUIDs after
            // the type instead of two. Like all fifteen four-GUID properties here, they also get a
            // meta reference id and a row search table index.
            propProjectTurnaround.Description = "Link to Turnaround Project";
            // All 90 properties receive this same meta class id and then a MetaAttribute from the
            // environment. A property added to this method would need the same two settings to
            // match the rest.
            propProjectTurnaround.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propProjectTurnaround.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            // This property uses length 50, the STR_LEN_MED value, which only this and the
            // engineering link receive.
            propProjectTurnaround.SetStringLen(STR_LEN_MED);
            // The reference target comes from GuidUtility.REF_PX_PROJECT_TURNAROUND. Each of the
            // fifteen reference constants used in this method is assigned to one property only.
            propProjectTurnaround.SetMetaReferenceID(GuidUtility.REF_PX_PROJECT_TURNAROUND);
            // The row search table index is set on 14 properties, all of which also carry a meta
            // reference id. Plain text, numeric, date and boolean properties leave IndexType as
            // the constructor set it.
            propProjectTurnaround.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // The engineering link is configured exactly like the turnaround link; only its
            // identity, name, four GUIDs and reference target differ.
            SystemDesignMetaProxyProperty propProjectEngineering = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PROJECT_ENGINEERING, PROPERTY_NAME_PROJECT_ENGINEERING, NAMESPACE, PropertyTypes.PTText, Guid.Parse("89230B2F-EB28-474E-8570-6C898FB3FE1F"), Guid.Parse("617F386E-6F96-4AD5-87B1-8A81339F8FC9"), Guid.Parse("40853595-CFF1-440F-BA26-1E85CFF1FDF5"), Guid.Parse("6B69811F-64F5-42C3-88FD-8A1FA933FD7D"));
            propProjectEngineering.Description = "Link to Engineering Project";
            propProjectEngineering.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propProjectEngineering.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propProjectEngineering.SetStringLen(STR_LEN_MED);
            propProjectEngineering.SetMetaReferenceID(GuidUtility.REF_PX_PROJECT_ENGINEERING);
            propProjectEngineering.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // Both project links are added before any other property, so callers find them at
            // indexes 0 and 1.
            metaProperties.Add(propProjectTurnaround); metaProperties.Add(propProjectEngineering);



            // Plain properties use the shorter constructor with two GUIDs after the type. None of
            // them calls SetMetaReferenceID or assigns IndexType.
            SystemDesignMetaProxyProperty propCacheID = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_ID, PROPERTY_NAME_ID, NAMESPACE, PropertyTypes.PTText, Guid.Parse("73276C67-0D40-4526-80C9-C9D81BF05B48"), Guid.Parse("95BDC4DA-A886-4D98-9C52-1EA4FE918016"));
            propCacheID.Description = "Primary Key";
            propCacheID.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheID.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            // The primary key is declared as text rather than as a number, with the 255 length
            // shared by most text properties.
            propCacheID.SetStringLen(STR_LEN_LONG);

            // OPERATIONID gets length 255, while OPERATION and SUBOPERATION below get 25, so the
            // two operation-related text fields are sized differently.
            SystemDesignMetaProxyProperty propCacheOperationID = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_OPERATIONID, PROPERTY_NAME_OPERATIONID, NAMESPACE, PropertyTypes.PTText, Guid.Parse("BB78B7BF-C253-447F-AA8B-D587C452FB62"), Guid.Parse("D27109D8-F645-4039-901D-88375BE9F98D"));
            propCacheOperationID.Description = "Operation ID";
            propCacheOperationID.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheOperationID.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheOperationID.SetStringLen(STR_LEN_LONG);

            // WORKORDER is the plain text partner of LK_WORKORDER built next. Both use length 255.
            SystemDesignMetaProxyProperty propCacheWorkorder = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_WORKORDER, PROPERTY_NAME_WORKORDER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("A2E2F6AD-15C5-4B81-A172-60A03C3F3629"), Guid.Parse("F603B18E-2C68-4685-BF9A-59933535B7C2"));
            propCacheWorkorder.Description = "Workorder";
            propCacheWorkorder.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheWorkorder.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheWorkorder.SetStringLen(STR_LEN_LONG);

            // Only the link receives the reference target REF_PX_WORKORDER and the row search
            // table index; the plain WORKORDER above gets neither.
            SystemDesignMetaProxyProperty propLkCacheWorkorder = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_WORKORDER, PROPERTY_NAME_LK_WORKORDER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("20DCD66F-029F-40DA-8B4D-D765B3FD2585"), Guid.Parse("816D32D7-E82A-40D4-A0AE-5575AECB3353"), Guid.Parse("EDC4F65D-2034-4BA9-BBEA-93EF1988378D"), Guid.Parse("A53329C2-38A8-48BC-AEE7-135E9E9B47B3"));
            propLkCacheWorkorder.Description = "Link to Workorder";
            propLkCacheWorkorder.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLkCacheWorkorder.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLkCacheWorkorder.SetStringLen(STR_LEN_LONG);
            propLkCacheWorkorder.SetMetaReferenceID(GuidUtility.REF_PX_WORKORDER);
            propLkCacheWorkorder.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // OPERATION uses STR_LEN_SHORT, so its declared length is 25 rather than 255.
            SystemDesignMetaProxyProperty propCacheOperation = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_OPERATION, PROPERTY_NAME_OPERATION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("09964126-1532-484A-BE75-F885C6F7C755"), Guid.Parse("01CC929A-05F6-427C-A614-108BAE790E1F"));
            propCacheOperation.Description = "Operation";
            propCacheOperation.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheOperation.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheOperation.SetStringLen(STR_LEN_SHORT);

            SystemDesignMetaProxyProperty propCacheSuboperation = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_SUBOPERATION, PROPERTY_NAME_SUBOPERATION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("00311D38-3B73-45DB-BD5B-09FE285DA91C"), Guid.Parse("41C2C8D1-4DDB-45DA-A422-3CC8767A617F"));
            propCacheSuboperation.Description = "Suboperation";
            propCacheSuboperation.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheSuboperation.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheSuboperation.SetStringLen(STR_LEN_SHORT);

            // SHORTTEXT is sized at 255 despite its name; the 25-character limit goes to code-like
            // fields such as OPERATION and WORKCENTER.
            SystemDesignMetaProxyProperty propCacheShorttext = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_SHORTTEXT, PROPERTY_NAME_SHORTTEXT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("8E8F1F79-D2FF-4BA2-9EF1-E236D7E03E7E"), Guid.Parse("C2231397-ABBF-469E-ACF1-1268D7B78A4E"));
            propCacheShorttext.Description = "Short description text";
            propCacheShorttext.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheShorttext.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheShorttext.SetStringLen(STR_LEN_LONG);

            // NUMBER is created as PTNumber, and like every numeric property here it skips
            // SetStringLen. Its Description reads Number of Resources.
            SystemDesignMetaProxyProperty propCacheNumber = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_NUMBER, PROPERTY_NAME_NUMBER, NAMESPACE, PropertyTypes.PTNumber, Guid.Parse("C99C8B85-BD28-4DF7-8D55-41E5715EBADC"), Guid.Parse("D02034F9-1E33-4A8D-BF31-2E14E4C96363"));
            propCacheNumber.Description = "Number of Resources";
            propCacheNumber.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheNumber.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // The numeric duration amount is built here; its unit follows as a separate
            // 25-character text property, so both are needed to read a duration.
            SystemDesignMetaProxyProperty propCacheNormaldur = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_NORMALDURATION, PROPERTY_NAME_NORMALDURATION, NAMESPACE, PropertyTypes.PTNumber, Guid.Parse("61C33C66-6556-4C14-B57A-E37BB8031DFB"), Guid.Parse("EFBBDE4B-A788-454F-8E03-E0970BBC48AE"));
            propCacheNormaldur.Description = "Normal duration";
            propCacheNormaldur.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheNormaldur.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheNormaldurunit = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_NORMALDURATIONUNIT, PROPERTY_NAME_NORMALDURATIONUNIT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("9AD4B75B-EF88-4944-AE9E-0D80C917DF5F"), Guid.Parse("014B84EF-23C0-4FD6-B5A7-FC45891C891D"));
            propCacheNormaldurunit.Description = "Normal duration unit";
            propCacheNormaldurunit.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheNormaldurunit.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheNormaldurunit.SetStringLen(STR_LEN_SHORT);

            // WORK holds the numeric amount and WORKUNIT below carries its unit as short text,
            // mirroring the duration pair.
            SystemDesignMetaProxyProperty propCacheWork = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_WORK, PROPERTY_NAME_WORK, NAMESPACE, PropertyTypes.PTNumber, Guid.Parse("D7B95745-8D8C-424C-8644-828F4278A1C9"), Guid.Parse("5AA8B69D-77B9-4DDD-9B92-3A3B451B5F05"));
            propCacheWork.Description = "Work";
            propCacheWork.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheWork.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheWorkunit = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_WORKUNIT, PROPERTY_NAME_WORKUNIT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("5F5723F4-4BF6-43AE-9643-28C06B5BAB97"), Guid.Parse("8B568448-ADAB-41AF-ADF6-AAC6CCC721B9"));
            propCacheWorkunit.Description = "Work unit";
            propCacheWorkunit.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheWorkunit.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheWorkunit.SetStringLen(STR_LEN_SHORT);

            // WORKCENTER is one of the nine properties given length 25.
            SystemDesignMetaProxyProperty propCacheWorkcenter = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_WORKCENTER, PROPERTY_NAME_WORKCENTER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("70AE9911-54D0-4342-86A1-9DF33BB83AC6"), Guid.Parse("E247BA64-B1B7-4C5F-9CA1-CF174975C27D"));
            propCacheWorkcenter.Description = "Work center";
            propCacheWorkcenter.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheWorkcenter.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheWorkcenter.SetStringLen(STR_LEN_SHORT);

            // ACTIVITYCODE and its LK_ partner both use length 25. Apart from LK_COMPANY, no other
            // LK_ property gets the short length.
            SystemDesignMetaProxyProperty propCacheActivitycode = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_ACTIVITYCODE, PROPERTY_NAME_ACTIVITYCODE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("A8CF7B0B-5CDC-4412-9DD6-D1347D78EE6F"), Guid.Parse("4B99CFF0-83F5-44E0-8650-06A98A72135F"));
            propCacheActivitycode.Description = "Activity Code";
            propCacheActivitycode.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheActivitycode.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheActivitycode.SetStringLen(STR_LEN_SHORT);

            // The activity code link refers to REF_PX_ACTIVITY_CODE and, like the other link
            // properties, gets the row search table index.
            SystemDesignMetaProxyProperty propLkCacheActivitycode = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_ACTIVITYCODE, PROPERTY_NAME_LK_ACTIVITYCODE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("4253C04F-17C4-4374-897B-93EAA9A0B36A"), Guid.Parse("CBE67D5D-0574-44D5-8A44-9711E8142BE1"), Guid.Parse("BBD46881-296E-4FFF-AF53-A0094DDDD40F"), Guid.Parse("A0709D73-08F7-4E1B-8341-1473CA9C0CB2"));
            propLkCacheActivitycode.Description = "Link to Activity Code";
            propLkCacheActivitycode.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLkCacheActivitycode.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLkCacheActivitycode.SetStringLen(STR_LEN_SHORT);
            propLkCacheActivitycode.SetMetaReferenceID(GuidUtility.REF_PX_ACTIVITY_CODE);
            propLkCacheActivitycode.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // Early start, early finish, late start and late finish are created in that order and
            // added to the list in the same order, at indexes 17 to 20.
            SystemDesignMetaProxyProperty propCacheEstart = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_ESTART, PROPERTY_NAME_ESTART, NAMESPACE, PropertyTypes.PTDateTime, Guid.Parse("F3EDFC74-7960-4D7D-82E3-57A307F8D45A"), Guid.Parse("ED3D04B9-3ED4-46D1-805D-A57BA51336FA"));
            propCacheEstart.Description = "Early Start";
            propCacheEstart.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheEstart.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheEfinish = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_EFINISH, PROPERTY_NAME_EFINISH, NAMESPACE, PropertyTypes.PTDateTime, Guid.Parse("14099720-5349-49C8-8588-E3A414F61D83"), Guid.Parse("FDA1F505-C291-48FA-B55E-481489E22D4C"));
            propCacheEfinish.Description = "Early Finish";
            propCacheEfinish.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheEfinish.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheLstart = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LSTART, PROPERTY_NAME_LSTART, NAMESPACE, PropertyTypes.PTDateTime, Guid.Parse("D64F1604-F90C-4FD3-B5F4-734D4CD28BA7"), Guid.Parse("9669DCA5-9C1B-48AD-B9AF-EFB7D391DE7A"));
            propCacheLstart.Description = "Late Start";
            propCacheLstart.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheLstart.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheLfinish = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LFINISH, PROPERTY_NAME_LFINISH, NAMESPACE, PropertyTypes.PTDateTime, Guid.Parse("208C9564-FC79-43A1-8816-A07F5F557989"), Guid.Parse("17BF3B26-39E7-4526-AAB7-796F600DD04A"));
            propCacheLfinish.Description = "Late Finish";
            propCacheLfinish.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheLfinish.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // COMPANY is text of length 255, while COMPANYCODE and LK_COMPANY below both use 25.
            SystemDesignMetaProxyProperty propCacheCompany = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_COMPANY, PROPERTY_NAME_COMPANY, NAMESPACE, PropertyTypes.PTText, Guid.Parse("6729520B-2D6B-401E-93DE-CB90E8B03224"), Guid.Parse("25B96F8D-4F05-421A-9035-EC7A837BA2E9"));
            propCacheCompany.Description = "Company";
            propCacheCompany.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheCompany.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheCompany.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCacheCompanycode = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_COMPANYCODE, PROPERTY_NAME_COMPANYCODE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("1C585E6A-5DFF-4F80-985F-1F1293F8854A"), Guid.Parse("52A0A0E2-19D6-46C6-96BC-9A06F0000926"));
            propCacheCompanycode.Description = "Company code";
            propCacheCompanycode.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheCompanycode.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheCompanycode.SetStringLen(STR_LEN_SHORT);

            // LK_COMPANY refers to REF_PX_COMPANY. Its 25-character length matches COMPANYCODE
            // rather than COMPANY.
            SystemDesignMetaProxyProperty propLkCacheCompany = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_COMPANY, PROPERTY_NAME_LK_COMPANY, NAMESPACE, PropertyTypes.PTText, Guid.Parse("11DA51C4-D019-44A5-B2D3-07318780C2A5"), Guid.Parse("0082CBCE-B6E6-4DE8-8009-EB798E714DAE"), Guid.Parse("DD9424EF-88C1-4564-BFD5-81F0E609D586"), Guid.Parse("56F8AFBC-52B9-4661-836C-8A91263CF742"));
            propLkCacheCompany.Description = "Link to Company";
            propLkCacheCompany.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLkCacheCompany.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLkCacheCompany.SetStringLen(STR_LEN_SHORT);
            propLkCacheCompany.SetMetaReferenceID(GuidUtility.REF_PX_COMPANY);
            propLkCacheCompany.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // PLANNER and PERMITCODE below are plain text properties of length 255.
            SystemDesignMetaProxyProperty propCachePlanner = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PLANNER, PROPERTY_NAME_PLANNER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("C291F481-9385-47C4-BCDE-C0B971D67BC5"), Guid.Parse("A245C207-3B42-49F9-99F0-1404BED2CB02"));
            propCachePlanner.Description = "Planner";
            propCachePlanner.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCachePlanner.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCachePlanner.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCachePermitcode = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PERMITCODE, PROPERTY_NAME_PERMITCODE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("7881C83B-A406-4023-ABA0-5953DF90DA54"), Guid.Parse("6FA7B3D0-8E20-4F61-93E5-9E5634878CCF"));
            propCachePermitcode.Description = "Permit code";
            propCachePermitcode.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCachePermitcode.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCachePermitcode.SetStringLen(STR_LEN_LONG);

            // COMMENT is the only property given STR_LEN_VERY_LONG, that is 4000.
            SystemDesignMetaProxyProperty propCacheComment = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_COMMENT, PROPERTY_NAME_COMMENT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("C6E5BD52-344D-4EE0-BBE1-583F5C429392"), Guid.Parse("E741FDF2-4D40-4A9E-B5F3-4CFAC5F26B26"));
            propCacheComment.Description = "Comment";
            propCacheComment.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheComment.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheComment.SetStringLen(STR_LEN_VERY_LONG);

            // LONGTEXT receives STR_LEN_MAX, whose value is 0. It is the last property created in
            // the work order group.
            SystemDesignMetaProxyProperty propCacheLongtext = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LONGTEXT, PROPERTY_NAME_LONGTEXT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("9EC73630-0FD5-48D8-B5C9-1BFADAB5266E"), Guid.Parse("25217BB2-CCF9-4059-A68C-F9F960FE75B1"));
            propCacheLongtext.Description = "Longtext";
            propCacheLongtext.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheLongtext.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheLongtext.SetStringLen(STR_LEN_MAX);

            // Caches
            metaProperties.Add(propCacheID);
            // The 26 entries of this group are appended in creation order, from ID at index 2 to
            // LONGTEXT at index 27.
            metaProperties.Add(propCacheOperationID);
            metaProperties.Add(propCacheWorkorder);
            metaProperties.Add(propLkCacheWorkorder);
            metaProperties.Add(propCacheOperation);
            metaProperties.Add(propCacheSuboperation);
            metaProperties.Add(propCacheShorttext);
            metaProperties.Add(propCacheNumber);
            metaProperties.Add(propCacheNormaldur);
            metaProperties.Add(propCacheNormaldurunit);
            metaProperties.Add(propCacheWork);
            metaProperties.Add(propCacheWorkunit);
            metaProperties.Add(propCacheWorkcenter);
            metaProperties.Add(propCacheActivitycode);
            metaProperties.Add(propLkCacheActivitycode);
            // The four date properties are added consecutively here, at indexes 17 to 20.
            metaProperties.Add(propCacheEstart);
            metaProperties.Add(propCacheEfinish);
            metaProperties.Add(propCacheLstart);
            metaProperties.Add(propCacheLfinish);
            metaProperties.Add(propCacheCompany);
            metaProperties.Add(propCacheCompanycode);
            metaProperties.Add(propLkCacheCompany);
            metaProperties.Add(propCachePlanner);
            metaProperties.Add(propCachePermitcode);
            metaProperties.Add(propCacheComment);
       	    // LONGTEXT closes the group at index 27 of the returned list.
       	    metaProperties.Add(propCacheLongtext);


            // The equipment link opens a group of four that are added together below. It refers to
            // REF_PX_EQUIPMENT, while the plain EQUIPMENTID property is built later, in the next
            // group.
            SystemDesignMetaProxyProperty propLKCacheEquipmentid = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_EQUIPMENTID, PROPERTY_NAME_LK_EQUIPMENTID, NAMESPACE, PropertyTypes.PTText, Guid.Parse("ADC2981F-BD8A-4BE2-BCC8-B360D3323363"), Guid.Parse("34AF239D-4990-4750-AB39-CFC76B45D3CD"), Guid.Parse("A8277274-C557-41BB-A680-191E71A4E931"), Guid.Parse("CEF04D51-383F-4A19-A0D6-3A47C1054EDD"));
            propLKCacheEquipmentid.Description = "Link to Equipment Number";
            propLKCacheEquipmentid.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLKCacheEquipmentid.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLKCacheEquipmentid.SetStringLen(STR_LEN_LONG);
            propLKCacheEquipmentid.SetMetaReferenceID(GuidUtility.REF_PX_EQUIPMENT);
            propLKCacheEquipmentid.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // This property is named DESCRIPTION, but its label calls it the work order
            // description.
            SystemDesignMetaProxyProperty propCacheDescription = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_DESCRIPTION, PROPERTY_NAME_DESCRIPTION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("9F76630D-3E88-4A03-8C5D-06D47D3DAE11"), Guid.Parse("D8D4AD1B-983B-40B9-BCA8-6616C7962028"));
            propCacheDescription.Description = "Workorder Description";
            propCacheDescription.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheDescription.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheDescription.SetStringLen(STR_LEN_LONG);

            // WBS and DRAINLIST_DOCUMENT below are plain text properties of length 255 with no
            // reference target.
            SystemDesignMetaProxyProperty propCacheWbs = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_WBS, PROPERTY_NAME_WBS, NAMESPACE, PropertyTypes.PTText, Guid.Parse("D0CBD53F-301E-4076-9C6D-5402D7FD2678"), Guid.Parse("B3053743-09B9-46F4-81BE-A9A29D43BD51"));
            propCacheWbs.Description = "WBSElement";
            propCacheWbs.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheWbs.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheWbs.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCacheDrainlistdocu = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_DRAINLIST_DOCUMENT, PROPERTY_NAME_DRAINLIST_DOCUMENT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("B1E00D48-4DF7-4979-A0FD-8CFB324314B6"), Guid.Parse("8127B35E-9F7B-4C34-89FD-D4E5AE37F1AE"));
            propCacheDrainlistdocu.Description = "Drainlist Document";
            propCacheDrainlistdocu.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheDrainlistdocu.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheDrainlistdocu.SetStringLen(STR_LEN_LONG);

            // These four take indexes 28 to 31 of the returned list.
            metaProperties.Add(propLKCacheEquipmentid);
            metaProperties.Add(propCacheDescription);
            metaProperties.Add(propCacheWbs);
            metaProperties.Add(propCacheDrainlistdocu);

            // This starts the largest group: 29 properties covering assisting systems,
            // descriptions, coordinates, equipment, location, plant, zone, plan number, subsystem,
            // system, medium, PIDNUMBER and EQUIPMENTID. All of them are built first and then
            // added in one run.
            SystemDesignMetaProxyProperty propCacheAssisting1 = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_ASSISTINGSYSTEM1, PROPERTY_NAME_ASSISTINGSYSTEM1, NAMESPACE, PropertyTypes.PTText, Guid.Parse("B023F2E7-B6CC-4A79-BE30-F2D1F12DD9EB"), Guid.Parse("06D800FF-C478-4947-B01B-88D70708649D"));
            propCacheAssisting1.Description = "Assistingsystem 1";
            propCacheAssisting1.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheAssisting1.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheAssisting1.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCacheAssisting2 = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_ASSISTINGSYSTEM2, PROPERTY_NAME_ASSISTINGSYSTEM2, NAMESPACE, PropertyTypes.PTText, Guid.Parse("F7D758FE-B18E-4FE1-9234-4D6FEDD60404"), Guid.Parse("133FADB0-07CC-480A-9115-F49655C3D298"));
            propCacheAssisting2.Description = "Assistingsystem 2";
            propCacheAssisting2.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheAssisting2.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheAssisting2.SetStringLen(STR_LEN_LONG);

            // SYSTEMDESCRIPTION and SUBSYSTEMDESCRIPTION are separate text properties from SYSTEM
            // and SUBSYSTEM further down.
            SystemDesignMetaProxyProperty propCacheSystemDescription = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_SYSTEMDESCRIPTION, PROPERTY_NAME_SYSTEMDESCRIPTION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("9EA133BC-41D9-4761-9E46-A22487B57D29"), Guid.Parse("F3F7E446-1070-48AD-A8AE-796170B2CB8C"));
            propCacheSystemDescription.Description = "System Description";
            propCacheSystemDescription.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheSystemDescription.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheSystemDescription.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCacheSubsystemDescription = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_SUBSYSTEMDESCRIPTION, PROPERTY_NAME_SUBSYSTEMDESCRIPTION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("86343041-AFDE-4EF3-A8B0-BCB8498439DA"), Guid.Parse("CDA71B9E-E843-4B4C-9AB7-0F19993F4504"));
            propCacheSubsystemDescription.Description = "Subsystem Description";
            propCacheSubsystemDescription.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheSubsystemDescription.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheSubsystemDescription.SetStringLen(STR_LEN_LONG);

            // Longitude, latitude and altitude are each PTNumber with no string length, unlike the
            // text-typed LOCATIONHEIGHT built a few blocks later.
            SystemDesignMetaProxyProperty propCacheCoordinatelong = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_COORDINATELONG, PROPERTY_NAME_COORDINATELONG, NAMESPACE, PropertyTypes.PTNumber, Guid.Parse("DED4C608-313E-4583-9F2B-176B00DC2ADE"), Guid.Parse("234FC6EC-840A-4FD8-B314-7C76DF953AD6"));
            propCacheCoordinatelong.Description = "Coordinate Long";
            propCacheCoordinatelong.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheCoordinatelong.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheCoordinatelat = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_COORDINATELAT, PROPERTY_NAME_COORDINATELAT, NAMESPACE, PropertyTypes.PTNumber, Guid.Parse("EBD0D551-4526-482A-AF39-5DF2E704B6A2"), Guid.Parse("96755560-F0FF-4B39-8C5F-938FA7DCBB52"));
            propCacheCoordinatelat.Description = "Coordinate Lat";
            propCacheCoordinatelat.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheCoordinatelat.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheCoordinatealtitude = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_COORDINATEALTITUDE, PROPERTY_NAME_COORDINATEALTITUDE, NAMESPACE, PropertyTypes.PTNumber, Guid.Parse("F48C309A-EA89-4EAD-9DCF-8F4436A9E0C8"), Guid.Parse("2D9A7B01-13A3-4EEE-A50A-047961D7A3AF"));
            propCacheCoordinatealtitude.Description = "Coordinate Altitude";
            propCacheCoordinatealtitude.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheCoordinatealtitude.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // MAINT_PLANT is a separate text property from PLANT and LK_PLANT further down; all
            // three use length 255.
            SystemDesignMetaProxyProperty propCacheMaintplant = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MAINT_PLANT, PROPERTY_NAME_MAINT_PLANT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("290AF888-81D1-4938-829C-6415A2FC3CB9"), Guid.Parse("31099FD4-F20E-414C-BF83-021E83842B36"));
            propCacheMaintplant.Description = "MP Main Plant";
            propCacheMaintplant.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheMaintplant.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheMaintplant.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCacheEquipmentDescription = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_EQUIPMENTDESCRIPTION, PROPERTY_NAME_EQUIPMENTDESCRIPTION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("E74E41F1-FA3D-4B6F-AB20-74244D55434B"), Guid.Parse("7D1855D6-A459-4F19-AE19-475DF4F2EC57"));
            propCacheEquipmentDescription.Description = "Equipment Description";
            propCacheEquipmentDescription.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheEquipmentDescription.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheEquipmentDescription.SetStringLen(STR_LEN_LONG);

            // TAG_NR carries the label Sortfield, so the label does not echo the name; find it
            // through PROPERTY_NAME_TAG_NR.
            SystemDesignMetaProxyProperty propCacheTagnr = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_TAG_NR, PROPERTY_NAME_TAG_NR, NAMESPACE, PropertyTypes.PTText, Guid.Parse("0DF4BD65-BB08-40FA-BD73-C2BC4B96128E"), Guid.Parse("6C0CFD7B-B176-421D-A1E9-0AF0724513AB"));
            propCacheTagnr.Description = "Sortfield";
            propCacheTagnr.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheTagnr.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheTagnr.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCachePrioritysap = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PRIORITYSAP, PROPERTY_NAME_PRIORITYSAP, NAMESPACE, PropertyTypes.PTText, Guid.Parse("E50A6897-FACA-4E86-A870-8DC5AC3022F0"), Guid.Parse("27E54209-77FE-4C9A-9112-522AEC7BA708"));
            propCachePrioritysap.Description = "Priority SAP";
            propCachePrioritysap.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCachePrioritysap.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCachePrioritysap.SetStringLen(STR_LEN_LONG);

            // The location height is stored as text of length 255, not as a number.
            SystemDesignMetaProxyProperty propCacheLocationheight = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LOCATIONHEIGHT, PROPERTY_NAME_LOCATIONHEIGHT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("DCD03B1E-755F-4426-ABC3-1CA095608FD6"), Guid.Parse("1D1E8B6F-7CB8-4E83-9ED0-344CDAB1EDCD"));
            propCacheLocationheight.Description = "Location height";
            propCacheLocationheight.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheLocationheight.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheLocationheight.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCacheLocationstage = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LOCATIONSTAGE, PROPERTY_NAME_LOCATIONSTAGE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("4CE304B6-AFFA-4FA0-970C-063EB7BDC100"), Guid.Parse("4690DFDD-1169-4549-A0EE-35352068312E"));
            propCacheLocationstage.Description = "Location Stage";
            propCacheLocationstage.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheLocationstage.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheLocationstage.SetStringLen(STR_LEN_LONG);

            // LOCATION, LOCATIONSTAGE, LOCATIONHEIGHT and GRIDCODE are all plain text of length
            // 255 and are added consecutively.
            SystemDesignMetaProxyProperty propCacheLocation = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LOCATION, PROPERTY_NAME_LOCATION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("B1A9A8F4-92BA-41DA-B3C9-EF632342BF9B"), Guid.Parse("F30B5B53-28BB-4D45-98C2-412B26DD6B96"));
            propCacheLocation.Description = "Location";
            propCacheLocation.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheLocation.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheLocation.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propCacheGridcode = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_GRIDCODE, PROPERTY_NAME_GRIDCODE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("843C7943-67F2-4A9B-9B0D-CF24A9DCC1D9"), Guid.Parse("72E21E0E-B2C4-4899-BAF2-2FC7A241BDF2"));
            propCacheGridcode.Description = "Grid code";
            propCacheGridcode.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheGridcode.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheGridcode.SetStringLen(STR_LEN_LONG);

            // PLANT and LK_PLANT are built and added next to each other, at indexes 47 and 48.
            SystemDesignMetaProxyProperty propCachePlant = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PLANT, PROPERTY_NAME_PLANT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("C1DE1050-A44D-4C56-98C4-8A0CA3C137B7"), Guid.Parse("949A63B0-ECFB-4D2D-ABB6-0F192A9E2481"));
            propCachePlant.Description = "Plant";
            propCachePlant.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCachePlant.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCachePlant.SetStringLen(STR_LEN_LONG);

            // LK_PLANT is labelled Link to Plant Section and refers to REF_PX_PLANT.
            SystemDesignMetaProxyProperty propLkCachePlant = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_PLANT, PROPERTY_NAME_LK_PLANT, NAMESPACE, PropertyTypes.PTText, Guid.Parse("DBFA14CC-C8DA-47D7-835C-3A2C5F874173"), Guid.Parse("78B5E2B5-CE66-4200-A1D2-DCAA4D59DA43"), Guid.Parse("C7152692-4E3C-424A-A54A-FFA236219968"), Guid.Parse("BB480D74-895E-460E-8BE7-EF784172A173"));
            propLkCachePlant.Description = "Link to Plant Section";
            propLkCachePlant.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLkCachePlant.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLkCachePlant.SetStringLen(STR_LEN_LONG);
            propLkCachePlant.SetMetaReferenceID(GuidUtility.REF_PX_PLANT);

            // ZONE and LK_ZONE follow the same plain-then-link pattern and are added at indexes 49
            // and 50.
            SystemDesignMetaProxyProperty propCacheZone = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_ZONE, PROPERTY_NAME_ZONE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("FBD0B22D-0153-4278-9139-5A6B7097D893"), Guid.Parse("6103DE8B-A938-4C0C-98A7-241580C76146"));
            propCacheZone.Description = "Zone";
            propCacheZone.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheZone.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheZone.SetStringLen(STR_LEN_LONG);

            // The zone link refers to REF_PX_ZONE and gets the row search table index.
            SystemDesignMetaProxyProperty propLkCacheZone = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_ZONE, PROPERTY_NAME_LK_ZONE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("B9B56FD3-17EC-4A24-AB8F-B0E107903DF1"), Guid.Parse("D954F802-CA3F-4FC1-9628-2642E9BD0AAB"), Guid.Parse("E8423D9C-1394-4E0A-91B7-DE2EFCDE6659"), Guid.Parse("59A821CE-463B-4C4F-876D-D3366B7503CA"));
            propLkCacheZone.Description = "Link to Zone";
            propLkCacheZone.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLkCacheZone.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLkCacheZone.SetStringLen(STR_LEN_LONG);
            propLkCacheZone.SetMetaReferenceID(GuidUtility.REF_PX_ZONE);
            propLkCacheZone.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            SystemDesignMetaProxyProperty propCachePlannumber = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PLANNUMBER, PROPERTY_NAME_PLANNUMBER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("A862DFD5-3C7B-482C-B99C-D2520D060406"), Guid.Parse("A551ADD5-1E2E-46BC-A854-EE75ED62F1E4"));
            propCachePlannumber.Description = "Plannumber";
            propCachePlannumber.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCachePlannumber.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCachePlannumber.SetStringLen(STR_LEN_LONG);

            // LK_PLANNUMBER refers to REF_PX_PLOT_PLAN, a reference constant whose name differs
            // from the property's.
            SystemDesignMetaProxyProperty propLKCachePlannumber = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_PLANNUMBER, PROPERTY_NAME_LK_PLANNUMBER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("25C72C5A-A537-4331-8178-9634FCD6976E"), Guid.Parse("360FE057-C121-4529-A845-B5D9811B54C5"), Guid.Parse("CA95F5FF-7428-4217-B911-675902845133"), Guid.Parse("616D9CA6-E083-484E-8CBE-84C8911D1F9A"));
            propLKCachePlannumber.Description = "Link to Plannumber";
            propLKCachePlannumber.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLKCachePlannumber.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLKCachePlannumber.SetStringLen(STR_LEN_LONG);
            propLKCachePlannumber.SetMetaReferenceID(GuidUtility.REF_PX_PLOT_PLAN);
            propLKCachePlannumber.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // SUBSYSTEM and its link come before SYSTEM and its link, in both creation order and
            // list order.
            SystemDesignMetaProxyProperty propCacheSubsystem = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_SUBSYSTEM, PROPERTY_NAME_SUBSYSTEM, NAMESPACE, PropertyTypes.PTText, Guid.Parse("6C5187AD-5AED-4FD5-ADAB-52584BEF2A38"), Guid.Parse("CDDCF241-B2BA-4AAD-BE31-2C1532BAFE04"));
            propCacheSubsystem.Description = "Subsystem";
            propCacheSubsystem.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheSubsystem.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheSubsystem.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propLkCacheSubsystem = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_SUBSYSTEM, PROPERTY_NAME_LK_SUBSYSTEM, NAMESPACE, PropertyTypes.PTText, Guid.Parse("BB331B25-AB17-4E17-9BDB-E7462464C04D"), Guid.Parse("B50E6CB3-504C-4AD9-AEF4-3A46E93466CC"), Guid.Parse("08C7F8E2-853F-486E-9AD5-E671780FAA04"), Guid.Parse("108F72AE-30C4-4096-9BF4-BE2D2AD6F1D4"));
            propLkCacheSubsystem.Description = "Link to Subsystem";
            propLkCacheSubsystem.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLkCacheSubsystem.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLkCacheSubsystem.SetStringLen(STR_LEN_LONG);
            propLkCacheSubsystem.SetMetaReferenceID(GuidUtility.REF_PX_SUBSYSTEM);
            propLkCacheSubsystem.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            SystemDesignMetaProxyProperty propCacheSystem = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_SYSTEM, PROPERTY_NAME_SYSTEM, NAMESPACE, PropertyTypes.PTText, Guid.Parse("2F6A3FB6-EC97-4A4B-AB05-052313B99148"), Guid.Parse("817497E7-DBBF-4607-BCA3-CDE08E264A2C"));
            propCacheSystem.Description = "System";
            propCacheSystem.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheSystem.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheSystem.SetStringLen(STR_LEN_LONG);

            // LK_SYSTEM refers to REF_PX_MAIN_SYSTEM rather than a constant named after SYSTEM.
            SystemDesignMetaProxyProperty propLKCacheSystem = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_SYSTEM, PROPERTY_NAME_LK_SYSTEM, NAMESPACE, PropertyTypes.PTText, Guid.Parse("B2783EA6-D03F-44D9-BE29-029DD56191FB"), Guid.Parse("017C49F3-4048-4875-89E2-00F1292E9404"), Guid.Parse("516882A6-4C9B-4223-BBC9-F323341AE5C0"), Guid.Parse("40EA0517-9A4B-4FB3-9FD7-BDA2FC453A4C"));
            propLKCacheSystem.Description = "Link to System";
            propLKCacheSystem.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLKCacheSystem.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLKCacheSystem.SetStringLen(STR_LEN_LONG);
            propLKCacheSystem.SetMetaReferenceID(GuidUtility.REF_PX_MAIN_SYSTEM);
            propLKCacheSystem.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            SystemDesignMetaProxyProperty propCacheMedium = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MEDIUM, PROPERTY_NAME_MEDIUM, NAMESPACE, PropertyTypes.PTText, Guid.Parse("3700E50A-50D2-4E9F-93C7-DC8AF839ADA6"), Guid.Parse("38F4D8C2-020B-4AF7-9BC7-FD1B54CCE3CC"));
            propCacheMedium.Description = "Medium";
            propCacheMedium.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheMedium.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheMedium.SetStringLen(STR_LEN_LONG);

            // LK_MEDIUM refers to REF_PX_MEDIUM and is added directly after MEDIUM, at index 58.
            SystemDesignMetaProxyProperty propLkCacheMedium = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_MEDIUM, PROPERTY_NAME_LK_MEDIUM, NAMESPACE, PropertyTypes.PTText, Guid.Parse("DA14634E-E178-4BF8-A513-10499257D9F0"), Guid.Parse("14E00362-443C-4B3B-817A-9679292DFEFD"), Guid.Parse("2A926CEB-1C7D-4EA8-95E8-DA5E004B55BD"), Guid.Parse("DACABF98-B23C-4008-B29B-057662D775D4"));
            propLkCacheMedium.Description = "Link to Medium";
            propLkCacheMedium.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLkCacheMedium.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLkCacheMedium.SetStringLen(STR_LEN_LONG);
            propLkCacheMedium.SetMetaReferenceID(GuidUtility.REF_PX_MEDIUM);
            propLkCacheMedium.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // PIDNUMBER is plain text of length 255. In this block SetStringLen runs before
            // MetaAttribute is assigned, while earlier blocks do the reverse.
            SystemDesignMetaProxyProperty propCachePidnumber = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PIDNUMBER, PROPERTY_NAME_PIDNUMBER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("CB6C04CE-3336-41E7-AAD4-6ECE7AEBE2C8"), Guid.Parse("BDAFA64D-B413-4DA2-A78B-8E2344BBC167"));
            propCachePidnumber.Description = "PID Number";
            propCachePidnumber.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCachePidnumber.SetStringLen(STR_LEN_LONG);
            propCachePidnumber.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // EQUIPMENTID is the plain partner of LK_EQUIPMENTID, which was built and added in the
            // previous group instead of beside it.
            SystemDesignMetaProxyProperty propCacheEquipmentid = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_EQUIPMENTID, PROPERTY_NAME_EQUIPMENTID, NAMESPACE, PropertyTypes.PTText, Guid.Parse("92376FEB-4215-4DBF-BADC-118D8E5A0E2F"), Guid.Parse("4815FE8E-A4C4-4E52-9922-536F41503E5F"));
            propCacheEquipmentid.Description = "Equipment ID";
            propCacheEquipmentid.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheEquipmentid.SetStringLen(STR_LEN_LONG);
            propCacheEquipmentid.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // The 29 properties are added at indexes 32 to 60, in creation order.
            metaProperties.Add(propCacheAssisting1);
            metaProperties.Add(propCacheAssisting2);
            metaProperties.Add(propCacheSystemDescription);
            metaProperties.Add(propCacheSubsystemDescription);
            metaProperties.Add(propCacheCoordinatelong);
            metaProperties.Add(propCacheCoordinatelat);
            metaProperties.Add(propCacheCoordinatealtitude);
            metaProperties.Add(propCacheMaintplant);
            metaProperties.Add(propCacheEquipmentDescription);
            metaProperties.Add(propCacheTagnr);
            metaProperties.Add(propCachePrioritysap);
            metaProperties.Add(propCacheLocationheight);
            metaProperties.Add(propCacheLocationstage);
            metaProperties.Add(propCacheLocation);
            metaProperties.Add(propCacheGridcode);
            metaProperties.Add(propCachePlant);
            metaProperties.Add(propLkCachePlant);
            metaProperties.Add(propCacheZone);
            metaProperties.Add(propLkCacheZone);
            metaProperties.Add(propCachePlannumber);
            metaProperties.Add(propLKCachePlannumber);
            metaProperties.Add(propCacheSubsystem);
            metaProperties.Add(propLkCacheSubsystem);
            metaProperties.Add(propCacheSystem);
            // LK_SYSTEM lands at index 55, between SYSTEM and MEDIUM.
            metaProperties.Add(propLKCacheSystem);            
            metaProperties.Add(propCacheMedium);
            metaProperties.Add(propLkCacheMedium);
            metaProperties.Add(propCachePidnumber);
            metaProperties.Add(propCacheEquipmentid);

            // The operation number link refers to REF_PX_OPERATION and opens the material group.
            // Unlike OPERATION, which has length 25, it uses length 255.
            SystemDesignMetaProxyProperty propLKCacheOperationNumber = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_OPERATION_NUMBER, PROPERTY_NAME_LK_OPERATION_NUMBER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("E27331D7-FF6F-411C-9CE6-3A8D88CB3A93"), Guid.Parse("F65B4F50-F9DD-4D94-A9AF-587EC52D88EE"), Guid.Parse("0B64CDD3-1FF0-44C5-96CE-4DE4FA58A5C1"), Guid.Parse("10767A64-539D-46EF-8570-25695077D009"));
            propLKCacheOperationNumber.Description = "Link to Operation Number";
            propLKCacheOperationNumber.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLKCacheOperationNumber.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLKCacheOperationNumber.SetStringLen(STR_LEN_LONG);
            propLKCacheOperationNumber.SetMetaReferenceID(GuidUtility.REF_PX_OPERATION);
            propLKCacheOperationNumber.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // MATERIAL_NUMBER and MATERIAL_DESCRIPTION are plain text of length 255.
            SystemDesignMetaProxyProperty propCacheMaterialnumber = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MATERIAL_NUMBER, PROPERTY_NAME_MATERIAL_NUMBER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("8D10E051-FE37-400C-BF11-4F6DDFC11046"), Guid.Parse("06F33D2A-437A-447C-B562-E385964855F2"));
            propCacheMaterialnumber.Description = "Material Number";
            propCacheMaterialnumber.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheMaterialnumber.SetStringLen(STR_LEN_LONG);
            propCacheMaterialnumber.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheMaterialDescription = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MATERIAL_DESCR, PROPERTY_NAME_MATERIAL_DESCR, NAMESPACE, PropertyTypes.PTText, Guid.Parse("6649DE65-F608-41AD-B055-2830D225FBFE"), Guid.Parse("70ED359A-9258-4952-8EBB-48D63591D971"));
            propCacheMaterialDescription.Description = "Material Description";
            propCacheMaterialDescription.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheMaterialDescription.SetStringLen(STR_LEN_LONG);
            propCacheMaterialDescription.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // This property is stored under ITEM_NUMBER, although its constants are named
            // BOMITEMNUMBER.
            SystemDesignMetaProxyProperty propCacheBomitemnumber = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_BOMITEMNUMBER, PROPERTY_NAME_BOMITEMNUMBER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("61B3C0CA-F3E5-47F0-877E-26FF44A25B78"), Guid.Parse("C5D916D8-A545-4546-B611-FD9F6452D4C1"));
            propCacheBomitemnumber.Description = "Item Number";
            propCacheBomitemnumber.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheBomitemnumber.SetStringLen(STR_LEN_LONG);
            propCacheBomitemnumber.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheItemcategory = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_ITEM_CATEGORY, PROPERTY_NAME_ITEM_CATEGORY, NAMESPACE, PropertyTypes.PTText, Guid.Parse("57F4DCBF-525D-4D08-8E11-117B60E16B93"), Guid.Parse("D7389086-AB42-4820-9691-A9696C9F0146"));
            propCacheItemcategory.Description = "Item Category";
            propCacheItemcategory.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheItemcategory.SetStringLen(STR_LEN_LONG);
            propCacheItemcategory.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // REQUIREMENT_QUANTITY is the material group's only numeric property. Its unit comes
            // from the base unit of measure property built next.
            SystemDesignMetaProxyProperty propCacheRequirementqty = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_REQUIREMENT_QUANTITY, PROPERTY_NAME_REQUIREMENT_QUANTITY, NAMESPACE, PropertyTypes.PTNumber, Guid.Parse("8CA02263-BD1B-42BA-BB23-016A80768FD0"), Guid.Parse("AD71E057-DB2C-4B29-8E1F-3D78DCD3F4AD"));
            propCacheRequirementqty.Description = "Requirement Quantity";
            propCacheRequirementqty.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheRequirementqty.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propCacheUnitofmeasure = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_BASE_UNIT_OF_MEASURE, PROPERTY_NAME_BASE_UNIT_OF_MEASURE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("B832F752-8B94-44F4-934A-CD8F6B236897"), Guid.Parse("C36D02C3-A5DB-41FA-A641-54CBCC624F9E"));
            propCacheUnitofmeasure.Description = "Base unit of measure";
            propCacheUnitofmeasure.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheUnitofmeasure.SetStringLen(STR_LEN_LONG);
            propCacheUnitofmeasure.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // These seven entries occupy indexes 61 to 67.
            metaProperties.Add(propLKCacheOperationNumber);
            metaProperties.Add(propCacheMaterialnumber);
            metaProperties.Add(propCacheMaterialDescription);
            metaProperties.Add(propCacheBomitemnumber);
            metaProperties.Add(propCacheItemcategory);
            metaProperties.Add(propCacheRequirementqty);
            metaProperties.Add(propCacheUnitofmeasure);

            // Users
            SystemDesignMetaProxyProperty propAttUserName = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_NAME, PROPERTY_NAME_NAME, NAMESPACE, PropertyTypes.PTText, Guid.Parse("58C616F6-12E8-40C1-BEC5-25F4F2BC1356"), Guid.Parse("BC2BE6EB-81FC-4F9D-8885-966511D8ED57"));
            // The user properties from NAME to EMAIL set no Description at all, unlike every other
            // group, so Description keeps whatever value the constructor gave it.
            propAttUserName.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttUserName.SetStringLen(STR_LEN_LONG);
            propAttUserName.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // NFC, DESKTOP_LOGIN and MOBILE_LOGIN are plain text of length 255, configured like
            // the name property above.
            SystemDesignMetaProxyProperty propAttNFC = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_NFC, PROPERTY_NAME_NFC, NAMESPACE, PropertyTypes.PTText, Guid.Parse("506271F4-17EE-444B-B394-99C81F4D78C2"), Guid.Parse("BECE1A5C-0966-4B4D-9212-A0EF33CBD63A"));
            propAttNFC.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttNFC.SetStringLen(STR_LEN_LONG);
            propAttNFC.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propAttDesktopLogin = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_DESKTOP_LOGIN, PROPERTY_NAME_DESKTOP_LOGIN, NAMESPACE, PropertyTypes.PTText, Guid.Parse("0ED77917-E8EB-4F1D-B512-12164E3FA7A9"), Guid.Parse("D206B8DD-4091-45C7-8BC4-30B4549516BB"));
            propAttDesktopLogin.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttDesktopLogin.SetStringLen(STR_LEN_LONG);
            propAttDesktopLogin.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propAttMobileLogin = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MOBILE_LOGIN, PROPERTY_NAME_MOBILE_LOGIN, NAMESPACE, PropertyTypes.PTText, Guid.Parse("F538435E-0CC1-4E04-A3E3-03228D98ADF0"), Guid.Parse("D8977307-0233-4C72-8D50-22651889E8FD"));
            propAttMobileLogin.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttMobileLogin.SetStringLen(STR_LEN_LONG);
            propAttMobileLogin.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // PASSWORD is configured like the other user text fields: type PTText and length 255.
            SystemDesignMetaProxyProperty propAttPassword = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PASSWORD, PROPERTY_NAME_PASSWORD, NAMESPACE, PropertyTypes.PTText, Guid.Parse("1FAE150D-4A1B-4310-B396-E7936A8193F1"), Guid.Parse("4FB5002A-EADB-4C18-8867-EF0A8FF08F09"));
            propAttPassword.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttPassword.SetStringLen(STR_LEN_LONG);
            propAttPassword.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // This is the first of the four PTBoolean properties, all of which are in the user
            // group. Booleans get neither a string length nor a reference target.
            SystemDesignMetaProxyProperty propAttRights = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_REPORTING_USERRIGHTS, PROPERTY_NAME_REPORTING_USERRIGHTS, NAMESPACE, PropertyTypes.PTBoolean, Guid.Parse("CBB231CF-88D6-4123-A8E5-5BD80C4E96A3"), Guid.Parse("048764D2-7DC2-4B92-B3C0-72512C41DEDD"));
            propAttRights.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttRights.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propAttPunchRights = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PUNCHPOINT_USERRIGHTS, PROPERTY_NAME_PUNCHPOINT_USERRIGHTS, NAMESPACE, PropertyTypes.PTBoolean, Guid.Parse("0006CCB1-4457-4608-ACD6-503429AFC5F5"), Guid.Parse("3C4BB6BC-408F-4FCB-B07C-2B91AD66C93C"));
            propAttPunchRights.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttPunchRights.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // The identity comes from the PPROPERTY_UID_ field, while the name comes from
            // PROPERTY_NAME_SCOPECHANGE_USERRIGHTS.
            SystemDesignMetaProxyProperty propAttScopeRights = new SystemDesignMetaProxyProperty(environment, PPROPERTY_UID_SCOPECHANGE_USERRIGHTS, PROPERTY_NAME_SCOPECHANGE_USERRIGHTS, NAMESPACE, PropertyTypes.PTBoolean, Guid.Parse("168F8496-AD07-4D91-BC6B-F9B7DFD62951"), Guid.Parse("E9713CB3-49B2-47E6-A0A8-6C223AFA189D"));
            propAttScopeRights.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttScopeRights.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // POSITION is created between the scope change and super user rights flags and keeps
            // that slot when added, at index 76.
            SystemDesignMetaProxyProperty propAttPosition = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MP_POSITION, PROPERTY_NAME_MP_POSITION, NAMESPACE, PropertyTypes.PTText, Guid.Parse("9F04CEA2-5249-429A-BB07-8238E879D1C2"), Guid.Parse("1B38019B-3779-4132-A69E-A1867C5D121F"));
            propAttPosition.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttPosition.SetStringLen(STR_LEN_LONG);
            propAttPosition.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // This is the second PPROPERTY_-spelled identity, paired with the normally spelled
            // name constant for super user rights.
            SystemDesignMetaProxyProperty propAttSuperUserRights = new SystemDesignMetaProxyProperty(environment, PPROPERTY_UID_SUPERUSER_USERRIGHTS, PROPERTY_NAME_SUPERUSER_USERRIGHTS, NAMESPACE, PropertyTypes.PTBoolean, Guid.Parse("63192AFF-45B3-4260-AE35-C64A5E65DDDD"), Guid.Parse("80849553-2F6A-4B2C-BF1A-72562A62CD43"));
            propAttSuperUserRights.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttSuperUserRights.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // The availability property takes its identity from MP_AVAILABLITY, and its stored
            // name is the string AVAILABILITY.
            SystemDesignMetaProxyProperty propAttAvailability = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MP_AVAILABLITY, PROPERTY_NAME_MP_AVAILABLITY, NAMESPACE, PropertyTypes.PTText, Guid.Parse("E06D2A37-DDFD-45DF-A017-094003A201D5"), Guid.Parse("2A4B7546-73A2-4789-994A-FC113232289A"));
            propAttAvailability.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttAvailability.SetStringLen(STR_LEN_LONG);
            propAttAvailability.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propAttAdress = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MP_ADRESS, PROPERTY_NAME_MP_ADRESS, NAMESPACE, PropertyTypes.PTText, Guid.Parse("4472F4D3-73D6-4DEA-AB3B-1F8E7264DFC3"), Guid.Parse("9F7E7AD1-E329-4683-B3BE-FC6FFCA52718"));
            propAttAdress.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttAdress.SetStringLen(STR_LEN_LONG);
            propAttAdress.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // The remaining user text fields take names without the MP_ prefix their constants
            // carry, for example SKYPE and TELEPHONE.
            SystemDesignMetaProxyProperty propAttSkype = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MP_SKYPE, PROPERTY_NAME_MP_SKYPE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("C0411FE7-840A-44EB-B849-56403C8DC739"), Guid.Parse("EEADFE0F-03C7-43B1-9053-B194697B7006"));
            propAttSkype.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttSkype.SetStringLen(STR_LEN_LONG);
            propAttSkype.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propAttTelephone = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MP_TELEPHONE_NUMBER, PROPERTY_NAME_MP_TELEPHONE_NUMBER, NAMESPACE, PropertyTypes.PTText, Guid.Parse("824807F2-2E2A-4F3C-997F-CA534078BDD5"), Guid.Parse("B9DD96B8-C35C-4373-A5C8-5F557953DCA6"));
            propAttTelephone.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttTelephone.SetStringLen(STR_LEN_LONG);
            propAttTelephone.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propAttEmail = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_MP_EMAIL, PROPERTY_NAME_MP_EMAIL, NAMESPACE, PropertyTypes.PTText, Guid.Parse("5F1BA509-0AA3-4675-AFC0-6862288B39F5"), Guid.Parse("BEBB6489-CD26-4A7E-9532-F0416893630E"));
            propAttEmail.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propAttEmail.SetStringLen(STR_LEN_LONG);
            propAttEmail.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // The 15 user properties take indexes 68 to 82, in creation order.
            metaProperties.Add(propAttUserName);
            metaProperties.Add(propAttNFC);
            metaProperties.Add(propAttDesktopLogin);
            metaProperties.Add(propAttMobileLogin);
            metaProperties.Add(propAttPassword);
            metaProperties.Add(propAttRights);
            metaProperties.Add(propAttPunchRights);
            metaProperties.Add(propAttScopeRights);
            metaProperties.Add(propAttPosition);
            metaProperties.Add(propAttSuperUserRights);
            metaProperties.Add(propAttAvailability);
            metaProperties.Add(propAttAdress);
            metaProperties.Add(propAttSkype);
            metaProperties.Add(propAttTelephone);
            metaProperties.Add(propAttEmail);

            // Although these share the PX_ prefix with the GuidUtility reference constants, they
            // use the two-GUID constructor and no reference target, so they are plain text.
            SystemDesignMetaProxyProperty propProxyPxName = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PX_NAME, PROPERTY_NAME_PX_NAME, NAMESPACE, PropertyTypes.PTText, Guid.Parse("7863BDFB-5BF0-440F-9DB2-F19EEBAAC00E"), Guid.Parse("8782A5E9-DF95-4030-A142-250C363AB8DD"));
            propProxyPxName.Description = "Proxy Name";
            propProxyPxName.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propProxyPxName.SetStringLen(STR_LEN_LONG);
            propProxyPxName.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            SystemDesignMetaProxyProperty propProxyDescr = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_PX_DESCR, PROPERTY_NAME_PX_DESCR, NAMESPACE, PropertyTypes.PTText, Guid.Parse("CB9F7EE0-2EF5-43B8-BB77-D77C25FA2B06"), Guid.Parse("F6CC7BF0-243C-40CF-9B97-D52D38D4D763"));
            propProxyDescr.Description = "Proxy Description";
            propProxyDescr.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propProxyDescr.SetStringLen(STR_LEN_LONG);
            propProxyDescr.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);

            // The two properties are added at indexes 83 and 84, directly after the user group.
            metaProperties.Add(propProxyPxName);
            metaProperties.Add(propProxyDescr);

            // Equipment Classification
            SystemDesignMetaProxyProperty propCacheEquipmentGroup = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_EQUIPMENT_GROUP, PROPERTY_NAME_EQUIPMENT_GROUP, NAMESPACE, PropertyTypes.PTText, Guid.Parse("D33B3CD4-84D9-4BAC-ADE8-55E8919BCC25"), Guid.Parse("6CDF06A3-0F97-4B6C-8F79-8B399E4E37AE"));
            // EQUIPMENT_GROUP is plain text of length 255; its link partner follows and refers to
            // REF_PX_EQUIPMENT_GROUP.
            propCacheEquipmentGroup.Description = "Equipment Group";
            propCacheEquipmentGroup.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheEquipmentGroup.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheEquipmentGroup.SetStringLen(STR_LEN_LONG);

            // The group link gets both a reference target and the row search table index, like the
            // other four-GUID properties.
            SystemDesignMetaProxyProperty propLKCacheEquipmentGroup = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_EQUIPMENT_GROUP, PROPERTY_NAME_LK_EQUIPMENT_GROUP, NAMESPACE, PropertyTypes.PTText, Guid.Parse("2D129784-C2FB-42F5-8FA2-5BD505E2EF24"), Guid.Parse("D365409D-8485-4A9E-B1E1-F995BD6072F9"), Guid.Parse("CCBA14D6-A105-492A-8816-08AE5799E8C8"), Guid.Parse("FE831D47-A7EC-4F98-8C5F-FD69ACFBE596"));
            propLKCacheEquipmentGroup.Description = "Link to Equipment Group";
            propLKCacheEquipmentGroup.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLKCacheEquipmentGroup.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLKCacheEquipmentGroup.SetStringLen(STR_LEN_LONG);
            propLKCacheEquipmentGroup.SetMetaReferenceID(GuidUtility.REF_PX_EQUIPMENT_GROUP);
            propLKCacheEquipmentGroup.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // The group pair is added at indexes 85 and 86 before the type pair is built.
            metaProperties.Add(propCacheEquipmentGroup);
            metaProperties.Add(propLKCacheEquipmentGroup);

            // EQUIPMENT_TYPE repeats the group pattern with its own identity, name and
            // REF_PX_EQUIPMENT_TYPE target on the link below.
            SystemDesignMetaProxyProperty propCacheEquipmentType = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_EQUIPMENT_TYPE, PROPERTY_NAME_EQUIPMENT_TYPE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("494BE53B-66AE-4057-AFFD-32674D491BF9"), Guid.Parse("7B99B5A5-96DC-49A7-A197-6CB3DA93045F"));
            propCacheEquipmentType.Description = "Equipment Type";
            propCacheEquipmentType.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propCacheEquipmentType.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propCacheEquipmentType.SetStringLen(STR_LEN_LONG);

            SystemDesignMetaProxyProperty propLKCacheEquipmentType = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_LK_EQUIPMENT_TYPE, PROPERTY_NAME_LK_EQUIPMENT_TYPE, NAMESPACE, PropertyTypes.PTText, Guid.Parse("6A622109-C48A-403B-A933-76657EC88D46"), Guid.Parse("51B3E6A6-C334-4FD1-91FD-C98CDF90A6E7"), Guid.Parse("42BC041B-91F9-491E-8C79-CE59F51DD06C"), Guid.Parse("1CD53AF2-5A1B-4FE3-919A-0DE917D2EEEB"));
            propLKCacheEquipmentType.Description = "Link to Equipment Type";
            propLKCacheEquipmentType.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propLKCacheEquipmentType.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propLKCacheEquipmentType.SetStringLen(STR_LEN_LONG);
            propLKCacheEquipmentType.SetMetaReferenceID(GuidUtility.REF_PX_EQUIPMENT_TYPE);
            propLKCacheEquipmentType.IndexType = PropertyIndexTypes.IdxRowSearchtable;

            // The type pair takes indexes 87 and 88.
            metaProperties.Add(propCacheEquipmentType);
            metaProperties.Add(propLKCacheEquipmentType);

            // The GUIDs on this line are written in lower-case hex, like PROPERTY_UID_TARGET_NAME.
            // Guid.Parse accepts either case, so they parse the same as upper-case literals.
            SystemDesignMetaProxyProperty propTargetName = new SystemDesignMetaProxyProperty(environment, PROPERTY_UID_TARGET_NAME, PROPERTY_NAME_TARGET_NAME, NAMESPACE, PropertyTypes.PTText, Guid.Parse("cad0b4a9-61f8-457c-a9fd-b574f1626bbd"), Guid.Parse("9fb05d32-516b-4226-ad6b-172734b92267"));
            propTargetName.Description = "Target name";
            propTargetName.SetMetaClassId(GuidUtility.COMOS_METAPROXY_PROPERTY_UID);
            propTargetName.MetaAttribute = environment.GetSystemMetaClass(SystemObjects.SysClsidObject);
            propTargetName.SetStringLen(STR_LEN_LONG);

            // TARGET_NAME is the last entry, at index 89, bringing the total to 90.
            metaProperties.Add(propTargetName);

            // The list is returned in the order the Add calls ran. Moving any block above changes
            // the index of every later entry for callers that read by position.
            return metaProperties;
        }
    }
}
