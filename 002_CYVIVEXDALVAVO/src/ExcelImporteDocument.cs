/*
 * Holds an Excel import document record derived from DalvavoFiledocument. It stores start and end
 * times, a duration text, and status and type strings as named properties. Nothing in this class
 * computes these values, so whoever runs an import has to set them. A missing time reads as
 * default(DateTime) and a missing string reads as null.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.Content;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Interface;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.Service;

namespace CYVIVEX.DALVAVO
{
    public class ExcelImporteDocument : DalvavoFiledocument
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.EXCEL_IMPORT_DOCUMENT_UID);
            }
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.EXCEL_IMPORT_DOCUMENT_UID);
            }
            return false;
        }

        

        #region BaseClass Interface

      
        


        /// <summary>
        /// An unset start reads as default(DateTime), DateTime.MinValue, which callers can test for
        /// to spot a run that never started.
        /// </summary>
        public virtual DateTime MP_PROCESS_START
        {
            get
            {
                DateTime obj;
                if (TryGetPropertyValue("MP_PROCESS_START", out obj))
                {
                    return obj;
                }
                return default(DateTime);
            }
            set
            {
                TrySetPropertyValue("MP_PROCESS_START", value);
            }
        }







        /// <summary>
        /// The duration is kept as text and is not derived here from the start and end times, so it
        /// can disagree with them if only one is updated.
        /// </summary>
        public virtual string MP_IMPORT_DURATION_TXT
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_IMPORT_DURATION_TXT", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_IMPORT_DURATION_TXT", value);
            }
        }





        /// <summary>
        /// Status is a free string; this class defines no allowed values.
        /// </summary>
        public virtual string EXCEL_IMPORT_STATUS
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("EXCEL_IMPORT_STATUS", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("EXCEL_IMPORT_STATUS", value);
            }
        }




        /// <summary>
        /// Type is a free string as well, with no check against a set of import types.
        /// </summary>
        public virtual string EXCEL_IMPORT_TYPE
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("EXCEL_IMPORT_TYPE", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("EXCEL_IMPORT_TYPE", value);
            }
        }


        /// <summary>
        /// An unset end also reads as DateTime.MinValue, so a still-running or failed import has a
        /// start time but no end time.
        /// </summary>
        public virtual DateTime MP_PROCESS_END
        {
            get
            {
                DateTime obj;
                if (TryGetPropertyValue("MP_PROCESS_END", out obj))
                {
                    return obj;
                }
                return default(DateTime);
            }
            set
            {
                TrySetPropertyValue("MP_PROCESS_END", value);
            }
        }












        #endregion
    }
}
