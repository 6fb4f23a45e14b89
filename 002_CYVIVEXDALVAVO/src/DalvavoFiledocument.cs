using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.Document;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{

    /// <summary>
    /// Generic superclass for all filebased documents with downloaded as local cache and searchable files in webserver.
    /// Provides access to templates and common properties.
    /// </summary>
    public abstract class DalvavoFiledocument : DocumentClass, IProjectMember
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_FILE_DOCUMENT_UID);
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
                return mc.UID.Equals(GuidUtility.DALVAVO_FILE_DOCUMENT_UID);
            }

            return false;
        }
		public TurnaroundProject TurnaroundProject
		{
			get { return this.LK_PROJECT_TURNAROUND; }
		}

		public EngineeringProject EngineeringProject
		{
			get { return this.LK_PROJECT_ENGINEERING; }
		}
		/// <summary>
        /// Represents the property with the metaname 'NAME'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string NAME
		{
			get
			{
				string nAMEValue = default(string);
				if (this.TryGetPropertyValue<string>("NAME", out nAMEValue))
					return nAMEValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("NAME", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'ORDERID'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int ORDERID
		{
			get
			{
				int oRDERIDValue = default(int);
				if (this.TryGetPropertyValue<int>("ORDERID", out oRDERIDValue))
					return oRDERIDValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("ORDERID", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'GROUPID'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int GROUPID
		{
			get
			{
				int gROUPIDValue = default(int);
				if (this.TryGetPropertyValue<int>("GROUPID", out gROUPIDValue))
					return gROUPIDValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("GROUPID", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'CHILDITEMTEMPLATE_NAME'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string CHILDITEMTEMPLATE_NAME
		{
			get
			{
				string cHILDITEMTEMPLATE_NAMEValue = default(string);
				if (this.TryGetPropertyValue<string>("CHILDITEMTEMPLATE_NAME", out cHILDITEMTEMPLATE_NAMEValue))
					return cHILDITEMTEMPLATE_NAMEValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("CHILDITEMTEMPLATE_NAME", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'UNIQUE_FILENAME'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string UNIQUE_FILENAME
		{
			get
			{
				string uNIQUE_FILENAMEValue = default(string);
				if (this.TryGetPropertyValue<string>("UNIQUE_FILENAME", out uNIQUE_FILENAMEValue))
					return uNIQUE_FILENAMEValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("UNIQUE_FILENAME", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'LK_FUNCTIONALITY'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual Functionality LK_FUNCTIONALITY
		{
			get
			{
				BaseClass lK_FUNCTIONALITYValue = default(BaseClass);
				if (this.TryGetPropertyValue<BaseClass>("LK_FUNCTIONALITY", out lK_FUNCTIONALITYValue))
					return lK_FUNCTIONALITYValue as Functionality;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_FUNCTIONALITY", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'VALIDITY'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int VALIDITY
		{
			get
			{
				int vALIDITYValue = default(int);
				if (this.TryGetPropertyValue<int>("VALIDITY", out vALIDITYValue))
					return vALIDITYValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("VALIDITY", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'ANNOTATIONS'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string ANNOTATIONS
		{
			get
			{
				string aNNOTATIONSValue = default(string);
				if (this.TryGetPropertyValue<string>("ANNOTATIONS", out aNNOTATIONSValue))
					return aNNOTATIONSValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("ANNOTATIONS", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'MP_DOCUMENT_TYPE'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string MP_DOCUMENT_TYPE
		{
			get
			{
				string mP_DOCUMENT_TYPEValue = default(string);
				if (this.TryGetPropertyValue<string>("MP_DOCUMENT_TYPE", out mP_DOCUMENT_TYPEValue))
					return mP_DOCUMENT_TYPEValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("MP_DOCUMENT_TYPE", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'CHILDAREATEMPLATE_NAME'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string CHILDAREATEMPLATE_NAME
		{
			get
			{
				string cHILDAREATEMPLATE_NAMEValue = default(string);
				if (this.TryGetPropertyValue<string>("CHILDAREATEMPLATE_NAME", out cHILDAREATEMPLATE_NAMEValue))
					return cHILDAREATEMPLATE_NAMEValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("CHILDAREATEMPLATE_NAME", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'FIT_MODE'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int FIT_MODE
		{
			get
			{
				int fIT_MODEValue = default(int);
				if (this.TryGetPropertyValue<int>("FIT_MODE", out fIT_MODEValue))
					return fIT_MODEValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("FIT_MODE", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'LK_PROJECT_TURNAROUND'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual TurnaroundProject LK_PROJECT_TURNAROUND
		{
			get
			{
				BaseClass lK_PROJECT_TURNAROUNDValue = default(BaseClass);
				if (this.TryGetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", out lK_PROJECT_TURNAROUNDValue))
					return lK_PROJECT_TURNAROUNDValue as TurnaroundProject;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_PROJECT_TURNAROUND", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'LK_PROJECT_ENGINEERING'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual EngineeringProject LK_PROJECT_ENGINEERING
		{
			get
			{
				BaseClass lK_PROJECT_ENGINEERINGValue = default(BaseClass);
				if (this.TryGetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", out lK_PROJECT_ENGINEERINGValue))
					return lK_PROJECT_ENGINEERINGValue as EngineeringProject;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_PROJECT_ENGINEERING", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'IS_TEMPLATE'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int IS_TEMPLATE
		{
			get
			{
				int iS_TEMPLATEValue = default(int);
				if (this.TryGetPropertyValue<int>("IS_TEMPLATE", out iS_TEMPLATEValue))
					return iS_TEMPLATEValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("IS_TEMPLATE", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'KEY'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string KEY
		{
			get
			{
				string kEYValue = default(string);
				if (this.TryGetPropertyValue<string>("KEY", out kEYValue))
					return kEYValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("KEY", value); }
		}
        public void AssignProject(Project prj)
        {
            // An engineering project sets the engineering link. Because of the "as" cast, any other
            // project that is not a TurnaroundProject clears the turnaround link to null.
            if (prj is EngineeringProject)
                this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj;
            else
                this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
        }
        protected virtual void PopulateKeyValue()
        {
			// With TP and TP Template use same key value, that means TP copies get access to TP template document with the same key,
			// but TP current work get an own independent access key (forcing a new download)
            if (this.TurnaroundProject != null)
                this.KEY = DalvavoBaseProxy.CreateTurnaroundKey(this.TurnaroundProject.Name, this.Name);
            else if (this.EngineeringProject != null)
                this.KEY = DalvavoBaseProxy.CreateEngineeringKey(this.EngineeringProject.Name, this.Name);
        }
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            // Links are managed before the key is computed, because PopulateKeyValue reads the
            // project links that this step may set.
            ManageProjectRelatedLinks();

            // The key is only filled while it is empty, so changing the project later does not
            // change an existing KEY.
            if (string.IsNullOrEmpty(KEY))
                PopulateKeyValue();

            base.OnPrepareForSave(e);
        }

        protected override void InternalPrepareForSave(IObjectUpdateInformation updateInformation)
        {
            // The document is always marked as local before the base preparation runs.
            this.IsLocalDoc = true;

            base.InternalPrepareForSave(updateInformation);
        }

        /// <summary>
        /// Default implementation of display string obtains values from priority indexes.
        /// </summary>
        public override string DisplayString
        {
            get
            {
                // Example: Description "Spec" and Name "doc1" give "Spec (doc1)". When both are
                // empty the result is "-".
                string item1 = DisplayStringItem(0);
                string item2 = DisplayStringItem(1);
                if (!string.IsNullOrEmpty(item1) && !string.IsNullOrEmpty(item2))
                    return item1 + " (" + item2 + ")";
                else if (!string.IsNullOrEmpty(item2) && string.IsNullOrEmpty(item1))
                    return item2;
                else if (!string.IsNullOrEmpty(item1) && string.IsNullOrEmpty(item2))
                    return item1;
                else
                    return "-";
            }
        }

        /// <summary>
        /// Obtains the display string representation of the label at the given priority index.
        /// </summary>
        /// <param name="priorityIndex">Can be any number.</param>
        /// <returns>The display string. (Zero index is used by default)</returns>
        public override string DisplayStringItem(int priorityIndex)
        {
            if (priorityIndex == 0)
                return this.Description;  // Default to description
            else if (priorityIndex == 1)
                return this.Name;         // Second preferred is name

            return base.DisplayStringItem(priorityIndex); // Use standard implementation
        }

        /// <summary>
        /// Called to populate any properties that may reference other meta-objects.
        /// </summary>
        public virtual void ManageProjectRelatedLinks()
        {
        }
    }
}
