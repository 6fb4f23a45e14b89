/*
 * Defines the TIMESHEET system metaclass as a child of the file document metaclass. The
 * constructor rejects a null parent and sets the identifier, environment, strings and module id.
 * It then attaches nine properties and two classifications, wizard creation and sorted item.
 * Inheritance returns the stored parent, and ClassType returns a fixed combination of Dynamic,
 * Type2, TranslationDummy and View.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class TimesheetMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "TIMESHEET";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Timesheet";
        #endregion

        #region Fields
        private FileDocumentMetaClass m_parent;
        #endregion

        #region Constructors
        public TimesheetMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent) : base()
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.TIMESHEET_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            // Entries for costs, user, description, date and status come from the system property
            // set; the three LK_ number properties and the currency unit come from
            // DalvaVoMetaProperties.
            DefineMetaProperties(new List<Guid>
            {
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COSTS,
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TS_USER,
                DalvaVoSystemMetaProperties.PROPERTY_UID_SC_TIMESHEET_DESCRIPTION,
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TS_DATE,
                DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER,
                DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER,
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TIMESHEET_STATUS,
                DalvaVoMetaProperties.PROPERTY_UID_CURRENCY_UNIT
            });

            // Sorted item is also declared by the file document parent; wizard creation is
            // declared only here among these metaclasses.
            DefineClassifications(new List<Guid>
            {
                WizardCreationClassification.GUID,
                SortedItemClassification.GUID
            });
        }
        #endregion

        #region BaseMetaClass Overrides
        public override MetaClass Inheritance
        {
            get
            {
                return m_parent;
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Dynamic | MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy | MetaClassTypes.View; }
            set { }
        }
        #endregion
    }
}
