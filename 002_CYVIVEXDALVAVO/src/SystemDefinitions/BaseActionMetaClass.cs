using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cMatapActionMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class BaseActionMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings; this is the root of the
        /// add-on's action types.
        /// </summary>
        private const string NAME = "MATAP_ACTION";
        private const string NAMESPACE = "System.Matap.Action";
        private const string DESCRIPTION = "MATAP Actions";

        /// <summary>
        /// This constructor construct a <see cref="cMatapActionMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public BaseActionMetaClass(CYVIVEXEnvironment environment)
        {
            // Only the environment is taken, because the parent is looked up from the environment
            // rather than passed in.
            this.InitUidAndEnvironment(GuidUtility.DALVAVO_BASE_ACTION, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            this.SetModuleId(DalvaVoPlugin.ID);
            this.DefineMetaProperties(new List<Guid>() {});

        }
        #region Classifications

        /// <summary>
        /// The host's system action object is read from Environment each time, so this works only
        /// after InitUidAndEnvironment has run.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return this.Environment.GetSystemMetaClass(SystemObjects.ActionObject); }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // The standard and import actions use the same flags as this base type.
            get { return MetaClassTypes.Action|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
