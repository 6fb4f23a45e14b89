/*
 * Holds a commissioning code record whose integer properties are stored by name and read back as 0
 * when absent. Its predicates classify the code by its lowercased Name against three fixed keys,
 * and CommissioningTaskInspection uses them to decide whether a task is operation based.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Content;
using CYVIVEX.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.DALVAVO.Interface;

namespace CYVIVEX.DALVAVO
{
    public class CommissioningCode : DynamicObject, IDataImportItem
    {
        /// <summary>
        /// These values equal ActivityCode's hatoco, precom and qchook keys, so a given name
        /// classifies the same way on both types.
        /// </summary>
        public const string H2C_CC_KEY = "hatoco";
        public const string PRECOM_CC_KEY = "precom";
        public const string QCHOOK_CC_KEY = "qchook";

        

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_COMMISSIONING_CODE_UID);
            }
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_COMMISSIONING_CODE_UID);
            }
            return false;
        }

       
        


        /// <summary>
        /// A null or empty Name gives false; otherwise matching ignores case because Name is
        /// lowercased first.
        /// </summary>
        public virtual bool IsQCHook()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(QCHOOK_CC_KEY);
        }

        public virtual bool IsPrecom()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(PRECOM_CC_KEY);
        }

        public virtual bool IsHaToCo()
        {
            return !string.IsNullOrEmpty(this.Name) && this.Name.ToLower().Equals(H2C_CC_KEY);
        }



        /// <summary>
        /// Uses the same property name as ActivityCode.MP_AC_CHRONOLOGY; 0 when unset.
        /// </summary>
        public virtual int MP_AC_CHRONOLOGY
        {
            get
            {
                int obj;
                if (TryGetPropertyValue("MP_AC_CHRONOLOGY", out obj))
                {
                    return obj;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_AC_CHRONOLOGY", value);
            }
        }

        public virtual int MP_COMMISSIONING_PHASE
        {
            get
            {
                int obj;
                if (TryGetPropertyValue("MP_COMMISSIONING_PHASE", out obj))
                {
                    return obj;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_COMMISSIONING_PHASE", value);
            }
        }

        /// <summary>
        /// Returns null, unlike ActivityCode.GetMetaProxy, so callers get no proxy for this type.
        /// </summary>
        public virtual MetaProxy GetMetaProxy()
        {
            return null;
        }
    }
}
