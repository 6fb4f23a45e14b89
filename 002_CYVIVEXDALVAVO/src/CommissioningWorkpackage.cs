/*
 * Holds a commissioning workpackage record: links to a subsystem, system, plant section, zone and
 * up to three media, plus key strings, a punchpoint count, a status integer, a comment and status
 * XML text, all stored as named properties. Getters return null or 0 when a value is missing, and
 * a linked object of an unexpected type also reads as null because of the as cast.
 * GetCommissiongTasks collects the task inspections that point to this workpackage through
 * LK_COMMISSIONING_WORKPACKAGE and can filter them by the name of their commissioning code.
 */
using System;
using System.Linq;
using CYVIVEX.Kernel;
using CYVIVEX.Content;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Interface;

namespace CYVIVEX.DALVAVO
{
    public class CommissioningWorkpackage : DynamicObject
    {
        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_COMMISSIONING_WORKPACKAGE_UID);
            }
            return null;
        }
        public static bool IsSystemMetaClass(MetaClass mc)
        {
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.DALVAVO_COMMISSIONING_WORKPACKAGE_UID);
            }
            return false;
        }

        #region BaseClass Interface



        /// <summary>
        /// A linked object that is not a SubSystem reads as null.
        /// </summary>
        public virtual SubSystem LK_SUBSYSTEM
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_SUBSYSTEM", out obj))
                {
                    return obj as SubSystem;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_SUBSYSTEM", value);
            }
        }
        /// <summary>
        /// The media are three fixed slots rather than a list; any slot can be null on its own.
        /// </summary>
        public virtual Medium LK_MEDIUM_1
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_MEDIUM_1", out obj))
                {
                    return obj as Medium;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_MEDIUM_1", value);
            }
        }

        public virtual Medium LK_MEDIUM_2
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_MEDIUM_2", out obj))
                {
                    return obj as Medium;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_MEDIUM_2", value);
            }
        }

        public virtual Medium LK_MEDIUM_3
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_MEDIUM_3", out obj))
                {
                    return obj as Medium;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_MEDIUM_3", value);
            }
        }

        /// <summary>
        /// The key strings sit beside the LK_SUBSYSTEM, LK_SYSTEM and LK_PLANT_SECTION links, and
        /// nothing in this class keeps the strings and the links in step.
        /// </summary>
        public virtual string MP_PLANT_KEY
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_PLANT_KEY", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_PLANT_KEY", value);
            }
        }

        public virtual string MP_SUBSYSTEM_KEY
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_SUBSYSTEM_KEY", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_SUBSYSTEM_KEY", value);
            }
        }

        /// <summary>
        /// This is a stored count, read as 0 when unset, and not computed here from any punch point
        /// objects.
        /// </summary>
        public virtual int MP_AMOUNT_OF_PUNCHPOINTS
        {
            get
            {
                int obj;
                if (TryGetPropertyValue("MP_AMOUNT_OF_PUNCHPOINTS", out obj))
                {
                    return obj;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_AMOUNT_OF_PUNCHPOINTS", value);
            }
        }

        public virtual string MP_SYSTEM_KEY
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_SYSTEM_KEY", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_SYSTEM_KEY", value);
            }
        }



        /// <summary>
        /// An unset status reads as 0, the same as a stored 0.
        /// </summary>
        public virtual int MP_COMMISSIONING_STATUS
        {
            get
            {
                int obj;
                if (TryGetPropertyValue("MP_COMMISSIONING_STATUS", out obj))
                {
                    return obj;
                }
                return 0;
            }
            set
            {
                TrySetPropertyValue("MP_COMMISSIONING_STATUS", value);
            }
        }



        public virtual string MP_COMMENT
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("MP_COMMENT", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("MP_COMMENT", value);
            }
        }


        public virtual Plant LK_PLANT_SECTION
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_PLANT_SECTION", out obj))
                {
                    return obj as Plant;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_PLANT_SECTION", value);
            }
        }

        /// <summary>
        /// The XML is kept as raw text; this class neither parses nor checks it.
        /// </summary>
        public virtual string OP_STATUS_XML
        {
            get
            {
                string obj;
                if (TryGetPropertyValue("OP_STATUS_XML", out obj))
                {
                    return obj;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("OP_STATUS_XML", value);
            }
        }


        /// <summary>
        /// A linked object that is not a MainSystem reads as null.
        /// </summary>
        public virtual MainSystem LK_SYSTEM
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_SYSTEM", out obj))
                {
                    return obj as MainSystem;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_SYSTEM", value);
            }
        }

        public virtual Zone LK_ZONE
        {
            get
            {
                BaseClass obj;
                if (TryGetPropertyValue("LK_ZONE", out obj))
                {
                    return obj as Zone;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_ZONE", value);
            }
        }


        #endregion

        /// <summary>
        /// Always returns a new list, which can be empty, and never null.
        /// </summary>
        public virtual CYVIVEXClassList<CommissioningTaskInspection> GetCommissiongTasks(string code)
        {
            CYVIVEXClassList<CommissioningTaskInspection> tasks = new CYVIVEXClassList<CommissioningTaskInspection>();
            foreach (CommissioningTaskInspection t in ReferencedByObjects(CommissioningTaskInspection.SystemMetaClass(this.Environment), "LK_COMMISSIONING_WORKPACKAGE").OfType<CommissioningTaskInspection>())
            {
                bool matches = true;
                // A null or empty code turns the filter off, so every referring task is returned.
                if (!string.IsNullOrEmpty(code))
                {
                    // The comparison is exact and case-sensitive, unlike the lowercased predicates
                    // on CommissioningCode: the code "precom" does not match a code named
                    // "PRECOM". Tasks with no commissioning code, or one with an empty name, are
                    // left out whenever a filter is given.
                    matches = t.COMMISSIONING_CODE != null && !string.IsNullOrEmpty(t.COMMISSIONING_CODE.Name) && t.COMMISSIONING_CODE.Name.Equals(code);
                }
                if (matches)
                {
                    tasks.Add(t);
                }
            }
            return tasks;
        }

    }
}
