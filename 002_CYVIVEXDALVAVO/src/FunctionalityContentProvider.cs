/*
 * Seeds the fixed set of fifteen Functionality records for the DALVAVO module and returns them as
 * a list. One MetaClass, resolved from the environment's data factory by
 * GuidUtility.DALVAVO_FUNCTIONALITY_UID, supplies each instance through GetOrCreateInstance with a
 * hard-coded Guid literal, so each record is tied to a fixed key. Each block sets Name,
 * Description, ORDERID, FUNCTIONALITY_TYPE, FUNC_VISIBILITY and IS_TEMPLATE, calls Save, then
 * appends the object. Every record gets IS_TEMPLATE set to CurrentFunctionality, which is the
 * value QueryItemContentProvider's IS_TEMPLATE query compares with EQ.
 */
using System;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO.SystemDefinitions;

namespace CYVIVEX.DALVAVO
{
    /// <summary>
    /// Holds no state; its one static method does all the work, so callers never need an instance.
    /// </summary>
    public class FunctionalityContentProvider
    {
        /// <summary>
        /// Builds, saves and returns the records in one pass. The environment is used only to reach
        /// the data factory, and nothing is kept between calls, so each call repeats every lookup
        /// and Save.
        /// </summary>
        public static CYVIVEXClassList<Functionality> CreateFunctionalityContent(CYVIVEXEnvironment environment)
        {
            // Records are added in the order their blocks appear below, not by ORDERID, so a
            // caller that needs display order has to sort on ORDERID itself.
            CYVIVEXClassList<Functionality> functionalities = new CYVIVEXClassList<Functionality>();

            // Resolved once and reused for all fifteen blocks. Every Guid literal below is a key
            // within this metaclass, so editing one makes GetOrCreateInstance address a different
            // instance from the one keyed before.
            MetaClass FUNCTIONALITYMetaClass = environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_FUNCTIONALITY_UID);
            //VIEW
            Functionality VIEW = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("9753ca94-64f6-4b82-813d-ce064bc76981")) as Functionality;
            // The as cast gives null when the returned object is not a Functionality, and this
            // first assignment would then throw NullReferenceException. None of the fifteen blocks
            // checks for null, so one such result stops the whole method before the list is
            // returned.
            VIEW.Name = "View";
            VIEW.Description = "View";
            // VIEW and DAILYHSE take the literal order values 0 and 1, while the other thirteen
            // take members of Functionality.FunctionalityOrderID. An enum member with value 0 or 1
            // would therefore share an ORDERID with one of these two.
            VIEW.ORDERID = 0;
            // Enum values are stored as plain ints. For example, if Views were declared with value
            // 5, FUNCTIONALITY_TYPE would hold 5. QueryItemContentProvider turns the same casts
            // into strings for its FilterValue comparisons.
            VIEW.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.Views;
            VIEW.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.Area;
            VIEW.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            // Save comes before Add in every block, so each object in the returned list has
            // already been passed to Save. If Save throws, later blocks never run and the caller
            // receives no list.
            VIEW.Save();
            functionalities.Add(VIEW);

            //DAILYHSE
            Functionality DAILYHSE = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("62c12cc2-7b95-41fa-9055-4213ce212d14")) as Functionality;
            DAILYHSE.Name = "Daily HSE";
            DAILYHSE.Description = "Daily HSE";
            DAILYHSE.ORDERID = 1;
            DAILYHSE.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.DailyHSEItems;
            DAILYHSE.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.Home;
            DAILYHSE.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            DAILYHSE.Save();
            functionalities.Add(DAILYHSE);

            //DAILYMEETING
            Functionality DAILYMEETING = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("0c7c3992-db8a-4015-bd52-1c348d135ea1")) as Functionality;
            DAILYMEETING.Name = "Daily Meetings";
            DAILYMEETING.Description = "Daily Meetings";
            // From here on ORDERID comes from FunctionalityOrderID rather than a literal. How
            // these values order against the literal 0 and 1 above depends on that enum's
            // definition.
            DAILYMEETING.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_DAILYMEETINGS;
            DAILYMEETING.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.DailyMeetings;
            DAILYMEETING.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.HomeMenu;
            DAILYMEETING.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            DAILYMEETING.Save();
            functionalities.Add(DAILYMEETING);

            //ACTIVITYCODES
            Functionality ACTIVITYCODES = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("05478296-2133-41cf-9fb9-57bc10ec5b05")) as Functionality;
            ACTIVITYCODES.Name = "Activity Codes";
            ACTIVITYCODES.Description = "Activity Codes";
            ACTIVITYCODES.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_ACTIVITYCODES;
            // ActivityCodes is also the FilterValue of the activity-code query in
            // QueryItemContentProvider, which compares it with NOTEQ. Changing the type here
            // without that query leaves the two out of step.
            ACTIVITYCODES.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.ActivityCodes;
            ACTIVITYCODES.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.Area;
            ACTIVITYCODES.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            ACTIVITYCODES.Save();
            functionalities.Add(ACTIVITYCODES);

            //WALLPAPER
            Functionality WALLPAPER = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("7dfef809-2079-4a97-a774-ceed35c932b1")) as Functionality;
            // Name and Description hold the same string in every block, so editing one without the
            // other makes them differ for this record only.
            WALLPAPER.Name = "Turnaround Wallpaper";
            WALLPAPER.Description = "Turnaround Wallpaper";
            WALLPAPER.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_WALLPAPERS;
            WALLPAPER.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.TurnaroundWallpaper;
            // Here IS_TEMPLATE is set before FUNC_VISIBILITY, and PLANTLAYOUTS sets
            // FUNCTIONALITY_TYPE last. In every block all six properties are still assigned before
            // Save is called.
            WALLPAPER.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            WALLPAPER.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.MenuBar;
            WALLPAPER.Save();
            functionalities.Add(WALLPAPER);

            //FILTER
            Functionality FILTER = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("292b78b7-83c4-4c15-8d50-91de744a51ae")) as Functionality;
            FILTER.Name = "Filter";
            FILTER.Description = "Filter";
            FILTER.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_FILTERVIEWS;
            FILTER.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.Filters;
            FILTER.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.Area;
            FILTER.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            FILTER.Save();
            functionalities.Add(FILTER);

            //PLANTLAYOUTS
            Functionality PLANTLAYOUTS = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("cf7bbdda-76d4-4c97-8ba1-a466831a56bd")) as Functionality;
            PLANTLAYOUTS.Name = "Plant Layouts";
            PLANTLAYOUTS.Description = "Plant Layouts";
            PLANTLAYOUTS.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_PLANTLAYOUTS;
            PLANTLAYOUTS.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.Home;
            PLANTLAYOUTS.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            PLANTLAYOUTS.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.PlantLayouts;
            PLANTLAYOUTS.Save();
            functionalities.Add(PLANTLAYOUTS);

            //COMMUNICATION
            Functionality COMMUNICATION = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("44a1dca7-c018-4bf1-b19a-ea060712626d")) as Functionality;
            COMMUNICATION.Name = "Communication";
            COMMUNICATION.Description = "Communication";
            COMMUNICATION.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_COMMUNICATION;
            COMMUNICATION.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.Communication;
            COMMUNICATION.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.MenuBar;
            COMMUNICATION.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            COMMUNICATION.Save();
            functionalities.Add(COMMUNICATION);

            //COMMISSIONINGCODE
            Functionality COMMISSIONINGCODES = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("447c8125-a2ef-497c-a121-c64bb6beb4df")) as Functionality;
            COMMISSIONINGCODES.Name = "Commissioning Codes";
            COMMISSIONINGCODES.Description = "Commissioning Codes";
            COMMISSIONINGCODES.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_COMMISSIONINGCODES;
            COMMISSIONINGCODES.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.CommissioningCodes;
            COMMISSIONINGCODES.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.Area;
            COMMISSIONINGCODES.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            COMMISSIONINGCODES.Save();
            functionalities.Add(COMMISSIONINGCODES);

            //PRECOM
            Functionality PRECOM = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("7d0837ae-da8c-45e9-8b39-c4e4ec7f55b0")) as Functionality;
            PRECOM.Name = "Precom";
            PRECOM.Description = "Precom";
            PRECOM.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_PRECOM;
            PRECOM.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.PreCom;
            // PRECOM is the only record given HomeArea visibility; the others use Area, Home,
            // HomeMenu or MenuBar.
            PRECOM.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.HomeArea;
            PRECOM.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            PRECOM.Save();
            functionalities.Add(PRECOM);

            //SIGNOFF
            Functionality SIGNOFF = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("348564bb-1125-4c41-9163-20b30e4db614")) as Functionality;
            // The variable and its ORDERID member are named SIGNOFF, but the stored Name is
            // "Commissioning Wallpaper" and the type is CommissioningWallpaper. A search by the
            // visible name will not find this block under SIGNOFF.
            SIGNOFF.Name = "Commissioning Wallpaper";
            SIGNOFF.Description = "Commissioning Wallpaper";
            SIGNOFF.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_SIGNOFF;
            SIGNOFF.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.CommissioningWallpaper;
            SIGNOFF.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.HomeMenu;
            SIGNOFF.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            SIGNOFF.Save();
            functionalities.Add(SIGNOFF);

            //MPSCOPECHANGE
            Functionality MPSCOPECHANGE = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("d2a9e88d-f466-474c-82d0-ad5f9e6dd0e0")) as Functionality;
            MPSCOPECHANGE.Name = "Scope Changes";
            MPSCOPECHANGE.Description = "Scope Changes";
            MPSCOPECHANGE.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_MPSCOPECHANGE;
            MPSCOPECHANGE.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.ScopeChanges;
            // MP_SCOPECHANGE is also the Name of a query item in QueryItemContentProvider. That
            // item compares against FunctionalityType.Undefined rather than against ScopeChanges.
            MPSCOPECHANGE.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.HomeMenu;
            MPSCOPECHANGE.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            MPSCOPECHANGE.Save();
            functionalities.Add(MPSCOPECHANGE);

            //REPORTVIEW
            Functionality REPORTVIEW = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("3481e2c2-f3c9-48d9-9d9c-f6645d821faa")) as Functionality;
            REPORTVIEW.Name = "Reports";
            REPORTVIEW.Description = "Reports";
            REPORTVIEW.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_REPORTVIEW;
            REPORTVIEW.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.Reports;
            REPORTVIEW.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.HomeMenu;
            REPORTVIEW.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            REPORTVIEW.Save();
            functionalities.Add(REPORTVIEW);

            //QUICKACCESS
            Functionality QUICKACCESS = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("0a57ba0b-996c-45e8-9c7b-9d8c55c8abe5")) as Functionality;
            QUICKACCESS.Name = "Quick access";
            QUICKACCESS.Description = "Quick access";
            QUICKACCESS.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_QUICKACCESS;
            QUICKACCESS.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.QuickAccessItems;
            QUICKACCESS.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.MenuBar;
            QUICKACCESS.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            QUICKACCESS.Save();
            functionalities.Add(QUICKACCESS);

            //PUNCH
            Functionality PUNCH = FUNCTIONALITYMetaClass.GetOrCreateInstance(new Guid("503b1096-0791-4cc4-ad3b-9831cdf65c67")) as Functionality;
            PUNCH.Name = "Punchpoints";
            PUNCH.Description = "Punchpoints";
            PUNCH.ORDERID = (int)Functionality.FunctionalityOrderID.FUNCTIONALITY_ORDERID_PUNCH;
            PUNCH.FUNCTIONALITY_TYPE = (int)DALVAVO.FunctionalityType.PunchPoints;
            PUNCH.FUNC_VISIBILITY = (int)Functionality.FunctionalityVisibilityType.MenuBar;
            PUNCH.IS_TEMPLATE = (int)Functionality.FunctionalityInstanceType.CurrentFunctionality;
            PUNCH.Save();
            functionalities.Add(PUNCH);

            // Fifteen unconditional Add calls come before this return, one per block. Any failure
            // above throws instead of returning a partial list.
            return functionalities;
        }
    }
}
