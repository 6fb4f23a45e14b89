using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    /// <summary>
    /// This class specifies the structure/design of a <see cref="cCalculationDocumentMetaClass"/>.
    /// <remarks>
    /// The MetaClass is a basic component of the CYVIVEX system. It has to exist for all classes, 
    /// which should be manageable in the environment.
    /// <para/>
    /// It defines the structure and the behaviour of a class. In the CYVIVEX system this structure is 
    /// predefined and the user cann´t generate new structures. What the user can do is to use the defined 
    /// structure. A class in fact is an instance of a defined structure (metaclass).
    /// </remarks>
    /// </summary>
    public class CalculationDocumentMetaClass : SystemDesignMetaClass
    {
        /// <summary>
        /// The name, namespace and description are passed to InitStrings and identify this document
        /// type to the host.
        /// </summary>
        private const string NAME = "CALCULATION_DOCUMENT";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Calculation and Backup Queue";
        private FileDocumentMetaClass m_parent;
        /// <summary>
        /// This constructor construct a <see cref="cCalculationDocumentMetaClass"/> 
        ///  with the given environment.
        /// </summary>
        public CalculationDocumentMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent)
        {
            // A null parent is rejected before any state is set, so a failed call leaves no uid or
            // strings set.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            this.InitUidAndEnvironment(GuidUtility.CALCULATION_DOCUMENT_UID, environment);
            this.InitStrings(NAME, NAMESPACE, DESCRIPTION);
            m_parent = parent;
            this.SetModuleId(DalvaVoPlugin.ID);
            // The process start, status, duration, type and end properties together make up one
            // queue entry's run record.
            this.DefineMetaProperties(new List<Guid>() {
            DalvaVoSystemMetaProperties.PROPERTY_UID_MP_PROCESS_START,
            DalvaVoSystemMetaProperties.PROPERTY_UID_MP_PROCESS_STATUS,
            DalvaVoSystemMetaProperties.PROPERTY_UID_MP_PROCESS_DURATION,
            DalvaVoSystemMetaProperties.PROPERTY_UID_MP_PROCESS_TYPE,
            DalvaVoSystemMetaProperties.PROPERTY_UID_MP_PROCESS_END});

        }
        #region Classifications

        /// <summary>
        /// The parent is the file document passed in and checked above; the setter throws.
        /// </summary>
        public override MetaClass Inheritance
        {
            get { return m_parent; }
            set { throw new NotImplementedException(); }
        }

        public override MetaClassTypes ClassType
        {
            // This document type is also flagged as a notifying query.
            get { return MetaClassTypes.Query|MetaClassTypes.ExecutionMetaClass|MetaClassTypes.WithNotify; }
            set { }
        }

        #endregion //-------------Classifications--------------
    }
}
