/*
 * A DocumentClass subclass that serves as the base for the URL-type documents here: quick access
 * items, reports and S-curve documents. It holds the project links, a functionality link, template
 * and validity flags and two template names as named dynamic properties. Before each save,
 * OnPrepareForSave calls the virtual ManageProjectRelatedLinks, which is empty here but overridden
 * by subclasses to derive LK_FUNCTIONALITY from the assigned project. It then hands over to the
 * base save preparation. AssignProject chooses the link to fill from the project's runtime type.
 */
using CYVIVEX.DALVAVO.SystemDefinitions;
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Document;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.ServiceTask;

namespace CYVIVEX.DALVAVO
{
    [ClassUID("412c544c-abfb-4b21-b523-42a274bae90a")]
    [Export(typeof(ISubstitute))]
    [SubstitudedBy(typeof(DocumentClass), Reason = "Dalvavo braucht eigenes URL Document")]
    public class MaTaPURLDocument : DocumentClass,IProjectMember
    {

        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_URL_DOCUMENT_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_URL_DOCUMENT_UID);
            }
            return false;
        }
        #endregion

        #region LK_PROJECT_ENGINEERING
        virtual public EngineeringProject LK_PROJECT_ENGINEERING
        {
            get
            {
                BaseClass bcValue;
                // Reads null when the property is unset or holds an object that is not an
                // EngineeringProject.
                if (TryGetPropertyValue("LK_PROJECT_ENGINEERING", out bcValue))
                {
                    return bcValue as EngineeringProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_PROJECT_ENGINEERING", value);
            }
        }
        #endregion

        /// <summary>
        /// Link to Turnaround project.
        /// </summary>
        #region LK_PROJECT_TURNAROUND
        virtual public TurnaroundProject LK_PROJECT_TURNAROUND
        {
            get
            {
                BaseClass bcValue;
                // Reads null when unset or not a TurnaroundProject. Subclasses check this link
                // before the engineering one when they derive LK_FUNCTIONALITY.
                if (TryGetPropertyValue("LK_PROJECT_TURNAROUND", out bcValue))
                {
                    return bcValue as TurnaroundProject;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_PROJECT_TURNAROUND", value);
            }
        }
        #endregion

        /// <summary>
        /// Link to Dalvavo Functionality.
        /// </summary>
        #region LK_FUNCTIONALITY
        virtual public Functionality LK_FUNCTIONALITY
        {
            get
            {
                BaseClass bcValue;
                // Subclasses overwrite this during save through ManageProjectRelatedLinks whenever
                // a project link is present, so a value set by hand can be replaced on the next
                // save.
                if (TryGetPropertyValue("LK_FUNCTIONALITY", out bcValue))
                {
                    return bcValue as Functionality;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_FUNCTIONALITY", value);
            }
        }
        #endregion
        /// <summary>
        /// MetaClass TemplateInstance Definition.
        /// Default is not a Template Instance.
        /// </summary>
        #region IS_TEMPLATE Attribute
        virtual public int IS_TEMPLATE
        {
            get
            {
                int value = 0;
                // 0 marks a non-template instance and is also what an unset property reads as.
                if (TryGetPropertyValue("IS_TEMPLATE", out value))
                {
                    return value;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("IS_TEMPLATE", value);
            }
        }
        #endregion

        /// <summary>
        /// Switch for the validity of this document type
        /// </summary>
        #region VALIDITY
        virtual public int VALIDITY
        {
            get
            {
                int value = 0;
                // An unset VALIDITY reads as 0, the same as an explicit 0.
                if (TryGetPropertyValue("VALIDITY", out value))
                {
                    return value;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("VALIDITY", value);
            }
        }
        #endregion

        #region CHILDAREATEMPLATE_NAME
        /// <summary>
        /// Childarea template name
        /// </summary>
        virtual public string CHILDAREATEMPLATE_NAME
        {
            get
            {
                string result = string.Empty;
                // Virtual so subclasses can return a fixed name. A failed lookup returns null
                // rather than string.Empty.
                if (TryGetPropertyValue("CHILDAREATEMPLATE_NAME", out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("CHILDAREATEMPLATE_NAME", value);
            }
        }
        #endregion

        #region CHILDITEMTEMPLATE_NAME
        /// <summary>
        /// Childitem template name
        /// </summary>
        virtual public string CHILDITEMTEMPLATE_NAME
        {
            get
            {
                string result = string.Empty;
                // Same lookup rule as the child area name: null when the property is missing.
                if (TryGetPropertyValue("CHILDITEMTEMPLATE_NAME", out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("CHILDITEMTEMPLATE_NAME", value);
            }
        }
        #endregion


        #region IProjectMember Members

        public TurnaroundProject TurnaroundProject
        {
            // Rereads LK_PROJECT_TURNAROUND on each call, so it always reflects the stored
            // property.
            get { return LK_PROJECT_TURNAROUND; }
        }

        public EngineeringProject EngineeringProject
        {
            get { return LK_PROJECT_ENGINEERING; }
        }
        /// <summary>
        /// An engineering project sets the engineering link; any other project type sets the
        /// turnaround link, to null when it is no turnaround project.
        /// </summary>
        public void AssignProject(Project prj)
        {
            // A null prj is not an EngineeringProject and falls to the else branch, where it
            // clears the turnaround link.
            if (prj is EngineeringProject)
                this.LK_PROJECT_ENGINEERING = (EngineeringProject)prj;
            else
                this.LK_PROJECT_TURNAROUND = prj as TurnaroundProject;
        }

        /// <summary>
        /// Save hook, empty here. QuickAccessItem and SCurveDoc override it to set LK_FUNCTIONALITY
        /// from their project.
        /// </summary>
        virtual public void ManageProjectRelatedLinks()
        {

        }
        #endregion

        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            // Links are derived before base.OnPrepareForSave runs, so the base preparation sees
            // the updated LK_FUNCTIONALITY.
            this.ManageProjectRelatedLinks();
            base.OnPrepareForSave(e);
        }
    }

}
