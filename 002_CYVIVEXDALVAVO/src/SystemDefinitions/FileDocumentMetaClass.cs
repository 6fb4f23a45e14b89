/*
 * Defines the MATAP_FILEDOCUMENT system metaclass, which builds on the platform's image system
 * metaclass. The constructor sets the identifier, environment, strings and module id. It attaches
 * fifteen property and template identifiers and one sorted-item classification. The plot plan,
 * preparation document, punchpoint attachment, scope change attachment and timesheet metaclasses
 * each take an instance of this class as their parent.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;
using CYVIVEX.Kernel.Content;
using Common = CYVIVEX.Data.DynamicLiveMode.Constants;

namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    public class FileDocumentMetaClass : SystemDesignMetaClass
    {
        #region Constants
        private const string NAME = "MATAP_FILEDOCUMENT";
        private const string NAMESPACE = "System.Matap.General";
        private const string DESCRIPTION = "Matap Filedocument";
        #endregion

        #region Constructors
        public FileDocumentMetaClass(CYVIVEXEnvironment environment) : base()
        {
            InitUidAndEnvironment(GuidUtility.DALVAVO_FILE_DOCUMENT_UID, environment);
            InitStrings(NAME, NAMESPACE, DESCRIPTION);

            this.SetModuleId(DalvaVoPlugin.ID);

            // Mixes identifiers from several sources: the shared name property, both of this
            // plugin's property sets, and the template and fit-mode classification constants.
            DefineMetaProperties(new List<Guid>
            {
                Common.NAME_METAPROPERTY_UID,
                DalvaVoMetaProperties.PROPERTY_UID_ORDERID,
                DalvaVoMetaProperties.PROPERTY_UID_GROUPID,
                ChildItemTemplateClassification.TEMPLATE_UID,
                DalvaVoSystemMetaProperties.PROPERTY_UID_UNIQUE_FILENAME,
                DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY,
                DalvaVoSystemMetaProperties.PROPERTY_UID_VALIDITY,
                DalvaVoSystemMetaProperties.PROPERTY_UID_ANNOTATIONS,
                DalvaVoSystemMetaProperties.PROPERTY_UID_MP_DOCUMENT_TYPE,
                ChildAreaTemplateClassification.TEMPLATE_UID,
                DocumentFitModeClassification.REQUIRED_PROP_UID,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND,
                DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING,
                DalvaVoMetaProperties.PROPERTY_UID_IS_TEMPLATE,
                DalvaVoMetaProperties.PROPERTY_UID_KEY
            });

            DefineClassifications(new List<Guid>
            {
                SortedItemClassification.GUID
            });
        }
        #endregion

        #region BaseMetaClass Overrides

        /// <summary>
        /// Not cached in a field: every read looks up the image system metaclass through
        /// Environment.
        /// </summary>
        public override MetaClass Inheritance
        {
            get
            {
                return Environment.GetSystemMetaClass(SystemObjects.Image);
            }

            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Assignments are discarded, so code outside the class cannot change the flag combination.
        /// </summary>
        public override MetaClassTypes ClassType
        {
            get { return MetaClassTypes.Type2 | MetaClassTypes.TranslationDummy; }
            set { }
        }
        #endregion
    }
}
