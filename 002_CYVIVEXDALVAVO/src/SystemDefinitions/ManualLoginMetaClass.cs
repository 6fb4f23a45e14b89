using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cManualLoginMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class ManualLoginMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this login
        /// type to the host.
        /// </summary>
        private const string NAME = "MANUAL_LOGIN";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Manual Login";
        private LoginMetaClass m_parent;
        /// <summary>
        /// This constructor construct a <see cref="cManualLoginMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public ManualLoginMetaClass(CYVIVEXEnvironment environment, LoginMetaClass parent)
        {
            // A null parent is rejected before any state is set.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            this.InitUidAndEnvironment(GuidUtility.MANUAL_LOGIN_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            m_parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);
            // The list is empty, so this type carries only the login properties it inherits.
            this.DefineMetaProperties(new List<Guid>() { });


        }
        #region Classifications

        /// <summary>
        /// The parent is the login type passed in; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // This login type is flagged as a notifying query.
            get { return MetaClassTypes.Query|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
