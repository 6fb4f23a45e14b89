/*
 * Holds the shared names, system type numbers and UID patterns used across the COMOS interface,
 * plus helpers that normalize UIDs. A UID has the form letter, colon, digits, colon, ten uppercase
 * letters or digits, for example "U:8:ABCDE12345". StandardizeComosUID pulls that form out of a
 * longer string, and GetComosUID adds the "U:type:" prefix to a bare identifier. The string
 * properties and fields are property, attribute and log keys that other classes read and write by
 * name.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using CYVIVEX.Interface;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
 public static class ComosNames
 {
   /// <summary>
   /// System type numbers; GetComosUID places them as the middle field of a "U:" UID.
   /// </summary>
   public const int SYSTYPE_PROJECT = 2;
   public const int SYSTYPE_SPEC_SET = 7;
   public const int SYSTYPE_DEVICE = 8;
   public const int SYSTYPE_SPEC = 10;
   public const int SYSTYPE_DOC_OBJ = 12;
   public const int SYSTYPE_CDDEVICE = 13;
   public const int SYSTYPE_CONNECTOR = 21;
   public const int SYSTYPE_STANDARD_TABLE = 22;
   public const int SYSTYPE_STANDARD_VALUE = 23;
   public const int SYSTYPE_DOC = 29;
   public const int SYSTYPE_DOC_GROUP = 30;
   public const int SYSTYPE_UNIT_GROUP = 31;
   public const int SYSTYPE_PHYSUNIT = 32;
   public const int SYSTYPE_WORKING_OVERLAY = 42;

   public static string UID { get { return "ComosUID"; } }
   public static string Name { get { return "ComosName"; } }
   public static string Label { get { return "ComosLabel"; } }
   public static string Description { get { return "ComosDescription"; } }
   public static string MultiLanguageDescription { get { return "ComosDescriptionM"; } }
   public static string Owner { get { return "ComosOwner"; } }
   public static string Location { get { return "ComosLocation"; } }
   public static string Unit { get { return "ComosUnit"; } }
   public static string Implementation { get { return "ComosImplementation"; } }
   public static string CDevice { get { return "ComosCDevice"; } }
   public static string CTS { get { return "ComosCTS"; } }
   public static string CREATION_EXECUTION { get { return "CREATION_EXECUTION"; } }
   public static string UPDATE_EXECUTION { get { return "UPDATE_EXECUTION"; } }
   public static string NestedName { get { return "NESTED_NAME"; } }
   public static string ServiceLogin { get { return "SERVICE_LOGIN"; } }

   public static string SUIEdit { get { return "ComosSUIEdit.SUIEdit"; } }
   public static string SUIMemo { get { return "ComosSUIMemo.SUIMemo"; } }
   public static string SUIRtf { get { return "ComosSUIRtf.SUIRtf"; } }
   public static string SUICheck { get { return "ComosSUICheck.SUICheck"; } }
   public static string SUIDate { get { return "ComosSUIDate.SUIDate"; } }
   public static string SUIFOpen { get { return "ComosSUIFOpen.SUIFOpen"; } }
   public static string SUIImage { get { return "ComosSUIImage.SUIImage"; } }
   public static string SUILink { get { return "ComosSUILink.SUILink"; } }
   public static string LK_PROJECT { get { return "LK_PROJECT"; } }

   public static string SERVICE_URL { get { return "SERVICE_URL"; } }
   public static string PROJECT_ID { get { return "PROJECT_ID"; } }
   public static string OVERLAY_ID { get { return "WORKING_OVERLAY_ID"; } }
   public static string REGISTRATION_FILE_FOLDER { get { return "REGISTRATION_FILE_FOLDER"; } }
   public static string ENTERPRISE_SERVICE_URL { get { return "ENTERPRISE_SERVICE_URL"; } }
   public static string ENTERPRISE_SERVICE_PORT { get { return "ENTERPRISE_SERVICE_PORT"; } }
   public static string DB_ID { get { return "DATABASE_ID"; } }

   /// <summary>
   /// Finds a UID anywhere in a string; the MATCH variant also requires it to end the string, and
   /// the EXT variant requires a word boundary after it.
   /// </summary>
   public const string COMOS_UID_REGEX_STRING = @"\b[UPB]:\d*:[A-Z0-9]{10}";
   public const string COMOS_UID_REGEX_MATCH_STRING = @"\b[UPB]:\d*:[A-Z0-9]{10}$\b";
   public const string COMOS_UID_REGEX_MATCH_STRING_EXT = @"\b[UPB]:\d*:[A-Z0-9]{10}\b";

   /// <summary>
   /// True only when the NESTED_NAME value is read and non-empty.
   /// </summary>
   public static bool TryGetValidNestedName(MetaProxyProperty mp, out string nestedName)
   {
     if (mp.TryGetValue<string>(ComosNames.NestedName, out nestedName))
     {
       return !String.IsNullOrEmpty(nestedName);
     }
     return false;
   }
   /// <summary>
   /// Returns the input unchanged when it already ends in a UID, otherwise the first embedded UID,
   /// otherwise null.
   /// </summary>
   public static string StandardizeComosUID(string uid)
   {
     if (uid == null)
     {
       return null;
     }
     // A string without any colon is logged as an exception and rejected.
     if (uid != null && !uid.Contains(":"))
     {
       CYVIVEXKernel.LogException(CUILogCodes.EXC_FILE_FAILED_ON_LOADING, null, new Exception("The COMOS UID is not valid"));
       return null;
     }
     Regex reg = new Regex(COMOS_UID_REGEX_MATCH_STRING);
     if (!reg.IsMatch(uid))
     {
       // Example: "U:8:ABCDE12345;extra" fails the end-anchored pattern, but this search returns
       // "U:8:ABCDE12345".
       var matches = Regex.Matches(uid, COMOS_UID_REGEX_MATCH_STRING_EXT).OfType<Match>().ToArray();
       if (matches.Length == 0)
       {
         return null;
       }
       else
       {
         return matches.First().Value;
       }
     }
     else
     {
       return uid;
     }
   }
   public static string GetProjectUID(string uid)
   {
     return GetComosUID(uid, ComosNames.SYSTYPE_PROJECT);
   }
   public static string GetOverlaytUID(string uid)
   {
     return GetComosUID(uid, ComosNames.SYSTYPE_WORKING_OVERLAY);
   }
   public static string GetCDeviceUID(string uid)
   {
     return GetComosUID(uid, ComosNames.SYSTYPE_CDDEVICE);
   }
   public static string GetDocGroupUID(string uid)
   {
     return GetComosUID(uid, ComosNames.SYSTYPE_DOC_GROUP);
   }

   /// <summary>
   /// Example with type 2: "123" becomes "U:2:123", and "U:2:123" is returned as is; null or empty
   /// input yields null.
   /// </summary>
   public static string GetComosUID(string uid, int type)
   {
     if (!string.IsNullOrEmpty(uid))
     {
       // Only a prefix with this exact type counts, so "U:8:123" with type 2 becomes
       // "U:2:U:8:123".
       if (uid.StartsWith(string.Format("U:{0}:", type)))
       {
         return uid;
       }
       else
       {
         return string.Format("U:{0}:{1}", type, uid);
       }
     }
     return null;
   }

   public static string NewTemplateIDNestedName = "M67T00013.M67A00020";
   public static string ObsoleteTemplateIDNestedName = "Z90T99006.Z90Y99061AA01";

   public static string NOTIFICATON_EVENT_STATUS = "STATUS";
   public static string NOTIFICATON_CONTENT = "NOTIFICATION";
   public static string NOTIFICATON_DBKEY = "DBKEY";

   public static string LANGUAGE_RELATION = "SYSREL_PROJECT_LANGUAGE";
   public static string LCID = "LCID";
   public static string IS_PRIMARY = "IS_PRIMARY";
   public static string IS_CURRENT = "IS_CURRENT";
   public static string IS_USER_DEFAULT = "IS_USER_DEFAULT";
   public static string IS_PROJECT_STRUCTURE = "IS_PROJECT_STRUCTURE";

   #region REGISTRATION_PROCESSOR
   public static string LOG_PROPERTY_NAME { get { return "PROPERTY_NAME"; } }
   public static string LOG_PROPERTY_INDEX { get { return "PROPERTY_INDEX"; } }
   public static string LOG_LK_PROXY { get { return "LK_PROXY"; } }
   public static string LOG_LK_IF_EXECUTION { get { return "LK_IF_EXECUTION"; } }
   public static string LOG_VALUE_COMOS { get { return "VALUE_COMOS"; } }
   public static string LOG_VALUE_CYVIVEX { get { return "VALUE_CYVIVEX"; } }
   public static string LOG_ACTION { get { return "ACTION"; } }
   #endregion
 }
}
