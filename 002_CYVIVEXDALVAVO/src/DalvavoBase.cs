using System.Collections.Generic;

using CYVIVEX.Content;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.Service.DTO.V240;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Common base for the content objects, covering display text, proxy lookup and setting KEY
    /// before a save.
    /// </summary>
    public abstract class DalvavoBase : ContentClass
    {
        /// <summary>
        /// Metaclass reference, which resolves the metaclass based on its name id.
        /// </summary>
        /// <param name="environment">The environment in which the metaclass resides.</param>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_BASECLASS_UID);
            }

            return null;
        }

        /// <summary>
        /// Default implementation of display string obtains values from priority indexes.
        /// </summary>
        public override string DisplayString
        {
            get
            {
                // Example: Description "Pump" and Name "P-101" give "Pump (P-101)". With only one
                // of them set you get that one, and with neither you get "-".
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
        /// Returns the display string representation of the object.
        /// </summary>
        public override string ToString()
        {
            return DisplayString;
        }

        /// <summary>
        /// The base implementation always reports false, and subclasses can override it.
        /// </summary>
        public virtual bool UpdateStatusInformationIsOnline()
        {
            return false;
        }

        /// <summary>
        /// Adds a right of the given user group to the rights.
        /// </summary>
        /// <param name="rights">The rights.</param>
        /// <param name="group">The user group.</param>
        /// <param name="valueRight">The right to grant.</param>
        public static void AddUserRights(List<GroupRight> rights, UserGroup group, UserRights valueRight)
        {
            // A null group or a null list is ignored without any error, and nothing is added.
            if (group != null && rights != null)
            {
                GroupRight right = new GroupRight()
                {
                    GroupID = group.UID,
                    Right = (int)valueRight
                };

                rights.Add(right);
            }
        }

        /// <summary>
        /// Obtains the display string representation of the label at the given priority index.
        /// </summary>
        /// <param name="priorityIndex">Can be any number.</param>
        /// <returns>The display string. (Zero index is used by default)</returns>
        public override string DisplayStringItem(int priorityIndex)
        {
            // Index 0 is the Description and index 1 is the Name. DisplayString joins these two in
            // that order.
            if (priorityIndex == 0)
                return this.Description;  // Default to description
            else if (priorityIndex == 1)
                return this.Name;         // Second preferred is name

            return base.DisplayStringItem(priorityIndex); // Use standard implementation
        }

        /// <summary>
        /// Obtains the interface proxy belonging to the object, if any exists.
        /// </summary>
        public virtual Proxy GetProxy()
        {
            MetaProxy mp = DalvavoBaseProxy.SystemMetaClass(this.Environment) as MetaProxy;
            Proxy p;
            // Null is returned when the proxy metaclass cannot be resolved or when loading the
            // proxy fails.
            if (mp != null && this.Environment.GetProxyManager().TryLoadProxy(mp, this, out p))
            {
                return p;
            }

            return null;
        }
        protected virtual void PopulateKeyValue()
        {
            // By default KEY copies ID. Subclasses can override this to build a different key.
            this.KEY = this.ID;
        }

        /// <summary>
        /// Called when the object is about to be uploaded and saved.
        /// </summary>
        /// <param name="e">Provides the detailed information about the save process.</param>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            IProjectMember projectMember = this as IProjectMember;
            if (projectMember != null)
            {
                // Project links are handled before KEY is filled, because the key reads the
                // project that these links may set.
                projectMember.ManageProjectRelatedLinks();
            }

            // An existing KEY is never overwritten, so the key is assigned only once, on the first
            // save that sees it empty.
            if (string.IsNullOrEmpty(KEY))
                PopulateKeyValue();

            base.OnPrepareForSave(e);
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
        /// Represents the property with the metaname 'LK_LOCATION'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model.
        /// </summary>
		public virtual BaseClass LK_LOCATION
		{
			get
			{
				BaseClass lK_LOCATIONValue = default(BaseClass);
				if (this.TryGetPropertyValue<BaseClass>("LK_LOCATION", out lK_LOCATIONValue))
					return lK_LOCATIONValue;
				return null;
			}
			set { this.TrySetPropertyValue<BaseClass>("LK_LOCATION", value); }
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
        /// Represents the property with the metaname 'DALVAVO_ID'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string DALVAVO_ID
		{
			get
			{
				// The value always comes from ID. The setter does nothing, so assigning to this
				// property has no effect.
				return this.ID;
			}
			set {
            }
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
        /// Represents the property with the metaname 'FILTER_CONTRACTOR'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string FILTER_CONTRACTOR
		{
			get
			{
				string fILTER_CONTRACTORValue = default(string);
				if (this.TryGetPropertyValue<string>("FILTER_CONTRACTOR", out fILTER_CONTRACTORValue))
					return fILTER_CONTRACTORValue;
				return null;
			}
			set { this.TrySetPropertyValue<string>("FILTER_CONTRACTOR", value); }
		}
		/// <summary>
        /// Represents the property with the metaname 'STATUSCOLOR'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. Int32 32-bit signed integer.
        /// </summary>
		public virtual int STATUSCOLOR
		{
			get
			{
				int sTATUSCOLORValue = default(int);
				if (this.TryGetPropertyValue<int>("STATUSCOLOR", out sTATUSCOLORValue))
					return sTATUSCOLORValue;
				return default(int);
			}
			set { this.TrySetPropertyValue<int>("STATUSCOLOR", value); }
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
        /// Represents the property with the metaname 'MP_UDF_001'.
        /// This object needs to be purged from the download cache before changes will be loaded
        /// to th model. string field.
        /// </summary>
		public virtual string MP_UDF_001
		{
			get
			{
				string mP_UDF_001Value = default(string);
				if (this.TryGetPropertyValue<string>("MP_UDF_001", out mP_UDF_001Value))
					return mP_UDF_001Value;
				return null;
			}
			set { this.TrySetPropertyValue<string>("MP_UDF_001", value); }
		}
        
    }
}
