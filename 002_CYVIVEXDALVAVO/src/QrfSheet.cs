/*
 * Declares the QRF sheet as an engineering object, with static helpers that find or recognise its
 * meta class by a fixed UID.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Security.Permissions;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;
using CYVIVEX.Service;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.ServiceTask;
using CYVIVEX.Kernel.Utility;

 
namespace CYVIVEX.DALVAVO
{
    public class QrfSheet : EngineeringObject
    {
        /// <summary>
        /// Returns null for a null environment; otherwise asks the data factory for the meta class
        /// with the QRF sheet UID.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_QRF_SHEET_UID);
            }
            return null;
        }
        /// <summary>
        /// True only when the meta class is non-null and its UID equals the QRF sheet UID.
        /// </summary>
        public static Boolean IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_QRF_SHEET_UID);
            }
            return false;
        }
    }
}
