/*
 * Seeds two named queries into the offline-query meta class and returns them. One query filters on
 * the company class and the other on the company icon class. Each is fetched or created by its
 * fixed UID, its name, description, namespace and filter class are overwritten, and it is related
 * to the template context when that exists. It is then saved and added to the result.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;

using CYVIVEX.Kernel;
using CYVIVEX.Interface;
using CYVIVEX.Injection;
using CYVIVEX.DALVAVO.DefaultContent;

namespace CYVIVEX.DALVAVO
{
    public class QueryContentProvider
    {
        /// <summary>
        /// All queries seeded here share this namespace value.
        /// </summary>
        public const string NAMESPACE = "Dalvavo";

        public const string QUERY_COMPANY_NAME = "QRY_COMPANY";
        public const string QUERY_COMPANY_DESCR = "Company query";
        public static Guid QUERY_COMPANY_UID = Guid.Parse("9738c6ad-055a-4731-8341-5a896f26593b");

        public const string QUERY_COMPANY_ICON_NAME = "QRY_COMPANY_ICON";
        public const string QUERY_COMPANY_ICON_DESCR = "Company Icon query";
        public static Guid QUERY_COMPANY_ICON_UID = Guid.Parse("b134158b-65fb-46e8-9881-1c25ccb98552");
		
        public static CYVIVEXClassList<Query> CreateQueryContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<Query> result = new CYVIVEXClassList<Query>();

            MetaClass queryMetaClass = environment.CYVIVEXDataFactory().MetaClass(SystemDefinitions.GuidUtility.DALVAVO_OFFLINE_QUERY_UID);
            // The template context is looked up once and reused for both queries. When it is null,
            // both queries are still saved and returned, just without the SYSREL_INFRASTRUCTURE
            // relation.
            DalvavoContext templateContext = DalvavoContext.SystemMetaClass(environment).GetOrCreateInstance(SystemDefinitions.GuidUtility.DALVAVO_TEMPLATE_CONTEXT_UID) as DalvavoContext;
            
            // If the data factory does not know the offline-query meta class, nothing is created
            // and an empty list is returned.
            if(queryMetaClass != null)
            {
                Query queryCompany = queryMetaClass.GetOrCreateInstance(QUERY_COMPANY_UID) as Query;
                // The as-cast yields null when the instance under this UID is not a Query. That
                // query is then skipped, and the icon query below is still processed.
                if(queryCompany != null)
                {
                    queryCompany.Name = QUERY_COMPANY_NAME;
                    queryCompany.Description = QUERY_COMPANY_DESCR;
                    queryCompany.Namespace = NAMESPACE;
                    queryCompany.FilterClass = Company.SystemMetaClass(environment);
                    
                    if(templateContext != null) templateContext.AddRelation("SYSREL_INFRASTRUCTURE", queryCompany);
                    queryCompany.Save();
                    result.Add(queryCompany);
                }
                
                Query queryCompanyIcon = queryMetaClass.GetOrCreateInstance(QUERY_COMPANY_ICON_UID) as Query;
                if(queryCompanyIcon != null)
                {
                    queryCompanyIcon.Name = QUERY_COMPANY_ICON_NAME;
                    queryCompanyIcon.Description = QUERY_COMPANY_ICON_DESCR;
                    queryCompanyIcon.Namespace = NAMESPACE;
                    queryCompanyIcon.FilterClass = CompanyIcon.SystemMetaClass(environment);

                    if(templateContext != null) templateContext.AddRelation("SYSREL_INFRASTRUCTURE", queryCompanyIcon);
                    queryCompanyIcon.Save();
                    result.Add(queryCompanyIcon);
                }
            }
            
            return result;
        }
    }
}
