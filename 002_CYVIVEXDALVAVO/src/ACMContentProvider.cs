/*
 * Builds and persists the access-control content of the DALVAVO application: a template context, a
 * slot context tied to wallpaper slot 01, the context scopes that list which meta classes the
 * template context covers, and the application object. CreateACMContent is the only public
 * builder. It asks CreateContextContent for the two contexts, and that method then runs the four
 * scope builders against the template context. Each scope builder creates scopes under fixed UIDs,
 * fills per-property settings once through AddScopeProperties, and links the scopes to the
 * template context through AddToSysrelContext. Last, the application is linked to the slot context
 * through the wallpaper slot relation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Classification;
using CYVIVEX.Content;
using CYVIVEX.Content.ACM;
using CYVIVEX.Data.SystemDefinitions;
using CYVIVEX.DALVAVO.DefaultContent;
using CYVIVEX.DALVAVO.SystemDefinitions;


namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Static helper with no fields; all state lives in persisted objects reached through the
    /// environment's data factory, so running it again reuses the same fixed UIDs instead of
    /// starting from nothing.
    /// </summary>
    static class ACMContentProvider
    {

        /// <summary>
        /// Returns the template context, the slot context and every scope made by the four scope
        /// builders in one list. If the context meta class cannot be found, nothing is created and
        /// the list is empty.
        /// </summary>
        static private CYVIVEXClassList<ContentClass> CreateContextContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<ContentClass> returnList = new CYVIVEXClassList<ContentClass>();

            // A null result means the context meta class is not defined in this environment; the
            // whole method then becomes a no-op.
            MetaClass contextClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_CONTEXT_UID);

            if (contextClass != null)
            {
                //'Template' Context
                DalvavoContext templateContext = contextClass.GetOrCreateInstance(GuidUtility.DALVAVO_TEMPLATE_CONTEXT_UID) as DalvavoContext;
                templateContext.Name = "CTX_DALVAVO_TEMPLATE";
                templateContext.Description = "DALVAVO Template Context";
                // The template is saved before the slot context points to it as its Inheritance
                // and before any scope relations are attached to it.
                templateContext.Save();
                returnList.Add(templateContext);

                //'Wallpaper Slot 01' context
                DalvavoContext slot01Context = contextClass.GetOrCreateInstance(GuidUtility.DALVAVO_SLOT_CONTEXT_UID) as DalvavoContext;
                slot01Context.Name = "CTX_SLOT01";
                slot01Context.Description = "DALVAVO Slot 01 Context";
                // The slot context inherits from the template, so scopes attached to the template
                // later in this method apply to it without being linked again.
                slot01Context.Inheritance = templateContext;
                // The enum value is stored as its integer, so SHOW_ON_WALLPAPER holds the numeric
                // slot value and not a name.
                slot01Context.SHOW_ON_WALLPAPER = (int)WallpaperSlot.Slot01;

                MetaClass contentViewClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_CONTENT_VIEW_UID);
                // Passing null to AllInstances and then filtering with OfType keeps only instances
                // that really are DalvavoContentView; any other type is dropped without an error.
                List<DalvavoContentView> viewList = contentViewClass.AllInstances(null).OfType<DalvavoContentView>().ToList();
                foreach (DalvavoContentView contentView in viewList)
                {
                    // Every view is checked and none breaks the loop, so if several views claim
                    // Slot01 the last one listed wins. If none matches, View is not assigned here
                    // and keeps whatever value the reused instance already had.
                    if (contentView.WallpaperSlot == WallpaperSlot.Slot01)
                    {
                        slot01Context.View = contentView;
                    }
                }

                slot01Context.Save();
                returnList.Add(slot01Context);

                // Each builder adds SYSREL_CONTEXTSCOPE relations to templateContext as a side
                // effect and returns the scopes it made. These relations are why the template has
                // to be saved again afterwards.
                returnList.AddRange(CreateDocumentScopes(environment, templateContext));
                returnList.AddRange(CreateContentScopes(environment, templateContext));
                returnList.AddRange(CreateInfrastructureScopes(environment, templateContext));
                returnList.AddRange(CreateQueryScopes(environment, templateContext));

                // This second save persists the scope relations added to the template by the four
                // builders above; without it those links would stay unsaved.
                templateContext.Save();
            }

            // Holds the template context, then the slot context, then document, content,
            // infrastructure and query scopes, in that order.
            return returnList;
        }

        /// <summary>
        /// Links every scope in both lists to the context through SYSREL_CONTEXTSCOPE. A null
        /// context makes it do nothing, and a null list is skipped, so callers with no
        /// creation-enabled scopes can pass null. The context is not saved here; the caller has to
        /// save it.
        /// </summary>
        static public void AddToSysrelContext(DalvavoContext context, CYVIVEXClassList<ContextScope> scopes, CYVIVEXClassList<ContextScope> creationEnabledScopes)
        {
            if (context != null)
            {
                if (scopes != null)
                {
                    foreach (ContextScope scope in scopes)
                    {
                        context.AddRelation("SYSREL_CONTEXTSCOPE", scope);
                    }
                }
                
                if (creationEnabledScopes != null)
                {
                    foreach (ContextScope scope in creationEnabledScopes)
                    {
                        // Scopes in the second list get the same relation as plain linked scopes.
                        // The difference is that the relation's data object is then fetched and
                        // flagged.
                        context.AddRelation("SYSREL_CONTEXTSCOPE", scope);
                        // CREATIONENABLED lives on the relation data between this context and this
                        // scope, not on the scope, so the same scope could carry a different flag
                        // in another context.
                        context.GetRelationDataObject("SYSREL_CONTEXTSCOPE", scope).TrySetValue<bool>("CREATIONENABLED", true);
                    }
                }               
            }
        }

        /// <summary>
        /// Fills a scope's SYSREL_METAPROPERTIES relations with one entry for each qualifying
        /// property of its target meta class. Each entry gets defaults, and later rule blocks
        /// adjust visibility, order, lock status, priority, initial value and filter query. The
        /// blocks run in sequence, so a later block overrides what an earlier one set. A null scope
        /// is ignored, and the scope's TargetMetaClass must already be assigned.
        /// </summary>
        static private void AddScopeProperties(DalvavoMetaClassScope scope)
        {
            if (scope != null)
            {
                // The relationship instance is fetched or created once per call and used only to
                // test whether a property is already present, so properties linked on an earlier
                // run are not added twice.
                Relationship relSC2MP= scope.Environment.GetSystemMetaClass(SystemObjects.RELATION).GetOrCreateInstance(GuidUtility.DALVAVO_SYSREL_SC2MP_UID) as Relationship;
                foreach (MetaProperty prop in scope.TargetMetaClass.AllMetaProperties)
                {
                    // Signature properties are never given an entry.
                    if (!prop.IsSignature)
                    {
                        if (!scope.ExistsInRelationship(relSC2MP, prop))
                        {
                            // Tenant and namespace properties are excluded in every scope,
                            // whatever its target class.
                            if (prop.UID != GuidUtility.DALVAVO_TENANT_MP_UID && prop.UID != GuidUtility.DALVAVO_NAMESPACE_MP_UID)
                            {
                                scope.AddRelation("SYSREL_METAPROPERTIES", prop);
                                RelationData newObj = scope.GetRelationDataObject("SYSREL_METAPROPERTIES", prop);
                                // Default settings for every entry: priority 0, visible, order 0,
                                // no comparison. The branches below only touch the values they
                                // need to change. For example, the WorkOrder zone property ends up
                                // visible with order 110, priority 0, unlocked and with no
                                // comparison.
                                newObj.TrySetValue("PRIORITY", 0);
                                newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                newObj.TrySetValue("ORDER", 0);
                                newObj.TrySetValue("COMPARE_VALUE", (int)ScopeCompareValue.NO_COMPARISON);

                                // The WorkOrder scope is found by its fixed UID, so this branch
                                // applies only to the scope created with
                                // GuidUtility.DALVAVO_WO_SCOPE_UID in CreateContentScopes. The
                                // listed properties get orders 10 to 170 in steps of 10.
                                if (scope.UID == GuidUtility.DALVAVO_WO_SCOPE_UID) // WorkOrder
                                {
                                    Guid propUid = prop.UID;
                                    if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PP_CREATE) // create
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 10);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER) // equnr
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 20);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PLANT_SECTION) // Anlagenteil
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 30);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_GROUP) // objektart
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 40);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_TYPE) // spgr
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 50);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SYSTEM) // System
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 60);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_SUBSYSTEM) // Subsystem
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 70);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_1) // medium01
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 80);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_2) // medium02
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 90);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_MEDIUM_3) // medium03
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 100);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_ZONE) // Zone
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 110);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_COMMENT) // Kommentar
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 120);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DRAINLIST_DOCUMENT) // Drainlist Dokument
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 130);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PID) // PID
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 140);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRIORITY_SAP) // Priority
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 150);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WBS_ELEMENT) // WBS-Element
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 160);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LONGTEXT) // Langtext
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 170);
                                    }

                                    else
                                    {
                                        // Any WorkOrder property that is not listed above is
                                        // hidden and keeps order 0. The responsibility and
                                        // contractor rule further down can still make those two
                                        // visible again.
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Hidden);
                                    }
                                }

                                // Applies only to the scope created with
                                // GuidUtility.DALVAVO_OPERATION_SCOPE_UID. Listed properties get
                                // orders 10 to 130 in steps of 10.
                                if (scope.UID == GuidUtility.DALVAVO_OPERATION_SCOPE_UID) // Operation
                                {
                                    Guid propUid = prop.UID;
                                    if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OPERATION_NUMBER) // Operation Number
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 10);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_OPERATION_DESCRIPTION) // Operation Description
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 20);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DURATION_UNIT) // Duration Unit
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 30);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_DURATION) // Duration
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 40);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORK_UNIT) // Work Unit
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 50);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_WORK) // Work
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 60);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_NUMBER_OF_RESOURCES) // Number of Resources
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 70);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_START_DALVAVO) // Early Start
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 80);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_START_DALVAVO) // Late Start
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 90);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_EARLY_FINISH_DALVAVO) // Early Finish
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 100);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LATE_FINISH_DALVAVO) // Late Finish
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 110);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PERMIT_CODE) // Permit code
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 120);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PLANNER) // Planner
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                        newObj.TrySetValue("ORDER", 130);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR || propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRICE_TYPE) // Contractor
                                    {
                                        // Contractor and price type are made visible but get no
                                        // order, so they keep the default order 0 and sort with
                                        // unordered entries.
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else
                                    {
                                        // Every other Operation property is hidden.
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Hidden);
                                    }
                                }

                                // Applies only to the scope created with
                                // GuidUtility.DALVAVO_COMPANY_SCOPE_UID. Nothing in this branch
                                // sets ORDER, so every visible company property keeps order 0.
                                if (scope.UID == GuidUtility.DALVAVO_COMPANY_SCOPE_UID) // Company
                                {
                                    Guid propUid = prop.UID;
                                    // These checks use MainSystemMetaProperties for name and
                                    // description and the DalvaVo property sets for the rest, so a
                                    // property can match from either source.
                                    if (propUid == MainSystemMetaProperties.PROPERTY_UID_NAME) // name
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    } 
                                    else if (propUid == MainSystemMetaProperties.PROPERTY_UID_DESCR) // description
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_NBR_OF_USERS) // anzahl personal
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LK_COMPANY) // unternehmen
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COUNTRY) // land
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COMPANY_GROUP) // company group
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ICONID) // icon
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_HOUSE) // haus
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COMPANY_PHONE) // firmentelefonnummer
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_STREET) // straße
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LK_CONTACT_PERSON) // ansprechpartner
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_POSTAL_CODE) // postleitzahl
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else if (propUid == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_CITY) // stadt
                                    {
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                    }
                                    else
                                    {
                                        // Company properties not listed are hidden.
                                        newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Hidden);
                                    }
                                }

                                // Lock-Status
                                if (prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_KEY
                                     || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_ENGINEERING
                                     || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_PROJECT_TURNAROUND
                                     || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_FUNCTIONALITY
                                     || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER_NUMBER
                                     || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_WORKORDER
                                     || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_OPERATION_NUMBER
                                     || prop.UID == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_LK_PUNCHPOINT)

                                {
                                    // These key and link properties are locked in every scope
                                    // whose target class has them. The test uses only the property
                                    // UID, not the scope.
                                    newObj.TrySetValue("LOCKSTATUS", (int)scopeLockStatus.LOCKED);
                                }
                                else
                                {
                                    // Every other property starts unlocked. The Operation and
                                    // Timesheet blocks below may still change this.
                                    newObj.TrySetValue("LOCKSTATUS", (int)scopeLockStatus.UNLOCKED);
                                }

                                // Scopechange 
                                if (scope.TargetMetaClass == Operation.SystemMetaClass(scope.Environment)) // Operation
                                {
                                    // This test compares the property's ID string with the GUID's
                                    // default string form (lowercase, with hyphens), while the
                                    // other checks compare UIDs directly.
                                    if (prop.ID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_SCOPECHANGE.ToString())
                                    {
                                        // The initial value is stored as the enum's integer
                                        // written as a string, for example "3" if DALVAVO has the
                                        // value 3.
                                        newObj.TrySetValue("INITIALVALUE", ((int)Enums.ScopeChangeType.DALVAVO).ToString());
                                    }
                                    if (prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_VALUE)
                                    {
                                        // READONLY replaces the LOCKED or UNLOCKED value set
                                        // above, because this assignment comes later.
                                        newObj.TrySetValue("LOCKSTATUS", (int)scopeLockStatus.READONLY);
                                    }
                                }

                                // Timesheets
                                if (scope.TargetMetaClass == Timesheet.SystemMetaClass(scope.Environment)) // Timesheet
                                {
                                    if (prop.UID == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_COSTS)
                                    {
                                        newObj.TrySetValue("PRIORITY", 130);
                                    }
                                    if (prop.UID == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_SC_TIMESHEET_DESCRIPTION)
                                    {
                                        newObj.TrySetValue("PRIORITY", 125);
                                    }

                                    // Includes the equipment number and the two template
                                    // classification UIDs. Locking here overrides the UNLOCKED
                                    // value set earlier for any of these in Timesheet scopes.
                                    if (prop.UID == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TS_USER
                                        || prop.UID == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TS_DATE
                                        || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_EQUIPMENT_NUMBER
                                        || prop.UID == SystemDefinitions.DalvaVoSystemMetaProperties.PROPERTY_UID_MP_TIMESHEET_STATUS
                                        || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_CURRENCY_UNIT
                                        || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_ORDERID
                                        || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_GROUPID
                                        || prop.UID == DocumentMetaProperties.PROPERTY_UID_OFFLINE_AVAILABLE
                                        || prop.UID == ChildItemTemplateClassification.TEMPLATE_UID
                                        || prop.UID == ChildAreaTemplateClassification.TEMPLATE_UID)
                                    {
                                        newObj.TrySetValue("LOCKSTATUS", (int)scopeLockStatus.LOCKED);
                                    }
                                }

                                // Runs after the scope-specific branches, so in the WorkOrder and
                                // Company scopes a responsibility or contractor property that an
                                // else branch hid is made visible again. The filter points to the
                                // query scope that CreateQueryScopes creates under the same UID.
                                if (prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_RESPONSIBILITY
                                    || prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_LK_CONTRACTOR)
                                {
                                    // The generic Guid? overload is used so the value is stored as
                                    // a nullable Guid.
                                    newObj.TrySetValue<Guid?>("FILTER_QUERY", GuidUtility.DALVAVO_QCS_COMPANY_UID);
                                    newObj.TrySetValue("ACMVISIBILITY", (int)ACMVisibility.Visible);
                                }

                                // Punchpoints (PP, PP_A, PP_B, PP_C, PP_D)
                                if (prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PRIORITY)
                                {
                                    // Each punchpoint priority subclass gets its own letter as the
                                    // initial priority; the plain PunchPoint class gets none from
                                    // this block.
                                    if (scope.TargetMetaClass == PunchPointA.SystemMetaClass(scope.Environment)) // PP_A
                                    {
                                        newObj.TrySetValue("INITIALVALUE", "A");
                                    }
                                    if (scope.TargetMetaClass == PunchPointB.SystemMetaClass(scope.Environment)) // PP_B
                                    {
                                        newObj.TrySetValue("INITIALVALUE", "B");
                                    }
                                    if (scope.TargetMetaClass == PunchPointC.SystemMetaClass(scope.Environment)) // PP_C
                                    {
                                        newObj.TrySetValue("INITIALVALUE", "C");
                                    }
                                    if (scope.TargetMetaClass == PunchPointD.SystemMetaClass(scope.Environment)) // PP_D
                                    {
                                        newObj.TrySetValue("INITIALVALUE", "D");
                                    }
                                }

                                // Applies to the base punchpoint class and all four priority
                                // subclasses. The three properties are exclusive, so each gets at
                                // most one initial value here.
                                if (scope.TargetMetaClass == PunchPoint.SystemMetaClass(scope.Environment) || scope.TargetMetaClass == PunchPointA.SystemMetaClass(scope.Environment) ||
                                    scope.TargetMetaClass == PunchPointB.SystemMetaClass(scope.Environment) || scope.TargetMetaClass == PunchPointC.SystemMetaClass(scope.Environment) ||
                                    scope.TargetMetaClass == PunchPointD.SystemMetaClass(scope.Environment)) // Punchpoint
                                {
                                    if (prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_CHILDAREATEMPLATE)
                                    {
                                        newObj.TrySetValue("INITIALVALUE", Enums.ChildAreaTemplate.PP_AREA.ToString());
                                    }
                                    else if (prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_CHILDITEMTEMPLATE)
                                    {
                                        newObj.TrySetValue("INITIALVALUE", Enums.ChildItemTemplate.PP_ITEM.ToString());
                                    }
                                    else if (prop.UID == SystemDefinitions.DalvaVoMetaProperties.PROPERTY_UID_PP_STATUS)
                                    {
                                        // The PPStatus value is written as its integer in string
                                        // form, while the template values just above use enum
                                        // names.
                                        newObj.TrySetValue("INITIALVALUE", ((int)Enums.PPStatus.CREATE).ToString());
                                    }
                                }


                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates or reuses the document scopes, links them to the template context and returns
        /// them. Execution documents, punchpoint attachments, scopechange attachments and
        /// timesheets go into the creation-enabled list; the others are only linked. If the
        /// document scope meta class is missing, both lists stay empty and the context gets no new
        /// relations.
        /// </summary>
        static private CYVIVEXClassList<ContextScope> CreateDocumentScopes(CYVIVEXEnvironment environment, DalvavoContext templateContext)
        {
            // These two lists decide only whether AddToSysrelContext sets CREATIONENABLED on each
            // scope's relation to the template.
            CYVIVEXClassList<ContextScope> creationEnabledScopes = new CYVIVEXClassList<ContextScope>();

            CYVIVEXClassList<ContextScope> linkedScopes = new CYVIVEXClassList<ContextScope>();

            // Each scope below follows the same steps: create it under a fixed UID, set name,
            // description and target, fill properties only if it is new, save it, and put it into
            // one of the two lists.
            MetaClass scopeClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_DOCUMENT_SCOPE_UID);
            if (scopeClass != null)
            {
                // Execution Document
                DalvavoMetaClassScope newScope5 = scopeClass.CreateNewInstance(new Guid("C0C65F39-57DD-4FF7-B705-8A0FE64D3FE9"), true) as DalvavoMetaClassScope;
                newScope5.Name = "MCS_EXECUTION_DOCUMENTS";
                newScope5.Description = "Execution Documents Scope";
                // The target has to be set before AddScopeProperties, because that method walks
                // the target meta class's properties.
                newScope5.TargetMetaClass = ExecutionDocument.SystemMetaClass(environment);
                // A scope reused from an earlier run keeps its existing property entries; only its
                // name, description and target are written again.
                if (newScope5.IsNewInstance)
                {
                    AddScopeProperties(newScope5);
                }
                newScope5.Save();
                // Execution documents are creation-enabled in the template context.
                creationEnabledScopes.Add(newScope5);


                // HSE Document
                DalvavoMetaClassScope newScope6 = scopeClass.CreateNewInstance(new Guid("697FA24F-ADAA-4D6F-A328-708FAA66F0EE"), true) as DalvavoMetaClassScope;
                newScope6.Name = "MCS_HESEDOCUMENTS";
                newScope6.Description = "HSE Documents Scope";
                newScope6.TargetMetaClass = HseDocument.SystemMetaClass(environment);
                if (newScope6.IsNewInstance)
                {
                    AddScopeProperties(newScope6);
                }
                newScope6.Save();
                // HSE documents are only linked, with no creation flag.
                linkedScopes.Add(newScope6);


                // PlotPlan
                DalvavoMetaClassScope newScope7 = scopeClass.CreateNewInstance(new Guid("BF835D08-B277-4458-8240-B43B983BDCB9"), true) as DalvavoMetaClassScope;
                newScope7.Name = "MCS_PLOT_PLANS";
                newScope7.Description = "Plotplans Scope";
                newScope7.TargetMetaClass = PlotPlan.SystemMetaClass(environment);
                if (newScope7.IsNewInstance)
                {
                    AddScopeProperties(newScope7);
                }
                newScope7.Save();
                linkedScopes.Add(newScope7);


                // PReparation Document
                DalvavoMetaClassScope newScope8 = scopeClass.CreateNewInstance(new Guid("C9545B3F-0BC3-434B-B2EC-EEA0E61F7FCB"), true) as DalvavoMetaClassScope;
                newScope8.Name = "MCS_PREPARATION_DOCUMENTS";
                newScope8.Description = "Preparation Documents Scope";
                newScope8.TargetMetaClass = PreparationDocument.SystemMetaClass(environment);
                if (newScope8.IsNewInstance)
                {
                    AddScopeProperties(newScope8);
                }
                newScope8.Save();
                linkedScopes.Add(newScope8);


                // Punchpoint Attachment
                DalvavoMetaClassScope newScope9 = scopeClass.CreateNewInstance(new Guid("4CF553CD-E710-4BD3-83CD-97DDE39F4957"), true) as DalvavoMetaClassScope;
                newScope9.Name = "MCS_PP_ATTACHEMENTS";
                newScope9.Description = "Punchpoint Attachements Scope";
                newScope9.TargetMetaClass = PunchpointAttachment.SystemMetaClass(environment);
                if (newScope9.IsNewInstance)
                {
                    AddScopeProperties(newScope9);
                }
                newScope9.Save();
                creationEnabledScopes.Add(newScope9);


                // QuickAccess
                DalvavoMetaClassScope newScope12 = scopeClass.CreateNewInstance(new Guid("023b783e-134a-4048-8c97-8878f7ae7fa9"), true) as DalvavoMetaClassScope;
                newScope12.Name = "MCS_QUCKACCESS";
                newScope12.Description = "Quck Access Scope";
                newScope12.TargetMetaClass = QuickAccessItem.SystemMetaClass(environment);
                if (newScope12.IsNewInstance)
                {
                    AddScopeProperties(newScope12);
                }
                newScope12.Save();
                linkedScopes.Add(newScope12);


                // Scopechange Attachment
                DalvavoMetaClassScope newScope13 = scopeClass.CreateNewInstance(new Guid("BE2258C2-C1D6-4A39-ABA0-7D0F51DFC54D"), true) as DalvavoMetaClassScope;
                newScope13.Name = "MCS_SC_ATTACHEMENTS";
                newScope13.Description = "Scopechange Attachements Scope";
                newScope13.TargetMetaClass = ScopeChangeAttachment.SystemMetaClass(environment);
                if (newScope13.IsNewInstance)
                {
                    AddScopeProperties(newScope13);
                }
                newScope13.Save();
                creationEnabledScopes.Add(newScope13);


                // SCurveDoc 
                DalvavoMetaClassScope newScope14 = scopeClass.CreateNewInstance(new Guid("2fd15d15-a9b9-47e5-9ada-100dc61623ac"), true) as DalvavoMetaClassScope;
                newScope14.Name = "MCS_SCURVE_DOCUMENTS";
                newScope14.Description = "S-Curve and Daily Meetings Scope";
                newScope14.TargetMetaClass = SCurveDoc.SystemMetaClass(environment);
                if (newScope14.IsNewInstance)
                {
                    AddScopeProperties(newScope14);
                }
                newScope14.Save();
                linkedScopes.Add(newScope14); 


                // Timesheet
                DalvavoMetaClassScope newScope4 = scopeClass.CreateNewInstance(new Guid("3977A9F3-B390-4A20-A767-951B13CA2ED5"), true) as DalvavoMetaClassScope;
                newScope4.Name = "MCS_TIMESHEETS";
                newScope4.Description = "Timesheets Scope";
                newScope4.TargetMetaClass = Timesheet.SystemMetaClass(environment);
                if (newScope4.IsNewInstance)
                {
                    AddScopeProperties(newScope4);
                }
                newScope4.Save();
                creationEnabledScopes.Add(newScope4);
            }

            // The CREATIONENABLED flag is set on the timesheet, execution document and attachment
            // scopes, not on the ones that are only linked.
            AddToSysrelContext(templateContext, linkedScopes, creationEnabledScopes);

            CYVIVEXClassList<ContextScope> returnList = new CYVIVEXClassList<ContextScope>();
            // AddRangeUnique drops duplicates, so a scope placed in both lists would appear only
            // once; linked scopes come first in the result.
            returnList.AddRangeUnique(linkedScopes);
            returnList.AddRangeUnique(creationEnabledScopes);
            return returnList;
        }

        /// <summary>
        /// Same steps as the document builder, for content classes. The punchpoint scopes, the
        /// operation scope and the filter scope are creation-enabled; the rest are only linked. The
        /// company, operation and work-order scopes use the UIDs that AddScopeProperties checks, so
        /// their property rules depend on them.
        /// </summary>
        static private CYVIVEXClassList<ContextScope> CreateContentScopes(CYVIVEXEnvironment environment, DalvavoContext templateContext)
        {
            CYVIVEXClassList<ContextScope> linkedScopes = new CYVIVEXClassList<ContextScope>();
            CYVIVEXClassList<ContextScope> creationEnabledScopes = new CYVIVEXClassList<ContextScope>();

            // With no content scope meta class, nothing is created and both lists reach
            // AddToSysrelContext empty.
            MetaClass scopeClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_CONTENT_SCOPE_UID);
            if (scopeClass != null)
            {
                //Punchpoint
                DalvavoMetaClassScope newScope1 = scopeClass.CreateNewInstance(new Guid("574CD180-27D7-40A2-B008-82A8B7D65874"), true) as DalvavoMetaClassScope;
                newScope1.Name = "MCS_PUNCHPOINTS";
                newScope1.Description = "Punchpoints Scope";
                newScope1.TargetMetaClass = PunchPoint.SystemMetaClass(environment);
                if (newScope1.IsNewInstance)
                {
                    AddScopeProperties(newScope1);
                }
                // Looked up once and reused for all four punchpoint priority scopes and the
                // operation scope below, so these variables must be assigned before those scopes.
                Relationship remainInCreationRelation = environment.GetSystemRelation(SystemObjects.RELATION_REMAIN_IN_CREATION);
                RelationalObject remainClass = environment.CYVIVEXDataFactory().MetaClass(RemainAtCreationClassification.GUID);
                // Unlike the property entries, this relation is added on every run, whether the
                // scope is new or reused.
                newScope1.AddRelation(remainInCreationRelation, remainClass);

                newScope1.Save();
                creationEnabledScopes.Add(newScope1);


                //PP_A
                DalvavoMetaClassScope newScope10 = scopeClass.CreateNewInstance(new Guid("7ec2ca5e-6379-41dd-a5b0-9f46d3807310"), true) as DalvavoMetaClassScope;
                newScope10.Name = "MCS_PUNCHPOINTS_A";
                newScope10.Description = "Punchpoints Prio A Scope";
                newScope10.TargetMetaClass = PunchPointA.SystemMetaClass(environment);
                if (newScope10.IsNewInstance)
                {
                    AddScopeProperties(newScope10);
                }
                // Each punchpoint priority scope gets the same remain-in-creation link as the base
                // punchpoint scope.
                newScope10.AddRelation(remainInCreationRelation, remainClass);
                newScope10.Save();
                creationEnabledScopes.Add(newScope10);


                // PP_B
                DalvavoMetaClassScope newScope11 = scopeClass.CreateNewInstance(new Guid("afd595c2-b10f-4ce9-adb7-ba0418a35dd8"), true) as DalvavoMetaClassScope;
                newScope11.Name = "MCS_PUNCHPOINTS_B";
                newScope11.Description = "Punchpoints Prio B Scope";
                newScope11.TargetMetaClass = PunchPointB.SystemMetaClass(environment);
                if (newScope11.IsNewInstance)
                {
                    AddScopeProperties(newScope11);
                }
                newScope11.AddRelation(remainInCreationRelation, remainClass);
                newScope11.Save();
                creationEnabledScopes.Add(newScope11);


                // PP_C
                DalvavoMetaClassScope newScope15 = scopeClass.CreateNewInstance(new Guid("b1f9ecef-5d3f-4a21-bd1d-71ca344b0c62"), true) as DalvavoMetaClassScope;
                newScope15.Name = "MCS_PUNCHPOINTS_C";
                newScope15.Description = "Punchpoints Prio C Scope";
                newScope15.TargetMetaClass = PunchPointC.SystemMetaClass(environment);
                if (newScope15.IsNewInstance)
                {
                    AddScopeProperties(newScope15);
                }
                newScope15.AddRelation(remainInCreationRelation, remainClass);
                newScope15.Save();
                creationEnabledScopes.Add(newScope15);


                // PP_D
                DalvavoMetaClassScope newScope16 = scopeClass.CreateNewInstance(new Guid("6240b483-400a-4efb-91c3-ed3711a31940"), true) as DalvavoMetaClassScope;
                newScope16.Name = "MCS_PUNCHPOINTS_D";
                newScope16.Description = "Punchpoints Prio D Scope";
                newScope16.TargetMetaClass = PunchPointD.SystemMetaClass(environment);
                if (newScope16.IsNewInstance)
                {
                    AddScopeProperties(newScope16);
                }
                newScope16.AddRelation(remainInCreationRelation, remainClass);
                newScope16.Save();
                creationEnabledScopes.Add(newScope16);


                // ActivityCode
                DalvavoMetaClassScope newScope2 = scopeClass.CreateNewInstance(new Guid("AD344A03-8827-416F-AF2F-DCB44CB0C9D8"), true) as DalvavoMetaClassScope;
                newScope2.Name = "MCS_ACTIVITYCODES";
                newScope2.Description = "ActivityCodes Scope";
                newScope2.TargetMetaClass = ActivityCode.SystemMetaClass(environment);
                if (newScope2.IsNewInstance)
                {
                    AddScopeProperties(newScope2);
                }
                newScope2.Save();
                linkedScopes.Add(newScope2);


                // commissioningCode
                DalvavoMetaClassScope newScope3 = scopeClass.CreateNewInstance(new Guid("E2279D48-9FE7-4792-8D99-EBF97CEA4EA0"), true) as DalvavoMetaClassScope;
                newScope3.Name = "MCS_COMMISSINNGCODES";
                newScope3.Description = "ComissiongingCodes Scope";
                newScope3.TargetMetaClass = CommissioningCode.SystemMetaClass(environment);
                if (newScope3.IsNewInstance)
                {
                    AddScopeProperties(newScope3);
                }
                newScope3.Save();
                linkedScopes.Add(newScope3);


                // commissioningWorkpackage
                DalvavoMetaClassScope newScope17 = scopeClass.CreateNewInstance(new Guid("778223CA-0613-4044-91E0-3ACFE8317C92"), true) as DalvavoMetaClassScope;
                newScope17.Name = "MCS_COMMISSINNGWORKPACKAGES";
                newScope17.Description = "ComissiongingWorkpackage Scope";
                newScope17.TargetMetaClass = CommissioningWorkpackage.SystemMetaClass(environment);
                if (newScope17.IsNewInstance)
                {
                    AddScopeProperties(newScope17);
                }
                newScope17.Save();
                linkedScopes.Add(newScope17);


                // Company
                DalvavoMetaClassScope newScope4 = scopeClass.CreateNewInstance(GuidUtility.DALVAVO_COMPANY_SCOPE_UID, true) as DalvavoMetaClassScope;
                // Created under GuidUtility.DALVAVO_COMPANY_SCOPE_UID, which turns on the company
                // branch in AddScopeProperties.
                newScope4.Name = "MCS_COMPANIES";
                newScope4.Description = "Companies Scope";
                newScope4.TargetMetaClass = Company.SystemMetaClass(environment);
                if (newScope4.IsNewInstance)
                {
                    AddScopeProperties(newScope4);
                }
                newScope4.Save();
                linkedScopes.Add(newScope4);


                //Functionality
                DalvavoMetaClassScope newScope5 = scopeClass.CreateNewInstance(new Guid("0ECB9DF1-B6C4-4BD4-A642-4D2B2CCD849B"), true) as DalvavoMetaClassScope;
                newScope5.Name = "MCS_FUNCTIONALITIES";
                newScope5.Description = "Functionalities Scope";
                newScope5.TargetMetaClass = Functionality.SystemMetaClass(environment);
                if (newScope5.IsNewInstance)
                {
                    AddScopeProperties(newScope5);
                }
                newScope5.Save();
                linkedScopes.Add(newScope5);


                //Filter
                DalvavoMetaClassScope newScope20 = scopeClass.CreateNewInstance(new Guid("EE459F21-7E55-42D9-8E58-7F416C50F0D4"), true) as DalvavoMetaClassScope;
                newScope20.Name = "MCS_FILTERS";
                newScope20.Description = "Filters Scope";
                newScope20.TargetMetaClass = DalvavoFilter.SystemMetaClass(environment);
                if (newScope20.IsNewInstance)
                {
                    AddScopeProperties(newScope20);
                }
                newScope20.Save();
                creationEnabledScopes.Add(newScope20);


                //View
                DalvavoMetaClassScope newScope21 = scopeClass.CreateNewInstance(new Guid("F5967790-8754-4172-9879-C5F35982EDC3"), true) as DalvavoMetaClassScope;
                newScope21.Name = "MCS_VIEWS";
                newScope21.Description = "Views Scope";
                newScope21.TargetMetaClass = DalvavoView.SystemMetaClass(environment);
                if (newScope21.IsNewInstance)
                {
                    AddScopeProperties(newScope21);
                }
                newScope21.Save();
                linkedScopes.Add(newScope21);


                //Operation
                DalvavoMetaClassScope newScope6 = scopeClass.CreateNewInstance(GuidUtility.DALVAVO_OPERATION_SCOPE_UID, true) as DalvavoMetaClassScope;
                // Created under GuidUtility.DALVAVO_OPERATION_SCOPE_UID, which selects the
                // operation ordering rules, and it also gets the remain-in-creation link.
                newScope6.Name = "MCS_OPERATIONS";
                newScope6.Description = "Operations Scope";
                newScope6.TargetMetaClass = Operation.SystemMetaClass(environment);
                if (newScope6.IsNewInstance)
                {
                    AddScopeProperties(newScope6);
                }
                // The operation scope is the only one outside the punchpoint family that gets the
                // remain-in-creation link.
                newScope6.AddRelation(remainInCreationRelation, remainClass);
                newScope6.Save();
                creationEnabledScopes.Add(newScope6);


                //Project
                DalvavoMetaClassScope newScope7 = scopeClass.CreateNewInstance(new Guid("016016E9-C760-49BB-AF05-91752027F88D"), true) as DalvavoMetaClassScope;
                newScope7.Name = "MCS_PROJECTS";
                newScope7.Description = "Projects Scope";
                newScope7.TargetMetaClass = TurnaroundProject.SystemMetaClass(environment);
                if (newScope7.IsNewInstance)
                {
                    AddScopeProperties(newScope7);
                }
                newScope7.Save();
                linkedScopes.Add(newScope7);


                //Work-Order
                DalvavoMetaClassScope newScope8 = scopeClass.CreateNewInstance(GuidUtility.DALVAVO_WO_SCOPE_UID, true) as DalvavoMetaClassScope;
                // Created under GuidUtility.DALVAVO_WO_SCOPE_UID, so AddScopeProperties applies
                // the WorkOrder ordering and hiding rules. It is only linked, not
                // creation-enabled.
                newScope8.Name = "MCS_WORKORDER";
                newScope8.Description = "Workorders Scope";
                newScope8.TargetMetaClass = WorkOrder.SystemMetaClass(environment);
                if (newScope8.IsNewInstance)
                {
                    AddScopeProperties(newScope8);
                }
                newScope8.Save();
                linkedScopes.Add(newScope8);


                //Icon
                DalvavoMetaClassScope newScope9 = scopeClass.CreateNewInstance(GuidUtility.DALVAVO_ICON_SCOPE_UID, true) as DalvavoMetaClassScope;
                newScope9.Name = "MCS_ICON";
                newScope9.Description = "Icons Scope";
                newScope9.TargetMetaClass = CompanyIcon.SystemMetaClass(environment);
                if (newScope9.IsNewInstance)
                {
                    AddScopeProperties(newScope9);
                }
                newScope9.Save();
                linkedScopes.Add(newScope9);


                //SubSystem
                DalvavoMetaClassScope newScope19 = scopeClass.CreateNewInstance(new Guid("b3549ebc-f8eb-4131-a80b-9ebefa554b12"), true) as DalvavoMetaClassScope;
                newScope19.Name = "MCS_SUBSYSTEMS";
                newScope19.Description = "SubSystems Scope";
                newScope19.TargetMetaClass = SubSystem.SystemMetaClass(environment);
                if (newScope19.IsNewInstance)
                {
                    AddScopeProperties(newScope19);
                }
                
                newScope19.Save();
                linkedScopes.Add(newScope19);
            }

            // Only the scopes gathered in creationEnabledScopes (punchpoints, filters, operations)
            // get CREATIONENABLED set to true.
            AddToSysrelContext(templateContext, linkedScopes, creationEnabledScopes);

            CYVIVEXClassList<ContextScope> returnList = new CYVIVEXClassList<ContextScope>();
            returnList.AddRangeUnique(linkedScopes);
            returnList.AddRangeUnique(creationEnabledScopes);
            return returnList;
        }

        /// <summary>
        /// Builds the customizing scope, which is only linked, and the DALVAVO user scope, which is
        /// creation-enabled, then attaches both to the template context.
        /// </summary>
        static private CYVIVEXClassList<ContextScope> CreateInfrastructureScopes(CYVIVEXEnvironment environment, DalvavoContext templateContext)
        {
            CYVIVEXClassList<ContextScope> linkedScopes = new CYVIVEXClassList<ContextScope>();

            CYVIVEXClassList<ContextScope> creationEnabledScopes = new CYVIVEXClassList<ContextScope>();

            MetaClass scopeClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_INFRA_SCOPE_UID);
            if (scopeClass != null)
            {
                // UI Customizing
                DalvavoMetaClassScope newScope3 = scopeClass.CreateNewInstance(new Guid("0ADE02A9-363C-4BC5-96AC-E953D32DFF9D"), true) as DalvavoMetaClassScope;
                newScope3.Name = "MCS_CUSTOMIZINGS";
                newScope3.Description = "Customizings Scope";
                // This target is looked up by UID through the data factory rather than with a
                // SystemMetaClass helper; a null result would leave the scope with no target.
                newScope3.TargetMetaClass = environment.CYVIVEXDataFactory().MetaClass(UICustomizingMetaClass.UID); 
                if (newScope3.IsNewInstance)
                {
                    AddScopeProperties(newScope3);
                }
                
                newScope3.Save();
                linkedScopes.Add(newScope3);


                // dalvavoUser
                DalvavoMetaClassScope newScope7 = scopeClass.CreateNewInstance(GuidUtility.DALVAVO_USER_SCOPE_UID, true) as DalvavoMetaClassScope;
                newScope7.Name = "MCS_DALVAVO_USERS";
                newScope7.Description = "Dalvavo Users Scope";
                newScope7.TargetMetaClass = DalvavoUser.SystemMetaClass(environment);
                if (newScope7.IsNewInstance)
                {
                    AddScopeProperties(newScope7);
                }
                newScope7.Save();
                // Users are the only creation-enabled infrastructure scope.
                creationEnabledScopes.Add(newScope7);
            }

            // The user scope is the one flagged creation-enabled here, while the customizing scope
            // is only linked.
            AddToSysrelContext(templateContext, linkedScopes, creationEnabledScopes);


            CYVIVEXClassList<ContextScope> returnList = new CYVIVEXClassList<ContextScope>();
            returnList.AddRangeUnique(linkedScopes);
            returnList.AddRangeUnique(creationEnabledScopes);
            return returnList;
        }

        /// <summary>
        /// Creates the company query scope and links it to the template context without a creation
        /// flag. If the query scope meta class is missing, an empty list is returned and nothing is
        /// linked.
        /// </summary>
        static private CYVIVEXClassList<ContextScope> CreateQueryScopes(CYVIVEXEnvironment environment, DalvavoContext templateContext)
        {
            CYVIVEXClassList<ContextScope> linkedScopes = new CYVIVEXClassList<ContextScope>();

            // The DALVAVO_QCS_COMPANY_UID used below is the same UID that AddScopeProperties
            // writes as FILTER_QUERY, so responsibility and contractor fields filter through this
            // scope.
            MetaClass scopeClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_QUERY_SCOPE_UID);
            if (scopeClass != null)
            {
                //Company Query Scope
                var newScope = scopeClass.CreateNewInstance(GuidUtility.DALVAVO_QCS_COMPANY_UID, true) as DalvavoQueryScope;
                // The query instance is fetched or created from the offline query meta class. The
                // scope is then given the offline query classification before it is saved, and
                // that relation is added again on every run.
                newScope.Name = "QCS_COMPANY";
                newScope.Description = "Company Query Scope";

                //Set Query
                newScope.QueryInstance = (environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_OFFLINE_QUERY_UID).GetOrCreateInstance(QueryContentProvider.QUERY_COMPANY_UID) as Kernel.Query);

                //Add Offline Query Classification
                newScope.AddRelation("SYSREL_SCOPE_CLASSIFICATION", SystemDesignMetaClass.GetSystemClassification(environment, OfflineQueryClassification.GUID));
                // There is no IsNewInstance check here, so name, query and classification are
                // applied each time this runs.
                newScope.Save();
                linkedScopes.Add(newScope);
            }

            // Null is passed for the creation-enabled list, so this scope's relation never gets
            // CREATIONENABLED set.
            AddToSysrelContext(templateContext, linkedScopes, null);

            // The linked list is returned directly, since there is only one list to merge.
            return linkedScopes;
        }

        /// <summary>
        /// Creates or reuses the application object under its fixed UID. If the application meta
        /// class is missing, the result is empty.
        /// </summary>
        static private CYVIVEXClassList<RelationalObject> CreateApplicationContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<RelationalObject> returnList = new CYVIVEXClassList<RelationalObject>();

            MetaClass applicationClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_APPLICATION_UID);

            if (applicationClass != null)
            {
                // The name and description are written again and the object saved, even when the
                // instance already existed.
                RelationalObject dalvavoApp = applicationClass.GetOrCreateInstance(GuidUtility.DALVAVO_APP_UID);
                dalvavoApp.Name = "APP_DALVAVO";
                dalvavoApp.Description = "DALVAVO Application";
                dalvavoApp.Save();
                returnList.Add(dalvavoApp);
            }


            return returnList;
        }


        /// <summary>
        /// Public entry point. Builds contexts and scopes first, then the application, and links
        /// the application to the slot context only when both exist. It returns everything created:
        /// contexts, scopes and the application.
        /// </summary>
        static public CYVIVEXClassList<RelationalObject> CreateACMContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<RelationalObject> returnList = new CYVIVEXClassList<RelationalObject>();

            // The context list goes first, so it also holds every scope; the slot context is found
            // in this combined list below.
            returnList.AddRange(CreateContextContent(environment));
            returnList.AddRange(CreateApplicationContent(environment));

            // Both objects are found by their fixed UIDs in the combined list rather than kept
            // from the builder calls.
            RelationalObject slotContext = returnList.FirstOrDefault(x => x.UID == GuidUtility.DALVAVO_SLOT_CONTEXT_UID);
            RelationalObject dalvavoApp = returnList.FirstOrDefault(x => x.UID == GuidUtility.DALVAVO_APP_UID);

            // If either builder found no meta class, its object is missing and the wallpaper slot
            // link is skipped without error.
            if (slotContext != null && dalvavoApp != null)
            {
                Relationship relslot = environment.GetSystemRelation(SystemObjects.RELATION_WALLPAPER_SLOT);
                // The relation is added from the application to the slot context, so only the
                // application is saved afterwards.
                dalvavoApp.AddRelation(relslot, slotContext);
                dalvavoApp.Save();
            }

            // Callers get the template context, slot context, all scopes and the application in
            // one list.
            return returnList;
        }
    }
}
