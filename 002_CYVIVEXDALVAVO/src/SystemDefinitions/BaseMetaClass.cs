/*
 * Defines MATAP_BASECLASS, the root of this plugin's meta class tree. Several classes here take an
 * instance of it as their parent, so it must be constructed first. It declares twelve property
 * ids. Unlike most classes here it takes no parent argument; its Inheritance is looked up from the
 * environment instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class BaseMetaClass : SystemDesignMetaClass
    {
        
        private const string NAME = "MATAP_BASECLASS";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap Baseclass";

        public BaseMetaClass(CYVIVEXEnvironment environment)
        {
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_BASECLASS_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            this.DefineMetaProperties(new List<Guid>
            {
                DalvaVoMetaProperties.PROPERTY_UID_CHILDAREATEMPLATE,
                DalvaVoMetaProperties.PROPERTY_UID_LK_LOCATION,
                DalvaVoMetaProperties.PROPERTY_UID_ORDERID,
                DalvaVoMetaProperties.PROPERTY_UID_DALVAVO_ID,
                DalvaVoMetaProperties.PROPERTY_UID_GROUPID,
                DalvaVoMetaProperties.PROPERTY_UID_IS_TEMPLATE,
                DalvaVoMetaProperties.PROPERTY_UID_FILTER_CONTRACTOR,
                DalvaVoMetaProperties.PROPERTY_UID_STATUSCOLOR,
                DalvaVoMetaProperties.PROPERTY_UID_CHILDITEMTEMPLATE,
                DalvaVoMetaProperties.PROPERTY_UID_MP_UDF_001,
                DalvaVoMetaProperties.PROPERTY_UID_MP_UDF_002,
                DalvaVoMetaProperties.PROPERTY_UID_KEY
            });
        }

        /// <summary>
        /// The result is not cached: each read asks the environment for the CHILDITEMTEMPLATE
        /// system class, so it reflects whatever the environment returns at that moment.
        /// </summary>
        public override MetaClass Inheritance
        {
            get => this.Environment.GetSystemMetaClass(SystemObjects.CHILDITEMTEMPLATE);
            set { }
        }

        public override MetaClassTypes ClassType
        {
            // This is the only class in these files that reports STATUS_CLASS; every other class
            // reports SYSTEM_DESIGN_CLASS.
            get => MetaClassTypes.STATUS_CLASS;
            set { }
        }
    }
}
