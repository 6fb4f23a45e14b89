/*
 * Project subclass whose items are the objects whose LK_PROJECT_ENGINEERING link holds this
 * project's UID. The item query takes its link name from GetProjectLinkPropertyname, so the two
 * must stay in step.
 */
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO
{
	[Serializable]
	[Export(typeof(EngineeringProject))]
	[CyvivexSystemType("DalvavoEngineeringProject")]
	public class EngineeringProject : Project
	{
		#region Export/SystemFactory

		public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
		{
			return environment?.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_ENGINEERING_PROJECT_UID);
		}

		public static bool IsSystemMetaClass(MetaClass mc)
		{
			return mc?.UID.Equals(SystemDefinitions.GuidUtility.DALVAVO_ENGINEERING_PROJECT_UID) ?? false;
		}
		#endregion

		/// <summary>
		/// Items of this project are those linked to its own UID.
		/// </summary>
		protected override Kernel.Query GetProjectItemQuery(MetaClass mc)
		{
			Kernel.Query query = Kernel.Query.CreateTemporaryInstance(Environment, mc);
			query.AddSearchCriterion(GetProjectLinkPropertyname(), this.UID);
			return query;
		}

        protected override string GetProjectLinkPropertyname()
        {
            return "LK_PROJECT_ENGINEERING";
        }

        #region Properties
		/// <summary>
		/// An engineering project is its own engineering project: the getter returns this and the
		/// setter ignores any value, so nothing is stored.
		/// </summary>
		public override EngineeringProject LK_PROJECT_ENGINEERING
		{
			get { return this; }
			set {}
		}
		#endregion

		#region Methods
        /// <summary>
        /// The as cast yields null if the proxy metaclass is not a MetaProxy.
        /// </summary>
        public override MetaProxy GetMetaProxy()
        {
            return Interface.ProjectEngineeringProxy.SystemMetaClass(this.Environment) as MetaProxy;
        }
        #endregion
	}
}
