/*
 * Base for document import proxies whose KEY may carry a project prefix. Before each save, KEY is
 * split on the turnaround or engineering separator, and the leading part is stored as
 * PRJ_TURNAROUND or PRJ_ENGINEERING. Derived classes then call UpdateProjectRelatedValue, which
 * uses ProjectCode to prefix link values with that project. GetPath strips the prefix again. The
 * helpers match those of DalvavoBaseProxy, but this class derives from DocumentProxy.
 */
using System;
using System.Linq;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO.Interface
{
    public class DalvavoBaseDocumentProxy : DocumentProxy
    {
        /// <summary>
        /// Returns null when no environment is given, and also when the meta class found is not a
        /// MetaProxy.
        /// </summary>
        public static MetaProxy SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.PX_DOCUMENT_UID) as MetaProxy;
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
                return mc.UID.Equals(GuidUtility.PX_DOCUMENT_UID);
            return false;
        }

        /// <summary>
        /// Returns the second segment of Key after a separator, checking the turnaround separator
        /// first. "P1~plan.pdf" gives "plan.pdf" and "P1§a§b" gives "a". A key with no separator,
        /// or a null or empty key, is returned as is.
        /// </summary>
        public override string GetPath()
        {
            if (!string.IsNullOrEmpty(Key))
            {
                if (Key.Contains(DalvavoBaseProxy.TA_SEP))
                {
                    var partsTa = Key.Split(new char[] { DalvavoBaseProxy.TA_SEP });
                    if (partsTa.Length > 1)
                    {
                        return partsTa[1];
                    }
                }
                if (Key.Contains(DalvavoBaseProxy.ENG_SEP))
                {
                    var partsEng = Key.Split(new char[] { DalvavoBaseProxy.ENG_SEP });
                    if (partsEng.Length > 1)
                    {
                        return partsEng[1];
                    }
                }
            }
            return Key;
        }

        /// <summary>
        /// The project split runs before the base preparation, so its import values are already set
        /// when the base step runs.
        /// </summary>
        protected override void OnPrepareForSave(ObjectUpdatedEventArgs e)
        {
            OnPrepareProxyForSave(e);
            base.OnPrepareForSave(e);
        }

        protected virtual void OnPrepareProxyForSave(ObjectUpdatedEventArgs e)
        {
            // Only a non-empty KEY is split. Unlike DalvavoBaseProxy, no name part is stored and
            // the import status is not changed.
            if (TryGetImportString("KEY", out string value))
            {
                ProcessID(value);
            }
        }

        /// <summary>
        /// Returns true only for a non-empty string value; on false, value is null.
        /// </summary>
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

        /// <summary>
        /// Example: source "W1" under PRJ_TURNAROUND "P1" writes "P1~W1" to the target. An empty or
        /// missing source leaves the target untouched.
        /// </summary>
        protected void UpdateProjectRelatedValue(string sourceProperty, string targetProperty)
        {
            if (TryGetImportString(sourceProperty, out string idValue))
            {
                TrySetImportValue(targetProperty, CreateProjectRelatedKey(idValue));
            }
        }

        protected virtual string ProjectCode
        {
            get
            {
                // A non-empty turnaround project takes precedence; the engineering project is used
                // only when there is none.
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

        static string CreateTurnaroundProjectKey(string project)
        {
            return $"{project}{DalvavoBaseProxy.TA_SEP}";
        }

        static string CreateEngineeringProjectKey(string project)
        {
            return $"{project}{DalvavoBaseProxy.ENG_SEP}";
        }

        /// <summary>
        /// Without a project the key is returned unchanged.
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

        /// <summary>
        /// Only the part before the first separator is stored. An ID that holds both separators
        /// sets both project values.
        /// </summary>
        private void ProcessID(string id)
        {
            if (id.Contains(DalvavoBaseProxy.TA_SEP))
            {
                var partsTa = id.Split(new char[] { DalvavoBaseProxy.TA_SEP });
                if (partsTa.Length > 1)
                {
                    TrySetImportValue("PRJ_TURNAROUND", partsTa[0]);
                }
            }
            if (id.Contains(DalvavoBaseProxy.ENG_SEP))
            {
                var partsEng = id.Split(new char[] { DalvavoBaseProxy.ENG_SEP });
                if (partsEng.Length > 1)
                {
                    TrySetImportValue("PRJ_ENGINEERING", partsEng[0]);
                }
            }
        }
    }
}
