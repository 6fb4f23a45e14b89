using CYVIVEX.Kernel;

using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Tag-filters for finding which tags to show in pictures (redlines)
    /// </summary>
    public class DalvavoFilter : WallpaperView, IProjectMember
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_FILTER_UID);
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
                return mc.UID.Equals(GuidUtility.DALVAVO_FILTER_UID);
            }

            return false;
        }

		/// <summary>
        /// Represents the property with the metaname 'EQUIPMENTGROUP_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string EQUIPMENTGROUP_FILTER
		{
			get
			{
				string eQUIPMENTGROUP_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("EQUIPMENTGROUP_FILTER", out eQUIPMENTGROUP_FILTERValue))
					return eQUIPMENTGROUP_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("EQUIPMENTGROUP_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'PLANNERS_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string PLANNERS_FILTER
		{
			get
			{
				string pLANNERS_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("PLANNERS_FILTER", out pLANNERS_FILTERValue))
					return pLANNERS_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("PLANNERS_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'PUNCHPOINTS_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string PUNCHPOINTS_FILTER
		{
			get
			{
				string pUNCHPOINTS_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("PUNCHPOINTS_FILTER", out pUNCHPOINTS_FILTERValue))
					return pUNCHPOINTS_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("PUNCHPOINTS_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'EQUIPMENTTYPE_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string EQUIPMENTTYPE_FILTER
		{
			get
			{
				string eQUIPMENTTYPE_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("EQUIPMENTTYPE_FILTER", out eQUIPMENTTYPE_FILTERValue))
					return eQUIPMENTTYPE_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("EQUIPMENTTYPE_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'SYSTEM_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string SYSTEM_FILTER
		{
			get
			{
				string sYSTEM_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("SYSTEM_FILTER", out sYSTEM_FILTERValue))
					return sYSTEM_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("SYSTEM_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'SUBSYSTEM_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string SUBSYSTEM_FILTER
		{
			get
			{
				string sUBSYSTEM_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("SUBSYSTEM_FILTER", out sUBSYSTEM_FILTERValue))
					return sUBSYSTEM_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("SUBSYSTEM_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'PLANT_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string PLANT_FILTER
		{
			get
			{
				string pLANT_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("PLANT_FILTER", out pLANT_FILTERValue))
					return pLANT_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("PLANT_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'WORKORDERDESCR_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string WORKORDERDESCR_FILTER
		{
			get
			{
				string wORKORDERDESCR_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("WORKORDERDESCR_FILTER", out wORKORDERDESCR_FILTERValue))
					return wORKORDERDESCR_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("WORKORDERDESCR_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'OPERATION_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string OPERATION_FILTER
		{
			get
			{
				string oPERATION_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("OPERATION_FILTER", out oPERATION_FILTERValue))
					return oPERATION_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("OPERATION_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'CONTRACTOR_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string CONTRACTOR_FILTER
		{
			get
			{
				string cONTRACTOR_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("CONTRACTOR_FILTER", out cONTRACTOR_FILTERValue))
					return cONTRACTOR_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("CONTRACTOR_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'LK_PROJECT'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual Project LK_PROJECT
		{
			get
			{
				BaseClass lK_PROJECTValue = default(BaseClass);
				// The link is cast to Project, so a target of any other type reads as null.
				if (this.TryGetPropertyValue<BaseClass>("LK_PROJECT", out lK_PROJECTValue))
					return lK_PROJECTValue as Project;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_PROJECT", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'TAGNAME_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string TAGNAME_FILTER
		{
			get
			{
				string tAGNAME_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("TAGNAME_FILTER", out tAGNAME_FILTERValue))
					return tAGNAME_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("TAGNAME_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'ZONE_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string ZONE_FILTER
		{
			get
			{
				string zONE_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("ZONE_FILTER", out zONE_FILTERValue))
					return zONE_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("ZONE_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'WORKORDERMILESTONE_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string WORKORDERMILESTONE_FILTER
		{
			get
			{
				string wORKORDERMILESTONE_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("WORKORDERMILESTONE_FILTER", out wORKORDERMILESTONE_FILTERValue))
					return wORKORDERMILESTONE_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("WORKORDERMILESTONE_FILTER", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'WORKORDER_FILTER'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string WORKORDER_FILTER
		{
			get
			{
				string wORKORDER_FILTERValue = default(string);
				if (this.TryGetPropertyValue<string>("WORKORDER_FILTER", out wORKORDER_FILTERValue))
					return wORKORDER_FILTERValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("WORKORDER_FILTER", value); }
		}
		public TurnaroundProject TurnaroundProject
		{
			// The turnaround and engineering links used here are separate properties from
			// LK_PROJECT. This does not read LK_PROJECT.
			get { return this.LK_PROJECT_TURNAROUND; }
		}

		public EngineeringProject EngineeringProject
		{
			get { return this.LK_PROJECT_ENGINEERING; }
		}
		public void AssignProject(Project prj)
        {
            // This sets the engineering or turnaround link and not LK_PROJECT. A project that is
            // neither clears the turnaround link.
            if (prj is EngineeringProject)
                this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj;
            else
                this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
        }
    }
}
