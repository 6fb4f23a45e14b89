/*
 * Defines the DALVAVO system model for the CYVIVEX platform and creates its saved system content.
 * The Define* overrides each return a new list of meta classes, meta properties or selective
 * lists, and DefineSystemMetaClasses also stores the classes later steps need in protected
 * auto-properties. UpdateSystemContent reads those properties to create punchpoint and
 * interface-admin derivates and a relationship, saves reference objects and runs static content
 * providers. SystemRuntypeName maps a meta class or proxy to the full name of the first runtime
 * type that accepts it. Since the properties start null, DefineSystemMetaClasses must run on the
 * same instance before UpdateSystemContent.
 */
using System;
using System.Collections.Generic;

using CYVIVEX.Kernel;
using CYVIVEX.Data;
using CYVIVEX.Data.SystemDefinitions;

using CYVIVEX.DALVAVO.Actions;
using CYVIVEX.DALVAVO.Interface;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Its only state is the protected auto-properties below, which carry meta classes from the
    /// Define* methods to UpdateSystemContent. The class declares no constructor, so every one of
    /// those properties is null on a new instance until the method that assigns it has run.
    /// </summary>
    public class MaTaPSystemDefinitions_V400 : SystemDefinitionsBase
    {
        /// <summary>
        /// Public, static and shared by all instances. The Version override reads this field on
        /// every call, so an assignment to it anywhere changes what every instance reports from
        /// then on.
        /// </summary>
        public static Version VERSION = new Version(4, 0, 0, 82);

        /// <summary>
        /// Names given to the selective lists in DefineSystemSelectiveLists. Each list's UID comes
        /// from DalvaVoMetaProperties or DalvaVoSystemMetaProperties, not from these strings, so
        /// changing a name here renames the list but does not change its identity.
        /// </summary>
        public const string WALLPAPER_SLOT = "SLL_WALLPAPER_SLOT";
        public const string MILESTONE_STATUS = "SLL_MILESTONE_STATUS";
        public const string OPERATION_STATUS = "SLL_OPERATION_STATUS";
        public const string SCOPECHANGE_STATUS = "SLL_SCOPECHANGE_STATUS";
        public const string OPERATION_TYPE = "SLL_OPERATION_TYPE";
        public const string IS_TEMPLATE = "SLL_IS_TEMPLATE";
        public const string FUNCTIONALITY_TYPE = "SLL_FUNCTIONALITY_TYPE";
        public const string FUNC_VISIBILITY = "SLL_FUNC_VISIBILITY";
        public const string VALIDITY_TYPE = "SLL_VALIDITY_TYPE";
        public const string REPORTING_USERRIGHTS = "SLL_REPORTING_USERRIGHTS";
        public const string USER_RIGHTS_PP = "SLL_USER_RIGHTS_PP";
        public const string USER_RIGHTS_SC = "SLL_USER_RIGHTS_SC";
        public const string USER_RIGHTS_SU = "SLL_USER_RIGHTS_SU";
        public const string PROJECT_SYSTEM_STATUS = "SLL_PROJECT_SYSTEM_STATUS";
        public const string PROGRESS_REPORTING = "SLL_PROGRESS_REPORTING";
        public const string STATUSCOLOR = "SLL_STATUSCOLOR";
        public const string STATUSCOMMISSIONING = "SLL_STATUSCOMMISSIONING";
        public const string SCHEDULING_OPTION = "SLL_SCHEDULING_OPTION";
        public const string COLOR = "SLL_COLOR";
        public const string SC_FLAG = "SLL_SC_FLAG";
        public const string PUNCHPOINT_STATUS = "SLL_PUNCHPOINT_STATUS";
        public const string USER_ROLE = "SLL_USER_ROLE";
        public const string PROCESS_TYPE = "SLL_PROCESS_TYPE";
        public const string PROCESS_STATUS = "SLL_PROCESS_STATUS";
        public const string TIMESHEET_STATUS = "SLL_TIMESHEET_STATUS";
        public const string SAP_SYSTEM = "SLL_SAP_SYSTEM";
        public const string MATERIAL_RESERVATION = "SLL_MATERIAL_RESERVATION";
        public const string PROJECT_TYPE = "SLL_PROJECT_TYPE";
        public const string PRIORITY = "SLL_PRIORITY";
        public const string PRICE_TYPES = "SLL_PRICE_TYPES";
        public const string DOCUMENT_TYPE = "SLL_DOCUMENT_TYPE";
        public const string PROJECT_CREATION_STATUS = "SLL_PROJECT_CREATION_STATUS";

        public override Version Version
        {
            get { return VERSION; }
        }

        /// <summary>
        /// No classifications are defined for this version. Each call returns a new, empty list, so
        /// a caller iterating the result sees zero entries, and adding to that list changes nothing
        /// held by this class.
        /// </summary>
        public override CYVIVEXClassList<MetaClass> DefineSystemClassifications(CYVIVEXEnvironment environment)
        {
            return new CYVIVEXClassList<MetaClass>();
        }

        #region SystemMetaClasses (OperativeObjects)
        /// <summary>
        /// Assigned in DefineSystemMetaClasses and passed by DefineSystemMetaProxies as the target
        /// of OperationProxyMetaClass. The other class properties in this region follow the same
        /// pattern: each stays null until DefineSystemMetaClasses runs, and proxy construction
        /// reads it afterwards. Reassigning one after the proxies exist does not change the target
        /// reference already handed to a proxy constructor.
        /// </summary>
        protected OperationMetaClass OperationMetaClass
        {
            get;
            set;
        }
        protected WorkorderMetaClass WorkorderMetaClass
        {
            get;
            set;
        }
        protected EngineeringProjectMetaClass EngineeringProjectMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Target of ProjectTurnaroundProxyMetaClass, just as EngineeringProjectMetaClass above is
        /// the target of ProjectEngineeringProxyMetaClass. Both derive from the local
        /// ProjectMetaClass instance in DefineSystemMetaClasses.
        /// </summary>
        protected TaProjectMetaClass TaProjectMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Created directly under the base meta class rather than under the dynamic or static
        /// object classes; ActivityCodeProxyMetaClass targets it.
        /// </summary>
        protected ActivityCodeMetaClass ActivityCodeMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Derives from the user group meta class, not from the base meta class, and is the target
        /// of CompanyProxyMetaClass.
        /// </summary>
        protected CompanyMetaClass CompanyMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Derives from the dynamic object class and is the target of EquipmentProxyMetaClass.
        /// </summary>
        protected EquipmentMetaClass EquipmentMetaClass
        {
            get;
            set;
        }
        protected PlantMetaClass PlantMetaClass
        {
            get;
            set;
        }
        protected ZoneMetaClass ZoneMetaClass
        {
            get;
            set;
        }
        protected PlotPlanMetaClass PlotPlanMetaClass
        {
            get;
            set;
        }
        protected SubSystemMetaClass SubSystemMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Typed MainSystemMetaClass; DefineSystemMetaProxies passes it as the target of
        /// MainSystemProxyMetaClass.
        /// </summary>
        protected MainSystemMetaClass SystemMetaClass
        {
            get;
            set;
        }
        protected MediumMetaClass MediumMetaClass
        {
            get;
            set;
        }
        protected MaterialMetaClass MaterialMetaClass
        {
            get;
            set;
        }
        protected UserMetaClass UserMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Equipment group and equipment type both derive from the static object class, and each is
        /// the target of its own proxy built in DefineSystemMetaProxies.
        /// </summary>
        protected EquipmentGroupMetaClass EquipmentGroupMetaClass
        {
            get;
            set;
        }
        protected EquipmentTypeMetaClass EquipmentTypeMetaClass
        {
            get;
            set;
        }
        #endregion
        #region SystemMetaClasses (Relations)
        /// <summary>
        /// Column whitelist relation data class, derived from the local RelationDataMetaClass.
        /// DefineSystemRelations hands it to DefineSystemRelationship_UseCase2Property as the
        /// relation data meta class of REL_COLUMN_WHITELIST, so it has to be set before
        /// UpdateSystemContent runs.
        /// </summary>
        protected ColumnWhitelistRelationDataMetaClass RelColumnWhitelistMetaClass
        {
            get;
            set;
        }
        #endregion
        #region SystemMetaClasses (Infrastructure)
        /// <summary>
        /// Built from the environment alone, so it sits outside the base-class hierarchy;
        /// DefineSystemMetaClasses assigns it and adds it to the list.
        /// </summary>
        protected ApplicationMetaClass ApplicationMetaClass
        {
            get;
            set;
        }
        #endregion
        #region SystemMetaClasses (Actions)
        /// <summary>
        /// Root of the action classes: ImportActionMetaClass and StandardActionMetaClass both
        /// receive this instance as their parent, so it is assigned before them in
        /// DefineSystemMetaClasses and listed before them too.
        /// </summary>
        protected BaseActionMetaClass BaseActionMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Takes BaseActionMetaClass as its parent, so it can only be created after that property
        /// has been assigned.
        /// </summary>
        protected ImportActionMetaClass ImportActionMetaClass
        {
            get;
            set;
        }
        protected StandardActionMetaClass StandardActionMetaClass
        {
            get;
            set;
        }
        #endregion
        /// <summary>
        /// Source of the four punchpoint derivates made by CreatePunchpointDerivates. If
        /// UpdateSystemContent runs while this is null, CreatePunchpointDerivates throws
        /// NullReferenceException at the first derivate, after DefineSystemReferences has already
        /// saved its references.
        /// </summary>
        protected PunchpointMetaClass PunchpointMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Child of the file document class and target of PreparationDocumentProxyMetaClass, the
        /// only proxy linked to the JSON document import derivate.
        /// </summary>
        protected PreparationDocumentMetaClass PreparationDocumentMetaClass
        {
            get;
            set;
        }

        /// <summary>
        /// Oberhalb der Basisklasse ist der Platz für alle hier aufgeführten Klassen, die in enger Beziehung stehen. 
        /// Dementsprechend sind die Basisklassed dieser Objekte unterhalb der Zeile, 
        /// die die entsprechende Definition der Basisklasse enthält. 
        /// Nur bei speziellen Objektne werden neue Basisklassen am ende hinzugefügt (siehe MatapCompany ...)
        /// Der Bereich unterhalb dient der Definition der MatapBaseClass und deren Abkömmlings bis auf wenige Ausnahmen: 
        /// DalvavoUser, MatapCompany und MatapCompanyIcon
        /// </summary>
        /// <param name="environment"></param>
        /// <returns></returns>
        public override CYVIVEXClassList<MetaClass> DefineSystemMetaClasses(CYVIVEXEnvironment environment)
        {
            // Receives every meta class built in this method, plus the proxy, interface-admin and
            // content classes appended at the end. Locals that are not stored in a property can be
            // reached after this method only through the returned list.
            CYVIVEXClassList<MetaClass> metaClasses = new CYVIVEXClassList<MetaClass>();

            // Root of the main hierarchy. The second constructor argument is the class the new one
            // derives from, so each parent is built before any class that names it. Classes built
            // from the environment alone, such as the file document, login, user group, URL
            // document, relation data, action and query classes, start hierarchies of their own.
            BaseMetaClass matapBaseMetaClass = new BaseMetaClass(environment);
            ActivityCodeMetaClass = new ActivityCodeMetaClass(environment, matapBaseMetaClass);
            // Parent of the dynamic-object classes built next: commissioning code, task inspection
            // and work package, delivery, equipment, job item and type, material, notification,
            // operation, punchpoint, transport station and work order. Of these, equipment,
            // material, operation, punchpoint and work order are kept in properties because
            // proxies or derivates are built from them later.
            DynamicObjectMetaClass dynamicObjectMetaClass = new DynamicObjectMetaClass(environment, matapBaseMetaClass);
            CommissioningCodeMetaClass commissioningCodeMetaClass = new CommissioningCodeMetaClass(environment, dynamicObjectMetaClass);
            CommissioningTaskInspectionMetaClass commissioningTaskMetaClass = new CommissioningTaskInspectionMetaClass(environment, dynamicObjectMetaClass);
            CommissioningWorkpackageMetaClass commissioningWorkpackageMetaClass =  new CommissioningWorkpackageMetaClass(environment, dynamicObjectMetaClass);
            DeliveryMetaClass deliveryMetaClass = new DeliveryMetaClass(environment, dynamicObjectMetaClass);
            EquipmentMetaClass = new EquipmentMetaClass(environment, dynamicObjectMetaClass);
            JobItemMetaClass jobItemMetaClass = new JobItemMetaClass(environment, dynamicObjectMetaClass);
            JobTypeMetaClass jobTypeMetaClass = new JobTypeMetaClass(environment, dynamicObjectMetaClass);
            MaterialMetaClass = new MaterialMetaClass(environment, dynamicObjectMetaClass);
            NotificationMetaClass notificationMetaClass = new NotificationMetaClass(environment, dynamicObjectMetaClass);
            OperationMetaClass = new OperationMetaClass(environment, dynamicObjectMetaClass);
            PunchpointMetaClass = new PunchpointMetaClass(environment, dynamicObjectMetaClass);
            TransportStationMetaClass transportStationMetaClass = new TransportStationMetaClass(environment, dynamicObjectMetaClass);
            WorkorderMetaClass = new WorkorderMetaClass(environment, dynamicObjectMetaClass);
            // Parent of the QrfItem, QrfSheet and QrfTemplate meta classes, all of which stay
            // local and are only listed.
            EngineeringObjectMetaClass engineeringObjectMetaClass = new EngineeringObjectMetaClass(environment, matapBaseMetaClass);
            QrfItemMetaClass qrfItemMetaClass = new QrfItemMetaClass(environment, engineeringObjectMetaClass);
            QrfSheetMetaClass qrfSheetMetaClass = new QrfSheetMetaClass(environment, engineeringObjectMetaClass);
            QrfTemplateMetaClass qrfTemplateMetaClass = new QrfTemplateMetaClass(environment, engineeringObjectMetaClass);
            FunctionalityMetaClass functionalityMetaClass = new FunctionalityMetaClass(environment, matapBaseMetaClass);
            AdminToolMetaClass adminToolBaseMetaClass = new AdminToolMetaClass(environment, matapBaseMetaClass);
            // Local parent of the engineering and turnaround project classes. Only those two are
            // stored, as the targets of the two project proxies.
            ProjectMetaClass projectMetaClass = new ProjectMetaClass(environment, matapBaseMetaClass);
            // Stored for ProjectEngineeringProxyMetaClass; TaProjectMetaClass on the next line is
            // stored for the turnaround proxy.
            EngineeringProjectMetaClass = new EngineeringProjectMetaClass(environment, projectMetaClass);
            TaProjectMetaClass = new TaProjectMetaClass(environment, projectMetaClass);
            new EngineeringProjectMetaClass(environment, projectMetaClass);
            new TaProjectMetaClass(environment, projectMetaClass);
            // Parent of the static-object classes: equipment group and type, functional location,
            // location, main system, medium, plant, subsystem and zone. All of them except
            // functional location and location are stored in properties for proxy construction.
            StaticObjectMetaClass staticBaseMetaClass = new StaticObjectMetaClass(environment, matapBaseMetaClass);  
            EquipmentGroupMetaClass = new EquipmentGroupMetaClass(environment, staticBaseMetaClass);
            EquipmentTypeMetaClass = new EquipmentTypeMetaClass(environment, staticBaseMetaClass);
            FunctionalLocationMetaClass functionalLocationMetaClass = new FunctionalLocationMetaClass(environment, staticBaseMetaClass);
            LocationMetaClass locationMetaClass = new LocationMetaClass(environment, staticBaseMetaClass);
            // The property named SystemMetaClass receives the main system class here.
            SystemMetaClass = new MainSystemMetaClass(environment, staticBaseMetaClass);
            MediumMetaClass = new MediumMetaClass(environment, staticBaseMetaClass);
            PlantMetaClass = new PlantMetaClass(environment, staticBaseMetaClass);
            SubSystemMetaClass = new SubSystemMetaClass(environment, staticBaseMetaClass);
            ZoneMetaClass = new ZoneMetaClass(environment, staticBaseMetaClass);
            // Parent of the filter and view classes; all three stay local.
            WallpaperViewMetaClass wallpaperViewBaseMetaClass = new WallpaperViewMetaClass(environment, matapBaseMetaClass);
            FilterMetaClass filterMetaClass = new FilterMetaClass(environment, wallpaperViewBaseMetaClass);
            ViewMetaClass viewMetaClass = new ViewMetaClass(environment, wallpaperViewBaseMetaClass); 
            // Built without a parent. The runtime type UseCaseAdminToolQuery supplies the left
            // side of the column-whitelist relationship in
            // DefineSystemRelationship_UseCase2Property.
            UseCaseAdminToolQueryMetaClass useCaseAdminToolQueryMetaClass = new UseCaseAdminToolQueryMetaClass(environment);
            // Inside namespace CYVIVEX.DALVAVO, the SystemDefinitions prefix resolves to
            // CYVIVEX.DALVAVO.SystemDefinitions. This instance is the parent of the calculation,
            // Excel import, execution, HSE, plot plan, preparation, punchpoint attachment, scope
            // change attachment and timesheet classes.
            SystemDefinitions.FileDocumentMetaClass fileDocumentMetaClass = new SystemDefinitions.FileDocumentMetaClass(environment);
            CalculationDocumentMetaClass calculationDocumentMetaClass = new CalculationDocumentMetaClass(environment, fileDocumentMetaClass);
            ExcelImportDocumentMetaClass importDocumentMetaClass = new ExcelImportDocumentMetaClass(environment, fileDocumentMetaClass);
            ExecutionDocumentMetaClass executionDocumentMetaClass = new ExecutionDocumentMetaClass(environment, fileDocumentMetaClass);
            HseDocumentMetaClass hseDocumentMetaClass = new HseDocumentMetaClass(environment, fileDocumentMetaClass);
            // Plot plan and preparation document are the two file-document classes kept in
            // properties, because the plot plan and preparation document proxies target them.
            PlotPlanMetaClass = new PlotPlanMetaClass(environment, fileDocumentMetaClass);
            PreparationDocumentMetaClass = new PreparationDocumentMetaClass(environment, fileDocumentMetaClass);
            PunchpointAttachmentMetaClass punchpointAttachmentMetaClass = new PunchpointAttachmentMetaClass(environment, fileDocumentMetaClass); 
            ScopeChangeAttachmentMetaClass scopeChangeAttachmentMetaClass = new ScopeChangeAttachmentMetaClass(environment, fileDocumentMetaClass);
            TimesheetMetaClass timesheetMetaClass = new TimesheetMetaClass(environment, fileDocumentMetaClass);
            // Root of the login classes. Manual, NFC, mobile and web login derive from it, and
            // DefineSystemReferences later saves one reference for each login kind.
            LoginMetaClass loginMetaClass = new LoginMetaClass(environment);
            ManualLoginMetaClass manualLoginMetaClass = new ManualLoginMetaClass(environment, loginMetaClass);
            NfcLoginMetaClass nfcLoginMetaClass = new NfcLoginMetaClass(environment, loginMetaClass);
            MobileLoginMetaClass mobileLoginMetaClass = new MobileLoginMetaClass(environment, loginMetaClass);
            WebLoginMetaClass webLoginMetaClass = new WebLoginMetaClass(environment, loginMetaClass);
            UserMetaClass = new UserMetaClass(environment);
            ApplicationMetaClass = new ApplicationMetaClass(environment);
            UserGroupMetaClass userGroupMetaClass = new UserGroupMetaClass(environment);
            // Company derives from the user group class built on the line above, so
            // userGroupMetaClass has to exist first. The company icon class on the next line
            // stands alone.
            CompanyMetaClass = new CompanyMetaClass(environment, userGroupMetaClass);
            CompanyIconMetaClass companyIconMetaClass = new CompanyIconMetaClass(environment);
            MobileUserGroupsMetaClass mobileUserGroupsMetaClass = new MobileUserGroupsMetaClass(environment, userGroupMetaClass);
            IconQueryMetaClass iconQueryMetaClass = new IconQueryMetaClass(environment);
            WorkorderSearchQueryMetaClass workorderSearchQueryMetaClass = new WorkorderSearchQueryMetaClass(environment);
            // Root for quick access items, reports and S-curve documents, all of which stay local.
            URLDocumentMetaClass urlDocumentMetaClass = new URLDocumentMetaClass(environment);
            QuickAccessItemMetaClass quickaccessMetaClass = new QuickAccessItemMetaClass(environment, urlDocumentMetaClass);
            ReportMetaClass reportMetaClass = new ReportMetaClass(environment, urlDocumentMetaClass);
            SCurveDocMetaClass sCurveMetaClass = new SCurveDocMetaClass(environment, urlDocumentMetaClass);
            RelationDataMetaClass relDataMetaClass = new RelationDataMetaClass(environment);
            // Assigned after its parent relDataMetaClass. DefineSystemRelations later passes this
            // property as the relation data meta class.
            RelColumnWhitelistMetaClass = new ColumnWhitelistRelationDataMetaClass(environment, relDataMetaClass);
            BaseActionMetaClass = new BaseActionMetaClass(environment);
            ImportActionMetaClass = new ImportActionMetaClass(environment, BaseActionMetaClass);
            StandardActionMetaClass = new StandardActionMetaClass(environment, BaseActionMetaClass);
            // Query root; offline and project queries derive from it.
            QueryMetaClass queryMetaClass = new QueryMetaClass(environment);
            OfflineQueryMetaClass offlineQueryMetaClass = new OfflineQueryMetaClass(environment, queryMetaClass);
            ProjectQueryMetaClass projectQueryMetaClass = new ProjectQueryMetaClass(environment, queryMetaClass); 

            #region List
            // The Add calls keep each class after the class passed to its constructor, so parents
            // always precede their children in the returned list. The list order is exactly the
            // order of these calls.
            metaClasses.Add(matapBaseMetaClass);
            metaClasses.Add(ActivityCodeMetaClass);
            metaClasses.Add(dynamicObjectMetaClass);
            metaClasses.Add(commissioningCodeMetaClass);
            metaClasses.Add(commissioningTaskMetaClass);
            metaClasses.Add(commissioningWorkpackageMetaClass);
            metaClasses.Add(deliveryMetaClass);
            metaClasses.Add(EquipmentMetaClass);
            metaClasses.Add(jobItemMetaClass);
            metaClasses.Add(jobTypeMetaClass);
            metaClasses.Add(MaterialMetaClass);
            metaClasses.Add(notificationMetaClass);
            metaClasses.Add(OperationMetaClass);
            metaClasses.Add(PunchpointMetaClass);
            metaClasses.Add(transportStationMetaClass);
            metaClasses.Add(WorkorderMetaClass);
            metaClasses.Add(engineeringObjectMetaClass);
            metaClasses.Add(qrfItemMetaClass);
            metaClasses.Add(qrfSheetMetaClass);
            metaClasses.Add(qrfTemplateMetaClass);
            metaClasses.Add(functionalityMetaClass);
            metaClasses.Add(adminToolBaseMetaClass);
            metaClasses.Add(projectMetaClass);
            metaClasses.Add(EngineeringProjectMetaClass);
            metaClasses.Add(TaProjectMetaClass);
            metaClasses.Add(staticBaseMetaClass);          
            metaClasses.Add(EquipmentGroupMetaClass);
            metaClasses.Add(EquipmentTypeMetaClass);
            metaClasses.Add(functionalLocationMetaClass);
            metaClasses.Add(locationMetaClass);
            metaClasses.Add(SystemMetaClass);
            metaClasses.Add(MediumMetaClass);
            metaClasses.Add(PlantMetaClass);
            metaClasses.Add(SubSystemMetaClass);
            metaClasses.Add(ZoneMetaClass);
            metaClasses.Add(wallpaperViewBaseMetaClass);
            metaClasses.Add(filterMetaClass);
            metaClasses.Add(viewMetaClass);
            metaClasses.Add(fileDocumentMetaClass);
            metaClasses.Add(calculationDocumentMetaClass);
            metaClasses.Add(importDocumentMetaClass);
            metaClasses.Add(executionDocumentMetaClass);
            metaClasses.Add(hseDocumentMetaClass);
            metaClasses.Add(PlotPlanMetaClass);
            metaClasses.Add(PreparationDocumentMetaClass);
            metaClasses.Add(punchpointAttachmentMetaClass);
            metaClasses.Add(scopeChangeAttachmentMetaClass);
            metaClasses.Add(timesheetMetaClass);
            metaClasses.Add(loginMetaClass);
            metaClasses.Add(manualLoginMetaClass);
            metaClasses.Add(nfcLoginMetaClass);
            metaClasses.Add(mobileLoginMetaClass);
            metaClasses.Add(webLoginMetaClass);
            metaClasses.Add(UserMetaClass);
            metaClasses.Add(userGroupMetaClass);
            metaClasses.Add(CompanyMetaClass);
            metaClasses.Add(companyIconMetaClass);
            metaClasses.Add(mobileUserGroupsMetaClass);
            metaClasses.Add(useCaseAdminToolQueryMetaClass);
            metaClasses.Add(iconQueryMetaClass);
            metaClasses.Add(workorderSearchQueryMetaClass);
            metaClasses.Add(urlDocumentMetaClass);
            metaClasses.Add(quickaccessMetaClass);
            metaClasses.Add(reportMetaClass);
            metaClasses.Add(sCurveMetaClass);
            metaClasses.Add(relDataMetaClass);
            metaClasses.Add(RelColumnWhitelistMetaClass);
            metaClasses.Add(BaseActionMetaClass);
            metaClasses.Add(ImportActionMetaClass);
            metaClasses.Add(StandardActionMetaClass);
            metaClasses.Add(ApplicationMetaClass);
            metaClasses.Add(queryMetaClass);
            metaClasses.Add(offlineQueryMetaClass);
            metaClasses.Add(projectQueryMetaClass);
            // Must stay after all property assignments above. DefineSystemMetaProxies reads
            // OperationMetaClass, WorkorderMetaClass and the other stored classes as proxy
            // targets. Calling it earlier would pass null, or classes left over from an earlier
            // call, for each target not yet assigned.
            metaClasses.AddRange(DefineSystemMetaProxies(environment));
            // Assigns InterfaceExecutionMetaClass, InterfaceImportMetaClass and
            // DispatchingMetaClass, the classes that CreateInterfaceAdminDerivates later derives
            // from.
            metaClasses.AddRange(DefineInterfaceAdmins(environment));
            // Content and scope classes go last; none of them takes a class from this method as
            // parent.
            metaClasses.AddRange(DefineSystemContent(environment));
            #endregion
            // The three AddRange calls contribute 22 proxies, 3 interface-admin classes and 10
            // content classes to the 74 classes added one by one above.
            return metaClasses;
        }
       
        //MetaProxies
        #region MetaProxyMetaClasses (Lists)
        protected OperationProxyMetaClass OperationProxyMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// The proxy properties in this region are assigned only by DefineSystemMetaProxies.
        /// CreateInterfaceAdminDerivates reads most of them to link proxies to the JSON import
        /// derivates.
        /// </summary>
        protected WorkorderProxyMetaClass WorkorderProxyMetaClass
        {
            get;
            set;
        }
        protected EquipmentProxyMetaClass EquipmentProxyMetaClass
        {
            get;
            set;
        }
        protected MaterialProxyMetaClass MaterialProxyMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Derives from the local ProjectProxyMetaClass rather than DataProxyMetaClass, as
        /// ProjectEngineeringProxyMetaClass does, and targets TaProjectMetaClass.
        /// </summary>
        protected ProjectTurnaroundProxyMetaClass ProjectTurnaroundProxyMetaClass
        {
            get;
            set;
        }
        protected ProjectEngineeringProxyMetaClass ProjectEngineeringProxyMetaClass
        {
            get;
            set;
        }
        protected PlantProxyMetaClass PlantProxyMetaClass
        {
            get;
            set;
        }
        protected MainSystemProxyMetaClass MainSystemProxyMetaClass
        {
            get;
            set;
        }
        protected SubsystemProxyMetaClass SubsystemProxyMetaClass
        {
            get;
            set;
        }
        protected MediumProxyMetaClass MediumProxyMetaClass
        {
            get;
            set;
        }
        protected ActivityCodeProxyMetaClass ActivityCodeProxyMetaClass
        {
            get;
            set;
        }
        protected ZoneProxyMetaClass ZoneProxyMetaClass
        {
            get;
            set;
        }
        protected PlotPlanProxyMetaClass PlotPlanProxyMetaClass
        {
            get;
            set;
        }
        protected CompanyProxyMetaClass CompanyProxyMetaClass
        {
            get;
            set;
        }
        protected UserProxyMetaClass UserProxyMetaClass
        {
            get;
            set;
        }
        protected EquipmentGroupProxyMetaClass EquipmentGroupProxyMetaClass
        {
            get;
            set;
        }
        protected EquipmentTypeProxyMetaClass EquipmentTypeProxyMetaClass
        {
            get;
            set;
        }
        protected PreparationDocumentProxyMetaClass PreparationDocumentProxyMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the DALVAVO document proxy class. Its parent is the platform document proxy
        /// created in DefineSystemMetaProxies, and it is in turn the parent of
        /// PreparationDocumentProxyMetaClass.
        /// </summary>
        protected CYVIVEX.DALVAVO.SystemDefinitions.DocumentProxyMetaClass DocumentProxyMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Builds the proxy hierarchy. Each concrete proxy gets its parent proxy and the meta class
        /// it stands for. The meta classes come from properties set earlier in
        /// DefineSystemMetaClasses and are not added to this list again, since that method has
        /// already listed them.
        /// </summary>
        private CYVIVEXClassList<MetaClass> DefineSystemMetaProxies(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<MetaClass> metaClasses = new CYVIVEXClassList<MetaClass>();
            // Top of the proxy hierarchy; DataProxyMetaClass and ProjectProxyMetaClass both hang
            // directly beneath it.
            RootProxyMetaClass rootMetaProxyMetaClass = new RootProxyMetaClass(environment);
            DataProxyMetaClass dataMetaProxyMetaClass = new DataProxyMetaClass(environment, rootMetaProxyMetaClass);
            // The third argument is the target class read from a property. If
            // DefineSystemMetaClasses had not assigned it yet, null would be passed in its place.
            OperationProxyMetaClass = new OperationProxyMetaClass(environment, dataMetaProxyMetaClass, OperationMetaClass);
            // Work order proxy: its parent is the data proxy, and its target is the class stored
            // in WorkorderMetaClass.
            WorkorderProxyMetaClass = new WorkorderProxyMetaClass(environment, dataMetaProxyMetaClass, WorkorderMetaClass);
            ActivityCodeProxyMetaClass = new ActivityCodeProxyMetaClass(environment, dataMetaProxyMetaClass, ActivityCodeMetaClass);
            CompanyProxyMetaClass = new CompanyProxyMetaClass(environment, dataMetaProxyMetaClass, CompanyMetaClass);
            // Project proxies have their own intermediate base, so the turnaround and engineering
            // proxies derive from it rather than from the data proxy class.
            ProjectProxyMetaClass projectProxyBaseMetaProxyMetaClass = new ProjectProxyMetaClass(environment, rootMetaProxyMetaClass);
            ProjectTurnaroundProxyMetaClass = new ProjectTurnaroundProxyMetaClass(environment, projectProxyBaseMetaProxyMetaClass, TaProjectMetaClass);
            ProjectEngineeringProxyMetaClass = new ProjectEngineeringProxyMetaClass(environment, projectProxyBaseMetaProxyMetaClass, EngineeringProjectMetaClass);
            // Apart from the project and document proxies, every concrete proxy built here takes
            // the data proxy as parent.
            EquipmentProxyMetaClass = new EquipmentProxyMetaClass(environment, dataMetaProxyMetaClass, EquipmentMetaClass);
            PlantProxyMetaClass = new PlantProxyMetaClass(environment, dataMetaProxyMetaClass, PlantMetaClass);
            ZoneProxyMetaClass = new ZoneProxyMetaClass(environment, dataMetaProxyMetaClass, ZoneMetaClass);
            PlotPlanProxyMetaClass = new PlotPlanProxyMetaClass(environment, dataMetaProxyMetaClass, PlotPlanMetaClass);
            SubsystemProxyMetaClass = new SubsystemProxyMetaClass(environment, dataMetaProxyMetaClass, SubSystemMetaClass);
            // Targets the SystemMetaClass property, which holds the MainSystemMetaClass instance.
            MainSystemProxyMetaClass = new MainSystemProxyMetaClass(environment, dataMetaProxyMetaClass, SystemMetaClass);
            MediumProxyMetaClass = new MediumProxyMetaClass(environment, dataMetaProxyMetaClass, MediumMetaClass);
            MaterialProxyMetaClass = new MaterialProxyMetaClass(environment, dataMetaProxyMetaClass, MaterialMetaClass);
            UserProxyMetaClass = new UserProxyMetaClass(environment, dataMetaProxyMetaClass, UserMetaClass);
            EquipmentGroupProxyMetaClass = new EquipmentGroupProxyMetaClass(environment, dataMetaProxyMetaClass, EquipmentGroupMetaClass); 
            EquipmentTypeProxyMetaClass = new EquipmentTypeProxyMetaClass(environment, dataMetaProxyMetaClass, EquipmentTypeMetaClass);
            // Fully qualified because CYVIVEX.Data.SystemDefinitions and
            // CYVIVEX.MATAP.SystemDefinitions both define a DocumentProxyMetaClass; the short name
            // would be ambiguous with both namespaces imported. This is the platform's document
            // proxy base.
            CYVIVEX.Data.SystemDefinitions.DocumentProxyMetaClass DocumentProxyBaseMetaProxyMetaClass = new CYVIVEX.Data.SystemDefinitions.DocumentProxyMetaClass(environment);
            // The DALVAVO document proxy derives from the platform one built on the line above.
            // The preparation document proxy derives from the DALVAVO one and targets
            // PreparationDocumentMetaClass.
            DocumentProxyMetaClass = new CYVIVEX.DALVAVO.SystemDefinitions.DocumentProxyMetaClass(environment, DocumentProxyBaseMetaProxyMetaClass);
            PreparationDocumentProxyMetaClass = new PreparationDocumentProxyMetaClass(environment, DocumentProxyMetaClass, PreparationDocumentMetaClass);
 
            // The list gets 22 entries: every proxy built above except the platform document proxy
            // base, which only serves as a parent. Parents again come before their children.
            metaClasses.Add(rootMetaProxyMetaClass);
            metaClasses.Add(dataMetaProxyMetaClass);
            metaClasses.Add(OperationProxyMetaClass);
            metaClasses.Add(WorkorderProxyMetaClass);
            metaClasses.Add(ActivityCodeProxyMetaClass);
            metaClasses.Add(CompanyProxyMetaClass);
           
            metaClasses.Add(EquipmentProxyMetaClass);
            metaClasses.Add(projectProxyBaseMetaProxyMetaClass);
            metaClasses.Add(ProjectTurnaroundProxyMetaClass);
            metaClasses.Add(ProjectEngineeringProxyMetaClass);
            metaClasses.Add(PlantProxyMetaClass);
            metaClasses.Add(ZoneProxyMetaClass);
            metaClasses.Add(PlotPlanProxyMetaClass);
            metaClasses.Add(SubsystemProxyMetaClass);
            metaClasses.Add(MainSystemProxyMetaClass);
            metaClasses.Add(MediumProxyMetaClass);
            metaClasses.Add(MaterialProxyMetaClass);
            metaClasses.Add(UserProxyMetaClass);
            metaClasses.Add(EquipmentGroupProxyMetaClass);
            metaClasses.Add(EquipmentTypeProxyMetaClass);
            metaClasses.Add(DocumentProxyMetaClass);
            metaClasses.Add(PreparationDocumentProxyMetaClass);
            return metaClasses;
        }
        #endregion

        #region InterfaceAdmin Import/Execution
        /// <summary>
        /// CreateInterfaceAdminDerivates derives from it twice, once for the JSON import linked to
        /// 16 proxies and once for the document import. It derives from
        /// InterfaceExecutionMetaClass.
        /// </summary>
        protected InterfaceImportMetaClass InterfaceImportMetaClass
        {
            get;
            set;
        }
        protected InterfaceExecutionMetaClass InterfaceExecutionMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Parent-less class from which CreateInterfaceAdminDerivates creates the JOB_DISPATCHING
        /// derivate.
        /// </summary>
        protected DispatchingMetaClass DispatchingMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Definition of InterfaceAdmin classes for external object imports
        /// </summary>
        private CYVIVEXClassList<MetaClass> DefineInterfaceAdmins(CYVIVEXEnvironment environment)
        {
            // Execution is created first because the import class receives it as parent. All three
            // classes are stored in properties so UpdateSystemContent can derive from them, and
            // the list order keeps the parent ahead of the import class.
            CYVIVEXClassList<MetaClass> metaClasses = new CYVIVEXClassList<MetaClass>();
            InterfaceExecutionMetaClass = new InterfaceExecutionMetaClass(environment);
            InterfaceImportMetaClass = new InterfaceImportMetaClass(environment, InterfaceExecutionMetaClass);
            DispatchingMetaClass = new DispatchingMetaClass(environment);
            metaClasses.Add(InterfaceExecutionMetaClass);
            metaClasses.Add(InterfaceImportMetaClass);
            metaClasses.Add(DispatchingMetaClass);
            return metaClasses;
        }
        #endregion

        #region System-Content - MetaClasses
        /// <summary>
        /// Definition of system mandatory content, e.g. important library objects like Views, Queries ... 
        /// </summary>
        protected ContextMetaClass ContextMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// The scope properties are assigned only in DefineSystemContent. Document, content and
        /// infrastructure scopes derive from a local meta class scope built there.
        /// </summary>
        protected DocumentScopeMetaClass DocumentScopeMetaClass
        {
            get;
            set;
        }
        protected ContentScopeMetaClass ContentScopeMetaClass
        {
            get;
            set;
        }
        protected InfrastructureScopeMetaClass InfrastructureScopeMetaClass
        {
            get;
            set;
        }
        protected QueryScopeMetaClass QueryScopeMetaClass
        {
            get;
            set;
        }
        /// <summary>
        /// Builds two independent groups: first the content view and reference view item classes,
        /// then the context and scope classes. Within each group, parents are constructed and
        /// listed before their children, and the returned list holds ten classes.
        /// </summary>
        private CYVIVEXClassList<MetaClass> DefineSystemContent(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<MetaClass> metaClasses = new CYVIVEXClassList<MetaClass>();

            // Content view and reference view item have no parent; the standard and functionality
            // reference items derive from the reference view item.
            ContentViewMetaClass contentViewMetaClass = new ContentViewMetaClass(environment);
            ReferenceViewItemMetaClass referenceViewItemMetaClass = new ReferenceViewItemMetaClass(environment);
            StandardReferenceViewItemMetaClass standardReferenceMetaClass = new StandardReferenceViewItemMetaClass(environment, referenceViewItemMetaClass);
            FunctionalityReferenceViewItemMetaClass functionalityReferenceItemMetaClass = new FunctionalityReferenceViewItemMetaClass(environment, referenceViewItemMetaClass);
            metaClasses.Add(contentViewMetaClass);
            metaClasses.Add(referenceViewItemMetaClass);
            metaClasses.Add(standardReferenceMetaClass);
            metaClasses.Add(functionalityReferenceItemMetaClass);

            // Context stands alone; only the three scopes built with metaClassScopeMetaClass share
            // a parent.
            ContextMetaClass = new ContextMetaClass(environment);
            MetaClassScopeMetaClass metaClassScopeMetaClass = new MetaClassScopeMetaClass(environment);
            // Document, content and infrastructure scopes take metaClassScopeMetaClass as parent,
            // so it is built just before them.
            DocumentScopeMetaClass = new DocumentScopeMetaClass(environment, metaClassScopeMetaClass);
            ContentScopeMetaClass = new ContentScopeMetaClass(environment, metaClassScopeMetaClass);
            InfrastructureScopeMetaClass = new InfrastructureScopeMetaClass(environment, metaClassScopeMetaClass);
            // Has no parent argument, so unlike the three scopes above it does not derive from the
            // meta class scope.
            QueryScopeMetaClass = new QueryScopeMetaClass(environment);

            metaClasses.Add(ContextMetaClass);
            metaClasses.Add(metaClassScopeMetaClass);
            metaClasses.Add(DocumentScopeMetaClass);
            metaClasses.Add(ContentScopeMetaClass);
            metaClasses.Add(InfrastructureScopeMetaClass);
            metaClasses.Add(QueryScopeMetaClass);
            return metaClasses;
        }
        #endregion

        /// <summary>
        /// Merges the three property providers into one list through AddRangeUnique, in the order
        /// general, system, proxy. The selective lists below take their UIDs from constants on the
        /// first two providers.
        /// </summary>
        public override CYVIVEXClassList<MetaProperty> DefineSystemMetaProperties(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<MetaProperty> metaProperties = new CYVIVEXClassList<MetaProperty>();
           
            metaProperties.AddRangeUnique(DalvaVoMetaProperties.DefineSystemMetaProperties(environment));
            metaProperties.AddRangeUnique(DalvaVoSystemMetaProperties.DefineSystemMetaProperties(environment));
            metaProperties.AddRangeUnique(DalvaVoMetaProxyProperties.DefineSystemMetaProperties(environment));
            return metaProperties;
        }

        /// <summary>
        /// Builds 32 selective lists, one for each name constant at the top of the class. Lists
        /// created from a model type such as WallpaperSlot get no items here. Lists created from
        /// typeof(string) get fixed items through AddSelectiveItem and an explicit STRING item
        /// value type. Every list gets a UID from a constant and a Name before it is added.
        /// </summary>
        public override CYVIVEXClassList<SelectiveList> DefineSystemSelectiveLists(CYVIVEXEnvironment environment)
        {
            CYVIVEXClassList<SelectiveList> selectiveLists = new CYVIVEXClassList<SelectiveList>();


            SystemSelectiveList wallpaperSlotSLL = new SystemSelectiveList(environment, typeof(WallpaperSlot));
            // Lists built from a model type follow one pattern: construct from the type, call
            // SetUID with a provider constant, then set Name from the constants at the top of the
            // class.
            wallpaperSlotSLL.SetUID(DalvaVoMetaProperties.SLL_WALLPAPER_SLOTS);
            wallpaperSlotSLL.Name = WALLPAPER_SLOT;
          
            SystemSelectiveList milestoneStatusSLL = new SystemSelectiveList(environment, typeof(MilestoneStatus));
            milestoneStatusSLL.SetUID(DalvaVoMetaProperties.SLL_MILESTONE_STATUS);
            milestoneStatusSLL.Name = MILESTONE_STATUS;
            
            SystemSelectiveList operationStatusSLL = new SystemSelectiveList(environment, typeof(OperationStatus));
            operationStatusSLL.SetUID(DalvaVoMetaProperties.SLL_OPERATION_STATUS);
            operationStatusSLL.Name = OPERATION_STATUS;
           
            SystemSelectiveList scopeChangeStatusSLL = new SystemSelectiveList(environment, typeof(ScopeChangeStatus));
            scopeChangeStatusSLL.SetUID(DalvaVoMetaProperties.SLL_SCOPECHANGE_STATUS);
            scopeChangeStatusSLL.Name =  SCOPECHANGE_STATUS;
          
            // ScopeChangeType values are registered under the operation-type UID and the
            // OPERATION_TYPE name. Lookups by either of them find this list.
            SystemSelectiveList scopeChangeTypeSLL = new SystemSelectiveList(environment, typeof(ScopeChangeType));
            scopeChangeTypeSLL.SetUID(DalvaVoMetaProperties.SLL_OPERATION_TYPE);
            scopeChangeTypeSLL.Name = OPERATION_TYPE;

            // TemplateType is published under the IS_TEMPLATE name and UID.
            SystemSelectiveList templateTypeSLL = new SystemSelectiveList(environment, typeof(TemplateType));
            templateTypeSLL.SetUID(DalvaVoMetaProperties.SLL_IS_TEMPLATE);
            templateTypeSLL.Name = IS_TEMPLATE;

            SystemSelectiveList functionalityTypeSLL = new SystemSelectiveList(environment, typeof(FunctionalityType));
            functionalityTypeSLL.SetUID(DalvaVoMetaProperties.SLL_FUNCTIONALITY_TYPE);
            functionalityTypeSLL.Name = FUNCTIONALITY_TYPE;

            SystemSelectiveList functionalityVisibilityDefaultSLL = new SystemSelectiveList(environment, typeof(FunctionalityVisibility));
            functionalityVisibilityDefaultSLL.SetUID(DalvaVoMetaProperties.SLL_FUNC_VISIBILITY);
            functionalityVisibilityDefaultSLL.Name = FUNC_VISIBILITY;

            SystemSelectiveList validityTypeSLL = new SystemSelectiveList(environment, typeof(ValidityType));
            // The UIDs for validity, user rights, user role, process, timesheet and document type
            // come from DalvaVoSystemMetaProperties. The other lists take theirs from
            // DalvaVoMetaProperties.
            validityTypeSLL.SetUID(DalvaVoSystemMetaProperties.SLL_VALIDITY_TYPE);
            validityTypeSLL.Name = VALIDITY_TYPE;

            SystemSelectiveList reportingUserRightsSLL = new SystemSelectiveList(environment, typeof(ReportingUserRights));
            reportingUserRightsSLL.SetUID(DalvaVoSystemMetaProperties.SLL_REPORTING_USERRIGHTS);
            reportingUserRightsSLL.Name = REPORTING_USERRIGHTS;

            SystemSelectiveList punchPointUserRightsSLL = new SystemSelectiveList(environment, typeof(PunchPointUserRights));
            punchPointUserRightsSLL.SetUID(DalvaVoSystemMetaProperties.SLL_USER_RIGHTS_PP);
            punchPointUserRightsSLL.Name = USER_RIGHTS_PP;

            SystemSelectiveList scopeChangeUserRightsSLL = new SystemSelectiveList(environment, typeof(ScopeChangeUserRights));
            scopeChangeUserRightsSLL.SetUID(DalvaVoSystemMetaProperties.SLL_USER_RIGHTS_SC);
            scopeChangeUserRightsSLL.Name = USER_RIGHTS_SC;

            SystemSelectiveList superUserUserRightsSLL = new SystemSelectiveList(environment, typeof(SuperUserUserRights));
            superUserUserRightsSLL.SetUID(DalvaVoSystemMetaProperties.SLL_USER_RIGHTS_SU);
            superUserUserRightsSLL.Name = USER_RIGHTS_SU;

            SystemSelectiveList projectSystemStatusSLL = new SystemSelectiveList(environment, typeof(ProjectSystemStatus));
            projectSystemStatusSLL.SetUID(DalvaVoMetaProperties.SLL_PROJECT_SYSTEM_STATUS);
            projectSystemStatusSLL.Name = PROJECT_SYSTEM_STATUS;

            SystemSelectiveList progressReportingSLL = new SystemSelectiveList(environment, typeof(ProgressReporting));
            progressReportingSLL.SetUID(DalvaVoMetaProperties.SLL_PROGRESS_REPORTING);
            // This is the only list built from a model type that sets an item value type, here
            // INT32. The string lists further down set STRING instead.
            progressReportingSLL.SetItemValueType(PropertyTypes.INT32);
            progressReportingSLL.Name = PROGRESS_REPORTING;

            SystemSelectiveList statusColorSLL = new SystemSelectiveList(environment, typeof(StatusColor));
            statusColorSLL.SetUID(DalvaVoMetaProperties.SLL_STATUSCOLOR);
            statusColorSLL.Name = STATUSCOLOR;

            // CommissioningTaskValue is registered as the commissioning status list under
            // STATUSCOMMISSIONING.
            SystemSelectiveList commissioningTaskStatusSLL = new SystemSelectiveList(environment, typeof(CommissioningTaskValue));
            commissioningTaskStatusSLL.SetUID(DalvaVoMetaProperties.SLL_STATUSCOMMISSIONING);
            commissioningTaskStatusSLL.Name = STATUSCOMMISSIONING;

            SystemSelectiveList schedulingOptionSLL = new SystemSelectiveList(environment, typeof(SchedulingOption));
            schedulingOptionSLL.SetUID(DalvaVoMetaProperties.SLL_SCHEDULING_OPTION);
            schedulingOptionSLL.Name = SCHEDULING_OPTION;

            SystemSelectiveList colorSLL = new SystemSelectiveList(environment, typeof(Color));
            colorSLL.SetUID(DalvaVoMetaProperties.SLL_COLOR);
            colorSLL.Name = COLOR;

            SystemSelectiveList scopeChangeFlagSLL = new SystemSelectiveList(environment, typeof(ScopeChangeFlag));
            scopeChangeFlagSLL.SetUID(DalvaVoMetaProperties.SLL_SC_FLAG);
            scopeChangeFlagSLL.Name = SC_FLAG;

            SystemSelectiveList punchpointStatusSLL = new SystemSelectiveList(environment, typeof(PunchPointStatus));
            punchpointStatusSLL.SetUID(DalvaVoMetaProperties.SLL_PUNCHPOINT_STATUS);
            punchpointStatusSLL.Name = PUNCHPOINT_STATUS;

            SystemSelectiveList userRoleSLL = new SystemSelectiveList(environment, typeof(UserRole));
            userRoleSLL.SetUID(DalvaVoSystemMetaProperties.SLL_USER_ROLE);
            userRoleSLL.Name = USER_ROLE;

            SystemSelectiveList processTypeSLL = new SystemSelectiveList(environment, typeof(ProcessType));
            processTypeSLL.SetUID(DalvaVoSystemMetaProperties.SLL_PROCESS_TYPE);
            processTypeSLL.Name = PROCESS_TYPE;

            SystemSelectiveList processStatusSLL = new SystemSelectiveList(environment, typeof(ProcessStatus));
            processStatusSLL.SetUID(DalvaVoSystemMetaProperties.SLL_PROCESS_STATUS);
            processStatusSLL.Name = PROCESS_STATUS;

            SystemSelectiveList timesheetStatusSLL = new SystemSelectiveList(environment, typeof(TimesheetStatus));
            timesheetStatusSLL.SetUID(DalvaVoSystemMetaProperties.SLL_TIMESHEET_STATUS);
            timesheetStatusSLL.Name = TIMESHEET_STATUS;

            SystemSelectiveList projectCreationStatusSLL = new SystemSelectiveList(environment, typeof(ProjectCreationStatus));
            // Registered under SLL_CREATION_STATUS from DalvaVoMetaProperties; the constant's name
            // differs from the list name PROJECT_CREATION_STATUS.
            projectCreationStatusSLL.SetUID(DalvaVoMetaProperties.SLL_CREATION_STATUS);
            projectCreationStatusSLL.Name = PROJECT_CREATION_STATUS;

            // This list has a single item whose two strings are equal. Because the list is built
            // from typeof(string), its items come only from AddSelectiveItem calls like this one.
            SystemSelectiveList SapSystemSLL = new SystemSelectiveList(environment, typeof(string));
            SapSystemSLL.AddSelectiveItem("P50", "P50");
            SapSystemSLL.SetUID(DalvaVoMetaProperties.SLL_SAP_SYSTEM);
            SapSystemSLL.SetItemValueType(PropertyTypes.STRING);
            SapSystemSLL.Name = SAP_SYSTEM;

            SystemSelectiveList materialReservationSLL = new SystemSelectiveList(environment, typeof(string));
            // The two strings of an item differ here in spacing, for example "From release" and
            // "FromRelease", so they are not interchangeable. In the project type, priority and
            // price type lists both strings are the same.
            materialReservationSLL.AddSelectiveItem("From release", "FromRelease");
            materialReservationSLL.AddSelectiveItem("Immediately", "Immediately");
            materialReservationSLL.AddSelectiveItem("Never", "Never");
            materialReservationSLL.AddSelectiveItem("Undefined", "Undefined");
            materialReservationSLL.SetUID(DalvaVoMetaProperties.SLL_MATERIAL_RESERVATION);
            materialReservationSLL.SetItemValueType(PropertyTypes.STRING);
            materialReservationSLL.Name = MATERIAL_RESERVATION;

            // Three project kinds, each with identical strings. In the returned collection this
            // list is added right after the commissioning status list.
            SystemSelectiveList projectTypeSLL = new SystemSelectiveList(environment, typeof(string));
            projectTypeSLL.AddSelectiveItem("Engineering", "Engineering");
            projectTypeSLL.AddSelectiveItem("Shutdown", "Shutdown");
            projectTypeSLL.AddSelectiveItem("Turnaround", "Turnaround");
            projectTypeSLL.SetUID(DalvaVoMetaProperties.SLL_PROJECT_TYPE);
            projectTypeSLL.SetItemValueType(PropertyTypes.STRING);
            projectTypeSLL.Name = PROJECT_TYPE;

            // Four priority letters, A to D, each with identical strings.
            SystemSelectiveList prioritySLL = new SystemSelectiveList(environment, typeof(string));
            prioritySLL.AddSelectiveItem("A", "A");
            prioritySLL.AddSelectiveItem("B", "B");
            prioritySLL.AddSelectiveItem("C", "C");
            prioritySLL.AddSelectiveItem("D", "D");
            prioritySLL.SetUID(DalvaVoMetaProperties.SLL_PRIORITY);
            prioritySLL.SetItemValueType(PropertyTypes.STRING);
            prioritySLL.Name = PRIORITY;

            // Price type items keep their embedded spaces in both strings, for example "Hourly
            // Rate".
            SystemSelectiveList priceTypesSLL = new SystemSelectiveList(environment, typeof(string));
            priceTypesSLL.AddSelectiveItem("Fixprice", "Fixprice");
            priceTypesSLL.AddSelectiveItem("Hourly Rate", "Hourly Rate");
            priceTypesSLL.AddSelectiveItem("Unit Rate", "Unit Rate");
            priceTypesSLL.SetUID(DalvaVoMetaProperties.SLL_PRICE_TYPES);
            priceTypesSLL.SetItemValueType(PropertyTypes.STRING);
            priceTypesSLL.Name = PRICE_TYPES;

            // Each item pairs a short label with a longer text, such as "Execution" with
            // "Execution Document". As in the material reservation list, the two strings of a pair
            // are not interchangeable.
            SystemSelectiveList documentTypeSLL = new SystemSelectiveList(environment, typeof(string));
            documentTypeSLL.AddSelectiveItem("Execution", "Execution Document");
            documentTypeSLL.AddSelectiveItem("HSE", "HSE Document");
            documentTypeSLL.AddSelectiveItem("Rasterplan", "Plot Plan");
            documentTypeSLL.AddSelectiveItem("Preparation", "Preparation Document");
            documentTypeSLL.SetUID(DalvaVoSystemMetaProperties.SLL_DOCUMENT_TYPE);
            documentTypeSLL.SetItemValueType(PropertyTypes.STRING);
            documentTypeSLL.Name = DOCUMENT_TYPE;
            
            // The Add order differs from the construction order; project type, for example, is
            // added between the commissioning and scheduling lists. The returned collection
            // follows these calls, and each of the 32 lists built above is added once.
            selectiveLists.Add(wallpaperSlotSLL);
            selectiveLists.Add(milestoneStatusSLL);
            selectiveLists.Add(operationStatusSLL);
            selectiveLists.Add(scopeChangeStatusSLL);
            selectiveLists.Add(scopeChangeTypeSLL);
            selectiveLists.Add(templateTypeSLL);
            selectiveLists.Add(functionalityTypeSLL);
            selectiveLists.Add(functionalityVisibilityDefaultSLL);
            selectiveLists.Add(validityTypeSLL);
            
            selectiveLists.Add(reportingUserRightsSLL);
            selectiveLists.Add(punchPointUserRightsSLL);
            selectiveLists.Add(scopeChangeUserRightsSLL);
            selectiveLists.Add(superUserUserRightsSLL);
            selectiveLists.Add(projectSystemStatusSLL);
            selectiveLists.Add(progressReportingSLL);
            selectiveLists.Add(statusColorSLL);
            selectiveLists.Add(commissioningTaskStatusSLL);
            selectiveLists.Add(projectTypeSLL);
            selectiveLists.Add(schedulingOptionSLL);
            selectiveLists.Add(SapSystemSLL);
            selectiveLists.Add(colorSLL);
            selectiveLists.Add(materialReservationSLL);
            selectiveLists.Add(scopeChangeFlagSLL);
            selectiveLists.Add(priceTypesSLL);
            selectiveLists.Add(punchpointStatusSLL);
            selectiveLists.Add(prioritySLL);
            selectiveLists.Add(documentTypeSLL);
            selectiveLists.Add(userRoleSLL);
            selectiveLists.Add(processTypeSLL);
            selectiveLists.Add(processStatusSLL);
            selectiveLists.Add(timesheetStatusSLL);
            selectiveLists.Add(projectCreationStatusSLL);
            return selectiveLists;
        }

        #region System Classes
        /// <summary>
        /// Resolves the runtime type for a meta class by asking candidate types in turn through
        /// their static IsSystemMetaClass methods, and returns the full name of the first one that
        /// accepts it. Order matters: where two types would accept the same meta class, the earlier
        /// test wins. Null or unmatched input returns null.
        /// </summary>
        public override string SystemRuntypeName(MetaClass metaClass)
        {
            // Proxies go to the other overload, and its result is returned even when it is null,
            // so a proxy never reaches the meta-class tests below. A null metaClass fails this
            // test and the next one, ending at the final return.
            if (metaClass as CYVIVEX.Interface.MetaProxy != null)
            {
                // The cast makes overload resolution pick the MetaProxy overload. Passing
                // metaClass uncast would bind to this method again with the same argument and
                // recurse until the stack overflowed.
                return SystemRuntypeName((CYVIVEX.Interface.MetaProxy)metaClass);
            }
            if (metaClass != null)
            {
                if (ActivityCode.IsSystemMetaClass(metaClass))
                {
                    // Example: for a meta class that ActivityCode.IsSystemMetaClass accepts, the
                    // result is typeof(ActivityCode).FullName, the namespace-qualified type name,
                    // and no later test runs.
                    return typeof(ActivityCode).FullName;
                }
                else

                if (CommissioningCode.IsSystemMetaClass(metaClass))
                {
                    return typeof(CommissioningCode).FullName;
                }
                else

                if (CommissioningTaskInspection.IsSystemMetaClass(metaClass))
                {
                    return typeof(CommissioningTaskInspection).FullName;
                }
                else

                if (CommissioningWorkpackage.IsSystemMetaClass(metaClass))
                {
                    return typeof(CommissioningWorkpackage).FullName;
                }
                else

                if (Delivery.IsSystemMetaClass(metaClass))
                {
                    return typeof(Delivery).FullName;
                }
                else

                if (Equipment.IsSystemMetaClass(metaClass))
                {
                    return typeof(Equipment).FullName;
                }
                else

                if (JobItem.IsSystemMetaClass(metaClass))
                {
                    return typeof(JobItem).FullName;
                }
                else

                if (JobType.IsSystemMetaClass(metaClass))
                {
                    return typeof(JobType).FullName;
                }
                else

                if (Material.IsSystemMetaClass(metaClass))
                {
                    return typeof(Material).FullName;
                }
                else

                if (Notification.IsSystemMetaClass(metaClass))
                {
                    return typeof(Notification).FullName;
                }
                else

                if (PunchPoint.IsSystemMetaClass(metaClass))
                {
                    // PunchPoint is asked before PunchPointA to PunchPointD. If it also accepted
                    // one of the four derivates saved by CreatePunchpointDerivates, that derivate
                    // would resolve to PunchPoint and the specific type would never be reached.
                    return typeof(PunchPoint).FullName;
                }
                else

                if (PunchPointA.IsSystemMetaClass(metaClass))
                {
                    return typeof(PunchPointA).FullName;
                }
                else

                if (PunchPointB.IsSystemMetaClass(metaClass))
                {
                    return typeof(PunchPointB).FullName;
                }
                else

                if (PunchPointC.IsSystemMetaClass(metaClass))
                {
                    return typeof(PunchPointC).FullName;
                }
                else

                if (PunchPointD.IsSystemMetaClass(metaClass))
                {
                    return typeof(PunchPointD).FullName;
                }
                else

                if (PunchpointAttachment.IsSystemMetaClass(metaClass))
                {
                    return typeof(PunchpointAttachment).FullName;
                }
                else

                if (TransportStation.IsSystemMetaClass(metaClass))
                {
                    return typeof(TransportStation).FullName;
                }
                else

                if (WorkOrder.IsSystemMetaClass(metaClass))
                {
                    return typeof(WorkOrder).FullName;
                }
                else

                if (QrfItem.IsSystemMetaClass(metaClass))
                {
                    return typeof(QrfItem).FullName;
                }
                else

                if (QrfSheet.IsSystemMetaClass(metaClass))
                {
                    return typeof(QrfSheet).FullName;
                }
                else

                if (QrfTemplate.IsSystemMetaClass(metaClass))
                {
                    return typeof(QrfTemplate).FullName;
                }
                else

                if (EngineeringProject.IsSystemMetaClass(metaClass))
                {
                    return typeof(EngineeringProject).FullName;
                }
                else

                if (EquipmentGroup.IsSystemMetaClass(metaClass))
                {
                    return typeof(EquipmentGroup).FullName;
                }
                else

                if (EquipmentType.IsSystemMetaClass(metaClass))
                {
                    return typeof(EquipmentType).FullName;
                }
                else

                if (FunctionalLocation.IsSystemMetaClass(metaClass))
                {
                    return typeof(FunctionalLocation).FullName;
                }
                else

                if (Location.IsSystemMetaClass(metaClass))
                {
                    return typeof(Location).FullName;
                }
                else

                if (MainSystem.IsSystemMetaClass(metaClass))
                {
                    return typeof(MainSystem).FullName;
                }
                else

                if (Medium.IsSystemMetaClass(metaClass))
                {
                    return typeof(Medium).FullName;
                }
                else

                if (Plant.IsSystemMetaClass(metaClass))
                {
                    return typeof(Plant).FullName;
                }
                else

                if (SubSystem.IsSystemMetaClass(metaClass))
                {
                    return typeof(SubSystem).FullName;
                }
                else

                if (Zone.IsSystemMetaClass(metaClass))
                {
                    return typeof(Zone).FullName;
                }
                else

                if (DalvavoFilter.IsSystemMetaClass(metaClass))
                {
                    return typeof(DalvavoFilter).FullName;
                }
                else

                if (DalvavoView.IsSystemMetaClass(metaClass))
                {
                    return typeof(DalvavoView).FullName;
                }
                else

                if (DalvavoUser.IsSystemMetaClass(metaClass))
                {
                    return typeof(DalvavoUser).FullName;
                }
                else
               
                if (Operation.IsSystemMetaClass(metaClass))
                {
                    return typeof(Operation).FullName;
                }
                else

                if (TurnaroundProject.IsSystemMetaClass(metaClass))
                {
                    // TurnaroundProject is tested far below EngineeringProject. Moving either test
                    // changes results only for a meta class that both of them accept.
                    return typeof(TurnaroundProject).FullName;
                }
                else

                if (Functionality.IsSystemMetaClass(metaClass))
                {
                    return typeof(Functionality).FullName;
                }
                else

                if (DalvavoImportExecution.IsSystemMetaClass(metaClass))
                {
                    return typeof(DalvavoImportExecution).FullName;
                }
                else

                if (DalvavoDispatchingExecution.IsSystemMetaClass(metaClass))
                {
                    return typeof(DalvavoDispatchingExecution).FullName;
                }
                else

                if (Company.IsSystemMetaClass(metaClass))
                {
                    return typeof(Company).FullName;
                }
                else

                if (UseCaseAdminToolQuery.IsSystemMetaClass(metaClass))
                {
                    return typeof(UseCaseAdminToolQuery).FullName;
                }
                else

                if (MaTaPURLDocument.IsSystemMetaClass(metaClass))
                {
                    return typeof(MaTaPURLDocument).FullName;
                }
                else

                if (QuickAccessItem.IsSystemMetaClass(metaClass))
                {
                    return typeof(QuickAccessItem).FullName;
                }
                else

                if (Report.IsSystemMetaClass(metaClass))
                {
                    return typeof(Report).FullName;
                }
                else

                if (SCurveDoc.IsSystemMetaClass(metaClass))
                {
                    return typeof(SCurveDoc).FullName;
                }
                else

                if (ExcelImporteDocument.IsSystemMetaClass(metaClass))
                {
                    return typeof(ExcelImporteDocument).FullName;
                }
                else

                if (CalculationDocument.IsSystemMetaClass(metaClass))
                {
                    return typeof(CalculationDocument).FullName;
                }
                else

                if (IconQuery.IsSystemMetaClass(metaClass))
                {
                    return typeof(IconQuery).FullName;
                }
                else

                if (Timesheet.IsSystemMetaClass(metaClass))
                {
                    return typeof(Timesheet).FullName;
                }
                else

                if (ScopeChangeAttachment.IsSystemMetaClass(metaClass))
                {
                    return typeof(ScopeChangeAttachment).FullName;
                }
                else

                if (ExecutionDocument.IsSystemMetaClass(metaClass))
                {
                    return typeof(ExecutionDocument).FullName;
                }
                else

                if (PreparationDocument.IsSystemMetaClass(metaClass))
                {
                    return typeof(PreparationDocument).FullName;
                }
                else

                if (MobileLogin.IsSystemMetaClass(metaClass))
                {
                    return typeof(MobileLogin).FullName;
                }
                else

                if (ManualLogin.IsSystemMetaClass(metaClass))
                {
                    return typeof(ManualLogin).FullName;
                }
                else

                if (NfcLogin.IsSystemMetaClass(metaClass))
                {
                    return typeof(NfcLogin).FullName;
                }
                else

                if (WebLogin.IsSystemMetaClass(metaClass))
                {
                    return typeof(WebLogin).FullName;
                }
                else

                if (MobileUserGroup.IsSystemMetaClass(metaClass))
                {
                    return typeof(MobileUserGroup).FullName;
                }
                else

                if (CompanyIcon.IsSystemMetaClass(metaClass))
                {
                    return typeof(CompanyIcon).FullName;
                }
                else

                if (HseDocument.IsSystemMetaClass(metaClass))
                {
                    return typeof(HseDocument).FullName;
                }
                else

                if (PlotPlan.IsSystemMetaClass(metaClass))
                {
                    return typeof(PlotPlan).FullName;
                }
                else

                if (DalvavoProjectQuery.IsSystemMetaClass(metaClass))
                {
                    return typeof(DalvavoProjectQuery).FullName;
                }
                else 

                if (BaseAction.IsSystemMetaClass(metaClass)) 
                {
                    // ImportActionMetaClass and StandardActionMetaClass derive from
                    // BaseActionMetaClass. With BaseAction asked first, a meta class accepted by
                    // both BaseAction and a more specific action type resolves to BaseAction.
                    return typeof(BaseAction).FullName;
                } 
                else
                
                if (ImportAction.IsSystemMetaClass(metaClass)) 
                {
                    return typeof(ImportAction).FullName;
                }
                else 

                if (StandardAction.IsSystemMetaClass(metaClass)) 
                {
                    return typeof(StandardAction).FullName;
                }
                else

                if (DefaultContent.DalvavoContentView.IsSystemMetaClass(metaClass)) 
                {
                    // The remaining tests cover DefaultContent types for content views, reference
                    // view items, contexts and scopes. They are the last candidates, so they only
                    // see meta classes that every earlier type declined.
                    return typeof(DefaultContent.DalvavoContentView).FullName;
                }
                else 
                
                if (DefaultContent.DalvavoReferenceViewItem.IsSystemMetaClass(metaClass)) 
                {
                    return typeof(DefaultContent.DalvavoReferenceViewItem).FullName;
                } 
                else 
                
                if (DefaultContent.DalvavoFunctionalityReferenceViewItem.IsSystemMetaClass(metaClass)) 
                {
                    return typeof(DefaultContent.DalvavoFunctionalityReferenceViewItem).FullName;
                } 
                else 
                
                if (DefaultContent.DalvavoContext.IsSystemMetaClass(metaClass)) 
                {
                    return typeof(DefaultContent.DalvavoContext).FullName;
                } 
                else 
                
                if (DefaultContent.DalvavoMetaClassScope.IsSystemMetaClass(metaClass)) 
                {
                    return typeof(DefaultContent.DalvavoMetaClassScope).FullName;
                } 
                else 
                
                if (DefaultContent.DalvavoQueryScope.IsSystemMetaClass(metaClass)) 
                {
                    return typeof(DefaultContent.DalvavoQueryScope).FullName;
                }
            }
            // Reached when metaClass is null or no test accepted it. Callers get null rather than
            // an exception and have to handle that.
            return null;
        }
        /// <summary>
        /// Public overload, reached directly or through the MetaClass override. It runs the same
        /// first-match chain over proxy runtime types and returns null for a null or unmatched
        /// proxy.
        /// </summary>
        public string SystemRuntypeName(CYVIVEX.Interface.MetaProxy metaProxy)
        {
            if (metaProxy != null)
            {
                // Project proxies come first. For example, a proxy accepted by
                // ProjectTurnaroundProxy.IsSystemMetaClass returns that type's full name without
                // asking any later proxy type.
                if (ProjectTurnaroundProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(ProjectTurnaroundProxy).FullName;
                }
                else
                if (ProjectEngineeringProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(ProjectEngineeringProxy).FullName;
                }
                else
                if (OperationProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(OperationProxy).FullName;
                }
                else 
                if (WorkorderProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(WorkorderProxy).FullName;
                }
                else
                if (ActivityCodeProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(ActivityCodeProxy).FullName;
                }
                else
                if (CompanyProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(CompanyProxy).FullName;
                }
                else

                if (EquipmentProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(EquipmentProxy).FullName;
                }
                else

                if (MediumProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(MediumProxy).FullName;
                }
                else

                if (SystemProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(SystemProxy).FullName;
                }
                else

                if (SubsystemProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(SubsystemProxy).FullName;
                }
                else

                if (PlanNumberProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(PlanNumberProxy).FullName;
                }
                else

                if (ZoneProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(ZoneProxy).FullName;
                }
                else

                if (PlantSectionProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(PlantSectionProxy).FullName;
                }
                else

                if (MaterialProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(MaterialProxy).FullName;
                }
                else

                if (UserProxy.IsSystemMetaClass(metaProxy))
                {
                    return typeof(UserProxy).FullName;
                }
                else

                if (EquipmentGroupProxy.IsSystemMetaClass(metaProxy)) 
                {
                    return typeof(EquipmentGroupProxy).FullName;
                }
                else
                
                if (EquipmentTypeProxy.IsSystemMetaClass(metaProxy)) 
                {
                    return typeof(EquipmentTypeProxy).FullName;
                }
                else

                if (DalvavoBaseDocumentProxy.IsSystemMetaClass(metaProxy)) 
                {
                    // PreparationDocumentProxyMetaClass derives from the DALVAVO document proxy
                    // class, and PreparationDocumentProxy is asked after DalvavoBaseDocumentProxy.
                    // A proxy accepted by both types therefore resolves to the base document
                    // proxy.
                    return typeof(DalvavoBaseDocumentProxy).FullName;
                }
                else         
                if (PreparationDocumentProxy.IsSystemMetaClass(metaProxy)) 
                {
                    return typeof(PreparationDocumentProxy).FullName;
                }
            }
            // Null or unmatched proxies end here, and the MetaClass override passes this null on
            // unchanged.
            return null;
        }
        #endregion
        
        /// <summary>
        /// Creates and saves content that depends on the definitions above. The punchpoint and
        /// interface-admin steps call methods on properties assigned by DefineSystemMetaClasses.
        /// They throw NullReferenceException if that method has not run on this instance, and by
        /// then the first step has already saved its references.
        /// </summary>
        public override void UpdateSystemContent(CYVIVEXEnvironment environment)
        {
            // References come first and are saved one at a time, so a failure in a later step
            // leaves them already saved.
            DefineSystemReferences(environment);
            // Runs before CreateInterfaceAdminDerivates, so if it throws, no interface-admin
            // derivate is created.
            CreatePunchpointDerivates(environment);
            CreateInterfaceAdminDerivates(environment);
            // Needs RelColumnWhitelistMetaClass, which only DefineSystemMetaClasses assigns.
            DefineSystemRelations(environment);

            // Static providers that receive only the environment, so anything they use from the
            // steps above has to reach them through it. They run in the order written.
            QueryItemContentProvider.CreateQueryItemContent(environment);
            ViewContentProvider.CreateViewContent(environment);
            QueryContentProvider.CreateQueryContent(environment);
            ACMContentProvider.CreateACMContent(environment);
            FunctionalityContentProvider.CreateFunctionalityContent(environment);
            ActivityCodeContentProvider.CreateActivityCodeContent(environment);
            EqupimentGroupContentProvider.CreateEqupimentGroupContent(environment);
            EqupimentTypeContentProvider.CreateEqupimentTypeContent(environment);
            CommissioningCodeContentProvider.CreateCommissioningCodeContent(environment);
            UseCaseAdminToolQueryContentProvider.CreateUseCaseAdminToolQueryContent(environment);
            WallpaperViewProvider.CreateWallpaperViewContent(environment);
            ActionContentProvider.CreateActionContent(environment);
        }

        /// <summary>
        /// Creates three interface-admin derivates with fixed UIDs: a JSON import linked to 16
        /// proxies, a JSON document import linked to the preparation document proxy, and a job
        /// dispatching object with no links. Each one is named, described and saved separately.
        /// </summary>
        private void CreateInterfaceAdminDerivates(CYVIVEXEnvironment environment)
        {
            // The as cast gives null if CreateNewDerivate returns something that is not a
            // RelationalObject, and the Name assignment below then throws NullReferenceException.
            var interfaceImportJson = InterfaceImportMetaClass.CreateNewDerivate(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.INTERFACE_ADMIN_DALVAVO_JSON_IMPORT) as RelationalObject;
            interfaceImportJson.Name = "JSON_IMPORTS";
            interfaceImportJson.Description = "Matap Json Imports";

            // All 16 links use the relation name SYSREL_INTERFACE_ADMIN_METAPROXY. The engineering
            // project proxy and the two document proxies are not linked here; the preparation
            // document proxy is linked to the document import below.
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", OperationProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", WorkorderProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", EquipmentProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", MaterialProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", CompanyProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", PlantProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", MainSystemProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", SubsystemProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", ProjectTurnaroundProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", MediumProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", ActivityCodeProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", ZoneProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", PlotPlanProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", UserProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", EquipmentTypeProxyMetaClass);
            interfaceImportJson.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", EquipmentGroupProxyMetaClass);
            
            interfaceImportJson.Save();

            // A separate derivate of the same import class, so document imports have their own
            // UID, name and single proxy link.
            var interfaceImportJsonDocuments = InterfaceImportMetaClass.CreateNewDerivate(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.INTERFACE_ADMIN_DALVAVO_DOCUMENT_JSON_IMPORT) as RelationalObject;
            interfaceImportJsonDocuments.Name = "JSON_DOCUMENT_IMPORTS";
            interfaceImportJsonDocuments.Description = "Matap Json Document Imports";
            
            interfaceImportJsonDocuments.AddRelation("SYSREL_INTERFACE_ADMIN_METAPROXY", PreparationDocumentProxyMetaClass);
            // Saved separately from the first derivate, so a failure here leaves JSON_IMPORTS
            // already saved.
            interfaceImportJsonDocuments.Save();

            // Derived from DispatchingMetaClass with no relations; only the name and description
            // are set before saving.
            var dispatching = DispatchingMetaClass.CreateNewDerivate(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.JOB_DISPATCHING_UID) as RelationalObject;
            dispatching.Name = "JOB_DISPATCHING";
            dispatching.Description = "Matap Job Dispatching objects";
            dispatching.Save();
        }

        /// <summary>
        /// Creates four punchpoint derivates, A to D. Each has its own fixed UID, but all share the
        /// same namespace and class type flags. SystemRuntypeName has separate checks for
        /// PunchPointA to PunchPointD after the one for PunchPoint.
        /// </summary>
        private void CreatePunchpointDerivates(CYVIVEXEnvironment env)
        {
            // CreateNewDerivate is called on the stored PunchpointMetaClass. A null result from
            // the as cast would make the Name assignment throw.
            MetaClass punchPointA = PunchpointMetaClass.CreateNewDerivate(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_PUNCHPOINT_A_UID) as MetaClass;
            punchPointA.Name = "PUNCHPOINT_A";
            punchPointA.Description = "Punchpoint A";
            punchPointA.Namespace = "System.Matap.Punchpoint";
            // The bitwise OR sets both the DYNAMIC and MATAP_PUNCHPOINT flags in one value; all
            // four derivates get the same combination.
            punchPointA.ClassType = MetaClassTypes.DYNAMIC | MetaClassTypes.MATAP_PUNCHPOINT;
            // Each derivate is saved right after it is configured, so a failure on a later one
            // leaves the earlier ones saved.
            punchPointA.Save();

            MetaClass punchPointB = PunchpointMetaClass.CreateNewDerivate(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_PUNCHPOINT_B_UID) as MetaClass;
            punchPointB.Name = "PUNCHPOINT_B";
            punchPointB.Description = "Punchpoint B";
            punchPointB.Namespace = "System.Matap.Punchpoint";
            punchPointB.ClassType = MetaClassTypes.DYNAMIC | MetaClassTypes.MATAP_PUNCHPOINT;
            punchPointB.Save();

            MetaClass punchPointC = PunchpointMetaClass.CreateNewDerivate(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_PUNCHPOINT_C_UID) as MetaClass;
            punchPointC.Name = "PUNCHPOINT_C";
            punchPointC.Description = "Punchpoint C";
            punchPointC.Namespace = "System.Matap.Punchpoint";
            punchPointC.ClassType = MetaClassTypes.DYNAMIC | MetaClassTypes.MATAP_PUNCHPOINT;
            punchPointC.Save();

            MetaClass punchPointD = PunchpointMetaClass.CreateNewDerivate(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_PUNCHPOINT_D_UID) as MetaClass;
            punchPointD.Name = "PUNCHPOINT_D";
            punchPointD.Description = "Punchpoint D";
            punchPointD.Namespace = "System.Matap.Punchpoint";
            punchPointD.ClassType = MetaClassTypes.DYNAMIC | MetaClassTypes.MATAP_PUNCHPOINT;
            punchPointD.Save();
        }

        /// <summary>
        /// Every reference is an instance of the platform REFERENCE_CLIENT_OBJECTS class. Each
        /// helper gets or creates one by a fixed GuidUtility UID, names it, stores a target class
        /// or proxy UID under ReferenceClientClassUID and saves it. Several names repeat across
        /// helpers, so the instance UID, not the name, tells references apart.
        /// </summary>
        protected void DefineSystemReferences(CYVIVEXEnvironment environment)
        {
            // Fetched once and handed to every helper as mc, so all references below become
            // instances of this class.
            MetaClass refMetaClass = environment.GetSystemMetaClass(SystemObjects.REFERENCE_CLIENT_OBJECTS);

            DefineLocationReference(refMetaClass);
            // This helper creates two references, one for the turnaround project proxy and one for
            // the engineering project proxy.
            DefineProjectProxyReferences(refMetaClass);
            DefinePxWorkorderReference(refMetaClass);
            DefineActivityCodeReference(refMetaClass);
            DefinePxCompanyReference(refMetaClass);
            DefinePxEquipmentReference(refMetaClass);
            DefinePxPlantReference(refMetaClass);
            DefineZoneReference(refMetaClass);
            DefinePlotPlanReference(refMetaClass);
            DefinePxSubsystemReference(refMetaClass);
            DefinePxMainSystemReference(refMetaClass);
            DefinePxMediumReference(refMetaClass);
            DefinePxMaterialReference(refMetaClass);
            DefinePxOperationReference(refMetaClass);
            DefinePunchPointReference(refMetaClass);
            DefineUserReference(refMetaClass);
            // Company reference to the company class, separate from the proxy company reference
            // created by DefinePxCompanyReference.
            DefineCompanyReference(refMetaClass);
            DefineIconReference(refMetaClass);
            DefineFunctionalityReference(refMetaClass);
            DefineProjectEngineeringReference(refMetaClass);
            DefineProjectTurnAroundReference(refMetaClass);
            DefineMatapBaseObjectReference(refMetaClass);
            DefineSystemReference(refMetaClass);
            DefinePxZoneReference(refMetaClass);
            DefinePxPlotPlanReference(refMetaClass);
            DefinePlantSectionReference(refMetaClass);
            DefineMediumReference(refMetaClass);
            DefineSubsystemReference(refMetaClass);
            DefineEquipmentTypeReference(refMetaClass);
            DefineFunctionalLocationReference(refMetaClass);
            DefineEquipmentGroupReference(refMetaClass);
            DefineJobTypeReference(refMetaClass);
            DefineOperationReference(refMetaClass);
            DefineWorkorderReference(refMetaClass);
            DefinePxActivityCodeReference(refMetaClass);
            DefineCommissioningTaskReference(refMetaClass);
            DefineEquipmentReference(refMetaClass);
            DefineMaTapBaseClassReference(refMetaClass);
            DefineMaTapProjectReference(refMetaClass);
            DefineMaTapQueryReference(refMetaClass);
            DefineMaTapCommissioningCodeReference(refMetaClass);
            DefineMaTapCommissioningWorkPackageReference(refMetaClass);
            DefineProxyUserReference(refMetaClass);
            DefineProxyEquipmentTypeReference(refMetaClass);
            DefineProxyEquipmentGroupReference(refMetaClass);
           
            // The login references come last; each of the four targets one login class UID.
            DefineMobileLoginReference(refMetaClass);
            DefineManualLoginReference(refMetaClass);
            DefineNfcLoginReference(refMetaClass);
            DefineWebLoginReference(refMetaClass);
        }
       
        private void DefineMaTapCommissioningWorkPackageReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_DALVAVO_COMMISSIONING_WORKPACAGE_UID) as Reference;
            reference.Name = "REF_COMMISSIONING_WORKPACKAGE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_COMMISSIONING_WORKPACKAGE_UID);
            reference.Save();
        }
        private void DefineMaTapCommissioningCodeReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_COMMISSIONNING_CODE_UID) as Reference;
            reference.Name = "REF_COMMISSIONING_CODE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_COMMISSIONING_CODE_UID);
            reference.Save();
        }

        /// <summary>
        /// Besides REF_QUERY, this helper calls the user, equipment type and equipment group
        /// helpers on the same class, with the same UIDs that DefineSystemReferences passes when it
        /// calls them directly.
        /// </summary>
        private void DefineMaTapQueryReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_QUERY_UID) as Reference;
            reference.Name = "REF_QUERY";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_QUERY_UID);
            reference.Save();
            DefineUserReference(mc);
            DefineEquipmentTypeReference(mc);
            DefineEquipmentGroupReference(mc);
        }
        private void DefineLocationReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_LOCATION_UID) as Reference;
            reference.Name = "REF_LOCATION";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_BASECLASS_UID);
            reference.Save();
        }
        /// <summary>
        /// The proxy-side references for medium, subsystem, plot plan, zone and equipment share
        /// their Name with a class-side reference built by another helper, for example REF_MEDIUM
        /// here and in DefineMediumReference. Only the instance UID and the target UID differ.
        /// </summary>
        private void DefinePxMediumReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_MEDIUM) as Reference;
            reference.Name = "REF_MEDIUM";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_MEDIUM_UID);
            reference.Save();
        }
        /// <summary>
        /// Targets the main system proxy; the class-side counterpart is DefineSystemReference,
        /// named REF_SYSTEM.
        /// </summary>
        private void DefinePxMainSystemReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_MAIN_SYSTEM) as Reference;
            reference.Name = "REF_MAIN_SYSTEM";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_MAIN_SYSTEM_UID);
            reference.Save();
        }
        private void DefinePxSubsystemReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_SUBSYSTEM) as Reference;
            reference.Name = "REF_SUBSYSTEM";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_SUBSYSTEM_UID);
            reference.Save();
        }
        private void DefinePxPlotPlanReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_PLOT_PLAN) as Reference;
            reference.Name = "REF_PLOT_PLAN";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_PLOT_PLAN_UID);
            reference.Save();
        }
        private void DefinePxZoneReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_ZONE) as Reference;
            reference.Name = "REF_ZONE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_ZONE_UID);
            reference.Save();
        }
        private void DefinePxPlantReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_PLANT) as Reference;
            reference.Name = "REF_PLANT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_PLANT_UID);
            reference.Save();
        }
        /// <summary>
        /// Named REF_EQUIPMENT like DefineEquipmentReference, which targets the equipment class
        /// rather than its proxy.
        /// </summary>
        private void DefinePxEquipmentReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_EQUIPMENT) as Reference;
            reference.Name = "REF_EQUIPMENT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_EQUIPMENT_UID);
            reference.Save();
        }
        private void DefineEquipmentReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_EQUIPMENT_UID) as Reference;
            reference.Name = "REF_EQUIPMENT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_EQUIPMENT_UID);
            reference.Save();
        }
        /// <summary>
        /// One helper covers both project proxies: turnaround first, then engineering, each with
        /// its own UID and Save. The class-side project references are
        /// DefineProjectTurnAroundReference and DefineProjectEngineeringReference.
        /// </summary>
        private void DefineProjectProxyReferences(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_PROJECT_TURNAROUND) as Reference;
            reference.Name = "REF_PX_TURNAROUND";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_PROJECT_TURNAROUND_UID);
            reference.Save();

            var referenceEngineering = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_PROJECT_ENGINEERING) as Reference;
            referenceEngineering.Name = "REF_PX_ENGINEERING";
            referenceEngineering.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_PROJECT_ENGINEERING_UID);
            referenceEngineering.Save();
        }

        private void DefinePxWorkorderReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_WORKORDER) as Reference;
            reference.Name = "REF_PX_WORKORDER";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_WORKORDER_UID);
            reference.Save();
        }

        private void DefinePxActivityCodeReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_ACTIVITY_CODE) as Reference;
            reference.Name = "REF_PX_ACTIVITY_CODE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_ACTIVITY_CODE_UID);
            reference.Save();
        }

        /// <summary>
        /// Targets the company proxy UID PX_COMPANY_UID.
        /// </summary>
        private void DefinePxCompanyReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_COMPANY) as Reference;
            reference.Name = "REF_PX_COMPANY";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_COMPANY_UID);
            reference.Save();
        }

        private void DefinePxMaterialReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_MATERIAL) as Reference;
            reference.Name = "REF_PX_MATERIAL";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_MATERIAL_UID);
            reference.Save();
        }

        private void DefinePxOperationReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_OPERATION) as Reference;
            reference.Name = "REF_PX_OPERATION";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_OPERATION_UID);
            reference.Save();
        }

        private void DefinePunchPointReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PUNCHPOINT_UID) as Reference;
            reference.Name = "REF_PUNCHPOINT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_PUNCHPOINT_UID);
            reference.Save();
        }

        /// <summary>
        /// Called directly from DefineSystemReferences and again from DefineMaTapQueryReference,
        /// both times with the same UID and target.
        /// </summary>
        private void DefineUserReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_USER_UID) as Reference;
            reference.Name = "REF_USER";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_USER_UID);
            reference.Save();
        }

        private void DefineCompanyReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_COMPANY_UID) as Reference;
            reference.Name = "REF_COMPANY";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.COMPANY_UID);
            reference.Save();
        }

        /// <summary>
        /// The only target UID not taken from GuidUtility; it comes from the platform
        /// IconMetaClass.
        /// </summary>
        private void DefineIconReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_ICON_UID) as Reference;
            reference.Name = "REFERENCE_ICON";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.Data.SystemDefinitions.IconMetaClass.UID);
            reference.Save();
        }

        private void DefineFunctionalityReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_FUNCTIONALITY_UID) as Reference;
            reference.Name = "REF_FUNCTIONALITY";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_FUNCTIONALITY_UID);
            reference.Save();
        }

        private void DefineProjectEngineeringReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_ENGINEERING_PROJECT_UID) as Reference;
            reference.Name = "REF_ENGINEERING_PROJECT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_ENGINEERING_PROJECT_UID);
            reference.Save();
        }

        private void DefineProjectTurnAroundReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_TA_PROJECT_UID) as Reference;
            reference.Name = "REF_TA_PROJECT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_TA_PROJECT_UID);
            reference.Save();
        }

        /// <summary>
        /// Targets the base class UID, the same target as REF_BASECLASS and REF_LOCATION, but under
        /// its own instance UID and name.
        /// </summary>
        private void DefineMatapBaseObjectReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_DALVAVO_BASE_OBJECT_UID) as Reference;
            reference.Name = "REF_MATAP_BASE_OBJECT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_BASECLASS_UID);
            reference.Save();
        }

        /// <summary>
        /// Named REF_SYSTEM and targets the main system class UID; the proxy-side reference is
        /// REF_MAIN_SYSTEM.
        /// </summary>
        private void DefineSystemReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_SYSTEM_UID) as Reference;
            reference.Name = "REF_SYSTEM";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_MAIN_SYSTEM_UID);
            reference.Save();
        }

        private void DefineZoneReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_ZONE_UID) as Reference;
            reference.Name = "REF_ZONE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_ZONE_UID);
            reference.Save();
        }

        private void DefinePlotPlanReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PLOT_PLAN_UID) as Reference;
            reference.Name = "REF_PLOT_PLAN";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PLOT_PLAN_UID);
            reference.Save();
        }

        /// <summary>
        /// The plant section reference targets the plant class UID.
        /// </summary>
        private void DefinePlantSectionReference(MetaClass mc)
        {         
            var plantSectionReference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PLANT_SECTION_UID) as Reference;
            plantSectionReference.Name = "REF_PLANT_SECTION";
            plantSectionReference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_PLANT_UID);
            plantSectionReference.Save(); 
        }

        private void DefineMediumReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_MEDIUM_UID) as Reference;
            reference.Name = "REF_MEDIUM";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_MEDIUM_UID);
            reference.Save();
        }

        private void DefineSubsystemReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_SUBSYSTEM_UID) as Reference;
            reference.Name = "REF_SUBSYSTEM";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_SUBSYSTEM_UID);
            reference.Save();
        }

        private void DefineEquipmentTypeReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_EQUIPMENT_TYPE_UID) as Reference;
            reference.Name = "REF_EQUIPMENT_TYPE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_EQUIPMENT_TYPE_UID);
            reference.Save();
        }

        private void DefineFunctionalLocationReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_FUNCTIONAL_LOCATION_UID) as Reference;
            reference.Name = "REF_FUNCTIONAL_LOCATION";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_FUNCTIONAL_LOCATION_UID);
            reference.Save();
        }

        private void DefineEquipmentGroupReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_EQUIPMENT_GROUP_UID) as Reference;
            reference.Name = "REF_EQUIPMENT_GROUP";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_EQUIPMENT_GROUP_UID);
            reference.Save();
        }

        private void DefineJobTypeReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_JOB_TYPE_UID) as Reference;
            reference.Name = "REF_JOB_TYPE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_JOB_TYPE_UID);
            reference.Save();
        }

        private void DefineOperationReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_OPERATION_UID) as Reference;
            reference.Name = "REF_OPERATION";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_OPERATION_UID);
            reference.Save();
        }

        private void DefineWorkorderReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_WORKORDER_UID) as Reference;
            reference.Name = "REF_WORKORDER";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_WORKORDER_UID);
            reference.Save();
        }

        private void DefineActivityCodeReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_ACTIVITY_CODE_UID) as Reference;
            reference.Name = "REF_ACTIVITY_CODE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_ACTIVITY_CODE_UID);
            reference.Save();
        }

        private void DefineCommissioningTaskReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_COMMISSIONING_TASK_UID) as Reference;
            reference.Name = "REF_ACTIVITY_CODE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_COMMISSIONING_TASK_INSPECTION_UID);
            reference.Save();
        }
        
        private void DefineMaTapBaseClassReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_BASECLASS_UID) as Reference;
            reference.Name = "REF_BASECLASS";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_BASECLASS_UID);
            reference.Save();
        }

        private void DefineMaTapProjectReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PROJECT_UID) as Reference;
            reference.Name = "REF_PROJECT";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.DALVAVO_PROJECT_UID);
            reference.Save();
        }

        private void DefineProxyUserReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_USER) as Reference;
            reference.Name = "REF_PX_USER";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_USER_UID);
            reference.Save();
        }

        private void DefineProxyEquipmentTypeReference(MetaClass mc)
        { 
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_EQUIPMENT_TYPE) as Reference;
            reference.Name = "REF_PX_EQUIPMENT_GROUP";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_EQUIPMENTTYPE_UID);
            reference.Save();         
        }

        private void DefineProxyEquipmentGroupReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_PX_EQUIPMENT_GROUP) as Reference;
            reference.Name = "REF_PX_EQUIPMENT_TYPE";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.PX_EQUIPMENTGROUP_UID);     
            reference.Save();
        }

        /// <summary>
        /// The four login references differ only in instance UID, name and target UID. Like the
        /// icon reference, their names start with REFERENCE_ rather than REF_.
        /// </summary>
        private void DefineMobileLoginReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_MOBILE_LOGIN_UID) as Reference;
            reference.Name = "REFERENCE_MOBILE_LOGIN";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MOBILE_LOGIN_UID);
            reference.Save();   
        }

        private void DefineManualLoginReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_MANUAL_LOGIN_UID) as Reference;
            reference.Name = "REFERENCE_MANUAL_LOGIN";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.MANUAL_LOGIN_UID);
            reference.Save();
        }

        private void DefineNfcLoginReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_NFC_LOGIN_UID) as Reference;
            reference.Name = "REFERENCE_NFC_LOGIN";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.NFC_LOGIN_UID);
            reference.Save(); 
        }

        private void DefineWebLoginReference(MetaClass mc)
        {
            var reference = mc.GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.REF_WEB_LOGIN_UID) as Reference;
            reference.Name = "REFERENCE_WEB_LOGIN";
            reference.TrySetValue<Guid?>(SystemStrings.ReferenceClientClassUID, CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.WEB_LOGIN_UID);
            reference.Save();
        }

        /// <summary>
        /// Defines the single system relationship, using the column whitelist relation data class
        /// stored by DefineSystemMetaClasses.
        /// </summary>
        private void DefineSystemRelations(CYVIVEXEnvironment env)
        {
            DefineSystemRelationship_UseCase2Property(env, RelColumnWhitelistMetaClass);
        }
        /// <summary>
        /// Creates the RelationshipDefinition instance in the infrastructure world.
        /// </summary>
        /// <param name = "environment"></param>
        /// <param name = "relationDataMetaClass"></param>
        protected void DefineSystemRelationship_UseCase2Property(CYVIVEXEnvironment environment, MetaClass relationDataMetaClass)
        {
            // Calls GetOrCreateInstance on the platform RELATIONSHIP_CLIENT class with a fixed
            // UID. The as Relationship cast gives null for an instance of another type, and the
            // Name assignment then throws.
            Relationship relation = environment.GetSystemMetaClass(SystemObjects.RELATIONSHIP_CLIENT).GetOrCreateInstance(CYVIVEX.DALVAVO.SystemDefinitions.GuidUtility.RELATION_COLUMN_WHITELIST_UID) as Relationship;
            relation.Name = "REL_COLUMN_WHITELIST";
            relation.Description = "UseCase <-> MetaProperty";
            relation.Namespace = "Matap.Relation";
            // The left side is the meta class returned by UseCaseAdminToolQuery.SystemMetaClass,
            // and the right side is the platform meta property class. All three links are set
            // before the relationship is registered.
            relation.SetLinkedObject("TARGETTYPELEFT", UseCaseAdminToolQuery.SystemMetaClass(environment));
            relation.SetLinkedObject("TARGETTYPERIGHT", environment.GetSystemMetaClass(SystemObjects.METAPROPERTY_CLIENT));
            relation.SetLinkedObject("RELATIONDATAMETACLASS", relationDataMetaClass);
            // Registered with the environment first and saved afterwards, once all three links are
            // set.
            environment.AddSystemObject(relation);
            relation.Save();
        }
    }
}
