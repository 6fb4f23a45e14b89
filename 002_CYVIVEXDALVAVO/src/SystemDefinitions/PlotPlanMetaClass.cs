/*
 * Defines the PLOT_PLAN system metaclass as a specialisation of the file document metaclass. After
 * rejecting a null parent, the constructor sets the identifier, environment, strings and module
 * id. It then attaches six properties named for access keys and their acknowledgement, annotation
 * copy, a POI group id, hotspots and a geo value. Inheritance returns the file document parent.
 * ClassType adds Dynamic and View to the Type2 and TranslationDummy flags that the parent reports.
 */
using System;
using System.Collections.Generic;
using CYVIVEX.Data;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class PlotPlanMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "PLOT_PLAN";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Plot Plan";
        #endregion

        #region Fields
        /// <summary>
        /// Typed as FileDocumentMetaClass, so only a file document metaclass can be passed as the
        /// parent.
        /// </summary>
        private FileDocumentMetaClass m_parent;
        #endregion

        #region Constructors
        public PlotPlanMetaClass(CYVIVEXEnvironment environment, FileDocumentMetaClass parent) : base()
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            InitUidAndEnvironment(GuidUtility.PLOT_PLAN_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            m_parent = parent;

            this.SetModuleId(DalvaVoPlugin.ID);

            DefineMetaProperties(new List<Guid>
            {
                DalvaVoSystemMetaProperties.PROPERTY_UID_ACCESS_KEY,
                DalvaVoSystemMetaProperties.PROPERTY_UID_ANNOTATION_COPY,
                DalvaVoMetaProperties.PROPERTY_UID_POI_GROUP_ID,
                DalvaVoSystemMetaProperties.PROPERTY_UID_HOTSPOTS,
                DalvaVoSystemMetaProperties.PROPERTY_UID_ACCESS_KEY_ACK,
                DalvaVoSystemMetaProperties.PROPERTY_UID_GEO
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
