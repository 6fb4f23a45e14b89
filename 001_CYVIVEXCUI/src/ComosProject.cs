/*
 * Wraps a project content object. Typed accessors read and write identifiers, a registration
 * folder and a service endpoint through the property store, and return null or 0 when a property
 * cannot be read. The languages linked through the language relation are turned once into
 * ComosLanguageInfo entries, with the LCID and the flags taken from each relation's data. That
 * list is cached on the object. SupportMultiLanguages reports whether the list has any entry.
 */
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;
using CYVIVEX.Content;

namespace CYVIVEX.CUI
{
    public class ComosProject : ContentClass
    {
        /// <summary>
        /// Looks up the meta class registered under the project GUID. It returns null when no
        /// environment is given, so callers must check the result.
        /// </summary>
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_PROJECT);
            }
            return null;
        }

        /// <summary>
        /// The getter yields null when the property is missing or cannot be read as a string. The
        /// setter ignores whether TrySetPropertyValue succeeded.
        /// </summary>
        public virtual string ProjectID
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.PROJECT_ID, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.PROJECT_ID, value);
            }
        }

        public virtual string WorkingOverlayID
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.OVERLAY_ID, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.OVERLAY_ID, value);
            }
        }

        public virtual string DbID
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.DB_ID, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.DB_ID, value);
            }
        }

        public virtual string RegistrationFolder
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.REGISTRATION_FILE_FOLDER, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.REGISTRATION_FILE_FOLDER, value);
            }
        }

        public virtual string EnterpriseServiceUrl
        {
            get
            {
                string result;
                if (TryGetPropertyValue(ComosNames.ENTERPRISE_SERVICE_URL, out result))
                {
                    return result;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue(ComosNames.ENTERPRISE_SERVICE_URL, value);
            }
        }

        /// <summary>
        /// Returns 0 both when the port is unset or not readable as an int and when a zero port is
        /// stored, so callers cannot tell these cases apart.
        /// </summary>
        public virtual int EnterpriseServicePort
        {
            get
            {
                int result;
                if (TryGetPropertyValue(ComosNames.ENTERPRISE_SERVICE_PORT, out result))
                {
                    return result;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue(ComosNames.ENTERPRISE_SERVICE_PORT, value);
            }
        }

        /// <summary>
        /// Snapshot of one language linked to the project. Values missing from the relation data
        /// keep their defaults: LCID 0 and every flag false.
        /// </summary>
        public struct ComosLanguageInfo
        {
            public Language Language {get;set;}
            public int LCID { get; set; }
            public bool Primary {get;set;}
            public bool Current {get;set;}
            public bool UserDefault {get;set;}
            public bool ProjectStructure { get; set; }
        }

        /// <summary>
        /// Null until the first GetLanguageInfo call builds it. After that it is never rebuilt.
        /// </summary>
        private List<ComosLanguageInfo> m_languages;

        /// <summary>
        /// Guards the one-time build of m_languages, so concurrent first calls create the list only
        /// once.
        /// </summary>
        private object m_languagesLock = new object();
        /// <summary>
        /// Builds the cache under the lock on the first call. Every call then returns that same
        /// list instance, so relation changes made after the first call are not picked up.
        /// </summary>
        public List<ComosLanguageInfo> GetLanguageInfo()
        {
            lock (m_languagesLock)
            {
                if (m_languages == null)
                {
                    m_languages = new List<ComosLanguageInfo>();
                    foreach (Language lang in RelatesTo(ComosNames.LANGUAGE_RELATION).OfType<Language>())
                    {
                        ComosLanguageInfo info = new ComosLanguageInfo();
                        info.Language = lang;
                        RelationData data = GetRelationDataObject(ComosNames.LANGUAGE_RELATION, lang);
                        string strLCID;
                        // The LCID may be stored as text or as a number. The string form is tried
                        // first and parsed; for example "1031" gives 1031. An empty or non-numeric
                        // string leaves the LCID at 0 without trying the integer form. The integer
                        // read runs only when the string read fails.
                        if (data.TryGetValue(ComosNames.LCID, out strLCID))
                        {
                            int lcid;
                            if (!string.IsNullOrEmpty(strLCID) && int.TryParse(strLCID,out lcid))
                            {
                                info.LCID = lcid;
                            }
                        }
                        else
                        {
                            int lcid;
                            if (data.TryGetValue(ComosNames.LCID, out lcid))
                            {
                                info.LCID = lcid;
                            }
                        }
                        
                        // Each flag is copied only when present in the relation data. A missing
                        // flag stays false.
                        bool bValue;
                        if (data.TryGetValue(ComosNames.IS_PRIMARY, out bValue))
                        {
                            info.Primary = bValue;
                        }
                        if (data.TryGetValue(ComosNames.IS_CURRENT, out bValue))
                        {
                            info.Current = bValue;
                        }
                        if (data.TryGetValue(ComosNames.IS_USER_DEFAULT, out bValue))
                        {
                            info.UserDefault = bValue;
                        }
                        if (data.TryGetValue(ComosNames.IS_PROJECT_STRUCTURE, out bValue))
                        {
                            info.ProjectStructure = bValue;
                        }
                        m_languages.Add(info);
                    }
                }
            }
            return m_languages;
        }

        /// <summary>
        /// True when at least one language is linked. The first call triggers building the language
        /// cache.
        /// </summary>
        public bool SupportMultiLanguages()
        {
            return GetLanguageInfo().Count > 0;
        }
    }
}
