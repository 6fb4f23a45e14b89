/*
 * Seeds six QueryItem filter conditions under the "Dalvavo.AdminTool" namespace and returns the
 * ones it could obtain. Each item's Guid, Name and Description sit in fields and constants at the
 * top. CreateQueryItemContent reads them when it fetches each item from the QueryItem system
 * metaclass by its Guid, fills it, saves it and adds it to the list. Five items use NOTEQ against
 * a FunctionalityType value and one uses EQ against
 * FunctionalityInstanceType.CurrentFunctionality, the same enums FunctionalityContentProvider
 * stores on its records. Every lookup here is null-checked, so a missing piece shrinks the result
 * instead of throwing.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Exposes the item keys and labels as public members; the method only reads them.
    /// </summary>
    public class QueryItemContentProvider
    {
        #region Constants

        #region MP_SCOPECHANGE

        /// <summary>
        /// Guid.Parse runs once during static initialization, so a malformed literal in any of
        /// these fields would make the first use of the class throw TypeInitializationException.
        /// </summary>
        public static Guid QUERY_ITEM_UID_MP_SCOPE_CHANGE = Guid.Parse("9dbd7375-808d-4923-8457-22f8f55333d5");

        /// <summary>
        /// Public const strings are copied into callers at compile time, so an edit here reaches
        /// code in another assembly only after that assembly is rebuilt.
        /// </summary>
        public const string QUERY_ITEM_NAME_MP_SCOPE_CHANGE = "MP_SCOPECHANGE";

        public const string QUERY_ITEM_DESCR_MP_SCOPE_CHANGE = "Scope Changes";

        #endregion

        #region IS_TEMPLATE

        public static Guid QUERY_ITEM_UID_IS_TEMPLATE = Guid.Parse("5d1ba891-149e-41c7-b0d9-eb48b3024dcb");

        /// <summary>
        /// IS_TEMPLATE matches the Functionality property that FunctionalityContentProvider sets on
        /// every record.
        /// </summary>
        public const string QUERY_ITEM_NAME_IS_TEMPLATE = "IS_TEMPLATE";

        public const string QUERY_ITEM_DESCR_IS_TEMPLATE = "Templates";

        #endregion

        #region ACTIVITY_CODE

        public static Guid QUERY_ITEM_UID_ACTIVITY_CODE = Guid.Parse("4c715688-985f-4281-ab80-3fc7d6b2148b");

        /// <summary>
        /// Four regions share the Name FUNCTIONALITY_TYPE, which matches the Functionality property
        /// of that name. Only the Guid, Description and FilterValue tell these four items apart.
        /// </summary>
        public const string QUERY_ITEM_NAME_ACTIVITY_CODE = "FUNCTIONALITY_TYPE";

        public const string QUERY_ITEM_DESCR_ACTIVITY_CODE = "Activity Codes";

        #endregion

        #region COMMISSIONING_CODE

        public static Guid QUERY_ITEM_UID_COMMISSIONING_CODE = Guid.Parse("80bfd9bc-5fc5-4a85-a3ce-1971cb2fe4de");

        public const string QUERY_ITEM_NAME_COMMISSIONING_CODE = "FUNCTIONALITY_TYPE";

        public const string QUERY_ITEM_DESCR_COMMISSIONING_CODE = "Commissioning Codes";

        #endregion

        #region FILTER

        public static Guid QUERY_ITEM_UID_FILTER = Guid.Parse("321731a9-3e70-4f8e-b550-40d6cf829010");

        public const string QUERY_ITEM_NAME_FILTER = "FUNCTIONALITY_TYPE";

        public const string QUERY_ITEM_DESCR_FILTER = "Filters";

        #endregion

        #region VIEW

        public static Guid QUERY_ITEM_UID_VIEW = Guid.Parse("db7e2ecb-1c07-423d-a0aa-aa89c0ceea94");

        public const string QUERY_ITEM_NAME_VIEW = "FUNCTIONALITY_TYPE";

        public const string QUERY_ITEM_DESCR_VIEW = "Views";

        #endregion

        /// <summary>
        /// Private and applied to all six items, so every item created here carries the same
        /// Namespace.
        /// </summary>
        private const string QUERY_ITEM_NAMESPACE = "Dalvavo.AdminTool";

        #endregion

        /// <summary>
        /// Returns an empty list when the system metaclass is null, and otherwise up to six items.
        /// An item whose lookup yields null or a non-QueryItem object is skipped silently, so
        /// callers cannot assume a fixed count.
        /// </summary>
        public static CYVIVEXClassList<QueryItem> CreateQueryItemContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<QueryItem> queryItems = new CYVIVEXClassList<QueryItem>();
            MetaClass QUERY_ITEMMetaClass = QueryItem.SystemMetaClass(environment);
            // Guards the whole body; without a metaclass no item is created or saved.
            if (QUERY_ITEMMetaClass != null)
            {
                #region MP_SCOPECHANGE

                QueryItem MP_SCOPECHANGE_QUERY =
                    QUERY_ITEMMetaClass.GetOrCreateInstance(QUERY_ITEM_UID_MP_SCOPE_CHANGE) as QueryItem;
                // A null result from the as cast skips this item without any error, and the
                // remaining regions still run.
                if (MP_SCOPECHANGE_QUERY != null)
                {
                    MP_SCOPECHANGE_QUERY.Name = QUERY_ITEM_NAME_MP_SCOPE_CHANGE;
                    MP_SCOPECHANGE_QUERY.Description = QUERY_ITEM_DESCR_MP_SCOPE_CHANGE;
                    MP_SCOPECHANGE_QUERY.Namespace = QUERY_ITEM_NAMESPACE;
                    // FilterValue is the integer of FunctionalityType.Undefined as a string; for
                    // example, an enum value of 0 becomes "0". It is paired with NOTEQ below, and
                    // the Name here is MP_SCOPECHANGE rather than FUNCTIONALITY_TYPE.
                    MP_SCOPECHANGE_QUERY.FilterValue = ((int)DALVAVO.FunctionalityType.Undefined).ToString();
                    // Index, IsNull, LikeComparison and LogicalAnd get the same four values in all
                    // six items; only Name, Description, FilterValue and Operator vary.
                    MP_SCOPECHANGE_QUERY.Index = -1;
                    MP_SCOPECHANGE_QUERY.IsNull = false;
                    MP_SCOPECHANGE_QUERY.LikeComparison = false;
                    MP_SCOPECHANGE_QUERY.LogicalAnd = true;
                    MP_SCOPECHANGE_QUERY.Operator = ComparisonOperator.NOTEQ;
                    MP_SCOPECHANGE_QUERY.Save();
                    queryItems.Add(MP_SCOPECHANGE_QUERY);
                }

                #endregion

                #region ISTEMPLATE

                QueryItem IS_TEMPLATE_QUERY =
                    QUERY_ITEMMetaClass.GetOrCreateInstance(QUERY_ITEM_UID_IS_TEMPLATE) as QueryItem;
                if (IS_TEMPLATE_QUERY != null)
                {
                    IS_TEMPLATE_QUERY.Name = QUERY_ITEM_NAME_IS_TEMPLATE;
                    IS_TEMPLATE_QUERY.Description = QUERY_ITEM_DESCR_IS_TEMPLATE;
                    IS_TEMPLATE_QUERY.Namespace = QUERY_ITEM_NAMESPACE;
                    // CurrentFunctionality is the IS_TEMPLATE value FunctionalityContentProvider
                    // assigns to all fifteen of its records.
                    IS_TEMPLATE_QUERY.FilterValue = ((int)Functionality.FunctionalityInstanceType.CurrentFunctionality).ToString();
                    IS_TEMPLATE_QUERY.Index = -1;
                    IS_TEMPLATE_QUERY.IsNull = false;
                    IS_TEMPLATE_QUERY.LikeComparison = false;
                    IS_TEMPLATE_QUERY.LogicalAnd = true;
                    // This is the only EQ item; the other five use NOTEQ.
                    IS_TEMPLATE_QUERY.Operator = ComparisonOperator.EQ;
                    IS_TEMPLATE_QUERY.Save();
                    queryItems.Add(IS_TEMPLATE_QUERY);
                }

                #endregion

                #region QUERY_ITEM_UID_ACTIVITY_CODE

                QueryItem ACTIVITY_CODE_QUERY =
                    QUERY_ITEMMetaClass.GetOrCreateInstance(QUERY_ITEM_UID_ACTIVITY_CODE) as QueryItem;
                if (ACTIVITY_CODE_QUERY != null)
                {
                    ACTIVITY_CODE_QUERY.Name = QUERY_ITEM_NAME_ACTIVITY_CODE;
                    ACTIVITY_CODE_QUERY.Description = QUERY_ITEM_DESCR_ACTIVITY_CODE;
                    // The enum is cast to int before ToString, so FilterValue holds digits rather
                    // than the member name. Calling ToString on the enum itself would give
                    // "ActivityCodes".
                    int functionalityType = (int)DALVAVO.FunctionalityType.ActivityCodes;
                    ACTIVITY_CODE_QUERY.Namespace = QUERY_ITEM_NAMESPACE;
                    ACTIVITY_CODE_QUERY.FilterValue = functionalityType.ToString();
                    ACTIVITY_CODE_QUERY.Index = -1;
                    ACTIVITY_CODE_QUERY.IsNull = false;
                    ACTIVITY_CODE_QUERY.LikeComparison = false;
                    ACTIVITY_CODE_QUERY.LogicalAnd = true;
                    // NOTEQ against ActivityCodes, the type FunctionalityContentProvider gives its
                    // Activity Codes record.
                    ACTIVITY_CODE_QUERY.Operator = ComparisonOperator.NOTEQ;
                    ACTIVITY_CODE_QUERY.Save();
                    queryItems.Add(ACTIVITY_CODE_QUERY);
                }

                #endregion

                #region QUERY_ITEM_UID_COMMISSIONING_CODE

                QueryItem COMMISSIONING_CODE_QUERY =
                    QUERY_ITEMMetaClass.GetOrCreateInstance(QUERY_ITEM_UID_COMMISSIONING_CODE) as QueryItem;
                if (COMMISSIONING_CODE_QUERY != null)
                {
                    COMMISSIONING_CODE_QUERY.Name = QUERY_ITEM_NAME_COMMISSIONING_CODE;
                    COMMISSIONING_CODE_QUERY.Description = QUERY_ITEM_DESCR_COMMISSIONING_CODE;
                    // Same pattern as the activity-code block, using CommissioningCodes. The local
                    // functionalityType is scoped to each region's if-block, which lets the name
                    // be reused.
                    int functionalityType = (int)DALVAVO.FunctionalityType.CommissioningCodes;
                    COMMISSIONING_CODE_QUERY.Namespace = QUERY_ITEM_NAMESPACE;
                    COMMISSIONING_CODE_QUERY.FilterValue = functionalityType.ToString();
                    COMMISSIONING_CODE_QUERY.Index = -1;
                    COMMISSIONING_CODE_QUERY.IsNull = false;
                    COMMISSIONING_CODE_QUERY.LikeComparison = false;
                    COMMISSIONING_CODE_QUERY.LogicalAnd = true;
                    COMMISSIONING_CODE_QUERY.Operator = ComparisonOperator.NOTEQ;
                    COMMISSIONING_CODE_QUERY.Save();
                    queryItems.Add(COMMISSIONING_CODE_QUERY);
                }

                #endregion

                #region QUERY_ITEM_UID_FILTER

                QueryItem FILTER_QUERY =
                    QUERY_ITEMMetaClass.GetOrCreateInstance(QUERY_ITEM_UID_FILTER) as QueryItem;
                if (FILTER_QUERY != null)
                {
                    FILTER_QUERY.Name = QUERY_ITEM_NAME_FILTER;
                    FILTER_QUERY.Description = QUERY_ITEM_DESCR_FILTER;
                    int functionalityType = (int)DALVAVO.FunctionalityType.Filters;
                    FILTER_QUERY.Namespace = QUERY_ITEM_NAMESPACE;
                    FILTER_QUERY.FilterValue = functionalityType.ToString();
                    FILTER_QUERY.Index = -1;
                    FILTER_QUERY.IsNull = false;
                    FILTER_QUERY.LikeComparison = false;
                    FILTER_QUERY.LogicalAnd = true;
                    FILTER_QUERY.Operator = ComparisonOperator.NOTEQ;
                    FILTER_QUERY.Save();
                    queryItems.Add(FILTER_QUERY);
                }

                #endregion

                #region QUERY_ITEM_UID_VIEW

                QueryItem VIEW_QUERY =
                    QUERY_ITEMMetaClass.GetOrCreateInstance(QUERY_ITEM_UID_VIEW) as QueryItem;
                if (VIEW_QUERY != null)
                {
                    VIEW_QUERY.Name = QUERY_ITEM_NAME_VIEW;
                    VIEW_QUERY.Description = QUERY_ITEM_DESCR_VIEW;
                    // Views is also the FUNCTIONALITY_TYPE of the VIEW record in
                    // FunctionalityContentProvider.
                    int functionalityType = (int)DALVAVO.FunctionalityType.Views;
                    VIEW_QUERY.Namespace = QUERY_ITEM_NAMESPACE;
                    VIEW_QUERY.FilterValue = functionalityType.ToString();
                    VIEW_QUERY.Index = -1;
                    VIEW_QUERY.IsNull = false;
                    VIEW_QUERY.LikeComparison = false;
                    VIEW_QUERY.LogicalAnd = true;
                    VIEW_QUERY.Operator = ComparisonOperator.NOTEQ;
                    VIEW_QUERY.Save();
                    queryItems.Add(VIEW_QUERY);
                }
                #endregion
            }
            // Returned even when empty; this method never returns null.
            return queryItems;
        }

     }
}
