/*
 * Defines a system design meta class for dispatching objects whose parent is the environment's
 * interface-send class and which carries three meta properties given by GUID. The constructor
 * fixes identity, strings and module, then defines the meta properties from the MetaProperties
 * list. Its meta-meta class prefers a customized system object over the built-in one.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    using System.Collections.Generic;
    using CYVIVEX.Kernel;

    public class DispatchingMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// Public, static and writable; the constructor reads it, so any change made before
        /// construction changes the UID that new instances register under.
        /// </summary>
        public static System.Guid UID = GuidUtility.DALVAVO_DISPATCHING_UID;
        private const string NAME = "MATAP_DISPATCHING";
        private const string NAMESPACE = "System.Matap.Interface.Administration";
        private const string DESCRIPTION = "Matap Dispatching objects";

        public DispatchingMetaClass(CYVIVEXEnvironment environment)
        {
            InitUidAndEnvironment(UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);
            SetModuleId(DalvaVoPlugin.ID);
            DefineMetaProperties(MetaProperties);
        }

        public override MetaClass Inheritance
        {
            get { return Environment.GetSystemMetaClass(SystemObjects.CLASS_INTERFACE_SEND); }
            set => throw new System.NotImplementedException();
        }

        public override MetaClassTypes ClassType
        {
            get => MetaClassTypes.CLASS_CLASS_TYPE_SDM_CLASS;
            set { return; }
        }

        protected override MetaClass DeliverMetaMetaClassInstance()
        {
            if (Environment == null)
            {
                return null;
            }
            // A customized object is used only when one exists under the meta-meta-class ID and is
            // actually a MetaClass; any other result falls through to the built-in system meta
            // class.
            if (Environment.TryGetCustomizedSystemObject(SystemObjects.CLASS_METAMETACLASS_ID, out var mmc) && mmc is MetaClass mmcInstance)
            {
                return mmcInstance;
            }
            else
            {
                return Environment.GetSystemMetaClass(SystemObjects.CLASS_METAMETACLASS_ID);
            }
        }

        /// <summary>
        /// Builds a new list on each read, in the order name, project turnaround link, base object
        /// link.
        /// </summary>
        private List<System.Guid> MetaProperties => new List<System.Guid>
            {
                GuidUtility.NAME_METAPROPERTY_UID,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                DalvaVoMetaProperties.PROPERTY_UID_LK_DALVAVO_BASE_OBJECT
            };
    }
}
