using System;

using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.Document;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Worksheet or calculation of exchange quantities. It's actually just a standard file-document with a UD-Field calculation and a document-type mark.
    /// </summary>
    public class CalculationDocument : DalvavoFiledocument
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.CALCULATION_DOCUMENT_UID);
            }

            return null;
        }

        /// <summary>
        /// Tests, if the metaclass is the one representing this subclass.
        /// </summary>
        /// <param name="mc">The metaclass to test with.</param>
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.CALCULATION_DOCUMENT_UID);
            }

            return false;
        }

		/// <summary>
        /// Represents the property with the metaname 'MP_PROCESS_START'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. DateTime, also includes date information.
        /// </summary>
		public virtual DateTime MP_PROCESS_START
		{
			get
			{
				DateTime mP_PROCESS_STARTValue = default(DateTime);
				if (this.TryGetPropertyValue<DateTime>("MP_PROCESS_START", out mP_PROCESS_STARTValue))
					return mP_PROCESS_STARTValue;
				return default(DateTime);
			}
			set { this.TrySetPropertyValue<DateTime>("MP_PROCESS_START", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'MP_PROCESS_STATUS'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int MP_PROCESS_STATUS
		{
			get
			{
				int mP_PROCESS_STATUSValue = default(int);
				if (this.TryGetPropertyValue<int>("MP_PROCESS_STATUS", out mP_PROCESS_STATUSValue))
					return mP_PROCESS_STATUSValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("MP_PROCESS_STATUS", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'MP_PROCESS_DURATION'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string MP_PROCESS_DURATION
		{
			get
			{
				string mP_PROCESS_DURATIONValue = default(string);
				if (this.TryGetPropertyValue<string>("MP_PROCESS_DURATION", out mP_PROCESS_DURATIONValue))
					return mP_PROCESS_DURATIONValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("MP_PROCESS_DURATION", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'MP_PROCESS_TYPE'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int MP_PROCESS_TYPE
		{
			get
			{
				int mP_PROCESS_TYPEValue = default(int);
				if (this.TryGetPropertyValue<int>("MP_PROCESS_TYPE", out mP_PROCESS_TYPEValue))
					return mP_PROCESS_TYPEValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("MP_PROCESS_TYPE", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'MP_PROCESS_END'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. DateTime, also includes date information.
        /// </summary>
		public virtual DateTime MP_PROCESS_END
		{
			get
			{
				DateTime mP_PROCESS_ENDValue = default(DateTime);
				if (this.TryGetPropertyValue<DateTime>("MP_PROCESS_END", out mP_PROCESS_ENDValue))
					return mP_PROCESS_ENDValue;
				return default(DateTime);
			}
			set { this.TrySetPropertyValue<DateTime>("MP_PROCESS_END", value); }
		}
        
    }
}
