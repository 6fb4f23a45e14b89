/*
 * A Query subclass exported through MEF as an ISubstitute. It adds one contractor link, stored as
 * the named property LK_CONTRACTOR, and static helpers that fetch or recognise its meta class by
 * GuidUtility.WORKORDER_SEARCH_QUERY_UID.
 */
using CYVIVEX.DALVAVO.SystemDefinitions;
using System;
using System.ComponentModel.Composition;
using CYVIVEX.Injection;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
    [Export(typeof(ISubstitute))]
    [SubstitudedBy(typeof(Query), Reason = "Braucht ein Substitude Query")]
    [ClassUID("dac585e6-e973-44f5-a34e-3e19d0d964fc")]
    public class WorkorderSerachQuery : Query
    {
        #region SystemMetaClass

        public static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
        {
            // A null environment gives null rather than throwing.
            if (environment != null)
            {
                return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.WORKORDER_SEARCH_QUERY_UID);
            }
            return null;
        }

        public static bool IsSystemMetaClass(MetaClass mc)
        {
            // A null meta class gives false.
            if (mc != null)
            {
                return mc.UID.Equals(GuidUtility.WORKORDER_SEARCH_QUERY_UID);
            }
            return false;
        }
        #endregion

        #region LK_CONTRACTOR Contractor of the requested workorder
        /// <summary>
        /// Link to specific contractor for item.
        /// </summary>
        virtual public Company LK_CONTRACTOR
        {
            get
            {
                BaseClass bcValue;
                // Reads null when the property is unset or holds an object that is not a Company.
                if (TryGetPropertyValue("LK_CONTRACTOR", out bcValue))
                {
                    return bcValue as Company;
                }
                return null;
            }
            set
            {
                TrySetPropertyValue("LK_CONTRACTOR", value);
            }
        }
        #endregion
    }
}
