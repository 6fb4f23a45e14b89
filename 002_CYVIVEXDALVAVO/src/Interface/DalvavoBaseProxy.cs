/*
 * Abstract base for import proxies whose ID may carry a project prefix, such as "P1~PUMP-01" for a
 * turnaround project or "P1§PUMP-01" for an engineering one. Before each save, the ID is split:
 * the prefix goes to PRJ_TURNAROUND or PRJ_ENGINEERING, and the rest goes to the derived class
 * through ProcessName. Derived overrides then call UpdateProjectRelatedValue, which uses
 * ProjectCode to prefix link values with the same project. Static helpers build such keys.
 */
using System;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public abstract class DalvavoBaseProxy : Proxy
    {
        /// <summary>
        /// These separate the project from the name in IDs and keys; the turnaround separator is
        /// checked first everywhere.
        /// </summary>
        public const char TA_SEP = '~';
        public const char ENG_SEP = '§';

        /// <summary>
        /// Receives the part of the ID after the separator and stores it in the property the
        /// derived type uses.
        /// </summary>
        protected abstract void ProcessName(string name);

        /// <summary>
        /// Example: "P1~PUMP-01" sets PRJ_TURNAROUND to "P1" and passes "PUMP-01" to ProcessName.
        /// Only the second segment is passed on. An ID that holds both separators runs both
        /// branches and calls ProcessName twice.
        /// </summary>
        private void ProcessID(string id)
        {
            if (id.Contains(TA_SEP))
            {
                var partsTa = id.Split(new char[] { TA_SEP });
                if (partsTa.Length > 1)
                {
                    TrySetImportValue("PRJ_TURNAROUND", partsTa[0]);
                    ProcessName(partsTa[1]);
                }
            }
            if (id.Contains(ENG_SEP))
            {
                var partsEng = id.Split(new char[] { ENG_SEP });
                if (partsEng.Length > 1)
                {
                    TrySetImportValue("PRJ_ENGINEERING", partsEng[0]);
                    ProcessName(partsEng[1]);
                }
            }
        }

        protected virtual void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            if (IsNewInstance)
                ImportStatus = ProxyImportStatus.ConfirmedNew;

            // A missing or empty ID skips the split, so the imported project values and name stay
            // as they are.
            if (TryGetImportString("ID", out string value))
            {
                ProcessID(value);
            }
        }

        /// <summary>
        /// Derived overrides call base.OnPrepareProxyForSave first, so the project values exist
        /// before their UpdateProjectRelatedValue calls read ProjectCode.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            OnPrepareProxyForSave(e);
            base.OnPrepareForSave(e);
        }

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_DALVAVO_ROOT_UID);
            return null;
        }

        protected virtual string ProxyName
        {
            get
            {
                // Used by ToString; it is null when there is no non-empty ID.
                if (TryGetImportString("ID", out string name))
                    return name;
                return null;
            }
        }

        /// <summary>
        /// Example: "P1~PUMP-01 (EquipmentProxy)", or just the type name when there is no ID.
        /// </summary>
        public override string ToString()
        {
            var proxyName = ProxyName;
            if (string.IsNullOrEmpty(proxyName))
                return GetType().Name;
            return proxyName + " (" + GetType().Name + ")";
        }

        protected bool TryGetImportString(string property, out string value)
        {
            value = null;
            if (TryGetImportValue<string>(property, out string stringValue, out _) && !string.IsNullOrEmpty(stringValue))
            {
                value = stringValue;
                return true;
            }
            return false;
        }

        protected void UpdateProjectRelatedValue(string sourceProperty, string targetProperty)
        {
            if (TryGetImportString(sourceProperty, out string idValue))
            {
                TrySetImportValue(targetProperty, CreateProjectRelatedKey(idValue));
            }
        }

        /// <summary>
        /// CreateTurnaroundKey("P1", "PUMP-01") gives "P1~PUMP-01", which is the form ProcessID
        /// splits again.
        /// </summary>
        public static string CreateTurnaroundKey(string project, string id)
        {
            return CreateTurnaroundProjectKey(project) + id;
        }

        public static string CreateEngineeringKey(string project, string id)
        {
            return CreateEngineeringProjectKey(project) + id;
        }

        static string CreateTurnaroundProjectKey(string project)
        {
            return $"{project}{TA_SEP}";
        }

        static string CreateEngineeringProjectKey(string project)
        {
            return $"{project}{ENG_SEP}";
        }

        /// <summary>
        /// Turnaround wins over engineering. The result is the prefix with its separator, such as
        /// "P1~", or null when there is no project.
        /// </summary>
        protected virtual string ProjectCode
        {
            get
            {
                if (TryGetImportValue<string>("PRJ_TURNAROUND", out string taProject, out DateTime? _) && !string.IsNullOrEmpty(taProject))
                {
                    return CreateTurnaroundProjectKey(taProject);
                }
                if (TryGetImportValue<string>("PRJ_ENGINEERING", out string engProject, out DateTime? _) && !string.IsNullOrEmpty(engProject))
                {
                    return CreateEngineeringProjectKey(engProject);
                }
                return null;
            }
        }

        /// <summary>
        /// Example: "PLANT-A" under turnaround project "P1" becomes "P1~PLANT-A"; with no project
        /// it stays unchanged.
        /// </summary>
        protected string CreateProjectRelatedKey(string key)
        {
            var projectKey = key;
            var projectPrefix = ProjectCode;
            if (!string.IsNullOrEmpty(projectPrefix))
            {
                projectKey = projectPrefix + projectKey;
            }
            return projectKey;
        }

        public virtual ProjectProxy Project
        {
            get
            {
                // The as applies only to EngineeringProject, so a linked turnaround project is
                // preferred. The engineering one is the fallback, and the result is null if
                // neither link is set.
                return TurnaroundProject ?? EngineeringProject as ProjectProxy;
            }
        }

        public virtual ProjectTurnaroundProxy TurnaroundProject
        {
            get
            {
                // Returns null when the link is missing or points to another type.
                return GetLinkedObject("PRJ_TURNAROUND_IMP_REF") as ProjectTurnaroundProxy;
            }
        }

        public virtual ProjectEngineeringProxy EngineeringProject
        {
            get
            {
                return GetLinkedObject("PRJ_ENGINEERING_IMP_REF") as ProjectEngineeringProxy;
            }
        }
    }
}
