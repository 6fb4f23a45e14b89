/*
 * Builds and saves the stock view records for the DALVAVO content library: one template view, one
 * default view that inherits from it, and the reference and functionality view items attached to
 * the template. CreateViewContent is the only entry point. It fetches both views through
 * GetOrCreateInstance with fixed ids and saves them. It then passes the template to two private
 * helpers, and each helper creates, configures and saves its items, relates every item to the
 * template under SYSREL_VIEW, and returns them. The template is the only state the helpers share,
 * and it is saved once more after both have run, so a Save follows their relation calls.
 */
using CYVIVEX.Content;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.DefaultContent;
using CYVIVEX.DALVAVO.SystemDefinitions;
using System;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Holds no state beyond the fixed ids and names below. Every method is static and takes the
    /// environment whose data factory supplies the metaclasses, so results depend entirely on what
    /// that factory returns.
    /// </summary>
    internal static class ViewContentProvider
    {
        // View Items
        public static Guid PUNCHPOINT_VIEW = Guid.Parse("512b1253-6dcf-459e-b39f-80c0d9f325eb");
        /// <summary>
        /// Fixed ids for the punchpoint A to D reference view items, alongside the general
        /// PUNCHPOINT_VIEW above. CreateStandardViewItemContent passes each one to
        /// GetOrCreateInstance, so every run asks for the same records.
        /// </summary>
        public static Guid PUNCHPOINT_A_VIEW = Guid.Parse("71f34097-e075-46a3-941f-2483ddb5a1dc");
        public static Guid PUNCHPOINT_B_VIEW = Guid.Parse("3459a9b6-7ec6-4656-b301-d21667689caf");
        public static Guid PUNCHPOINT_C_VIEW = Guid.Parse("4a377e77-e617-4bfc-9772-df02fd13f621");
        public static Guid PUNCHPOINT_D_VIEW = Guid.Parse("946c25a8-b2d4-4d2e-9383-4183f89088b6");
        /// <summary>
        /// Ids for the scope-change attachment and punchpoint attachment reference items, both read
        /// by CreateStandardViewItemContent when it fetches those items.
        /// </summary>
        public static Guid SCOPE_CHANGE_ATTACHEMENT_VIEW_ITEM = Guid.Parse("c942b4f0-cd69-4fea-9c15-b7d11debd93b");
        public static Guid PP_ATTACHEMENT_VIEW_ITEM = Guid.Parse("089544c9-c160-45e8-82a7-67f3defbaf4e");
        /// <summary>
        /// Id of the reference item that lists execution documents under a work order through
        /// LK_WORKORDER_NUMBER.
        /// </summary>
        public static Guid WORKORDER_EXECUTION_DOCUMENT_VIEW_ITEM = Guid.Parse("df751a74-6b85-4c56-9c14-53548c80f0f9");
        /// <summary>
        /// Its value is the same literal that CreateFunctionalityViewItemContent parses for the
        /// quick-access functionality item, so both name one id, although that method parses the
        /// string itself instead of reading this field.
        /// </summary>
        public static Guid QUICK_ACCESS_VIEW_ITEM = Guid.Parse("2a67ec98-4d80-43f2-8d75-f23fd0277ea0");
        /// <summary>
        /// Id of the reference item that links SubSystem and WorkOrder through LK_SUBSYSTEM.
        /// </summary>
        public static Guid SUBSYSTEM_WORKORDER_VIEW_ITEM = Guid.Parse("e996d56a-0b68-47dd-9022-d59bd57abbc9");

        // Common Strings for ViewItems
        public const string FUNC_COMPANYVIEWITEM = "VI_COMPANIES";
        /// <summary>
        /// Names given to the users and companies functionality items. Both items carry
        /// FunctionalityType.Communication, so apart from their ids these names are the only thing
        /// that tells them apart.
        /// </summary>
        public const string FUNC_USERSVIEWITEM = "VI_USERS";

        /// <summary>
        /// Returns an empty list when the content-view metaclass is not found, and creates nothing
        /// in that case. Otherwise the list holds the template, then the default view, then the
        /// fifteen standard reference items, then the thirteen functionality items, in that order.
        /// </summary>
        public static CYVIVEXClassList<ContentClass> CreateViewContent(CYVIVEXEnvironment environment)
        {
            var result = new CYVIVEXClassList<ContentClass>();
            // If this lookup yields null, neither helper runs, so no view item is created either.
            var metaClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_CONTENT_VIEW_UID);
            if (metaClass != null)
            {
                // Create the standard-view as an Inheritance-item for the rest of the views, like a templateview
                var templateView = metaClass.GetOrCreateInstance(GuidUtility.DALVAVO_TEMPLATE_VIEW_UID) as DalvavoContentView;
                // The as cast yields null when the returned instance is not a DalvavoContentView,
                // and this assignment would then throw NullReferenceException; every as cast in
                // this class behaves the same way.
                templateView.Name = "VIEW_DALVAVO_TEMPLATE";
                templateView.Description = "DALVAVO Template View";
                // Saved before the default view takes it as Inheritance and before any view item
                // is related to it.
                templateView.Save();
                result.Add(templateView); // Add itself to the functionality for save in the Library-Content

                // The default view is fetched by its own fixed id and placed on wallpaper slot 01;
                // SHOW_ON_WALLPAPER stores the enum as its int value.
                var defaultView = metaClass.GetOrCreateInstance(Guid.Parse("7251B92E-461F-40F9-9D07-572107F0AD96")) as DalvavoContentView;
                defaultView.Name = "VIEW_DALVAVO_SLOT01";
                defaultView.Description = "DALVAVO View (Slot 01)";
                defaultView.SHOW_ON_WALLPAPER = (int)WallpaperSlot.Slot01;
                // Inheritance points at the template, which is the record that every view item
                // below is related to. The default view itself receives no SYSREL_VIEW relations
                // in this class.
                defaultView.Inheritance = templateView;
                defaultView.Save();
                result.Add(defaultView); // Add itself to the functionality for save in the Library-Content

                // Both helpers add SYSREL_VIEW relations to templateView but save only the items
                // they create. Standard reference items are appended to the result before
                // functionality items.
                result.AddRange(CreateStandardViewItemContent(environment, templateView));
                result.AddRange(CreateFunctionalityViewItemContent(environment, templateView));

                templateView.Save();
            }

            return result;
        }

        /// <summary>
        /// Creates the fifteen reference view items, each linking a defined metaclass to a children
        /// metaclass through a named LK_ property, and relates each one to the template as it goes.
        /// Every block follows the same steps: fetch by fixed id, set the fields, Save, add to the
        /// list, then AddRelation. As a result, the order of the returned list matches the order of
        /// the template's relations.
        /// </summary>
        private static CYVIVEXClassList<ContentClass> CreateStandardViewItemContent(CYVIVEXEnvironment environment, DalvavoContentView templateView)
        {
            var references = new CYVIVEXClassList<ContentClass>();

            // Reference items come from their own metaclass, separate from the views. If it is
            // missing, the whole block is skipped, the template gets no standard relations, and an
            // empty list is returned.
            var refViewItemMetaClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_STD_REFERENCE_VIEW_ITEM_UID);
            if (refViewItemMetaClass != null)
            {
                // Work order to operations: operations are matched by LK_WORKORDER_NUMBER. Two
                // more work-order items below reuse this property, while the punchpoint items use
                // LK_WORKORDER instead.
                var wo2OPViewItem = refViewItemMetaClass.GetOrCreateInstance(Guid.Parse("BF11976E-E8DD-49F2-ACC0-F30E43931DA1")) as DalvavoReferenceViewItem;
                wo2OPViewItem.Name = "VI_OPERATIONS";
                wo2OPViewItem.Description = "Standard - ViewItem (Operations)";
                wo2OPViewItem.EvaluateRelationReverse = true; // Workorder(ChildObject):RelationProperty -< Operation(Parent):Value
                wo2OPViewItem.ReferencePropertyName = "LK_WORKORDER_NUMBER";
                wo2OPViewItem.ChildrenMetaClassType = Operation.SystemMetaClass(environment);
                wo2OPViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                wo2OPViewItem.Save();
                references.Add(wo2OPViewItem);

                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", wo2OPViewItem);

                // ************************************************************************

                var op2TSViewItem = refViewItemMetaClass.GetOrCreateInstance(Guid.Parse("3a9827e5-1ff5-4f70-842c-f06ff482dc99")) as DalvavoReferenceViewItem;
                // Operation to timesheets through LK_OPERATION_NUMBER, the same property that the
                // scope-change attachment item uses next.
                op2TSViewItem.Name = "VI_TIMESHEETS";
                op2TSViewItem.Description = "Standard - ViewItem (Timesheets)";
                op2TSViewItem.EvaluateRelationReverse = true;  // Operation(ChildObject):RelationProperty -< Timesheet(Parent):Value
                op2TSViewItem.ReferencePropertyName = "LK_OPERATION_NUMBER";
                op2TSViewItem.ChildrenMetaClassType = Timesheet.SystemMetaClass(environment);
                op2TSViewItem.DefinedMetaClass = Operation.SystemMetaClass(environment);
                op2TSViewItem.Save();
                references.Add(op2TSViewItem);

                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", op2TSViewItem);

                // ************************************************************************

                var op2SCAViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.SCOPE_CHANGE_ATTACHEMENT_VIEW_ITEM) as DalvavoReferenceViewItem;
                // Fetched by the SCOPE_CHANGE_ATTACHEMENT_VIEW_ITEM field rather than an inline
                // literal, like the execution-document, punchpoint, attachment and subsystem items
                // that follow.
                op2SCAViewItem.Name = "VI_SCOPE_CHANGE_ATTACHEMENT";
                op2SCAViewItem.Description = "Standard - ViewItem (Scope Change Attachements)";
                op2SCAViewItem.EvaluateRelationReverse = true;  // Operation(ChildObject):RelationProperty -< ScopeChangeAttachment(Parent):Value
                op2SCAViewItem.ReferencePropertyName = "LK_OPERATION_NUMBER";
                op2SCAViewItem.ChildrenMetaClassType = ScopeChangeAttachment.SystemMetaClass(environment);
                op2SCAViewItem.DefinedMetaClass = Operation.SystemMetaClass(environment);
                op2SCAViewItem.Save();
                references.Add(op2SCAViewItem);

                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", op2SCAViewItem);

                // ************************************************************************

                var wo2EDViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.WORKORDER_EXECUTION_DOCUMENT_VIEW_ITEM) as DalvavoReferenceViewItem;
                // Work order to execution documents, again keyed by LK_WORKORDER_NUMBER and
                // defined on WorkOrder.
                wo2EDViewItem.Name = "VI_WORKORDER_EXECUTION_DOCUMENT";
                wo2EDViewItem.Description = "Standard - ViewItem (WorkOrder Execution Document)";
                wo2EDViewItem.EvaluateRelationReverse = true;  // Workorder(ChildObject):RelationProperty -< ExecutionDocument(Parent):Value
                wo2EDViewItem.ReferencePropertyName = "LK_WORKORDER_NUMBER";
                wo2EDViewItem.ChildrenMetaClassType = ExecutionDocument.SystemMetaClass(environment);
                wo2EDViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                wo2EDViewItem.Save();
                references.Add(wo2EDViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", wo2EDViewItem);

                // ************************************************************************

                // Punchpoints

                var wo2PPViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.PUNCHPOINT_VIEW) as DalvavoReferenceViewItem;
                // The name VI_PUNCHPOINTS is also given to the punchpoint functionality item. The
                // two belong to different metaclasses and differ by id, so within this class's
                // output the name alone does not single out one of them.
                wo2PPViewItem.Name = "VI_PUNCHPOINTS";
                wo2PPViewItem.Description = "Standard - ViewItem (Punchpoints)";
                wo2PPViewItem.EvaluateRelationReverse = true;  // Workorder(ChildObject):RelationProperty -< Punchpoints(Parent):Value
                wo2PPViewItem.ReferencePropertyName = "LK_WORKORDER";
                wo2PPViewItem.ChildrenMetaClassType = PunchPoint.SystemMetaClass(environment);
                wo2PPViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                wo2PPViewItem.Save();
                references.Add(wo2PPViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", wo2PPViewItem);

                // ************************************************************************

                var wo2APViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.PUNCHPOINT_A_VIEW) as DalvavoReferenceViewItem;
                // The A to D punchpoint items differ from the general one, and from each other,
                // only in id, name, description and children metaclass. All of them read
                // LK_WORKORDER and are defined on WorkOrder.
                wo2APViewItem.Name = "VI_PUNCHPOINTS_A";
                wo2APViewItem.Description = "Standard - ViewItem (Punchpoints A)";
                wo2APViewItem.EvaluateRelationReverse = true;  // Workorder(ChildObject):RelationProperty -< Punchpoints(Parent):Value
                wo2APViewItem.ReferencePropertyName = "LK_WORKORDER";
                wo2APViewItem.ChildrenMetaClassType = PunchPointA.SystemMetaClass(environment);
                wo2APViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                wo2APViewItem.Save();
                references.Add(wo2APViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", wo2APViewItem);

                // ************************************************************************

                var wo2BPViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.PUNCHPOINT_B_VIEW) as DalvavoReferenceViewItem;
                wo2BPViewItem.Name = "VI_PUNCHPOINTS_B";
                wo2BPViewItem.Description = "Standard - ViewItem (Punchpoints B)";
                wo2BPViewItem.EvaluateRelationReverse = true;  // Workorder(ChildObject):RelationProperty -< Punchpoints(Parent):Value
                wo2BPViewItem.ReferencePropertyName = "LK_WORKORDER";
                wo2BPViewItem.ChildrenMetaClassType = PunchPointB.SystemMetaClass(environment);
                wo2BPViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                wo2BPViewItem.Save();
                references.Add(wo2BPViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", wo2BPViewItem);

                // ************************************************************************

                var wo2CPViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.PUNCHPOINT_C_VIEW) as DalvavoReferenceViewItem;
                wo2CPViewItem.Name = "VI_PUNCHPOINTS_C";
                wo2CPViewItem.Description = "Standard - ViewItem (Punchpoints C)";
                wo2CPViewItem.EvaluateRelationReverse = true;  // Workorder(ChildObject):RelationProperty -< Punchpoints(Parent):Value
                wo2CPViewItem.ReferencePropertyName = "LK_WORKORDER";
                wo2CPViewItem.ChildrenMetaClassType = PunchPointC.SystemMetaClass(environment);
                wo2CPViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                wo2CPViewItem.Save();
                references.Add(wo2CPViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", wo2CPViewItem);

                // ************************************************************************

                var wo2DPViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.PUNCHPOINT_D_VIEW) as DalvavoReferenceViewItem;
                wo2DPViewItem.Name = "VI_PUNCHPOINTS_D";
                wo2DPViewItem.Description = "Standard - ViewItem (Punchpoints D)";
                wo2DPViewItem.EvaluateRelationReverse = true;  // Workorder(ChildObject):RelationProperty -< Punchpoints(Parent):Value
                wo2DPViewItem.ReferencePropertyName = "LK_WORKORDER";
                wo2DPViewItem.ChildrenMetaClassType = PunchPointD.SystemMetaClass(environment);
                wo2DPViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                wo2DPViewItem.Save();
                references.Add(wo2DPViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", wo2DPViewItem);

                // ************************************************************************

                var pp2PPAViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.PP_ATTACHEMENT_VIEW_ITEM) as DalvavoReferenceViewItem;
                // An attachment item one level down. Its defined metaclass is the general
                // PunchPoint class rather than the A to D variants, and attachments are found
                // through LK_PUNCHPOINT.
                pp2PPAViewItem.Name = "VI_PP_ATTACHEMENT";
                pp2PPAViewItem.Description = "Standard - ViewItem (Punchpoint Attachements)";
                pp2PPAViewItem.EvaluateRelationReverse = true;  // PunchPoint(ChildObject):RelationProperty -< PunchpointAttachment(Parent):Value
                pp2PPAViewItem.ReferencePropertyName = "LK_PUNCHPOINT";
                pp2PPAViewItem.ChildrenMetaClassType = PunchpointAttachment.SystemMetaClass(environment);
                pp2PPAViewItem.DefinedMetaClass = PunchPoint.SystemMetaClass(environment);
                pp2PPAViewItem.Save();
                references.Add(pp2PPAViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", pp2PPAViewItem);

                // ************************************************************************

                var ss2WOViewItem = refViewItemMetaClass.GetOrCreateInstance(ViewContentProvider.SUBSYSTEM_WORKORDER_VIEW_ITEM) as DalvavoReferenceViewItem;
                // Here WorkOrder is the children type and SubSystem the defined one, the reverse
                // of the items above where WorkOrder is the defined side. The two are linked by
                // LK_SUBSYSTEM.
                ss2WOViewItem.Name = "VI_SubSystem_WorkOrder";
                ss2WOViewItem.Description = "Standard - ViewItem (Workorders)";
                ss2WOViewItem.EvaluateRelationReverse = true;  // SubSystem(ChildObject):RelationProperty -< Workorder(Parent):Value
                ss2WOViewItem.ReferencePropertyName = "LK_SUBSYSTEM";
                ss2WOViewItem.ChildrenMetaClassType = WorkOrder.SystemMetaClass(environment);
                ss2WOViewItem.DefinedMetaClass = SubSystem.SystemMetaClass(environment);
                ss2WOViewItem.Save();
                references.Add(ss2WOViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", ss2WOViewItem);

                // ************************************************************************

                var woPlotPlanViewItem = refViewItemMetaClass.GetOrCreateInstance(Guid.Parse("6B8E1B25-9AFE-4E20-B153-0ABA4C3A343F")) as DalvavoReferenceViewItem;
                // The only standard item with EvaluateRelationReverse set to false; the other
                // fourteen set it to true. Its LK_PLOT_PLANT_NUMBER link is therefore evaluated in
                // the opposite direction from theirs.
                woPlotPlanViewItem.Name = "VI_Workorder_PlotPlan";
                woPlotPlanViewItem.Description = "Standard - ViewItem (Workorder PlotPlan)";
                woPlotPlanViewItem.EvaluateRelationReverse = false;
                woPlotPlanViewItem.ReferencePropertyName = "LK_PLOT_PLANT_NUMBER";
                woPlotPlanViewItem.ChildrenMetaClassType = PlotPlan.SystemMetaClass(environment);
                woPlotPlanViewItem.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                woPlotPlanViewItem.Save();
                references.Add(woPlotPlanViewItem);
                // Add View to Template
                templateView.AddRelation("SYSREL_VIEW", woPlotPlanViewItem);

                // ************************************************************************

                var woPreparationDocView = refViewItemMetaClass.GetOrCreateInstance(Guid.Parse("ae2e6ff4-5847-42e3-99cc-a8dcfb42b47f")) as DalvavoReferenceViewItem;
                // Preparation documents hang off the work order by LK_WORKORDER_NUMBER, the third
                // item here to use that property.
                woPreparationDocView.Name = "VI_Workorder_PreparationDocument";
                woPreparationDocView.Description = "Standard - ViewItem (Workorder PreparationDocument)";
                woPreparationDocView.EvaluateRelationReverse = true;  // Workorder(ChildObject):RelationProperty -< PreparationDocument(Parent):Value
                woPreparationDocView.ReferencePropertyName = "LK_WORKORDER_NUMBER";
                woPreparationDocView.ChildrenMetaClassType = PreparationDocument.SystemMetaClass(environment);
                woPreparationDocView.DefinedMetaClass = WorkOrder.SystemMetaClass(environment);
                woPreparationDocView.Save();
                references.Add(woPreparationDocView);
                templateView.AddRelation("SYSREL_VIEW", woPreparationDocView);

                // Company is both the defined and the children metaclass, so this LK_COMPANY link
                // joins records of a single class.
                var comp2subCompViewItem = refViewItemMetaClass.GetOrCreateInstance(Guid.Parse("7d9e4653-c31d-404d-bd2b-c8767e9f680d")) as DalvavoReferenceViewItem;
                comp2subCompViewItem.Name = "VI_Company_SubCompany";
                comp2subCompViewItem.Description = "Standard - ViewItem (Company SubCompany)";
                comp2subCompViewItem.EvaluateRelationReverse = true;  // Company(ChildObject):RelationProperty -< Company(Parent):Value
                comp2subCompViewItem.ReferencePropertyName = "LK_COMPANY";
                comp2subCompViewItem.ChildrenMetaClassType = Company.SystemMetaClass(environment);
                comp2subCompViewItem.DefinedMetaClass = Company.SystemMetaClass(environment);
                comp2subCompViewItem.Save();
                references.Add(comp2subCompViewItem);
                templateView.AddRelation("SYSREL_VIEW", comp2subCompViewItem);

                // Also keyed by LK_COMPANY, but its children are DalvavoUser records. It is the
                // last relation this method adds, so the returned list ends with it.
                var comp2UserViewItem = refViewItemMetaClass.GetOrCreateInstance(Guid.Parse("92ca7ef2-fed0-4e75-9e7b-57e05127edf0")) as DalvavoReferenceViewItem;
                comp2UserViewItem.Name = "VI_Company_User";
                comp2UserViewItem.Description = "Standard - ViewItem (Company User)";
                comp2UserViewItem.EvaluateRelationReverse = true;  // Company(ChildObject):RelationProperty -< DalvavoUser(Parent):Value
                comp2UserViewItem.ReferencePropertyName = "LK_COMPANY";
                comp2UserViewItem.ChildrenMetaClassType = DalvavoUser.SystemMetaClass(environment);
                comp2UserViewItem.DefinedMetaClass = Company.SystemMetaClass(environment);
                comp2UserViewItem.Save();
                references.Add(comp2UserViewItem);
                templateView.AddRelation("SYSREL_VIEW", comp2UserViewItem);
            }
            // Empty when the reference metaclass lookup failed, in which case the caller's
            // AddRange adds nothing.
            return references;
        }

        /// <summary>
        /// Creates the thirteen functionality view items, which carry only a FUNCTIONALITY_TYPE and
        /// no metaclass link, and relates them to the template. Unlike the standard method, it
        /// saves every item first, then adds all relations, then fills the list. Both the relation
        /// order and the list order begin with punchpoints rather than following creation order.
        /// </summary>
        private static CYVIVEXClassList<ContentClass> CreateFunctionalityViewItemContent(CYVIVEXEnvironment environment,
            DalvavoContentView templateView)
        {
            var references = new CYVIVEXClassList<ContentClass>();

            // If the functionality metaclass is missing, nothing is created or related, and an
            // empty list is returned.
            var funcViewItemMetaClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_FUNC_REFERENCE_VIEW_ITEM_UID);
            if (funcViewItemMetaClass != null)
            {
                var woFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("157868C6-6D86-4290-B424-57EC3838340D")) as DalvavoFunctionalityReferenceViewItem;
                woFunctionality.Name = "VI_WORKORDERS";
                woFunctionality.Description = "Workorders (Funcionality ViewItem)";
                // FUNCTIONALITY_TYPE holds a FunctionalityType as an int; the work-order item maps
                // to TurnaroundWallpaper.
                woFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.TurnaroundWallpaper;
                woFunctionality.Save();

                var scFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("AFFB17DD-AECB-4C89-98AB-21FE53D3D98F")) as DalvavoFunctionalityReferenceViewItem;
                scFunctionality.Name = "VI_SCOPECHANGES";
                scFunctionality.Description = "Scope Changes (Funcionality ViewItem)";
                scFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.ScopeChanges;
                scFunctionality.Save();

                var activityCodeFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("CE6AE2B9-FE3C-4654-AD8B-BD9A9966F9F2")) as DalvavoFunctionalityReferenceViewItem;
                activityCodeFunctionality.Name = "VI_ACTIVITYCODES";
                activityCodeFunctionality.Description = "Activity Codes (Funcionality ViewItem)";
                activityCodeFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.ActivityCodes;
                activityCodeFunctionality.Save();

                var viewsFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("8F83D8B0-C1C6-48A5-865B-5CE627085CCD")) as DalvavoFunctionalityReferenceViewItem;
                viewsFunctionality.Name = "VI_VIEWS";
                viewsFunctionality.Description = "Views (Funcionality ViewItem)";
                viewsFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.Views;
                viewsFunctionality.Save();

                var filtersFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("561E8EB9-544B-4DCA-9D56-F481C8E7FF81")) as DalvavoFunctionalityReferenceViewItem;
                filtersFunctionality.Name = "VI_FILTERS";
                filtersFunctionality.Description = "Filters (Funcionality ViewItem)";
                filtersFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.Filters;
                filtersFunctionality.Save();

                // ************************************************************************

                var ppFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("da661a8f-daeb-4b3d-8414-8022bf7be123")) as DalvavoFunctionalityReferenceViewItem;
                ppFunctionality.Name = "VI_PUNCHPOINTS";
                ppFunctionality.Description = "Punchpoints (Funcionality ViewItem)";
                ppFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.PunchPoints;
                ppFunctionality.Save();

                // This literal equals QUICK_ACCESS_VIEW_ITEM, so this item and that field share
                // one id.
                var quickAccessFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("2a67ec98-4d80-43f2-8d75-f23fd0277ea0")) as DalvavoFunctionalityReferenceViewItem;
                quickAccessFunctionality.Name = "VI_QUICK_ACCESS";
                quickAccessFunctionality.Description = "QuickAccess (Funcionality ViewItem)";
                quickAccessFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.QuickAccessItems;
                quickAccessFunctionality.Save();

                // ************************************************************************

                var dailyMeetingsFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("3c9305b5-913a-4eb3-9860-060c9197a5b0")) as DalvavoFunctionalityReferenceViewItem;
                // The name and description point to daily meetings, but the type stored is
                // S_Curve.
                dailyMeetingsFunctionality.Name = "VI_SCURVE_DAILY_MEETINGS";
                dailyMeetingsFunctionality.Description = "SCurve Daily Meetings (Funcionality ViewItem)";
                dailyMeetingsFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.S_Curve;
                dailyMeetingsFunctionality.Save();

                var dailyHSEFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("635CCDF2-8379-4620-B195-B118665CCA77")) as DalvavoFunctionalityReferenceViewItem;
                dailyHSEFunctionality.Name = "VI_DAILY_HSE";
                dailyHSEFunctionality.Description = "Daily HSE (Funcionality ViewItem)";
                dailyHSEFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.DailyHSEItems;
                dailyHSEFunctionality.Save();

                var plantLayoutFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("B99E071B-9754-4249-B444-6FC8BDEF7A8D")) as DalvavoFunctionalityReferenceViewItem;
                plantLayoutFunctionality.Name = "VI_PLANT_LAYOUTS";
                plantLayoutFunctionality.Description = "Plant Layouts (Funcionality ViewItem)";
                plantLayoutFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.PlantLayouts;
                plantLayoutFunctionality.Save();

                var precomSubsystemFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("836e7cdf-0bea-495c-9857-ebd53a2257df")) as DalvavoFunctionalityReferenceViewItem;
                precomSubsystemFunctionality.Name = "VI_PRECOM_SUMSYSTEMS";
                precomSubsystemFunctionality.Description = "PreCom SubSystems (Funcionality ViewItem)";
                precomSubsystemFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.PreCom;
                precomSubsystemFunctionality.Save();

                var usersFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("4d155cb8-8365-453d-aec0-c08e4b9ae618")) as DalvavoFunctionalityReferenceViewItem;
                // Named through FUNC_USERSVIEWITEM; the company item below uses
                // FUNC_COMPANYVIEWITEM with the same Communication type.
                usersFunctionality.Name = FUNC_USERSVIEWITEM;
                usersFunctionality.Description = "Users (Functionality ViewItem)";
                usersFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.Communication;
                usersFunctionality.Save();

                var companyFunctionality = funcViewItemMetaClass.GetOrCreateInstance(Guid.Parse("d8c44f45-e9e6-4df5-8f78-90c531346eba")) as DalvavoFunctionalityReferenceViewItem;
                companyFunctionality.Name = FUNC_COMPANYVIEWITEM;
                companyFunctionality.Description = "Companies (Functionality ViewItem)";
                companyFunctionality.FUNCTIONALITY_TYPE = (int)FunctionalityType.Communication;
                companyFunctionality.Save();

                // Relations are added only after every item has been saved, in an order starting
                // with punchpoints and work orders. The template itself is saved later, by
                // CreateViewContent.
                templateView.AddRelation("SYSREL_VIEW", ppFunctionality);
                templateView.AddRelation("SYSREL_VIEW", woFunctionality);
                templateView.AddRelation("SYSREL_VIEW", scFunctionality);
                templateView.AddRelation("SYSREL_VIEW", activityCodeFunctionality);
                templateView.AddRelation("SYSREL_VIEW", viewsFunctionality);
                templateView.AddRelation("SYSREL_VIEW", filtersFunctionality);
                templateView.AddRelation("SYSREL_VIEW", quickAccessFunctionality);
                templateView.AddRelation("SYSREL_VIEW", dailyMeetingsFunctionality);
                templateView.AddRelation("SYSREL_VIEW", dailyHSEFunctionality);
                templateView.AddRelation("SYSREL_VIEW", plantLayoutFunctionality);
                templateView.AddRelation("SYSREL_VIEW", precomSubsystemFunctionality);
                templateView.AddRelation("SYSREL_VIEW", usersFunctionality);
                templateView.AddRelation("SYSREL_VIEW", companyFunctionality);

                // The list follows the same order as the relations above, so when adding an item,
                // add it to both blocks in the same position to keep them aligned.
                references.Add(ppFunctionality);
                references.Add(woFunctionality);
                references.Add(scFunctionality);
                references.Add(activityCodeFunctionality);
                references.Add(viewsFunctionality);
                references.Add(filtersFunctionality);
                references.Add(quickAccessFunctionality);
                references.Add(dailyMeetingsFunctionality);
                references.Add(dailyHSEFunctionality);
                references.Add(plantLayoutFunctionality);
                references.Add(precomSubsystemFunctionality);
                references.Add(usersFunctionality);
                references.Add(companyFunctionality);
            }

            // Empty when the functionality metaclass was not found.
            return references;
        }
    }
}
