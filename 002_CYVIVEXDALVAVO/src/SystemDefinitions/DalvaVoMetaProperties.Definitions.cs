/*
 * Builds the DalvaVo set of MetaProperty definitions in one pass and returns them as a single
 * CYVIVEXClassList. Each definition comes from a SystemDesignMetaProperty factory call given the
 * environment, a property type, a name constant, a namespace constant and a UID constant. Its
 * Description is then set, and link and selection kinds also get a reference ID or a selective
 * list. The blocks share only the environment and the constants of the partial class. Creation
 * order and list order differ: the list is filled afterwards in its own sequence, and only that
 * sequence reaches the caller.
 */
namespace CYVIVEX.DALVAVO.SystemDefinitions
{
    using CYVIVEX.Kernel;

    /// <summary>
    /// Initialisiert alle MetaProperties der Assembly DalvaVo
    /// </summary>
    public partial class DalvaVoMetaProperties
    {
        /// <summary>
        /// Initialisiert alle MetaProperties für das BaseSystem
        /// </summary>
        public static CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            // The number class is fetched before any property is built because mpValue, near the
            // end of the method, takes it as its MetaAttribute, and that is its only use here. The
            // lookup goes through the environment passed in, so what mpValue receives depends on
            // what that environment returns for SystemObjects.CLASS_NUMBER. Moving this line below
            // the mpValue block would not compile, because the local must be declared before use.
            MetaClass mcNumber = environment.GetSystemMetaClass(SystemObjects.CLASS_NUMBER);

            // Each creator call takes the property type, the name constant, the DalvaVo namespace,
            // the UID and a flag. All of these follow the same pattern, so a new numeric field
            // only needs its own name and UID pair.
            MetaProperty mpProjectCriticalDelay = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_PROJECT_CRITICAL_DELAY, NS_SYSTEM_DALVAVO, PROPERTY_UID_PROJECT_CRITICAL_DELAY, false, 0);
            // The display text is set on the returned object after creation, not passed to the
            // factory. Changing a label means editing this assignment, while changing a property's
            // identity means editing its name or UID constant. The NUMERIC blocks in this first
            // group pass 0 as the trailing number, except where a later comment points out a
            // different value.
            mpProjectCriticalDelay.Description = "Critical delay buffer";

            // The local is named mpProjectTimeLimit but its constants are the TIMESHEET_LIMIT
            // pair. Only the constants and the UID reach the factory, so local names can be
            // changed freely. Each name constant must stay with its matching UID constant, because
            // the two together are what the factory receives.
            MetaProperty mpProjectTimeLimit = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_PROJECT_TIMESHEET_LIMIT, NS_SYSTEM_DALVAVO, PROPERTY_UID_PROJECT_TIMESHEET_LIMIT, false, 0);
            mpProjectTimeLimit.Description = "Timesheet decline limit";

            // mpRequirementQuantity is created here among the numeric fields, but it is added to
            // the list much later, next to the material and bill-of-material strings. A caller
            // that reads the list by position sees it there, not at this point.
            MetaProperty mpRequirementQuantity = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_REQUIREMENT_QUANTITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_REQUIREMENT_QUANTITY, false, 0);
            mpRequirementQuantity.Description = "Requirement Quantity";

            // This numeric block passes 500 as the trailing argument, where its NUMERIC neighbours
            // pass 0. If a new numeric property is copied from this block, the 500 is copied too.
            // Take the value from a block that matches the intended behaviour.
            MetaProperty mpPreviousValue = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_PREVIOUSVALUE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PREVIOUSVALUE, false, 500);
            mpPreviousValue.Description = "Previous value";

            // mpWork holds the numeric value, and mpWorkUnit, a string property created further
            // down, is a separate definition with its own constants. Nothing in this method links
            // the two, so any pairing of value and unit is left to the code that reads them.
            MetaProperty mpWork = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_WORK, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORK, false, 0);
            mpWork.Description = "Work";

            // mpNumberOfResources and mpSumOfTimesheets follow the same pattern as the blocks
            // above: NUMERIC type, their own name and UID constants, the DalvaVo namespace and a
            // trailing 0. Their only difference from the neighbouring blocks is the constants
            // used.
            MetaProperty mpNumberOfResources = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_NUMBER_OF_RESOURCES, NS_SYSTEM_DALVAVO, PROPERTY_UID_NUMBER_OF_RESOURCES, false, 0);
            mpNumberOfResources.Description = "Number of Resources";

            MetaProperty mpSumOfTimesheets = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_SUM_OF_TIMESHEETS, NS_SYSTEM_DALVAVO, PROPERTY_UID_SUM_OF_TIMESHEETS, false, 0);
            mpSumOfTimesheets.Description = "Sum of Timesheets";

            // mpDuration and the string property mpDurationUnit further down both get the
            // Description "Duration". A user interface that lists properties by description shows
            // two entries with the same label, told apart only by their names and UIDs.
            MetaProperty mpDuration = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_DURATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_DURATION, false, 0);
            mpDuration.Description = "Duration";

            // The description carries a suffix naming a source system, yet the property sits in
            // the same NS_SYSTEM_DALVAVO namespace as the rest. The suffix affects the displayed
            // text only. The name and UID constants are what tell this property apart from others.
            MetaProperty mpWorkPercentage = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_WORK_PERCENTAGE, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORK_PERCENTAGE, false, 0);
            mpWorkPercentage.Description = "Work percentage (SAP)";

            MetaProperty mpActPrice = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_ACTUAL_PRICE, NS_SYSTEM_DALVAVO, PROPERTY_UID_ACTUAL_PRICE, false, 0);
            mpActPrice.Description = "Actual Price";

            // mpSCPercentageSpent stores a number, while the 80% and 100% spent flags further down
            // are separate BOOL properties. This method creates them independently and sets no
            // relation between the percentage and the flags, so any rule that sets the flags from
            // the number lives outside this code.
            MetaProperty mpSCPercentageSpent = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_SC_PERCENTAGE_SPENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_PERCENTAGE_SPENT, false, 0);
            mpSCPercentageSpent.Description = "Percentage of Budget Spent";

            // The local is mpEstimatedCost, but the constants used are PROPERTY_NAME_PRICE and
            // PROPERTY_UID_PRICE. Code elsewhere that finds this property by name has to use the
            // PRICE constant, not a name built from "EstimatedCost".
            MetaProperty mpEstimatedCost = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_PRICE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRICE, false, 0);
            mpEstimatedCost.Description = "Estimated Costs";

            // This block and the next keep the factory result in a SystemDesignMetaProperty local
            // rather than MetaProperty, which compiles only because the factory's return type
            // converts to SystemDesignMetaProperty. The MetaProperty locals elsewhere accept the
            // same result through the wider base type. Both blocks pass 2 as the trailing
            // argument, unlike the surrounding numeric blocks.
            SystemDesignMetaProperty mpPunchpointWeight = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_WEIGHT, NS_SYSTEM_DALVAVO, PROPERTY_UID_WEIGHT, false, 2);
            mpPunchpointWeight.Description = "Weighting";

            // mpPunchpointTechStatus is NUMERIC with a trailing 2, matching mpPunchpointWeight
            // just above. The status value is kept as a number rather than as a selection with a
            // selective list, unlike the status properties set up near the end of the method.
            SystemDesignMetaProperty mpPunchpointTechStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, PROPERTY_NAME_TECH_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_TECH_STATUS, false, 2);
            mpPunchpointTechStatus.Description = "Technical Status";

            // The DATE group starts here. Every DATE block in this method passes 0 as the trailing
            // argument and sets only a Description, with no reference ID or selective list.
            // mpPlannedEnd is created before mpPlannedStart, but because the list is filled
            // separately, creation order has no effect on the result.
            MetaProperty mpPlannedEnd = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_PLANNED_END, NS_SYSTEM_DALVAVO, PROPERTY_UID_PLANNED_END, false, 0);
            mpPlannedEnd.Description = "Planned Project End";

            MetaProperty mpPlannedStart = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_PLANNED_START, NS_SYSTEM_DALVAVO, PROPERTY_UID_PLANNED_START, false, 0);
            mpPlannedStart.Description = "Planned Project Start";

            // Early start, late start, early finish and late finish each come in three variants
            // whose constants differ by suffix: _DALVAVO and two suffixes for outside sources.
            // Each variant has its own name and UID, so the method creates twelve separate date
            // properties rather than one date with a source marker.
            MetaProperty mpEarlyStartSAP = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_EARLY_START_SAP, NS_SYSTEM_DALVAVO, PROPERTY_UID_EARLY_START_SAP, false, 0);
            mpEarlyStartSAP.Description = "Early Start Date (SAP)";

            MetaProperty mpEarlyStartDALVAVO = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_EARLY_START_DALVAVO, NS_SYSTEM_DALVAVO, PROPERTY_UID_EARLY_START_DALVAVO, false, 0);
            mpEarlyStartDALVAVO.Description = "Early Start Date (DalvaVo)";

            MetaProperty mpLateFinishSAP = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_LATE_FINISH_SAP, NS_SYSTEM_DALVAVO, PROPERTY_UID_LATE_FINISH_SAP, false, 0);
            mpLateFinishSAP.Description = "Late Finish Date (SAP)";

            // mpFinished ("Project End Date") and mpPlannedEnd ("Planned Project End") are
            // separate DATE properties with separate UIDs. A planned date and an actual date can
            // therefore be stored side by side, and neither is derived from the other here.
            MetaProperty mpFinished = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_FINISHED, NS_SYSTEM_DALVAVO, PROPERTY_UID_FINISHED, false, 0);
            mpFinished.Description = "Project End Date";

            MetaProperty mpLateFinishDALVAVO = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_LATE_FINISH_DALVAVO, NS_SYSTEM_DALVAVO, PROPERTY_UID_LATE_FINISH_DALVAVO, false, 0);
            mpLateFinishDALVAVO.Description = "Late Finish Date (DalvaVo)";

            MetaProperty mpStarted = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_STARTED, NS_SYSTEM_DALVAVO, PROPERTY_UID_STARTED, false, 0);
            // The Description is set to the name constant itself rather than to a literal. The
            // displayed text therefore follows whatever PROPERTY_NAME_STARTED holds, and renaming
            // that constant's value changes both the property name and its label at once.
            mpStarted.Description = PROPERTY_NAME_STARTED;

            MetaProperty mpEarlyStartPrimavera = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_EARLY_START_PRIMAVERA, NS_SYSTEM_DALVAVO, PROPERTY_UID_EARLY_START_PRIMAVERA, false, 0);
            mpEarlyStartPrimavera.Description = "Early Start Date (Primavera)";

            MetaProperty mpLateStartSAP = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_LATE_START_SAP, NS_SYSTEM_DALVAVO, PROPERTY_UID_LATE_START_SAP, false, 0);
            mpLateStartSAP.Description = "Late Start Date (SAP)";

            MetaProperty mpLateStartPrimavera = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_LATE_START_PRIMAVERA, NS_SYSTEM_DALVAVO, PROPERTY_UID_LATE_START_PRIMAVERA, false, 0);
            mpLateStartPrimavera.Description = "Late Start Date (Primavera)";

            MetaProperty mpEarlyFinishPrimavera = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_EARLY_FINISH_PRIMAVERA, NS_SYSTEM_DALVAVO, PROPERTY_UID_EARLY_FINISH_PRIMAVERA, false, 0);
            mpEarlyFinishPrimavera.Description = "Early Finish Date (Primavera)";

            MetaProperty mpEarlyFinishSAP = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_EARLY_FINISH_SAP, NS_SYSTEM_DALVAVO, PROPERTY_UID_EARLY_FINISH_SAP, false, 0);
            mpEarlyFinishSAP.Description = "Early Finish Date (SAP)";

            MetaProperty mpLateStartDALVAVO = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_LATE_START_DALVAVO, NS_SYSTEM_DALVAVO, PROPERTY_UID_LATE_START_DALVAVO, false, 0);
            mpLateStartDALVAVO.Description = "Late Start Date (DalvaVo)";

            MetaProperty mpEarlyFinishDALVAVO = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_EARLY_FINISH_DALVAVO, NS_SYSTEM_DALVAVO, PROPERTY_UID_EARLY_FINISH_DALVAVO, false, 0);
            mpEarlyFinishDALVAVO.Description = "Early Finish Date (DalvaVo)";

            // mpFeedbackTS records the date of the last change, and mpLkFeedbackLogin, an object
            // link created further down and pointing at REF_USER_UID, records who made it. The two
            // are created and added as separate properties, so keeping them in step is up to the
            // code that writes them.
            MetaProperty mpFeedbackTS = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_FEEDBACK_TS, NS_SYSTEM_DALVAVO, PROPERTY_UID_FEEDBACK_TS, false, 0);
            mpFeedbackTS.Description = "Last Change (Date)";

            MetaProperty mpLateFinishPrimavera = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_LATE_FINISH_PRIMAVERA, NS_SYSTEM_DALVAVO, PROPERTY_UID_LATE_FINISH_PRIMAVERA, false, 0);
            mpLateFinishPrimavera.Description = "Late Finish Date (Primavera)";

            // mpDueDate uses the PP_DUEDATE constants, marking it as the punchpoint due date,
            // while its label is just "Due Date". The label does not tell it apart from other due
            // dates, so search by constant, not by description.
            MetaProperty mpDueDate = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_PP_DUEDATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_DUEDATE, false, 0);
            mpDueDate.Description = "Due Date";

            // Interval end is created before interval start, and the two are added to the list in
            // that same order further down. Neither block sets a link between them, so nothing
            // here requires the start to be before the end.
            MetaProperty mpIntervalEnd = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_INTERVAL_END, NS_SYSTEM_DALVAVO, PROPERTY_UID_INTERVAL_END, false, 0);
            mpIntervalEnd.Description = "Interval End";

            MetaProperty mpIntervalStart = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.DATE, PROPERTY_NAME_INTERVAL_START, NS_SYSTEM_DALVAVO, PROPERTY_UID_INTERVAL_START, false, 0);
            mpIntervalStart.Description = "Interval Start";

            // mpGeo is the only block here created with PropertyTypes.TIME, and it passes 500 as
            // the trailing argument. Like mpStarted, it uses its name constant as its Description,
            // so the label changes whenever PROPERTY_NAME_GEO changes.
            MetaProperty mpGeo = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.TIME, PROPERTY_NAME_GEO, NS_SYSTEM_DALVAVO, PROPERTY_UID_GEO, false, 500);
            mpGeo.Description = PROPERTY_NAME_GEO;

            // The BOOL group starts here. Each BOOL block in this method passes 0 as the trailing
            // argument and sets only a Description. Adding a flag means one more
            // create-and-describe pair plus an Add call in the list section below, or the flag
            // never reaches the caller.
            MetaProperty mpArchived = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_ARCHIVED, NS_SYSTEM_DALVAVO, PROPERTY_UID_ARCHIVED, false, 0);
            mpArchived.Description = "Archived";

            // The local is mpSuccessfulCreation but the constants are the PROJECT_CREATION pair.
            // The selection property mpCreationStatus, built near the end with its own selective
            // list, is a different definition. Both can be present, and this method does not tie
            // the flag to the status.
            MetaProperty mpSuccessfulCreation = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_PROJECT_CREATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_PROJECT_CREATION, false, 0);
            mpSuccessfulCreation.Description = "Project successfully created";

            MetaProperty mpIsActive = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_ISACTIVE, NS_SYSTEM_DALVAVO, PROPERTY_UID_ISACTIVE, false, 0);
            mpIsActive.Description = "SAP Interface is active";

            MetaProperty mpShowOnPrecom = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SHOW_ON_PRECOM, NS_SYSTEM_DALVAVO, PROPERTY_UID_SHOW_ON_PRECOM, false, 0);
            mpShowOnPrecom.Description = "Show on precom wallpaper";

            MetaProperty mpCritical = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_CRITICAL, NS_SYSTEM_DALVAVO, PROPERTY_UID_CRITICAL, false, 0);
            mpCritical.Description = "Critical";

            // mpDupAsSc and mpIsDuplicated (created further down) are two independent flags with
            // separate UIDs, one asking for a duplicate and one marking a duplicate. This method
            // only defines them. Setting one does not set the other through anything shown here.
            MetaProperty mpDupAsSc = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_DUPLICATE_AS_SCOPECHANGE, NS_SYSTEM_DALVAVO, PROPERTY_UID_DUPLICATE_AS_SCOPECHANGE, false, 0);
            mpDupAsSc.Description = "Duplicate as Scopechange";

            // The 100% and 80% budget flags are separate BOOL properties. They are created apart
            // from each other, this one here and the 80% one a few blocks later. Whether both are
            // true at 100% is decided by the code that writes them, not by these definitions.
            MetaProperty mpScHundred = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SC_100_SPENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_100_SPENT, false, 0);
            mpScHundred.Description = "100% of Budget Spent";

            // Technical and financial outcomes are kept as separate BOOL flags: declined here,
            // approved and declined for the financial side, and approved for the technical side in
            // the blocks below. The matching user, date and company details are separate string
            // properties created in the string group.
            MetaProperty mpScTechnicalDecline = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SC_TECHNICAL_DECLINED, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_TECHNICAL_DECLINED, false, 0);
            mpScTechnicalDecline.Description = "Technically declined";

            MetaProperty mpAffectsSchedule = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_AFFECTS_SCHEDULE, NS_SYSTEM_DALVAVO, PROPERTY_UID_AFFECTS_SCHEDULE, false, 0);
            mpAffectsSchedule.Description = "Affects Schedule";

            MetaProperty mpEightyPercent = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SC_80_SPENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_80_SPENT, false, 0);
            mpEightyPercent.Description = "80% of Budget Spent";

            MetaProperty mpIsForPrimaVeraExport = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_PRIMAVERA_EXPORT, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRIMAVERA_EXPORT, false, 0);
            mpIsForPrimaVeraExport.Description = "Mark for PrimaVera Export";

            MetaProperty mpScFinApproval = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SC_FINANCIAL_APPROVED, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_FINANCIAL_APPROVED, false, 0);
            mpScFinApproval.Description = "Financially Approved";

            // mpScIssued here and mpIssued further down both get the Description "Issued" but use
            // different constants (SC_ISSUED versus ISSUED) and different UIDs. They are two
            // properties. A lookup by label cannot tell them apart; a lookup by name or UID can.
            MetaProperty mpScIssued = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SC_ISSUED, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_ISSUED, false, 0);
            mpScIssued.Description = "Issued";

            MetaProperty mpScFinDeclined = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SC_FINANCIAL_DECLINED, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_FINANCIAL_DECLINED, false, 0);
            mpScFinDeclined.Description = "Financially Declined";

            MetaProperty mpScTechApproved = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_SC_TECHNICAL_APPROVED, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_TECHNICAL_APPROVED, false, 0);
            mpScTechApproved.Description = "Technically Approved";

            MetaProperty mpAccepted = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_ACCEPTED, NS_SYSTEM_DALVAVO, PROPERTY_UID_ACCEPTED, false, 0);
            mpAccepted.Description = "Accepted";

            MetaProperty mpIssued = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_ISSUED, NS_SYSTEM_DALVAVO, PROPERTY_UID_ISSUED, false, 0);
            mpIssued.Description = "Issued";

            MetaProperty mpResolved = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_RESOLVED, NS_SYSTEM_DALVAVO, PROPERTY_UID_RESOLVED, false, 0);
            mpResolved.Description = "Resolved";

            // mpIsLocked, mpCanCreatePP and mpResolveAllPrecom are plain BOOL definitions with the
            // usual trailing 0. Each is added near the end of the list, after mpPoiGroupID, in the
            // order they are created here.
            MetaProperty mpIsLocked = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_ISLOCKED, NS_SYSTEM_DALVAVO, PROPERTY_UID_ISLOCKED, false, 0);
            mpIsLocked.Description = "Is Locked";

            MetaProperty mpCanCreatePP = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_PP_CREATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_CREATE, false, 0);
            mpCanCreatePP.Description = "Can create Punchpoints";

            MetaProperty mpResolveAllPrecom = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_RESOLVE_ALL_PRECOM, NS_SYSTEM_DALVAVO, PROPERTY_UID_RESOLVE_ALL_PRECOM, false, 0);
            mpResolveAllPrecom.Description = "Resolve all precom tasks";

            // mpPreload is kept in a SystemDesignMetaProperty local like the two punchpoint
            // numeric blocks, although it only sets a Description. The narrower local type is not
            // needed for that call, but it leaves the more specific members available if a
            // reference ID or selective list is added later.
            SystemDesignMetaProperty mpPreload = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_PRELOAD, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRELOAD, false, 0);
            mpPreload.Description = "Preload column";

            MetaProperty mpIsDuplicated = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.BOOL, PROPERTY_NAME_IS_DUPLICATED_SCOPECHANGE, NS_SYSTEM_DALVAVO, PROPERTY_UID_IS_DUPLICATED_SCOPECHANGE, false, 0);
            mpIsDuplicated.Description = "Is duplicated ScopeChange";

            // The XML group has three properties created with PropertyTypes.XML and a trailing 0.
            // mpOpStatus here holds operation status as XML, while mpOpStatus1, created much
            // later, is a SELECTION with SLL_OPERATION_STATUS. The two are separate definitions
            // with separate UIDs.
            MetaProperty mpDetailsInfo = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.XML, PROPERTY_NAME_DETAIL_INFO, NS_SYSTEM_DALVAVO, PROPERTY_UID_DETAIL_INFO, false, 0);
            mpDetailsInfo.Description = "Detail Info";

            MetaProperty mpBulkEditorSet = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.XML, PROPERTY_NAME_BULKEDITORCONFIGXML, NS_SYSTEM_DALVAVO, PROPERTY_UID_BULKEDITORCONFIGXML, false, 0);
            mpBulkEditorSet.Description = "Bulk editor config XML";

            MetaProperty mpOpStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.XML, PROPERTY_NAME_OP_STATUS_XML, NS_SYSTEM_DALVAVO, PROPERTY_UID_OP_STATUS_XML, false, 0);
            mpOpStatus.Description = "Operation Status (XML)";

            // String properties use a different factory, CreateStringSystemDesignMetaProperty. It
            // takes no PropertyTypes argument and ends with two numbers instead of one. Most
            // string blocks here pass 0, 0. Those that pass 0, 255, 0, 25, 0, 2000 or 0, 4000 are
            // noted where they appear.
            MetaProperty mpChildAreaTemplate = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_CHILDAREATEMPLATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_CHILDAREATEMPLATE, false, 0, 0);
            mpChildAreaTemplate.Description = "Childarea Template Name";

            MetaProperty mpDalvavoId = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DALVAVO_ID, NS_SYSTEM_DALVAVO, PROPERTY_UID_DALVAVO_ID, false, 0, 0);
            mpDalvavoId.Description = "Dalvavo ID";

            // mpContractorFilter uses the FILTER_CONTRACTOR constants, and mpContractorFilter1
            // further down uses CONTRACTOR_FILTER. These are two distinct names and UIDs that
            // happen to get almost the same label, so edits to one filter do not touch the other.
            MetaProperty mpContractorFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_FILTER_CONTRACTOR, NS_SYSTEM_DALVAVO, PROPERTY_UID_FILTER_CONTRACTOR, false, 0, 0);
            mpContractorFilter.Description = "Filter for Contractors";

            // This string block ends with 0, 255 where its neighbours end with 0, 0. When copying
            // a string definition, carry over the second number from a block that matches the
            // intended property, since the factory receives it unchanged.
            MetaProperty mpChildItemTemplate = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_CHILDITEMTEMPLATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_CHILDITEMTEMPLATE, false, 0, 255);
            mpChildItemTemplate.Description = "Childitem Template Name";

            MetaProperty mpTargetAdress = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_TARGET_ADRESS, NS_SYSTEM_DALVAVO, PROPERTY_UID_TARGET_ADRESS, false, 0, 0);
            mpTargetAdress.Description = "Target Adress";

            // The subsystem, system and plant keys are plain strings. The object links for
            // subsystem, system and plant section are built later with their own constants and
            // reference IDs. A key here and a link there are independent values, and nothing in
            // this method keeps them in sync.
            MetaProperty mpSubSystemKey = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SUBSYSTEM_KEY, NS_SYSTEM_DALVAVO, PROPERTY_UID_SUBSYSTEM_KEY, false, 0, 0);
            mpSubSystemKey.Description = "Subsystem / Com. Package (Key)";

            MetaProperty mpSystemKey = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SYSTEM_KEY, NS_SYSTEM_DALVAVO, PROPERTY_UID_SYSTEM_KEY, false, 0, 0);
            mpSystemKey.Description = "System (Key)";

            MetaProperty mpPlantKey = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PLANT_KEY, NS_SYSTEM_DALVAVO, PROPERTY_UID_PLANT_KEY, false, 0, 0);
            mpPlantKey.Description = "Plant Section (Key)";

            // mpJson is a string property labelled "Details", while mpDetailsInfo above is an XML
            // property labelled "Detail Info". Their name and UID constants differ, so they hold
            // separate values even though the labels are close.
            MetaProperty mpJson = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_JSON, NS_SYSTEM_DALVAVO, PROPERTY_UID_JSON, false, 0, 0);
            mpJson.Description = "Details";

            MetaProperty mpFunctionality = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_FUNCTIONALITY_ID, NS_SYSTEM_DALVAVO, PROPERTY_UID_FUNCTIONALITY_ID, false, 0, 0);
            mpFunctionality.Description = "Functionality ID";

            MetaProperty mpUseCaseCategory = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_USECASE_CATEGORY, NS_SYSTEM_DALVAVO, PROPERTY_UID_USECASE_CATEGORY, false, 0, 0);
            mpUseCaseCategory.Description = "Usecase Category";

            MetaProperty mpH2CComCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_H2C_COM_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_H2C_COM_CODE, false, 0, 0);
            mpH2CComCode.Description = "Handover to Contractor Commissioning Code";

            // The import log and the backup, document and export path properties are strings with
            // 0, 0 trailing arguments. This method only declares them. What gets written into
            // them, and in what format, is decided by other code.
            MetaProperty mpSapImportLog = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SAP_IMPORT_LOG, NS_SYSTEM_DALVAVO, PROPERTY_UID_SAP_IMPORT_LOG, false, 0, 0);
            mpSapImportLog.Description = "SAP Import Log";

            MetaProperty mpBackupExportPath = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_BACKUP_EXPORT_PATH, NS_SYSTEM_DALVAVO, PROPERTY_UID_BACKUP_EXPORT_PATH, false, 0, 0);
            mpBackupExportPath.Description = "Backup Export Path";

            MetaProperty mpCurrencySettings = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PROJECT_CURRENCY_SETTING, NS_SYSTEM_DALVAVO, PROPERTY_UID_PROJECT_CURRENCY_SETTING, false, 0, 0);
            mpCurrencySettings.Description = "Currency Settings";

            // mpDalvavoProjectID ends with 0, 255 while mpDalvavoId above ends with 0, 0. They use
            // different constants and UIDs, so they are separate identifiers despite the similar
            // names.
            MetaProperty mpDalvavoProjectID = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DALVAVO_PROJECT_ID, NS_SYSTEM_DALVAVO, PROPERTY_UID_DALVAVO_PROJECT_ID, false, 0, 255);
            mpDalvavoProjectID.Description = "Project ID";

            // The commissioning and activity codes here are strings. Their order counterparts (the
            // _ORDER constants) are SELECTION properties created in the selection group. Each code
            // and its order are separate properties, paired only by naming.
            MetaProperty mpPrecomComCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PRECOM_COM_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRECOM_COM_CODE, false, 0, 0);
            mpPrecomComCode.Description = "Precom ready Commissioning Code";

            MetaProperty mpPrecomActCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PRECOM_ACT_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRECOM_ACT_CODE, false, 0, 0);
            mpPrecomActCode.Description = "Precom ready Activity Code";

            MetaProperty mpDocumentExportPath = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DOCUMENT_EXPORT_PATH, NS_SYSTEM_DALVAVO, PROPERTY_UID_DOCUMENT_EXPORT_PATH, false, 0, 0);
            mpDocumentExportPath.Description = "Document Export Path";

            MetaProperty mpH2CActCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_H2C_ACT_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_H2C_ACT_CODE, false, 0, 0);
            mpH2CActCode.Description = "Handover to Contractor Activity Code";

            MetaProperty mpCultureSettings = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PROJECT_CULTURAL_SETTING, NS_SYSTEM_DALVAVO, PROPERTY_UID_PROJECT_CULTURAL_SETTING, false, 0, 0);
            mpCultureSettings.Description = "Cultural Settings";

            MetaProperty mpPrimaveraExportPath = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PRIMAVERA_EXPORT_PATH, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRIMAVERA_EXPORT_PATH, false, 0, 0);
            mpPrimaveraExportPath.Description = "Primavera Export Path";

            MetaProperty mpPlanningPlant = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PLANNING_PLANT, NS_SYSTEM_DALVAVO, PROPERTY_UID_PLANNING_PLANT, false, 0, 255);
            mpPlanningPlant.Description = "Planning Plant";

            // mpRevisions uses REVISION_CODES with 0, 0, and mpRevisionCode near the end of the
            // string group uses REVISION_CODE with 0, 255. The plural and singular constants give
            // two distinct properties.
            MetaProperty mpRevisions = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_REVISION_CODES, NS_SYSTEM_DALVAVO, PROPERTY_UID_REVISION_CODES, false, 0, 0);
            mpRevisions.Description = "Revision Codes";

            MetaProperty mpKey = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_KEY, NS_SYSTEM_DALVAVO, PROPERTY_UID_KEY, false, 0, 0);
            mpKey.Description = "Key";

            // mpWBSCode (WBS_CODE) and mpWbsNumber (WBS_ELEMENT, labelled "WBS") are two string
            // properties with different constants. Both end with 0, 255.
            MetaProperty mpWBSCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WBS_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_WBS_CODE, false, 0, 255);
            mpWBSCode.Description = "WBS Code";

            MetaProperty mpFLDescription = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_FL_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_FL_DESCRIPTION, false, 0, 255);
            mpFLDescription.Description = "Functional Location Description";

            MetaProperty mpDrainlistDocument = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DRAINLIST_DOCUMENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_DRAINLIST_DOCUMENT, false, 0, 255);
            mpDrainlistDocument.Description = "Drainlist Document";

            // The local and constant say SORTFIELD but the Description is "Tag". Users see the
            // label while code refers to the constant, so a search for "Tag" in the code will not
            // find this property by its name.
            MetaProperty mpSortfield = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SORTFIELD, NS_SYSTEM_DALVAVO, PROPERTY_UID_SORTFIELD, false, 0, 255);
            mpSortfield.Description = "Tag";

            MetaProperty mpLocation = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_LOCATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_LOCATION, false, 0, 255);
            mpLocation.Description = "Location";

            MetaProperty mpMPMaintPlant = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_MP_MAINT_PLANT, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_MAINT_PLANT, false, 0, 255);
            mpMPMaintPlant.Description = "Planning Plant (Maint. Plant)";

            // mpPidNumber (PID_NUMBER) and mpPidNumber1 (PID), created later, both get the
            // Description "PID Number" and both end with 0, 255. They are distinct properties,
            // told apart by their constants and UIDs, not by label.
            MetaProperty mpPidNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PID_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PID_NUMBER, false, 0, 255);
            mpPidNumber.Description = "PID Number";

            MetaProperty mpFLName = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_FL_NAME, NS_SYSTEM_DALVAVO, PROPERTY_UID_FL_NAME, false, 0, 255);
            mpFLName.Description = "Functional Location Name";

            MetaProperty mpEquipmentDescription = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_EQUIPMENT_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_EQUIPMENT_DESCRIPTION, false, 0, 255);
            mpEquipmentDescription.Description = "Equipment Description";

            // The filter strings from here to mpWOMileFilter all end with 0, 0 and set only a
            // Description. Each uses its own FILTER constant pair. They appear in the list mostly
            // as one block, with mpLkSubsystem and mpLkProject placed between some of them.
            MetaProperty mpVisibleAcs = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_VISIBLE_ACS, NS_SYSTEM_DALVAVO, PROPERTY_UID_VISIBLE_ACS, false, 0, 0);
            mpVisibleAcs.Description = "Visible ACS";

            MetaProperty mpEgFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_EQUIPMENTGROUP_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_EQUIPMENTGROUP_FILTER, false, 0, 0);
            mpEgFilter.Description = "Equipmentgroup Filter";

            MetaProperty mpPlannersFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PLANNERS_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PLANNERS_FILTER, false, 0, 0);
            mpPlannersFilter.Description = "Filter for Planners";

            MetaProperty mpPPFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PUNCHPOINTS_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PUNCHPOINTS_FILTER, false, 0, 0);
            mpPPFilter.Description = "Filter for PunchPoints";

            MetaProperty mpEqFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_EQUIPMENTTYPE_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_EQUIPMENTTYPE_FILTER, false, 0, 0);
            mpEqFilter.Description = "Equipmenttype Filter";

            MetaProperty mpSysFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SYSTEM_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SYSTEM_FILTER, false, 0, 0);
            mpSysFilter.Description = "System Filter";

            MetaProperty mpSubFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SUBSYSTEM_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SUBSYSTEM_FILTER, false, 0, 0);
            mpSubFilter.Description = "Subsystem Filter";

            MetaProperty mpPlantFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PLANT_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PLANT_FILTER, false, 0, 0);
            mpPlantFilter.Description = "Plant Filter";

            MetaProperty mpWorkorderDscFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WORKORDERDESCR_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORKORDERDESCR_FILTER, false, 0, 0);
            mpWorkorderDscFilter.Description = "WorkorderDsc Filter";

            MetaProperty mpOpFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_OPERATION_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_OPERATION_FILTER, false, 0, 0);
            mpOpFilter.Description = "Operation Filter";

            MetaProperty mpWoFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WORKORDER_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORKORDER_FILTER, false, 0, 0);
            mpWoFilter.Description = "Workorder Filter";

            MetaProperty mpContractorFilter1 = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_CONTRACTOR_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_CONTRACTOR_FILTER, false, 0, 0);
            mpContractorFilter1.Description = "Contractor Filter";

            MetaProperty mpTagFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_TAGNAME_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_TAGNAME_FILTER, false, 0, 0);
            mpTagFilter.Description = "Tagname Filter";

            MetaProperty mpZoneFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_ZONE_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_ZONE_FILTER, false, 0, 0);
            mpZoneFilter.Description = "Zone Filter";

            MetaProperty mpWOMileFilter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WORKORDERMILESTONE_FILTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORKORDERMILESTONE_FILTER, false, 0, 0);
            mpWOMileFilter.Description = "Workordermilestone Filter";

            // mpComment ends with 0, 4000, as does mpPPDescription further down. These two are the
            // only string blocks in this method with that value.
            MetaProperty mpComment = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_COMMENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_COMMENT, false, 0, 4000);
            mpComment.Description = "Comment";

            MetaProperty mpReceiver = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_RECEIVER, NS_SYSTEM_DALVAVO, PROPERTY_UID_RECEIVER, false, 0, 0);
            mpReceiver.Description = "Receiver";

            MetaProperty mpSender = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SENDER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SENDER, false, 0, 0);
            mpSender.Description = "Sender";

            MetaProperty mpDeliveryNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DELIVERY_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_DELIVERY_NUMBER, false, 0, 0);
            mpDeliveryNumber.Description = "Delivery Number";

            MetaProperty mpNumberPlateTruck = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_NUMBER_PLATE_TRUCK, NS_SYSTEM_DALVAVO, PROPERTY_UID_NUMBER_PLATE_TRUCK, false, 0, 0);
            mpNumberPlateTruck.Description = "Number Plate of Truck";

            MetaProperty mpDeliveryMedium = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DELIVERY_MEDIUM, NS_SYSTEM_DALVAVO, PROPERTY_UID_DELIVERY_MEDIUM, false, 0, 0);
            mpDeliveryMedium.Description = "Delivery Medium";

            MetaProperty mpTransportNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_TRANSPORT_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_TRANSPORT_NUMBER, false, 0, 0);
            mpTransportNumber.Description = "Transport Number";

            // The constants carry an LK_ prefix, as does mpLkDelivery further down, yet both are
            // built with the string factory and get no SetMetaReferenceID call. They hold text,
            // not object links, whatever the prefix suggests.
            MetaProperty mpTransportStation = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_LK_TRANSPORT_STATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_TRANSPORT_STATION, false, 0, 0);
            mpTransportStation.Description = "Transport Station";

            MetaProperty mpTransportContact = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_TRANSPORT_CONTACT, NS_SYSTEM_DALVAVO, PROPERTY_UID_TRANSPORT_CONTACT, false, 0, 0);
            mpTransportContact.Description = "Transport Contact";

            // mpEquipmentNumber is a string, while mpLkEquipmentNumber, created in the link group,
            // is an OBJECT_LINK to REF_EQUIPMENT_UID. Both are added to the list, so a stored
            // number and a linked equipment object can exist side by side.
            MetaProperty mpEquipmentNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_EQUIPMENT_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_EQUIPMENT_NUMBER, false, 0, 255);
            mpEquipmentNumber.Description = "Equipment Number";

            MetaProperty mpGridCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_GRID_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_GRID_CODE, false, 0, 255);
            mpGridCode.Description = "Grid Code";

            MetaProperty mpLocationHeight = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_LOCATION_HEIGHT, NS_SYSTEM_DALVAVO, PROPERTY_UID_LOCATION_HEIGHT, false, 0, 255);
            mpLocationHeight.Description = "Location Height";

            MetaProperty mpLocationStage = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_LOCATION_STAGE, NS_SYSTEM_DALVAVO, PROPERTY_UID_LOCATION_STAGE, false, 0, 255);
            mpLocationStage.Description = "Location Stage";

            MetaProperty mpLkDelivery = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_LK_DELIVERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_DELIVERY, false, 0, 0);
            mpLkDelivery.Description = "Delivery";

            // mpSAPPriority is a free string with 0, 255. mpPpPriority, created near the end, is a
            // SELECTION_STRING tied to SLL_PRIORITY. The two priorities are independent
            // definitions, and only the second is limited to a selective list.
            MetaProperty mpSAPPriority = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PRIORITY_SAP, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRIORITY_SAP, false, 0, 255);
            mpSAPPriority.Description = "Priority SAP";

            MetaProperty mpPidNumber1 = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PID, NS_SYSTEM_DALVAVO, PROPERTY_UID_PID, false, 0, 255);
            mpPidNumber1.Description = "PID Number";

            MetaProperty mpFreetext = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_FREETEXT, NS_SYSTEM_DALVAVO, PROPERTY_UID_FREETEXT, false, 0, 0);
            mpFreetext.Description = "Freetext";

            // The local is mpJobTypeDesc but the constants are the generic DESCRIPTION pair. Code
            // that looks this property up by name uses PROPERTY_NAME_DESCRIPTION, which gives no
            // hint that it belongs to job types.
            MetaProperty mpJobTypeDesc = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_DESCRIPTION, false, 0, 255);
            mpJobTypeDesc.Description = "Job Type Description";

            // The base unit, item number, material number, item category and material description
            // are strings ending with 0, 255. In the list they are added together with
            // mpRequirementQuantity and mpMaterialReservationStatus.
            MetaProperty mpBaseUoM = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_BASE_UNIT_OF_MEASURE, NS_SYSTEM_DALVAVO, PROPERTY_UID_BASE_UNIT_OF_MEASURE, false, 0, 255);
            mpBaseUoM.Description = "Base Unit of Measure";

            MetaProperty mpBOMItemNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_ITEM_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_ITEM_NUMBER, false, 0, 255);
            mpBOMItemNumber.Description = "BOM Item Number";

            MetaProperty mpMatNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_MATERIAL_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_MATERIAL_NUMBER, false, 0, 255);
            mpMatNumber.Description = "Material Number";

            MetaProperty mpItemCategory = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_ITEM_CATEGORY, NS_SYSTEM_DALVAVO, PROPERTY_UID_ITEM_CATEGORY, false, 0, 255);
            mpItemCategory.Description = "Item Category (Bill of Material)";

            MetaProperty mpMatDesc = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_MATERIAL_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_MATERIAL_DESCRIPTION, false, 0, 255);
            mpMatDesc.Description = "Material Description";

            MetaProperty mpNotificationShortText = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_NOTIFICATION_SHORT_TEXT, NS_SYSTEM_DALVAVO, PROPERTY_UID_NOTIFICATION_SHORT_TEXT, false, 0, 255);
            mpNotificationShortText.Description = "Notification Short Text";

            MetaProperty mpNotificationNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_NOTIFICATION_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_NOTIFICATION_NUMBER, false, 0, 255);
            mpNotificationNumber.Description = "Notification Number";

            // mpOperationNumber is a string labelled "Operation ID". mpLkOpNumber, created in the
            // link group, is an OBJECT_LINK to REF_OPERATION_UID labelled "Operation Number". They
            // have separate constants and are both added.
            MetaProperty mpOperationNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_OPERATION_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_OPERATION_NUMBER, false, 0, 255);
            mpOperationNumber.Description = "Operation ID";

            // mpActivity and mpSubOperation end with 0, 25, a value no other block in this method
            // passes. mpLkActivity in the link group is a separate OBJECT_LINK that also targets
            // REF_OPERATION_UID.
            MetaProperty mpActivity = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_ACTIVITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_ACTIVITY, false, 0, 25);
            mpActivity.Description = "Activity";

            MetaProperty mpSubOperation = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SUBOPERATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_SUBOPERATION, false, 0, 25);
            mpSubOperation.Description = "Sub Operation";

            MetaProperty mpSCNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_NUMBER, false, 0, 0);
            mpSCNumber.Description = "Scopechange Number";

            MetaProperty mpScTechComp = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_TECHNICAL_COMPANY, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_TECHNICAL_COMPANY, false, 0, 0);
            mpScTechComp.Description = "Technical Approval Company";

            // mpOpText uses the LONGTEXT constants with 0, 0, unlike mpComment and
            // mpPPDescription, which pass 0, 4000. Copying this block for another long text keeps
            // the 0, 0 pair.
            MetaProperty mpOpText = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_LONGTEXT, NS_SYSTEM_DALVAVO, PROPERTY_UID_LONGTEXT, false, 0, 0);
            mpOpText.Description = "Longtext";

            // The scope-change approval and issue dates (financial, technical, issued) are made
            // with the string factory, not with PropertyTypes.DATE. Their values are held as
            // strings, so date handling such as sorting or comparison depends on how the writing
            // code formats them.
            MetaProperty mpScFinDate = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_FINANCIAL_DATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_FINANCIAL_DATE, false, 0, 0);
            mpScFinDate.Description = "Financial Approval Date";

            MetaProperty mpExceedingDeclined = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_EXCEEDING_DECINED, NS_SYSTEM_DALVAVO, PROPERTY_UID_EXCEEDING_DECINED, false, 0, 255);
            mpExceedingDeclined.Description = "Budget Exceeding Denied";

            MetaProperty mpWorkCenter = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WORKCENTER, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORKCENTER, false, 0, 255);
            mpWorkCenter.Description = "Workcenter";

            MetaProperty mpPlanner = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PLANNER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PLANNER, false, 0, 255);
            mpPlanner.Description = "Planner";

            // mpDelayed is a string labelled "Delay". mpDelayStatus, in the selection group, is a
            // SELECTION labelled "Delay Status". The two have distinct constants and UIDs.
            MetaProperty mpDelayed = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DELAYED, NS_SYSTEM_DALVAVO, PROPERTY_UID_DELAYED, false, 0, 255);
            mpDelayed.Description = "Delay";

            MetaProperty mpScFinUser = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_FINANCIAL_USER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_FINANCIAL_USER, false, 0, 0);
            mpScFinUser.Description = "Financial Approval User";

            MetaProperty mpPermitCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PERMIT_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PERMIT_CODE, false, 0, 255);
            mpPermitCode.Description = "Work Permit Code";

            // The local mpProjectNetworkLink uses the TYPE_OF_RELATIONSHIP constants and is a
            // string, not an object link. It holds a relationship type as text, and no reference
            // ID is set on it.
            MetaProperty mpProjectNetworkLink = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_TYPE_OF_RELATIONSHIP, NS_SYSTEM_DALVAVO, PROPERTY_UID_TYPE_OF_RELATIONSHIP, false, 0, 255);
            mpProjectNetworkLink.Description = "Type of relationship";

            MetaProperty mpScIssuedUser = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_ISSUED_USER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_ISSUED_USER, false, 0, 0);
            mpScIssuedUser.Description = "Issue User";

            MetaProperty mpOpDescription = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_OPERATION_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_OPERATION_DESCRIPTION, false, 0, 255);
            mpOpDescription.Description = "Operation Description";

            MetaProperty mpDurationUnit = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_DURATION_UNIT, NS_SYSTEM_DALVAVO, PROPERTY_UID_DURATION_UNIT, false, 0, 255);
            mpDurationUnit.Description = "Duration";

            MetaProperty mpCurrencyUnit = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_CURRENCY_UNIT, NS_SYSTEM_DALVAVO, PROPERTY_UID_CURRENCY_UNIT, false, 0, 255);
            mpCurrencyUnit.Description = "Currency";

            MetaProperty mpScFinCompany = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_FINANCIAL_COMPANY, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_FINANCIAL_COMPANY, false, 0, 0);
            mpScFinCompany.Description = "Financial Approval Company ";

            MetaProperty mpScDesc = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_DESCRIPTION, false, 0, 0);
            mpScDesc.Description = "Scope Change Description";

            MetaProperty mpScTechUser = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_TECHNICAL_USER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_TECHNICAL_USER, false, 0, 0);
            mpScTechUser.Description = "Technical Approval User ";

            // mpResponsible is a string with the RESPONSIBLE_DALVAVO constants.
            // mpLkResponsibility, in the link group, is an OBJECT_LINK to REF_COMPANY_UID. Both
            // are added, so free text and a linked company can coexist.
            MetaProperty mpResponsible = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_RESPONSIBLE_DALVAVO, NS_SYSTEM_DALVAVO, PROPERTY_UID_RESPONSIBLE_DALVAVO, false, 0, 255);
            mpResponsible.Description = "Responsible (DalvaVo)";

            MetaProperty mpScIssuedDate = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_ISSUED_DATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_ISSUED_DATE, false, 0, 0);
            mpScIssuedDate.Description = "Issue Date";

            MetaProperty mpScIssuedCompany = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_ISSUED_COMPANY, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_ISSUED_COMPANY, false, 0, 0);
            mpScIssuedCompany.Description = "Issue Company";

            MetaProperty mpWorkUnit = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WORK_UNIT, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORK_UNIT, false, 0, 255);
            mpWorkUnit.Description = "Work Unit";

            MetaProperty mpScTechDate = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_SC_TECHNICAL_DATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_TECHNICAL_DATE, false, 0, 0);
            mpScTechDate.Description = "Technical Approval Date";

            // mpContractors ends with 0, 2000, which no other block here uses. mpLkContractor, in
            // the link group, is a single OBJECT_LINK to REF_COMPANY_UID and a separate property.
            MetaProperty mpContractors = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_CONTRACTORS, NS_SYSTEM_DALVAVO, PROPERTY_UID_CONTRACTORS, false, 0, 2000);
            mpContractors.Description = "Contractors";

            // mpWoDesc and mpWoNo share their labels with the workorder links mpLkWoNumber
            // ("Workorder Number / Project Number") and mpLkWorkOrder. The strings and links have
            // different constants, so each pair shows related labels while holding separate
            // values.
            MetaProperty mpWoDesc = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WO_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_WO_DESCRIPTION, false, 0, 255);
            mpWoDesc.Description = "Workorder Description / Project Description";

            MetaProperty mpWoNo = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WORKORDER_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_WORKORDER_NUMBER, false, 0, 255);
            mpWoNo.Description = "Workorder Number / Project Number";

            MetaProperty mpPPDescription = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PP_DESCRIPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_DESCRIPTION, false, 0, 4000);
            mpPPDescription.Description = "Punchpoint Description";

            MetaProperty mpPpNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_PP_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_NUMBER, false, 0, 255);
            mpPpNumber.Description = "Punchpoint Nr.";

            MetaProperty mpWbsNumber = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_WBS_ELEMENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_WBS_ELEMENT, false, 0, 255);
            mpWbsNumber.Description = "WBS";

            MetaProperty mpRevisionCode = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_REVISION_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_REVISION_CODE, false, 0, 255);
            mpRevisionCode.Description = "Revision Code";

            // The two spare fields use the MP_UDF_001 and MP_UDF_002 constants with 0, 255. A
            // third spare field would need its own name and UID constants declared in the partial
            // class and an Add call below.
            MetaProperty mpSpareField001 = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_MP_UDF_001, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_UDF_001, false, 0, 255);
            mpSpareField001.Description = "Spare Field 001";

            MetaProperty mpSpareField002 = SystemDesignMetaProperty.CreateStringSystemDesignMetaProperty(environment, PROPERTY_NAME_MP_UDF_002, NS_SYSTEM_DALVAVO, PROPERTY_UID_MP_UDF_002, false, 0, 255);
            mpSpareField002.Description = "Spare Field 002";

            // The selection group starts here. These first SELECTION blocks, up to mpSequence and
            // mpLimit, get no SetSelectiveList call. The selection blocks after the link group
            // each get one. mpOrderId and mpGroupId pass 500 as the trailing argument, unlike the
            // rest of this first group.
            MetaProperty mpOrderId = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_ORDERID, NS_SYSTEM_DALVAVO, PROPERTY_UID_ORDERID, false, 500);
            mpOrderId.Description = "OrderID";

            MetaProperty mpGroupId = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_GROUPID, NS_SYSTEM_DALVAVO, PROPERTY_UID_GROUPID, false, 500);
            mpGroupId.Description = "Group ID";

            MetaProperty mpAcChronology = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_AC_CHRONOLOGY, NS_SYSTEM_DALVAVO, PROPERTY_UID_AC_CHRONOLOGY, false, 0);
            mpAcChronology.Description = "Code Chronology";

            MetaProperty mpCommissioningPhase = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_COMMISSIONING_PHASE, NS_SYSTEM_DALVAVO, PROPERTY_UID_COMMISSIONING_PHASE, false, 0);
            mpCommissioningPhase.Description = "Commissioning Phase";

            // The four code-order properties are SELECTIONs matching the four code strings in the
            // string group. Each order and its code use separate constants, and they are added to
            // the list at different points, not side by side.
            MetaProperty mpPrecomComCodeOrder = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_PRECOM_COM_CODE_ORDER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRECOM_COM_CODE_ORDER, false, 0);
            mpPrecomComCodeOrder.Description = "Precom ready Commissioning Code Order";

            MetaProperty mpH2CComCodeOrder = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_H2C_COM_CODE_ORDER, NS_SYSTEM_DALVAVO, PROPERTY_UID_H2C_COM_CODE_ORDER, false, 0);
            mpH2CComCodeOrder.Description = "Handover to Contractor Commissioning Code Order";

            MetaProperty mpPrecomActCodeOrder = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_PRECOM_ACT_CODE_ORDER, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRECOM_ACT_CODE_ORDER, false, 0);
            mpPrecomActCodeOrder.Description = "Precom ready Activity Code Order";

            MetaProperty mpH2CActCodeOrder = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_H2C_ACT_CODE_ORDER, NS_SYSTEM_DALVAVO, PROPERTY_UID_H2C_ACT_CODE_ORDER, false, 0);
            mpH2CActCodeOrder.Description = "Handover to Contractor Activity Code Order";

            MetaProperty mpSapImportStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_SAP_IMPORT_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_SAP_IMPORT_STATUS, false, 0);
            mpSapImportStatus.Description = "SAP Import Status";

            // mpAmountOfPP is a SELECTION, not a NUMERIC, although its label reads as a count. As
            // with the other early selection blocks, no selective list is attached here.
            MetaProperty mpAmountOfPP = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_AMOUNT_OF_PUNCHPOINTS, NS_SYSTEM_DALVAVO, PROPERTY_UID_AMOUNT_OF_PUNCHPOINTS, false, 0);
            mpAmountOfPP.Description = "Amount of Punchpoints";

            MetaProperty mpCommStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_COMMISSIONING_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_COMMISSIONING_STATUS, false, 0);
            mpCommStatus.Description = "Commissioning Status";

            MetaProperty mpDeliveryStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_DELIVERY_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_DELIVERY_STATUS, false, 0);
            mpDeliveryStatus.Description = "Delivery Status";

            MetaProperty mpDangerCategory = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_DANGER_CATEGORY, NS_SYSTEM_DALVAVO, PROPERTY_UID_DANGER_CATEGORY, false, 0);
            mpDangerCategory.Description = "Danger category";

            MetaProperty mpDeliveryType = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_DELIVERY_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_DELIVERY_TYPE, false, 0);
            mpDeliveryType.Description = "Delivery Type";

            MetaProperty mpDelayStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_DELAY_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_DELAY_STATUS, false, 0);
            mpDelayStatus.Description = "Delay Status";

            // The local is mpProgressCommissioning but the constants are PRECOM_STATUS and the
            // label is "Precom status". Look it up by PROPERTY_NAME_PRECOM_STATUS.
            MetaProperty mpProgressCommissioning = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_PRECOM_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRECOM_STATUS, false, 0);
            mpProgressCommissioning.Description = "Precom status";

            MetaProperty mpSequence = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_SEQUENCE, NS_SYSTEM_DALVAVO, PROPERTY_UID_SEQUENCE, false, 0);
            mpSequence.Description = "Sequence number";

            // Unlike every other call in this method, this one passes no NS_SYSTEM_DALVAVO argument.
            MetaProperty mpLimit = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_LIMIT, PROPERTY_UID_LIMIT, false, 0);
            // mpLimit is added as the last entry of the returned list. So the one property created
            // through the four-argument overload ends up at the final index.
            mpLimit.Description = "Query evaluation limit";

            // The OBJECT_LINK group starts here. Each of these blocks, except mpParentPoiGroupID,
            // calls SetMetaReferenceID with a GuidUtility constant naming the class the link
            // points at. Several links share a target: three mediums share REF_MEDIUM_UID, and the
            // query links share REF_QUERY_UID.
            SystemDesignMetaProperty mpLkLocation = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_LOCATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_LOCATION, false, 0);
            mpLkLocation.Description = "Location";
            // Here the Description is set before the reference ID, while the next blocks set the
            // reference ID first. Both calls finish before any Add in the list section, so the
            // properties reach the caller in the same state whichever order is used.
            mpLkLocation.SetMetaReferenceID(GuidUtility.REF_LOCATION_UID);

            SystemDesignMetaProperty mpLkProjectEngineering = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_PROJECT_ENGINEERING, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PROJECT_ENGINEERING, false, 0);
            mpLkProjectEngineering.SetMetaReferenceID(GuidUtility.REF_ENGINEERING_PROJECT_UID);
            mpLkProjectEngineering.Description = "Project (Engineering)";

            SystemDesignMetaProperty mpLkProjectTAS = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_PROJECT_TURNAROUND, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PROJECT_TURNAROUND, false, 0);
            mpLkProjectTAS.SetMetaReferenceID(GuidUtility.REF_TA_PROJECT_UID);
            mpLkProjectTAS.Description = "Project (Turnaround / Shutdown)";

            SystemDesignMetaProperty mpLkDalvaVoBaseObject = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_DALVAVO_BASE_OBJECT, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_DALVAVO_BASE_OBJECT, false, 0);
            mpLkDalvaVoBaseObject.SetMetaReferenceID(GuidUtility.REF_DALVAVO_BASE_OBJECT_UID);
            mpLkDalvaVoBaseObject.Description = "Dalvavo Base Object";

            // mpLkContractor and mpLkResponsibility both target REF_COMPANY_UID. Two link
            // properties pointing at the same class are told apart only by their own name and UID
            // constants.
            SystemDesignMetaProperty mpLkContractor = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_CONTRACTOR, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_CONTRACTOR, false, 0);
            mpLkContractor.SetMetaReferenceID(GuidUtility.REF_COMPANY_UID);
            mpLkContractor.Description = "Contractor";

            SystemDesignMetaProperty mpLkIcon = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_ICONID, NS_SYSTEM_DALVAVO, PROPERTY_UID_ICONID, false, 0);
            mpLkIcon.SetMetaReferenceID(GuidUtility.REF_ICON_UID);
            mpLkIcon.Description = "Icon";

            SystemDesignMetaProperty mpLkSystem = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_SYSTEM, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_SYSTEM, false, 0);
            mpLkSystem.SetMetaReferenceID(GuidUtility.REF_SYSTEM_UID);
            mpLkSystem.Description = "System";

            SystemDesignMetaProperty mpLkZone = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_ZONE, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_ZONE, false, 0);
            mpLkZone.SetMetaReferenceID(GuidUtility.REF_ZONE_UID);
            mpLkZone.Description = "Zone";

            SystemDesignMetaProperty mpLkPlotPlantNumber = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_PLOT_PLANT_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PLOT_PLANT_NUMBER, false, 0);
            mpLkPlotPlantNumber.SetMetaReferenceID(GuidUtility.REF_PLOT_PLAN_UID);
            mpLkPlotPlantNumber.Description = "Plot Plan Number";

            SystemDesignMetaProperty mpLkPlantSection = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_PLANT_SECTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PLANT_SECTION, false, 0);
            mpLkPlantSection.SetMetaReferenceID(GuidUtility.REF_PLANT_SECTION_UID);
            mpLkPlantSection.Description = "Plant";

            // The three medium links use separate name and UID constants but one shared target,
            // REF_MEDIUM_UID. A fourth medium would follow the same pattern with new constants and
            // the same reference ID.
            SystemDesignMetaProperty mpLkMedium1 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_MEDIUM_1, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_MEDIUM_1, false, 0);
            mpLkMedium1.SetMetaReferenceID(GuidUtility.REF_MEDIUM_UID);
            mpLkMedium1.Description = "Medium 1";

            SystemDesignMetaProperty mpLkMedium2 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_MEDIUM_2, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_MEDIUM_2, false, 0);
            mpLkMedium2.SetMetaReferenceID(GuidUtility.REF_MEDIUM_UID);
            mpLkMedium2.Description = "Medium 2";

            SystemDesignMetaProperty mpLkMedium3 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_MEDIUM_3, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_MEDIUM_3, false, 0);
            mpLkMedium3.SetMetaReferenceID(GuidUtility.REF_MEDIUM_UID);
            mpLkMedium3.Description = "Medium 3";

            SystemDesignMetaProperty mpLkSubsystem = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_SUBSYSTEM, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_SUBSYSTEM, false, 0);
            mpLkSubsystem.SetMetaReferenceID(GuidUtility.REF_SUBSYSTEM_UID);
            mpLkSubsystem.Description = "Subsystem / Com. Package";

            SystemDesignMetaProperty mpLkEquipmentType = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_EQUIPMENT_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_EQUIPMENT_TYPE, false, 0);
            mpLkEquipmentType.SetMetaReferenceID(GuidUtility.REF_EQUIPMENT_TYPE_UID);
            mpLkEquipmentType.Description = "Equipment Type";

            SystemDesignMetaProperty mpLkFunctionalLocation = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_FUNCTIONAL_LOCATION, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_FUNCTIONAL_LOCATION, false, 0);
            mpLkFunctionalLocation.SetMetaReferenceID(GuidUtility.REF_FUNCTIONAL_LOCATION_UID);
            mpLkFunctionalLocation.Description = "Functional Location";

            SystemDesignMetaProperty mpLkEquipmentGroup = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_EQUIPMENT_GROUP, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_EQUIPMENT_GROUP, false, 0);
            mpLkEquipmentGroup.SetMetaReferenceID(GuidUtility.REF_EQUIPMENT_GROUP_UID);
            mpLkEquipmentGroup.Description = "Equipment Group";

            // mpParentPoiGroupID is an OBJECT_LINK kept in a MetaProperty local, and it gets no
            // SetMetaReferenceID call. mpPoiGroupID, created later, does get one:
            // REF_PLOT_PLAN_UID.
            MetaProperty mpParentPoiGroupID = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_PARENT_POI_GROUP_ID, NS_SYSTEM_DALVAVO, PROPERTY_UID_PARENT_POI_GROUP_ID, false, 0);
            mpParentPoiGroupID.Description = "Parent POI Group ID";

            SystemDesignMetaProperty mpLkJobType = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_JOB_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_JOB_TYPE, false, 0);
            mpLkJobType.SetMetaReferenceID(GuidUtility.REF_JOB_TYPE_UID);
            mpLkJobType.Description = "Job Type";

            // mpLkOpNumber, mpLkPredecessor and mpLkActivity all target REF_OPERATION_UID. The
            // predecessor link lets one operation point at another operation of the same kind
            // through this property.
            SystemDesignMetaProperty mpLkOpNumber = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_OPERATION_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_OPERATION_NUMBER, false, 0);
            mpLkOpNumber.SetMetaReferenceID(GuidUtility.REF_OPERATION_UID);
            mpLkOpNumber.Description = "Operation Number";

            SystemDesignMetaProperty mpLkPredecessor = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_PREDECESSOR, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PREDECESSOR, false, 0);
            mpLkPredecessor.SetMetaReferenceID(GuidUtility.REF_OPERATION_UID);
            mpLkPredecessor.Description = "Predecessor";

            SystemDesignMetaProperty mpLkWoNumber = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_WORKORDER_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_WORKORDER_NUMBER, false, 0);
            mpLkWoNumber.SetMetaReferenceID(GuidUtility.REF_WORKORDER_UID);
            mpLkWoNumber.Description = "Workorder Number / Project Number";

            // The budgetary user and feedback login links both target REF_USER_UID. They differ in
            // constants and labels: one is labelled "TA Leader (User)", the other "Last Change
            // (User)".
            SystemDesignMetaProperty mpLkBudgetaryUser = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_BUDGETARY_USER, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_BUDGETARY_USER, false, 0);
            mpLkBudgetaryUser.SetMetaReferenceID(GuidUtility.REF_USER_UID);
            mpLkBudgetaryUser.Description = "TA Leader (User)";

            SystemDesignMetaProperty mpLkActivityCode = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_ACTIVITY_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_ACTIVITY_CODE, false, 0);
            mpLkActivityCode.SetMetaReferenceID(GuidUtility.REF_ACTIVITY_CODE_UID);
            mpLkActivityCode.Description = "Activity Code";

            SystemDesignMetaProperty mpLkCommTask = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_COMMISSIONING_TASK, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_COMMISSIONING_TASK, false, 0);
            mpLkCommTask.SetMetaReferenceID(GuidUtility.REF_COMMISSIONING_TASK_UID);
            mpLkCommTask.Description = "Link to Commissioning Task";

            SystemDesignMetaProperty mpLkFeedbackLogin = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_FEEDBACK_LOGIN, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_FEEDBACK_LOGIN, false, 0);
            mpLkFeedbackLogin.SetMetaReferenceID(GuidUtility.REF_USER_UID);
            mpLkFeedbackLogin.Description = "Last Change (User)";

            SystemDesignMetaProperty mpLkEquipmentNumber = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_EQUIPMENT_NUMBER, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_EQUIPMENT_NUMBER, false, 0);
            mpLkEquipmentNumber.SetMetaReferenceID(GuidUtility.REF_EQUIPMENT_UID);
            mpLkEquipmentNumber.Description = "Equipment";

            SystemDesignMetaProperty mpLkResponsibility = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_RESPONSIBILITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_RESPONSIBILITY, false, 0);
            mpLkResponsibility.SetMetaReferenceID(GuidUtility.REF_COMPANY_UID);
            mpLkResponsibility.Description = "Responsibility";

            SystemDesignMetaProperty mpLkEquipment = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_EQUIPMENT, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_EQUIPMENT, false, 0);
            mpLkEquipment.SetMetaReferenceID(GuidUtility.REF_EQUIPMENT_UID);
            mpLkEquipment.Description = "Equipment Name";

            SystemDesignMetaProperty mpLkActivity = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_ACTIVITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_ACTIVITY, false, 0);
            mpLkActivity.SetMetaReferenceID(GuidUtility.REF_OPERATION_UID);
            mpLkActivity.Description = "Activity Name";

            SystemDesignMetaProperty mpLkWorkOrder = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_WORKORDER, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_WORKORDER, false, 0);
            mpLkWorkOrder.SetMetaReferenceID(GuidUtility.REF_WORKORDER_UID);
            mpLkWorkOrder.Description = "Workorder Name";

            // mpPoiGroupID targets REF_PLOT_PLAN_UID, the same target as mpLkPlotPlantNumber
            // above. Both links resolve to the same kind of object but are separate properties.
            SystemDesignMetaProperty mpPoiGroupID = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_POI_GROUP_ID, NS_SYSTEM_DALVAVO, PROPERTY_UID_POI_GROUP_ID, false, 0);
            mpPoiGroupID.SetMetaReferenceID(GuidUtility.REF_PLOT_PLAN_UID);
            mpPoiGroupID.Description = "POI Group ID";

            SystemDesignMetaProperty mpCommCode = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_COMMISSIONING_CODE, NS_SYSTEM_DALVAVO, PROPERTY_UID_COMMISSIONING_CODE, false, 0);
            mpCommCode.SetMetaReferenceID(GuidUtility.REF_COMMISSIONNING_CODE_UID);
            mpCommCode.Description = "Commissioning Code";

            SystemDesignMetaProperty mpLkConPack = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_COMMISSIONING_WORKPACKAGE, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_COMMISSIONING_WORKPACKAGE, false, 0);
            mpLkConPack.SetMetaReferenceID(GuidUtility.REF_DALVAVO_COMMISSIONING_WORKPACAGE_UID);
            mpLkConPack.Description = "Commissioning Workpackage";

            // The name is given as the literal "LK_COMPANY_QUERY" rather than a constant, and
            // mpLkCompanyQueryJobItem further down passes the same literal. The two properties
            // share a name string and differ by UID. Renaming a name constant in the partial class
            // does not affect these two.
            SystemDesignMetaProperty mpLkCompanyQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, "LK_COMPANY_QUERY", NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_COMPANY_QUERY, false, 0);
            mpLkCompanyQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkCompanyQuery.Description = "Company Query";

            // The query links from here on each target REF_QUERY_UID, so one referenced class
            // serves equipment group, subsystem, medium, zone, plant, equipment type, system and
            // job type queries. Each query link is told apart by its own constants.
            SystemDesignMetaProperty mpLkEgQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_EQUIPMENT_GROUP_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_EQUIPMENT_GROUP_QUERY, false, 0);
            mpLkEgQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkEgQuery.Description = "Equipment Group Query";

            SystemDesignMetaProperty mpLkSubQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_SUBSYSTEM_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_SUBSYSTEM_QUERY, false, 0);
            mpLkSubQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkSubQuery.Description = "Subsystem Query";

            SystemDesignMetaProperty mpLkMediumQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_MEDIUM_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_MEDIUM_QUERY, false, 0);
            mpLkMediumQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkMediumQuery.Description = "Medium Query";

            SystemDesignMetaProperty mpLkZoneQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_ZONE_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_ZONE_QUERY, false, 0);
            mpLkZoneQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkZoneQuery.Description = "Zone Query";

            SystemDesignMetaProperty mpLkPlantQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_PLANT_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PLANT_QUERY, false, 0);
            mpLkPlantQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkPlantQuery.Description = "Plant Query";

            SystemDesignMetaProperty mpLkEqTypeQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_EQUIPMENT_TYPE_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_EQUIPMENT_TYPE_QUERY, false, 0);
            mpLkEqTypeQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkEqTypeQuery.Description = "Equipment Type Query";

            SystemDesignMetaProperty mpLkSystemQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_SYSTEM_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_SYSTEM_QUERY, false, 0);
            mpLkSystemQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkSystemQuery.Description = "System Query";

            // mpLkBaseclass and mpLkOwner both target REF_BASECLASS_UID, and mpLkProject targets
            // REF_PROJECT_UID. The engineering and turnaround project links at the top of this
            // group use their own, separate targets.
            SystemDesignMetaProperty mpLkBaseclass = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_BASECLASS, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_BASECLASS, false, 0);
            mpLkBaseclass.SetMetaReferenceID(GuidUtility.REF_BASECLASS_UID);
            mpLkBaseclass.Description = "LK to Baseclass";

            SystemDesignMetaProperty mpLkProject = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_PROJECT, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_PROJECT, false, 0);
            mpLkProject.SetMetaReferenceID(GuidUtility.REF_PROJECT_UID);
            mpLkProject.Description = "Lk to Project";

            // Second use of the literal "LK_COMPANY_QUERY", this time with
            // PROPERTY_UID_LK_COMPANY_QUERY_JOB_ITEM. Both company-query links get the label
            // "Company Query" and the REF_QUERY_UID target, so only the UID separates them.
            SystemDesignMetaProperty mpLkCompanyQueryJobItem = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, "LK_COMPANY_QUERY", NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_COMPANY_QUERY_JOB_ITEM, false, 0);
            mpLkCompanyQueryJobItem.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkCompanyQueryJobItem.Description = "Company Query";

            SystemDesignMetaProperty mpLkJobTypeQuery = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_JOB_TYPE_QUERY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_JOB_TYPE_QUERY, false, 0);
            mpLkJobTypeQuery.SetMetaReferenceID(GuidUtility.REF_QUERY_UID);
            mpLkJobTypeQuery.Description = "Job Type Query";

            SystemDesignMetaProperty mpLkOwner = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_OWNER, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_OWNER, false, 0);
            mpLkOwner.SetMetaReferenceID(GuidUtility.REF_BASECLASS_UID);
            mpLkOwner.Description = "Owner Name";

            SystemDesignMetaProperty mpLkFunctionality = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.OBJECT_LINK, PROPERTY_NAME_LK_FUNCTIONALITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_LK_FUNCTIONALITY, false, 0);
            mpLkFunctionality.SetMetaReferenceID(GuidUtility.REF_FUNCTIONALITY_UID);
            mpLkFunctionality.Description = "Functionality";

            // The selection blocks from here on attach a selective list through SetSelectiveList,
            // passing an SLL_ constant from the partial class. A property created as SELECTION
            // without such a call, like those in the first selection group, carries no list set in
            // this method.
            SystemDesignMetaProperty mpIsTemplate = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_IS_TEMPLATE, NS_SYSTEM_DALVAVO, PROPERTY_UID_IS_TEMPLATE, false, 0);
            mpIsTemplate.Description = "Template";
            mpIsTemplate.SetSelectiveList(SLL_IS_TEMPLATE);

            // mpStatusColor passes 500 as the trailing argument and uses its name constant as its
            // Description, the same pattern as mpGeo. Its allowed values come from
            // SLL_STATUSCOLOR.
            SystemDesignMetaProperty mpStatusColor = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_STATUSCOLOR, NS_SYSTEM_DALVAVO, PROPERTY_UID_STATUSCOLOR, false, 500);
            mpStatusColor.Description = PROPERTY_NAME_STATUSCOLOR;
            mpStatusColor.SetSelectiveList(SLL_STATUSCOLOR);

            SystemDesignMetaProperty mpWallpaperSlots = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_SHOW_ON_WALLPAPER, NS_SYSTEM_DALVAVO, PROPERTY_UID_SHOW_ON_WALLPAPER, false, 0);
            mpWallpaperSlots.Description = "Show on Wallpaper";
            mpWallpaperSlots.SetSelectiveList(SLL_WALLPAPER_SLOTS);

            // The literal name "VALUE" is used here for a SELECTION and again for mpValue, a
            // NUMERIC further down. The two definitions differ in UID, type and selective list,
            // and both are added to the returned list.
            SystemDesignMetaProperty mpCommissioningTaskStatusValue = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, "VALUE", NS_SYSTEM_DALVAVO, PROPERTY_UID_COMM_TASK_VALUE, false, 0);
            mpCommissioningTaskStatusValue.Description = "Commissioning Task Value INT";
            mpCommissioningTaskStatusValue.SetSelectiveList(SLL_STATUSCOMMISSIONING);

            SystemDesignMetaProperty mpShowFuncVisibility = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_FUNC_VISIBILITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_FUNC_VISIBILITY, false, 0);
            mpShowFuncVisibility.Description = "Visibility on Client";
            mpShowFuncVisibility.SetSelectiveList(SLL_FUNC_VISIBILITY);

            // SELECTION_STRING appears for the project type, the system choice, reservation
            // status, price type and punchpoint priority. The first two pass 0 as the trailing
            // argument, the other three pass 255. The remaining selective-list blocks use plain
            // SELECTION.
            SystemDesignMetaProperty mpProjectType = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION_STRING, PROPERTY_NAME_PROJECT_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PROJECT_TYPE, false, 0);
            mpProjectType.Description = "Project Type";
            mpProjectType.SetSelectiveList(SLL_PROJECT_TYPE);

            SystemDesignMetaProperty mpProjectSchedulingOption = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_SCHEDULING_OPTION, NS_SYSTEM_DALVAVO, PROPERTY_UID_SCHEDULING_OPTION, false, 0);
            mpProjectSchedulingOption.Description = "Scheduling Option";
            mpProjectSchedulingOption.SetSelectiveList(SLL_SCHEDULING_OPTION);

            SystemDesignMetaProperty mpProjectStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_PROJECT_SYSTEM_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_PROJECT_SYSTEM_STATUS, false, 0);
            mpProjectStatus.Description = "Project System Status";
            mpProjectStatus.SetSelectiveList(SLL_PROJECT_SYSTEM_STATUS);

            SystemDesignMetaProperty mpSapSystem = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION_STRING, PROPERTY_NAME_SAP_SYSTEM, NS_SYSTEM_DALVAVO, PROPERTY_UID_SAP_SYSTEM, false, 0);
            mpSapSystem.Description = "SAP System";
            mpSapSystem.SetSelectiveList(SLL_SAP_SYSTEM);

            SystemDesignMetaProperty mpColor = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_COLOR, NS_SYSTEM_DALVAVO, PROPERTY_UID_COLOR, false, 0);
            mpColor.Description = "Color";
            mpColor.SetSelectiveList(SLL_COLOR);

            // The local is mpMaterialReservationStatus but the constants are the SHORT_TEXT pair,
            // and the label is "Reservation Status". Look it up by PROPERTY_NAME_SHORT_TEXT. Its
            // values come from SLL_MATERIAL_RESERVATION.
            SystemDesignMetaProperty mpMaterialReservationStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION_STRING, PROPERTY_NAME_SHORT_TEXT, NS_SYSTEM_DALVAVO, PROPERTY_UID_SHORT_TEXT, false, 255);
            mpMaterialReservationStatus.Description = "Reservation Status";
            mpMaterialReservationStatus.SetSelectiveList(SLL_MATERIAL_RESERVATION);

            // mpIsScopeChange is a SELECTION whose list is SLL_OPERATION_TYPE, not a BOOL.
            // mpIsScopeChangeFlag, just below, is also a SELECTION, taking its list from
            // SLL_SC_FLAG.
            SystemDesignMetaProperty mpIsScopeChange = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_SCOPECHANGE, NS_SYSTEM_DALVAVO, PROPERTY_UID_SCOPECHANGE, false, 0);
            mpIsScopeChange.Description = "Is Scopechange";
            mpIsScopeChange.SetSelectiveList(SLL_OPERATION_TYPE);

            SystemDesignMetaProperty mpIsScopeChangeFlag = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_SC_FLAG, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_FLAG, false, 0);
            mpIsScopeChangeFlag.Description = "Mark for TA Meeting";
            mpIsScopeChangeFlag.SetSelectiveList(SLL_SC_FLAG);

            SystemDesignMetaProperty mpOpPriceType = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION_STRING, PROPERTY_NAME_PRICE_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRICE_TYPE, false, 255);
            mpOpPriceType.Description = "Price Type";
            mpOpPriceType.SetSelectiveList(SLL_PRICE_TYPES);

            SystemDesignMetaProperty mpOpStatus1 = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_OP_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_OP_STATUS, false, 0);
            mpOpStatus1.Description = "Operation Status";
            mpOpStatus1.SetSelectiveList(SLL_OPERATION_STATUS);

            SystemDesignMetaProperty mpScStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_SC_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_SC_STATUS, false, 0);
            mpScStatus.Description = "Scope Change Status";
            mpScStatus.SetSelectiveList(SLL_SCOPECHANGE_STATUS);

            // mpValue is NUMERIC yet gets both a MetaAttribute and a selective list. It is the
            // only block in this method with MetaAttribute set, and the only place mcNumber is
            // used. Creation comes first, then the attribute, then SLL_PROGRESS_REPORTING.
            SystemDesignMetaProperty mpValue = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.NUMERIC, "VALUE", NS_SYSTEM_DALVAVO, PROPERTY_UID_VALUE, false, 0);
            mpValue.Description = "Double Value";
            mpValue.MetaAttribute = mcNumber;
            mpValue.SetSelectiveList(SLL_PROGRESS_REPORTING);

            SystemDesignMetaProperty mpPpStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_PP_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_PP_STATUS, false, 0);
            mpPpStatus.Description = "Status";
            mpPpStatus.SetSelectiveList(SLL_PUNCHPOINT_STATUS);

            SystemDesignMetaProperty mpPpPriority = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION_STRING, PROPERTY_NAME_PRIORITY, NS_SYSTEM_DALVAVO, PROPERTY_UID_PRIORITY, false, 255);
            mpPpPriority.Description = "Priority";
            mpPpPriority.SetSelectiveList(SLL_PRIORITY);

            SystemDesignMetaProperty mpMilestoneStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_MILESTONE_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_MILESTONE_STATUS, false, 0);
            mpMilestoneStatus.Description = "Milestone Status";
            mpMilestoneStatus.SetSelectiveList(SLL_MILESTONE_STATUS);

            // mpFunctionalityType uses its name constant as its Description, like mpStarted, mpGeo
            // and mpStatusColor. The label therefore moves with PROPERTY_NAME_FUNCTIONALITY_TYPE.
            SystemDesignMetaProperty mpFunctionalityType = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_FUNCTIONALITY_TYPE, NS_SYSTEM_DALVAVO, PROPERTY_UID_FUNCTIONALITY_TYPE, false, 0);
            mpFunctionalityType.Description = PROPERTY_NAME_FUNCTIONALITY_TYPE;
            mpFunctionalityType.SetSelectiveList(SLL_FUNCTIONALITY_TYPE);

            SystemDesignMetaProperty mpCreationStatus = SystemDesignMetaProperty.CreateSystemDesignMetaProperty(environment, PropertyTypes.SELECTION, PROPERTY_NAME_CREATION_STATUS, NS_SYSTEM_DALVAVO, PROPERTY_UID_CREATION_STATUS, false, 0);
            mpCreationStatus.Description = "Creation Status";
            mpCreationStatus.SetSelectiveList(SLL_CREATION_STATUS);

            // The list is filled only after all definitions exist, so every Add below refers to an
            // object whose description and any reference ID or selective list are already set. A
            // property created above but not added here is not returned to the caller.
            CYVIVEXClassList<MetaProperty> mpMetaPropertyList = new CYVIVEXClassList<MetaProperty>();

            // The Add sequence sets the order the caller sees and differs from creation order. For
            // example, mpChildAreaTemplate, the first string created, comes first, followed by
            // mpOrderId from the selection group. Code that relies on list positions must follow
            // this sequence.
            mpMetaPropertyList.Add(mpChildAreaTemplate);
            mpMetaPropertyList.Add(mpOrderId);
            mpMetaPropertyList.Add(mpDalvavoId);
            // mpLkLocation is the first object link to enter the list, at index 3 after
            // mpChildAreaTemplate, mpOrderId and mpDalvavoId. Link, selection and string entries
            // are mixed from here on.
            mpMetaPropertyList.Add(mpLkLocation);
            mpMetaPropertyList.Add(mpGroupId);
            mpMetaPropertyList.Add(mpIsTemplate);
            mpMetaPropertyList.Add(mpContractorFilter);
            mpMetaPropertyList.Add(mpStatusColor);
            mpMetaPropertyList.Add(mpChildItemTemplate);
            mpMetaPropertyList.Add(mpAcChronology);
            mpMetaPropertyList.Add(mpLkProjectEngineering);
            mpMetaPropertyList.Add(mpLkProjectTAS);
            mpMetaPropertyList.Add(mpLkDalvaVoBaseObject);
            mpMetaPropertyList.Add(mpTargetAdress);
            mpMetaPropertyList.Add(mpWallpaperSlots);
            mpMetaPropertyList.Add(mpCommissioningPhase);
            mpMetaPropertyList.Add(mpSubSystemKey);
            mpMetaPropertyList.Add(mpSystemKey);
            mpMetaPropertyList.Add(mpPlantKey);
            mpMetaPropertyList.Add(mpCommCode);
            mpMetaPropertyList.Add(mpLkConPack);
            mpMetaPropertyList.Add(mpJson);
            mpMetaPropertyList.Add(mpLkContractor);
            // mpCommissioningTaskStatusValue enters early under the name "VALUE". The numeric
            // mpValue, with the same name, is added much later, so a name lookup that stops at the
            // first match in this list would find this one.
            mpMetaPropertyList.Add(mpCommissioningTaskStatusValue);
            // mpLkCompanyQuery is added here, and mpLkCompanyQueryJobItem, with the same name
            // literal, is added further down. The two stay apart in the list only through their
            // UIDs.
            mpMetaPropertyList.Add(mpLkCompanyQuery);
            mpMetaPropertyList.Add(mpLkEgQuery);
            mpMetaPropertyList.Add(mpLkSubQuery);
            mpMetaPropertyList.Add(mpLkMediumQuery);
            mpMetaPropertyList.Add(mpLkZoneQuery);
            mpMetaPropertyList.Add(mpLkPlantQuery);
            mpMetaPropertyList.Add(mpDetailsInfo);
            mpMetaPropertyList.Add(mpFunctionality);
            mpMetaPropertyList.Add(mpShowFuncVisibility);
            mpMetaPropertyList.Add(mpLkEqTypeQuery);
            mpMetaPropertyList.Add(mpLkSystemQuery);
            mpMetaPropertyList.Add(mpArchived);
            mpMetaPropertyList.Add(mpBulkEditorSet);
            mpMetaPropertyList.Add(mpUseCaseCategory);
            mpMetaPropertyList.Add(mpLkBaseclass);
            mpMetaPropertyList.Add(mpPlannedEnd);
            mpMetaPropertyList.Add(mpPrecomComCodeOrder);
            mpMetaPropertyList.Add(mpH2CComCode);
            mpMetaPropertyList.Add(mpSapImportLog);
            mpMetaPropertyList.Add(mpH2CComCodeOrder);
            mpMetaPropertyList.Add(mpBackupExportPath);
            mpMetaPropertyList.Add(mpCurrencySettings);
            mpMetaPropertyList.Add(mpDalvavoProjectID);
            mpMetaPropertyList.Add(mpPrecomComCode);
            mpMetaPropertyList.Add(mpPrecomActCodeOrder);
            mpMetaPropertyList.Add(mpProjectSchedulingOption);
            mpMetaPropertyList.Add(mpSuccessfulCreation);
            mpMetaPropertyList.Add(mpPlannedStart);
            mpMetaPropertyList.Add(mpProjectStatus);
            mpMetaPropertyList.Add(mpPrecomActCode);
            mpMetaPropertyList.Add(mpProjectCriticalDelay);
            mpMetaPropertyList.Add(mpDocumentExportPath);
            mpMetaPropertyList.Add(mpH2CActCode);
            mpMetaPropertyList.Add(mpCultureSettings);
            mpMetaPropertyList.Add(mpPrimaveraExportPath);
            mpMetaPropertyList.Add(mpIsActive);
            mpMetaPropertyList.Add(mpH2CActCodeOrder);
            mpMetaPropertyList.Add(mpProjectTimeLimit);
            mpMetaPropertyList.Add(mpPlanningPlant);
            mpMetaPropertyList.Add(mpRevisions);
            mpMetaPropertyList.Add(mpLkIcon);
            mpMetaPropertyList.Add(mpSapSystem);
            mpMetaPropertyList.Add(mpSapImportStatus);
            mpMetaPropertyList.Add(mpProjectType);
            mpMetaPropertyList.Add(mpKey);
            mpMetaPropertyList.Add(mpWBSCode);
            mpMetaPropertyList.Add(mpFLDescription);
            mpMetaPropertyList.Add(mpLkSystem);
            mpMetaPropertyList.Add(mpLkZone);
            mpMetaPropertyList.Add(mpDrainlistDocument);
            mpMetaPropertyList.Add(mpSortfield);
            mpMetaPropertyList.Add(mpLkPlotPlantNumber);
            mpMetaPropertyList.Add(mpLocation);
            mpMetaPropertyList.Add(mpLkPlantSection);
            mpMetaPropertyList.Add(mpLkMedium1);
            mpMetaPropertyList.Add(mpMPMaintPlant);
            mpMetaPropertyList.Add(mpPidNumber);
            mpMetaPropertyList.Add(mpFLName);
            mpMetaPropertyList.Add(mpLkMedium2);
            mpMetaPropertyList.Add(mpEquipmentDescription);
            mpMetaPropertyList.Add(mpLkMedium3);
            mpMetaPropertyList.Add(mpShowOnPrecom);
            mpMetaPropertyList.Add(mpVisibleAcs);
            mpMetaPropertyList.Add(mpEgFilter);
            mpMetaPropertyList.Add(mpPlannersFilter);
            mpMetaPropertyList.Add(mpPPFilter);
            mpMetaPropertyList.Add(mpEqFilter);
            mpMetaPropertyList.Add(mpSysFilter);
            mpMetaPropertyList.Add(mpSubFilter);
            mpMetaPropertyList.Add(mpPlantFilter);
            mpMetaPropertyList.Add(mpWorkorderDscFilter);
            mpMetaPropertyList.Add(mpLkSubsystem);
            mpMetaPropertyList.Add(mpOpFilter);
            mpMetaPropertyList.Add(mpWoFilter);
            mpMetaPropertyList.Add(mpContractorFilter1);
            mpMetaPropertyList.Add(mpLkProject);
            mpMetaPropertyList.Add(mpTagFilter);
            mpMetaPropertyList.Add(mpZoneFilter);
            mpMetaPropertyList.Add(mpWOMileFilter);
            mpMetaPropertyList.Add(mpAmountOfPP);
            mpMetaPropertyList.Add(mpCommStatus);
            mpMetaPropertyList.Add(mpComment);
            mpMetaPropertyList.Add(mpOpStatus);
            mpMetaPropertyList.Add(mpDeliveryStatus);
            mpMetaPropertyList.Add(mpReceiver);
            mpMetaPropertyList.Add(mpSender);
            mpMetaPropertyList.Add(mpDangerCategory);
            mpMetaPropertyList.Add(mpDeliveryNumber);
            mpMetaPropertyList.Add(mpDeliveryType);
            mpMetaPropertyList.Add(mpNumberPlateTruck);
            mpMetaPropertyList.Add(mpDeliveryMedium);
            mpMetaPropertyList.Add(mpTransportNumber);
            mpMetaPropertyList.Add(mpTransportStation);
            mpMetaPropertyList.Add(mpTransportContact);
            // mpGeo, the TIME property, sits between the transport strings and the equipment
            // entries in the list. Its position follows this Add sequence, not its place in the
            // creation code.
            mpMetaPropertyList.Add(mpGeo);
            mpMetaPropertyList.Add(mpEquipmentNumber);
            mpMetaPropertyList.Add(mpGridCode);
            mpMetaPropertyList.Add(mpLkEquipmentType);
            mpMetaPropertyList.Add(mpLkFunctionalLocation);
            mpMetaPropertyList.Add(mpLocationHeight);
            mpMetaPropertyList.Add(mpLocationStage);
            mpMetaPropertyList.Add(mpProjectStatus);
            mpMetaPropertyList.Add(mpDelayStatus);
            mpMetaPropertyList.Add(mpLkDelivery);
            mpMetaPropertyList.Add(mpSAPPriority);
            mpMetaPropertyList.Add(mpLkEquipmentGroup);
            mpMetaPropertyList.Add(mpPidNumber1);
            mpMetaPropertyList.Add(mpParentPoiGroupID);
            mpMetaPropertyList.Add(mpLkJobType);
            mpMetaPropertyList.Add(mpColor);
            mpMetaPropertyList.Add(mpFreetext);
            // mpLkCompanyQueryJobItem and mpLkJobTypeQuery are added next to the job type entries.
            // Together with mpLkJobType and mpJobTypeDesc this keeps the job-type properties close
            // together in the list.
            mpMetaPropertyList.Add(mpLkCompanyQueryJobItem);
            mpMetaPropertyList.Add(mpLkJobTypeQuery);
            mpMetaPropertyList.Add(mpJobTypeDesc);
            mpMetaPropertyList.Add(mpMaterialReservationStatus);
            mpMetaPropertyList.Add(mpRequirementQuantity);
            mpMetaPropertyList.Add(mpBaseUoM);
            mpMetaPropertyList.Add(mpBOMItemNumber);
            mpMetaPropertyList.Add(mpMatNumber);
            mpMetaPropertyList.Add(mpItemCategory);
            mpMetaPropertyList.Add(mpLkOpNumber);
            mpMetaPropertyList.Add(mpLkWoNumber);
            mpMetaPropertyList.Add(mpMatDesc);
            mpMetaPropertyList.Add(mpNotificationShortText);
            mpMetaPropertyList.Add(mpNotificationNumber);
            mpMetaPropertyList.Add(mpEarlyStartSAP);
            mpMetaPropertyList.Add(mpPreviousValue);
            mpMetaPropertyList.Add(mpCritical);
            mpMetaPropertyList.Add(mpEarlyStartDALVAVO);
            mpMetaPropertyList.Add(mpOperationNumber);
            mpMetaPropertyList.Add(mpActivity);
            mpMetaPropertyList.Add(mpSubOperation);
            mpMetaPropertyList.Add(mpLateFinishSAP);
            mpMetaPropertyList.Add(mpFinished);
            mpMetaPropertyList.Add(mpLkBudgetaryUser);
            mpMetaPropertyList.Add(mpSCNumber);
            mpMetaPropertyList.Add(mpIsScopeChange);
            mpMetaPropertyList.Add(mpScTechComp);
            mpMetaPropertyList.Add(mpIsScopeChangeFlag);
            mpMetaPropertyList.Add(mpDupAsSc);
            mpMetaPropertyList.Add(mpOpText);
            mpMetaPropertyList.Add(mpLkActivityCode);
            mpMetaPropertyList.Add(mpScFinDate);
            mpMetaPropertyList.Add(mpExceedingDeclined);
            mpMetaPropertyList.Add(mpLateFinishDALVAVO);
            mpMetaPropertyList.Add(mpWorkCenter);
            mpMetaPropertyList.Add(mpPlanner);
            mpMetaPropertyList.Add(mpScHundred);
            mpMetaPropertyList.Add(mpDelayed);
            mpMetaPropertyList.Add(mpWork);
            mpMetaPropertyList.Add(mpLkPredecessor);
            mpMetaPropertyList.Add(mpScFinUser);
            mpMetaPropertyList.Add(mpPermitCode);
            mpMetaPropertyList.Add(mpOpPriceType);
            mpMetaPropertyList.Add(mpNumberOfResources);
            mpMetaPropertyList.Add(mpScTechnicalDecline);
            mpMetaPropertyList.Add(mpStarted);
            mpMetaPropertyList.Add(mpProjectNetworkLink);
            mpMetaPropertyList.Add(mpSumOfTimesheets);
            mpMetaPropertyList.Add(mpScIssuedUser);
            mpMetaPropertyList.Add(mpEarlyStartPrimavera);
            mpMetaPropertyList.Add(mpOpDescription);
            mpMetaPropertyList.Add(mpAffectsSchedule);
            mpMetaPropertyList.Add(mpOpStatus1);
            mpMetaPropertyList.Add(mpEightyPercent);
            mpMetaPropertyList.Add(mpLkCommTask);
            mpMetaPropertyList.Add(mpLkFeedbackLogin);
            mpMetaPropertyList.Add(mpDurationUnit);
            mpMetaPropertyList.Add(mpDuration);
            mpMetaPropertyList.Add(mpCurrencyUnit);
            mpMetaPropertyList.Add(mpIsForPrimaVeraExport);
            mpMetaPropertyList.Add(mpScFinCompany);
            mpMetaPropertyList.Add(mpLateStartSAP);
            mpMetaPropertyList.Add(mpScDesc);
            mpMetaPropertyList.Add(mpScTechUser);
            mpMetaPropertyList.Add(mpResponsible);
            mpMetaPropertyList.Add(mpScFinApproval);
            mpMetaPropertyList.Add(mpScStatus);
            mpMetaPropertyList.Add(mpWorkPercentage);
            mpMetaPropertyList.Add(mpScIssued);
            mpMetaPropertyList.Add(mpActPrice);
            mpMetaPropertyList.Add(mpLateStartPrimavera);
            mpMetaPropertyList.Add(mpScIssuedDate);
            mpMetaPropertyList.Add(mpSCPercentageSpent);
            mpMetaPropertyList.Add(mpEarlyFinishPrimavera);
            mpMetaPropertyList.Add(mpEarlyFinishSAP);
            mpMetaPropertyList.Add(mpEstimatedCost);
            // The numeric mpValue enters here, well after the selection property with the same
            // "VALUE" name added near the start.
            mpMetaPropertyList.Add(mpValue);
            mpMetaPropertyList.Add(mpLateStartDALVAVO);
            mpMetaPropertyList.Add(mpEarlyFinishDALVAVO);
            mpMetaPropertyList.Add(mpScIssuedCompany);
            mpMetaPropertyList.Add(mpScFinDeclined);
            mpMetaPropertyList.Add(mpScTechApproved);
            mpMetaPropertyList.Add(mpFeedbackTS);
            mpMetaPropertyList.Add(mpLateFinishPrimavera);
            mpMetaPropertyList.Add(mpWorkUnit);
            mpMetaPropertyList.Add(mpScTechDate);
            mpMetaPropertyList.Add(mpAccepted);
            mpMetaPropertyList.Add(mpContractors);
            mpMetaPropertyList.Add(mpLkEquipmentNumber);
            mpMetaPropertyList.Add(mpWoDesc);
            mpMetaPropertyList.Add(mpLkResponsibility);
            mpMetaPropertyList.Add(mpWoNo);
            mpMetaPropertyList.Add(mpPpStatus);
            mpMetaPropertyList.Add(mpIssued);
            mpMetaPropertyList.Add(mpLkOwner);
            mpMetaPropertyList.Add(mpResolved);
            mpMetaPropertyList.Add(mpPpPriority);
            mpMetaPropertyList.Add(mpDueDate);
            mpMetaPropertyList.Add(mpLkEquipment);
            mpMetaPropertyList.Add(mpPPDescription);
            mpMetaPropertyList.Add(mpLkActivity);
            mpMetaPropertyList.Add(mpLkWorkOrder);
            mpMetaPropertyList.Add(mpPpNumber);
            mpMetaPropertyList.Add(mpIntervalEnd);
            mpMetaPropertyList.Add(mpIntervalStart);
            mpMetaPropertyList.Add(mpPoiGroupID);
            mpMetaPropertyList.Add(mpIsLocked);
            mpMetaPropertyList.Add(mpCanCreatePP);
            mpMetaPropertyList.Add(mpResolveAllPrecom);
            mpMetaPropertyList.Add(mpWbsNumber);
            mpMetaPropertyList.Add(mpMilestoneStatus);
            mpMetaPropertyList.Add(mpProgressCommissioning);
            mpMetaPropertyList.Add(mpSequence);
            mpMetaPropertyList.Add(mpRevisionCode);
            mpMetaPropertyList.Add(mpLkFunctionality);
            mpMetaPropertyList.Add(mpSpareField001);
            mpMetaPropertyList.Add(mpSpareField002);
            mpMetaPropertyList.Add(mpFunctionalityType);
            mpMetaPropertyList.Add(mpPreload);
            mpMetaPropertyList.Add(mpIsDuplicated);
            mpMetaPropertyList.Add(mpPunchpointWeight);
            mpMetaPropertyList.Add(mpPunchpointTechStatus);
            mpMetaPropertyList.Add(mpCreationStatus);
            // mpLimit is added last, so it takes the final index of the returned list. An entry
            // added after it would take that position.
            mpMetaPropertyList.Add(mpLimit);

            // The list is returned to the caller. This method only creates the definitions and
            // collects them; whatever the factory calls do with the environment happens inside
            // those calls.
            return mpMetaPropertyList;
        }
    }
}
