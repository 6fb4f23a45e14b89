/*
 * Extends the project-level group handling with one ResolvePunchPoint group per company, cached by
 * company UID. MaintainGroups walks the company tree from each root company downwards and hands
 * each company's users on to its sub-companies, so a sub-company's groups also cover all users of
 * its ancestors. For each company it first syncs the company's own login membership with its
 * CompanyRestrictive users. It then gets or creates the company's ResolvePunchPoint group and
 * syncs it with the users holding PP_RIGHT_RESOLVE. The cache is filled on first use through
 * InitializeIfNeeded and guarded by the base class's m_cacheLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;

namespace CYVIVEX.DALVAVO
{
    public class CompanyRelatedUserGroupManager : UserGroupManager
    {
        public CompanyRelatedUserGroupManager(Project project)
            : base(project)
        { }

        /// <summary>
        /// This is a separate dictionary from the base class's private one; because Initialize is
        /// overridden without calling the base, only this one is filled on initialization.
        /// </summary>
        private Dictionary<Guid, DalvavoUserGroup> m_groups = new Dictionary<Guid, DalvavoUserGroup>();

        #region Overrides of UserGroupManager

        protected override void Initialize()
        {
            lock (m_cacheLock)
            {
                // Only groups linked to the project through LK_PROJECT_TURNAROUND are loaded. A
                // group without LK_COMPANY is skipped, and when two groups belong to the same
                // company the first one found is kept.
                CYVIVEXList<BaseClass> references = Project.ReferencedByObjects(MobileUserGroup.SystemMetaClass(Environment), "LK_PROJECT_TURNAROUND");
                foreach (MobileUserGroup group in references)
                {
                    UserGroupType groupType = group.GroupType;
                    if (groupType == UserGroupType.ResolvePunchPoint)
                    {
                        Company company = group.LK_COMPANY;
                        if (company != null)
                        {
                            if (!m_groups.ContainsKey(company.UID))
                            {
                                m_groups.Add(company.UID, group);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns the cached group for the company, or creates one named after the company with
        /// the description "=&gt; " plus the company's description, links it back through
        /// LK_COMPANY, saves it and caches it. Returns null for a null company or when creation
        /// fails. The lock is reentrant, so the nested locks taken in TryGetUserGroup do not block.
        /// </summary>
        private DalvavoUserGroup GetOrCreateGroup(DalvavoUserGroup company)
        {
            if (company != null)
            {
                lock (m_cacheLock)
                {
                    DalvavoUserGroup result;
                    if (TryGetUserGroup(company.UID, out result))
                    {
                        return result;
                    }
                    else
                    {
                        result = CreateNewGroup(
                            UserGroupType.ResolvePunchPoint,
                            company.Name,
                            string.Format("=> {0}", company.Description));
                        if (result != null)
                        {
                            result.SetLinkedObject("LK_COMPANY", company);
                            result.Save();
                            m_groups.Add(company.UID, result);
                        }
                        return result;
                    }
                }
            }
            return null;
        }


        public virtual bool TryGetUserGroup(Guid key, out DalvavoUserGroup group)
        {
            InitializeIfNeeded();
            group = null;

            lock (m_cacheLock)
            {
                if (m_groups.TryGetValue(key, out group))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Root companies are those linked to the project by LK_PROJECT_TURNAROUND whose own
        /// LK_COMPANY link is empty; MaintainCompanyGroup reaches the sub-companies from them.
        /// </summary>
        protected virtual CYVIVEXClassList<DalvavoUserGroup> GetRootCompanies()
        {
            CYVIVEXClassList<DalvavoUserGroup> result = new CYVIVEXClassList<DalvavoUserGroup>();
            CYVIVEXList<BaseClass> references = Project.ReferencedByObjects(Company.SystemMetaClass(Environment), "LK_PROJECT_TURNAROUND");
            foreach (Company company in references.OfType<Company>())
            {
                if (company.GetLinkedObject("LK_COMPANY") == null)
                {
                    result.Add(company);
                }
            }
            return result;
        }

        public override void MaintainGroups()
        {
            InitializeIfNeeded();

            foreach (Company rootCompany in GetRootCompanies())
            {
                MaintainCompanyGroup(rootCompany, null);
            }
        }


        protected virtual void MaintainCompanyGroup(Company company, CYVIVEXClassList<DalvavoUser> parentUsers)
        {
            if (company != null)
            {
                // parentUsers is null for a root company. Example: root R has users a and b, and
                // its sub-company S has c; S is processed with a, b and c, and AddRangeUnique
                // keeps a user found in both lists only once.
                CYVIVEXClassList<DalvavoUser> users = company.DalvavoUsers();
                if (parentUsers != null)
                {
                    users.AddRangeUnique(parentUsers);
                }

                // The company itself is passed as the group here. It receives the mobile and web
                // logins of its accumulated users whose USER_RIGHTS equals CompanyRestrictive,
                // because min and max are the same value.
                AddLoginsToGroup(company, FilterUsersByProgressRight(ReportingUserRights.CompanyRestrictive, ReportingUserRights.CompanyRestrictive, users),
                    false, false, true, true);

                MaintainPunchPointIssuingGroup(company, users);

                foreach (Company subCompany in company.SubCompanies())
                {
                    MaintainCompanyGroup(subCompany, users);
                }
            }
        }


        /// <summary>
        /// The group filled here is the company's ResolvePunchPoint group from GetOrCreateGroup. It
        /// receives the mobile and web logins of the given users whose PP_RIGHT_RESOLVE is true.
        /// </summary>
        protected virtual void MaintainPunchPointIssuingGroup(DalvavoUserGroup company, CYVIVEXClassList<DalvavoUser> users)
        {
            if (company != null)
            {
                DalvavoUserGroup group = GetOrCreateGroup(company);
                if (group != null)
                {
                    AddLoginsToGroup(group, FilterUsersByRight("PP_RIGHT_RESOLVE", users),
                        false, false, true, true);
                }
            }
        }

        #endregion
    }
}
