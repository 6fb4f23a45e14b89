/*
 * Tests the DALVAVO content: save rules that give keys, links, numbers and display strings; user
 * saves that maintain logins and the project's groups; pushes of changed objects to a slot's push
 * service; and what slot contexts and views deliver. Each test uses its own TestHost. Save<T>
 * creates objects from a meta class as the host does and applies the set-up before the save, so
 * the save rules see the fields it sets. Project, Order and Op build the usual chain of a
 * turnaround project with its four functionalities, a work order and an operation. Year is read
 * from the clock once, because punch point and scope change numbers carry the current year.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using CYVIVEX.Content.ACM;
using CYVIVEX.DALVAVO;
using CYVIVEX.DALVAVO.DefaultContent;
using CYVIVEX.DALVAVO.SystemDefinitions;
using CYVIVEX.Kernel;
using Xunit;

namespace CYVIVEX.Tests
{
    public class DalvavoContentTests
    {
        static readonly string Year = DateTime.Now.ToString("yyyy");

        /// <summary>Creates an object of the meta class as the host does, sets it up and saves it.</summary>
        static T Save<T>(TestHost host, Guid metaClass, Action<T> setUp = null) where T : BaseClass
        {
            // The new instance is cast to T through BaseClass. If the meta class creates some
            // other type, the cast throws InvalidCastException.
            T obj = (T)(BaseClass)host.Environment.CYVIVEXDataFactory().MetaClass(metaClass).CreateNewInstance();
            // setUp is optional and a null one is skipped. It runs before Save, so the rules
            // applied on save see every field it sets.
            setUp?.Invoke(obj);
            obj.Save();
            return obj;
        }

        static TurnaroundProject Project(TestHost host, string name, int slot = 0)
        {
            // The description is the name followed by " turnaround". slot defaults to 0, which the
            // push test uses for a project with no wallpaper slot.
            TurnaroundProject project = Save<TurnaroundProject>(host, GuidUtility.DALVAVO_TA_PROJECT_UID, p => { p.Name = name; p.Description = name + " turnaround"; p.SHOW_ON_WALLPAPER = slot; });
            // One functionality is created for each of the four types, named after its type and
            // linked to the project. The tests later find them with GetFunctionality.
            foreach (FunctionalityType type in new[] { FunctionalityType.PunchPoints, FunctionalityType.ScopeChanges, FunctionalityType.TurnaroundWallpaper, FunctionalityType.Communication })
                Save<Functionality>(host, GuidUtility.DALVAVO_FUNCTIONALITY_UID, f => { f.Name = type.ToString(); f.FUNCTIONALITY_TYPE = (int)type; f.LK_PROJECT_TURNAROUND = project; });
            return project;
        }

        static WorkOrder Order(TestHost host, TurnaroundProject project, string number)
        {
            return Save<WorkOrder>(host, GuidUtility.DALVAVO_WORKORDER_UID, w => { w.MP_WORKORDER_NUMBER = number; w.LK_PROJECT_TURNAROUND = project; });
        }

        static Operation Op(TestHost host, WorkOrder order, Action<Operation> setUp)
        {
            // The work order is set before setUp runs. Unlike Save, this helper calls setUp
            // without a null check, so every call must pass one.
            return Save<Operation>(host, GuidUtility.DALVAVO_OPERATION_UID, o => { o.WorkOrder = order; setUp(o); });
        }

        static string[] Members(UserGroup group)
        {
            // Each login is rendered as "TypeName:LOGINNAME" and the list is sorted, so group
            // comparisons do not depend on the order in which logins were added.
            return group.Logins().Select(l => l.GetType().Name + ":" + l.LOGINNAME).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void D3_SaveRulesGiveKeysLinksNumbersAndDisplayStrings()
        {
            using (TestHost host = new TestHost())
            {
                TurnaroundProject project = Project(host, "TA1");
                WorkOrder order = Order(host, project, "4711");
                Operation op = Op(host, order, o => { o.MP_OPERATION_NUMBER = "0010"; o.ACTIVITY = "0010"; o.SUBOPERATION = "0001"; });
                PunchPoint p1 = Save<PunchPoint>(host, GuidUtility.DALVAVO_PUNCHPOINT_UID, p => p.LK_WORKORDER = order);
                PunchPoint p2 = Save<PunchPoint>(host, GuidUtility.DALVAVO_PUNCHPOINT_UID, p => p.LK_WORKORDER = order);
                ExecutionDocument d1 = Save<ExecutionDocument>(host, GuidUtility.EXECUTION_DOCUMENT_UID, d => { d.Name = "permit"; d.LK_WORKORDER_NUMBER = order; });
                ExecutionDocument d2 = Save<ExecutionDocument>(host, GuidUtility.EXECUTION_DOCUMENT_UID, d => d.LK_WORKORDER_NUMBER = order);

                // Keys are built as project key, then "~", then the object's own number or name.
                // The project's key is its name "TA1", so the order's key is "TA1~4711" and the
                // operation's key is "TA1~0010".
                Assert.Equal("TA1", project.KEY);
                Assert.Equal("TA1 turnaround", project.Namespace);
                Assert.Equal("TA1~4711", order.KEY);
                Assert.Equal(FunctionalityType.TurnaroundWallpaper, order.LK_FUNCTIONALITY.FunctionalityType);
                Assert.Same(project, op.TurnaroundProject);
                Assert.Equal("TA1~0010", op.KEY);
                // The operation's display string joins ACTIVITY and SUBOPERATION: "0010" + "0001"
                // gives "00100001".
                Assert.Equal("00100001", op.DisplayString);
                Assert.Equal(ScopeChangeType.Regular, op.ScopeChangeType);
                Assert.Same(project, p1.TurnaroundProject);
                Assert.Equal(FunctionalityType.PunchPoints, p1.LK_FUNCTIONALITY.FunctionalityType);
                // Punch point numbers count up in save order, as "PP" plus the year plus "_00001",
                // then "_00002". Their ORDERID counts down from 9999998 to 9999997.
                Assert.Equal(new[] { "PP" + Year + "_00001", "PP" + Year + "_00002" }, new[] { p1.MP_PP_NUMBER, p2.MP_PP_NUMBER });
                Assert.Equal(new[] { 9999998, 9999997 }, new[] { p1.ORDERID, p2.ORDERID });
                // Execution documents are numbered DOC00001 and DOC00002 in save order, whether or
                // not they have a name. The document's key and display string use its name.
                Assert.Equal(new[] { "DOC00001", "DOC00002" }, new[] { d1.UNIQUE_FILENAME, d2.UNIQUE_FILENAME });
                Assert.Equal("TA1~permit", d1.KEY);
                Assert.Equal("permit", d1.DisplayString);
            }
        }

        [Fact]
        public void D3_KeysAreBuiltFromTheProjectALinkBrings()
        {
            using (TestHost host = new TestHost())
            {
                TurnaroundProject project = Project(host, "TA1");
                Company company = Save<Company>(host, GuidUtility.COMPANY_UID, c => { c.Name = "ACME"; c.LK_FUNCTIONALITY = project.GetFunctionality(FunctionalityType.Communication); });
                Operation op = Op(host, Order(host, project, "1"), o => o.MP_OPERATION_NUMBER = "0020");
                ActivityCode code = Save<ActivityCode>(host, GuidUtility.DALVAVO_ACTIVITY_CODE_UID, a => { a.Name = "precom"; a.LK_PROJECT_TURNAROUND = project; });
                Functionality plain = Save<Functionality>(host, GuidUtility.DALVAVO_FUNCTIONALITY_UID);
                Equipment pump = Save<Equipment>(host, GuidUtility.DALVAVO_EQUIPMENT_UID, q => { q.MP_EQUIPMENT_NUMBER = "P-100"; q.MP_SORTFIELD = "A1"; q.MP_EQUIPMENT_DESCRIPTION = "Pump"; q.LK_PROJECT_TURNAROUND = project; });
                SubSystem system = Save<SubSystem>(host, GuidUtility.DALVAVO_SUBSYSTEM_UID, q => { q.Name = "S1"; q.LK_PROJECT_TURNAROUND = project; });

                // The company is linked only to the communication functionality, yet it gets the
                // project through that link, and its key uses the project's name.
                Assert.Same(project, company.LK_PROJECT_TURNAROUND);
                Assert.Equal("TA1~ACME", company.KEY);
                Assert.Equal("TA1~0020", op.KEY);
                Assert.Equal("TA1~precom", code.KEY);
                // A functionality with no project has no key to build, so its KEY falls back to
                // its ID.
                Assert.Equal(plain.ID, plain.KEY);
                Assert.Equal("TA1~P-100", pump.KEY);
                // The equipment's display string is sort field, a slash, number, then the
                // description in parentheses: "A1/P-100 (Pump)".
                Assert.Equal("A1/P-100 (Pump)", pump.DisplayString);
                Assert.Equal("TA1~S1", system.KEY);
            }
        }

        [Fact]
        public void D3_TimesheetsAreAcceptedUpToTheProjectLimitAndSummedOnTheOperation()
        {
            using (TestHost host = new TestHost())
            {
                TurnaroundProject project = Project(host, "TA1");
                // The operation's price is 1000. The session's login is set so that each timesheet
                // records its user when it is saved.
                Operation op = Op(host, Order(host, project, "1"), o => o.MP_PRICE = 1000);
                host.Environment.CurrentSession = new CYVIVEXSession { Login = new Login { LOGINNAME = "jdoe" } };
                Func<double, Timesheet> sheet = costs => Save<Timesheet>(host, GuidUtility.TIMESHEET_UID, t => { t.LK_OPERATION_NUMBER = op; t.MP_COSTS = costs; });

                Timesheet t1 = sheet(900);
                // 900 of 1000 is 90%, so the first timesheet is accepted, its cost is summed on
                // the operation, SC_80_SPENT is set and the operation is saved.
                Assert.Equal(TimesheetStatus.Accepted, t1.TimesheetStatus);
                Assert.Equal(900, op.MP_SUM_OF_TIMESHEETS);
                Assert.True(op.SC_80_SPENT);
                Assert.True(op.IsSaved());
                Assert.Equal("jdoe", t1.MP_TS_USER);
                Assert.Same(project, t1.LK_PROJECT_TURNAROUND);

                // 900 + 300 is 120% of the price: above the default limit of 110%, within 130%
                Timesheet t2 = sheet(300);
                // A declined timesheet leaves the sum at 900.
                Assert.Equal(TimesheetStatus.Declined, t2.TimesheetStatus);
                Assert.Equal(900, op.MP_SUM_OF_TIMESHEETS);
                // With the limit raised to 130, the same 300 reaches exactly 120% and is accepted.
                // The sum becomes 1200 and SC_100_SPENT is set.
                project.PROJECT_TIMESHEET_LIMIT = 130;
                Timesheet t3 = sheet(300);
                Assert.Equal(TimesheetStatus.Accepted, t3.TimesheetStatus);
                Assert.Equal(1200, op.MP_SUM_OF_TIMESHEETS);
                Assert.True(op.SC_100_SPENT && op.IsSaved());
                // ORDERID goes up by one for each timesheet saved, including the declined one.
                Assert.Equal(new[] { t1.ORDERID + 1, t1.ORDERID + 2 }, new[] { t2.ORDERID, t3.ORDERID });
            }
        }

        [Fact]
        public void D3_PunchPointStatusAndPriorityCloneIntoTheirSubstitutes()
        {
            using (TestHost host = new TestHost())
            {
                WorkOrder order = Order(host, Project(host, "TA1"), "1");
                PunchPoint point = Save<PunchPoint>(host, GuidUtility.DALVAVO_PUNCHPOINT_UID, p => { p.LK_WORKORDER = order; p.ISSUED = true; });
                // Setting ISSUED gives the status Issued.
                Assert.Equal(PunchPointStatus.Issued, point.PunchPointStatus);
                // Setting RESOLVED keeps ISSUED true and ACCEPTED false. Setting ISSUED again,
                // while it is already true, leaves the status at Resolved. ACCEPTED then makes the
                // point finished.
                point.RESOLVED = true;
                Assert.True(point.ISSUED && point.RESOLVED && !point.ACCEPTED);
                point.ISSUED = true;
                Assert.Equal(PunchPointStatus.Resolved, point.PunchPointStatus);
                point.ACCEPTED = true;
                Assert.True(point.Finished());

                // Saving with priority A replaces the point under its order with a PunchPointA.
                // The replacement has the same UID and the same punch point number.
                point.MP_PRIORITY = PunchPoint.PP_PRIORITY_A;
                point.Save();
                PunchPoint clone = Assert.Single(order.PunchPoints());
                Assert.IsType<PunchPointA>(clone);
                Assert.Equal(point.UID, clone.UID);
                Assert.Equal(point.MP_PP_NUMBER, clone.MP_PP_NUMBER);
                // The meta classes of PunchPointC and CompanyIcon also create instances of their
                // own types.
                Assert.IsType<PunchPointC>(PunchPointC.SystemMetaClass(host.Environment).CreateNewInstance());
                Assert.IsType<CompanyIcon>(CompanyIcon.SystemMetaClass(host.Environment).CreateNewInstance());
            }
        }

        [Fact]
        public void D4_UserSaveKeepsLoginsAndTheProjectsGroups()
        {
            using (TestHost host = new TestHost())
            {
                TurnaroundProject project = Project(host, "TA1");
                // A user gets a manual, an NFC, a mobile and a web login, in that order. All of
                // them use LOGINNAME except the NFC login, which uses NFC_ID. Only the web login
                // receives the password. The description copies the login name.
                DalvavoUser doe = Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => { u.LOGINNAME = "jdoe"; u.NFC_ID = "N1"; u.PASSWORD_UNENCRYPTED = "pw"; u.LK_PROJECT_TURNAROUND = project; u.USER_RIGHTS = 10; });
                DalvavoUser smith = Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => { u.LOGINNAME = "asmith"; u.MOBILE_LOGINNAME = "as-m"; u.LK_PROJECT_TURNAROUND = project; });

                Assert.Equal(new[] { "ManualLogin:jdoe", "NfcLogin:N1", "MobileLogin:jdoe", "WebLogin:jdoe" }, doe.Logins().Select(l => l.GetType().Name + ":" + l.LOGINNAME));
                Assert.All(doe.Logins(), l => Assert.True(l.IsSaved()));
                Assert.Equal("pw", doe.LK_WEB_LOGIN.Password);
                Assert.Null(doe.LK_NFC_LOGIN.Password);
                Assert.Equal("jdoe", doe.Description);
                Assert.Equal(FunctionalityType.Communication, doe.LK_FUNCTIONALITY.FunctionalityType);
                // When MOBILE_LOGINNAME is set, the mobile login uses it instead of LOGINNAME.
                Assert.Equal("MobileLogin:as-m", smith.LK_MOBILE_LOGIN.GetType().Name + ":" + smith.LK_MOBILE_LOGIN.LOGINNAME);

                // ReadProject holds the mobile and web logins, WallpaperWrite holds the manual,
                // NFC and web logins, and WriteProgress holds only the user whose USER_RIGHTS were
                // set.
                Assert.Equal(new[] { "MobileLogin:as-m", "MobileLogin:jdoe", "WebLogin:asmith", "WebLogin:jdoe" }, Members(project.GetUserGroup(UserGroupType.ReadProject)));
                Assert.Equal(new[] { "ManualLogin:asmith", "ManualLogin:jdoe", "NfcLogin:N1", "WebLogin:asmith", "WebLogin:jdoe" }, Members(project.GetUserGroup(UserGroupType.WallpaperWrite)));
                Assert.Equal(new[] { "MobileLogin:jdoe", "WebLogin:jdoe" }, Members(project.GetUserGroup(UserGroupType.WriteProgress)));
                Assert.Equal("G10", project.GetUserGroup(UserGroupType.WriteProgress).Name);
                // the project's readers may only read it, its wallpaper writers also write it
                Assert.Equal(new[] { (int)UserRights.Read, (int)(UserRights.Read | UserRights.Write) }, project.CustomGroupRights(null).Select(r => r.Right));
            }
        }

        [Fact]
        public void D4_GroupsFollowRightsCompaniesAndChangedLogins()
        {
            using (TestHost host = new TestHost())
            {
                TurnaroundProject project = Project(host, "TA1");
                Company acme = Save<Company>(host, GuidUtility.COMPANY_UID, c => { c.Name = "ACME"; c.Description = "Acme"; c.LK_PROJECT_TURNAROUND = project; });
                // SUB's LK_COMPANY link makes the first company its parent.
                Company sub = Save<Company>(host, GuidUtility.COMPANY_UID, c => { c.Name = "SUB"; c.LK_PROJECT_TURNAROUND = project; c.SetLinkedObject("LK_COMPANY", acme); });
                // rights come as levels: resolving punch points implies issuing; a super super user has every right
                DalvavoUser doe = Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => { u.LOGINNAME = "jdoe"; u.LK_PROJECT_TURNAROUND = project; u.LK_COMPANY = acme; u.USER_RIGHTS_PP = (int)PunchPointUserRights.ResolvePunchpoint; });
                DalvavoUser boss = Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => { u.LOGINNAME = "boss"; u.LK_PROJECT_TURNAROUND = project; u.LK_COMPANY = sub; u.USER_RIGHTS_SU = (int)SuperUserUserRights.SuperSuperUser; });

                // The super super user appears in every checked rights group. The resolving user
                // also appears in IssuePunchPoint, because resolving implies issuing, but not in
                // AcceptPunchPoint.
                Assert.Equal(new[] { "MobileLogin:boss", "WebLogin:boss" }, Members(project.GetUserGroup(UserGroupType.SuperUser)));
                Assert.Equal(new[] { "MobileLogin:boss", "MobileLogin:jdoe", "WebLogin:boss", "WebLogin:jdoe" }, Members(project.GetUserGroup(UserGroupType.IssuePunchPoint)));
                Assert.Equal(new[] { "MobileLogin:boss", "WebLogin:boss" }, Members(project.GetUserGroup(UserGroupType.AcceptPunchPoint)));
                // a company's resolve group holds its own and its parents' resolvers
                Assert.Equal("=> Acme", project.GetPPResolveGroup(acme).Description);
                Assert.Equal(new[] { "MobileLogin:jdoe", "WebLogin:jdoe" }, Members(project.GetPPResolveGroup(acme)));
                Assert.Equal(new[] { "MobileLogin:boss", "MobileLogin:jdoe", "WebLogin:boss", "WebLogin:jdoe" }, Members(project.GetPPResolveGroup(sub)));
                // a company-restricted user joins his company's group, not its parent's
                Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => { u.LOGINNAME = "carl"; u.LK_PROJECT_TURNAROUND = project; u.LK_COMPANY = sub; u.USER_RIGHTS = (int)ReportingUserRights.CompanyRestrictive; });
                // Companies are used as user groups here. The company-restricted user appears in
                // SUB's members only.
                Assert.Empty(Members(acme));
                Assert.Equal(new[] { "MobileLogin:carl", "WebLogin:carl" }, Members(sub));

                // a login is reused by name, renamed users get a new one, an emptied NFC id unlinks it
                DalvavoUser other = Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => u.LOGINNAME = "jdoe");
                // The second user with the same LOGINNAME shares the first user's web login
                // object.
                Assert.Same(doe.LK_WEB_LOGIN, other.LK_WEB_LOGIN);
                doe.NFC_ID = "N1";
                doe.Save();
                Assert.NotNull(doe.LK_NFC_LOGIN);
                doe.LOGINNAME = "john";
                doe.NFC_ID = null;
                doe.USER_RIGHTS_PP = (int)PunchPointUserRights.NoRight;
                // One save renames the user, clears the NFC id and removes the punch point right.
                // The user gets a new web login named after the new name, while the shared one
                // keeps the old name. The user also leaves IssuePunchPoint.
                doe.Save();
                Assert.Null(doe.LK_NFC_LOGIN);
                Assert.Equal("john", doe.LK_WEB_LOGIN.LOGINNAME);
                Assert.Equal("jdoe", other.LK_WEB_LOGIN.LOGINNAME);
                Assert.Equal(new[] { "MobileLogin:boss", "WebLogin:boss" }, Members(project.GetUserGroup(UserGroupType.IssuePunchPoint)));
            }
        }

        [Fact]
        public void D5_ChangedObjectsArePushedToTheSlotsPushService()
        {
            // Binding a listener to port 0 lets the system choose a free port. The port is then
            // reused by the HttpListener that stands in for the slot's push service named in
            // WEB_SERVICE_BASE.
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string baseUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (HttpListener listener = new HttpListener())
            using (TestHost host = new TestHost())
            {
                listener.Prefixes.Add(baseUrl + "/");
                listener.Start();
                host.Environment.Settings[SystemSettings.WEB_SERVICE_BASE] = baseUrl;
                TurnaroundProject project = Project(host, "TA1", (int)WallpaperSlot.Slot02);
                WorkOrder order = Order(host, project, "1");
                order.Save();
                DalvavoUser user = Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => { u.LOGINNAME = "jdoe"; u.LK_PROJECT_TURNAROUND = project; });

                List<string> received = new List<string>();
                // Two requests are awaited, each within 15 s. Each must go to the Slot02 push
                // path, and its body is kept for the checks below.
                for (int i = 0; i < 2; i++)
                {
                    System.Threading.Tasks.Task<HttpListenerContext> request = listener.GetContextAsync();
                    Assert.True(request.Wait(15000));
                    HttpListenerContext context = request.Result;
                    Assert.StartsWith("/Slot02/PUSH/CYVIVEXPush.svc/AddPushData/", context.Request.Url.AbsolutePath);
                    using (StreamReader reader = new StreamReader(context.Request.InputStream)) received.Add(reader.ReadToEnd());
                    context.Response.Close();
                }
                Assert.All(received, body => Assert.Contains("\"criteria\":[{\"Type\":\"SequentialCriterion\"}]", body));
                // The UID is read as the 36 characters after "\"UID\":\"", a 7-character prefix,
                // which is the length of a GUID in its hyphenated form. The two bodies must carry
                // exactly the order and the user.
                Assert.Equal(new[] { order.UID, user.UID }.OrderBy(u => u), received.Select(b => Guid.Parse(b.Substring(b.IndexOf("\"UID\":\"") + 7, 36))).OrderBy(u => u));
            }
        }

        [Fact]
        public void D5_PushQueueBatchesChangesOfOnlineProjectsOnly()
        {
            using (TestHost host = new TestHost())
            {
                WorkOrder online = Order(host, Project(host, "TA1", (int)WallpaperSlot.Slot03), "1");
                PunchPoint point = Save<PunchPoint>(host, GuidUtility.DALVAVO_PUNCHPOINT_UID, p => p.LK_WORKORDER = online);
                // The order's due push time is read, and the order is saved again after 20 ms. The
                // time must move later while the order stays a single entry in the sorted queue.
                DateTime due = PushManager.Instance.Items[online.UID].DesignatedPushTS;
                System.Threading.Thread.Sleep(20);
                online.Save();
                Assert.True(PushManager.Instance.Items[online.UID].DesignatedPushTS > due);
                Assert.Single(PushManager.Instance.SortedItems, i => i.Item.UID == online.UID);
                // The punch point of an order in a slotted project is queued as well.
                Assert.True(PushManager.Instance.Items.ContainsKey(point.UID));

                TurnaroundProject active = Project(host, "TA2", (int)WallpaperSlot.Slot04);
                // The project is in Slot04 with ISACTIVE set. Neither its order nor the order of a
                // project without a slot is queued.
                active.ISACTIVE = true;
                WorkOrder offline = Order(host, active, "2");
                WorkOrder noSlot = Order(host, Project(host, "TA3"), "3");
                Assert.False(PushManager.Instance.Items.ContainsKey(offline.UID));
                Assert.False(PushManager.Instance.Items.ContainsKey(noSlot.UID));
            }
        }

        [Fact]
        public void D12_ScopeChangesAreNumberedByTheirDataProvider()
        {
            using (TestHost host = new TestHost())
            {
                TurnaroundProject project = Project(host, "TA1");
                ActivityCode scocha = Save<ActivityCode>(host, GuidUtility.DALVAVO_ACTIVITY_CODE_UID, a => { a.Name = ActivityCode.SCOCHA; a.LK_PROJECT_TURNAROUND = project; });
                WorkOrder order = Order(host, project, "1");
                Op(host, order, o => { o.ACTIVITY = "0010"; o.SUBOPERATION = "0001"; });
                Op(host, order, o => { o.ACTIVITY = "0010"; o.SUBOPERATION = "0003"; });
                Operation sc1 = Op(host, order, o => o.MP_SCOPECHANGE = (int)ScopeChangeType.Unplanned);
                Operation sc2 = Op(host, order, o => o.MP_SCOPECHANGE = (int)ScopeChangeType.Unplanned);
                Operation dup = Op(host, order, o => { o.MP_SCOPECHANGE = (int)ScopeChangeType.Unplanned; o.IS_DUPLICATED_SCOPECHANGE = true; o.ACTIVITY = "0010"; });

                // Unplanned scope changes are numbered in save order, including the duplicated
                // one: "SC" plus the year plus "_00001" to "_00003".
                Assert.Equal(new[] { "SC" + Year + "_00001", "SC" + Year + "_00002", "SC" + Year + "_00003" }, new[] { sc1.SC_NUMBER, sc2.SC_NUMBER, dup.SC_NUMBER });
                // A numbered scope change takes its ID as its operation number and gets "0000" for
                // both ACTIVITY and SUBOPERATION.
                Assert.Equal(new[] { sc1.ID, "0000", "0000" }, new[] { sc1.MP_OPERATION_NUMBER, sc1.ACTIVITY, sc1.SUBOPERATION });
                // The duplicate keeps ACTIVITY "0010" and takes the next free SUBOPERATION. The
                // highest existing one under 0010 is 0003, so the duplicate gets 0004.
                Assert.Equal(new[] { "0010", "0004" }, new[] { dup.ACTIVITY, dup.SUBOPERATION });
                // The scope change is linked to the SCOCHA activity code and the ScopeChanges
                // functionality, and its key is the project name, "~" and its ID.
                Assert.Same(scocha, sc1.ACTIVITY_CODE);
                Assert.Equal(FunctionalityType.ScopeChanges, sc1.LK_FUNCTIONALITY.FunctionalityType);
                Assert.Equal("TA1~" + sc1.ID, sc1.KEY);
            }
        }

        [Fact]
        public void D12_ScopeChangeNumbersAreKeptAndCountedPerProject()
        {
            using (TestHost host = new TestHost())
            {
                Operation sc1 = Op(host, Order(host, Project(host, "TA1"), "1"), o => o.MP_SCOPECHANGE = (int)ScopeChangeType.Unplanned);
                Operation sc2 = Op(host, Order(host, Project(host, "TA2"), "1"), o => o.MP_SCOPECHANGE = (int)ScopeChangeType.Unplanned);
                // Each project counts its own scope changes, so the first change in each of two
                // projects gets SEQUENCE 1 and number _00001.
                Assert.Equal(new[] { 1, 1 }, new[] { sc1.SEQUENCE, sc2.SEQUENCE });
                Assert.Equal("SC" + Year + "_00001", sc2.SC_NUMBER);
                // Saving again keeps the number the scope change already has.
                sc1.Save();
                Assert.Equal("SC" + Year + "_00001", sc1.SC_NUMBER);
                // only unplanned changes are numbered; an operation without a type becomes regular
                Operation planned = Op(host, sc1.WorkOrder, o => o.MP_SCOPECHANGE = (int)ScopeChangeType.Planned);
                Operation plain = Op(host, sc1.WorkOrder, o => o.MP_OPERATION_NUMBER = "0010");
                Assert.Null(planned.SC_NUMBER);
                // A planned scope change gets no number and has its price type set to "Hourly
                // Rate".
                Assert.Equal("Hourly Rate", planned.MP_PRICE_TYPE);
                Assert.Equal(new[] { "0010", null }, new[] { plain.MP_OPERATION_NUMBER, plain.SC_NUMBER });
                Assert.Equal(ScopeChangeType.Regular, plain.ScopeChangeType);
            }
        }

        [Fact]
        public void D13_SlotContentGivesRootsInfrastructureAndFunctionalityChildren()
        {
            using (TestHost host = new TestHost())
            {
                TurnaroundProject project = Project(host, "TA1", (int)WallpaperSlot.Slot01);
                DalvavoProjectQuery query = Save<DalvavoProjectQuery>(host, GuidUtility.DALVAVO_PROJECT_QUERY_UID, q => q.LK_PROJECT_TURNAROUND = project);
                ActivityCode code = Save<ActivityCode>(host, GuidUtility.DALVAVO_ACTIVITY_CODE_UID, a => { a.Name = "precom"; a.LK_PROJECT_TURNAROUND = project; });
                CompanyIcon icon = Save<CompanyIcon>(host, GuidUtility.COMPANY_ICON_UID);
                Company acme = Save<Company>(host, GuidUtility.COMPANY_UID, c => { c.Name = "ACME"; c.LK_PROJECT_TURNAROUND = project; c.ICONID = icon; });
                DalvavoUser user = Save<DalvavoUser>(host, GuidUtility.DALVAVO_USER_UID, u => { u.LOGINNAME = "jdoe"; u.LK_PROJECT_TURNAROUND = project; });
                WorkOrder order = Order(host, project, "1");
                PunchPoint point = Save<PunchPoint>(host, GuidUtility.DALVAVO_PUNCHPOINT_UID, p => p.LK_WORKORDER = order);
                Operation scopeChange = Op(host, order, o => o.MP_SCOPECHANGE = (int)ScopeChangeType.Unplanned);
                Op(host, order, o => { o.ACTIVITY = "0010"; o.SUBOPERATION = "0001"; });
                Order(host, Project(host, "TA2", (int)WallpaperSlot.Slot02), "2");

                DalvavoContext context = host.Get<DalvavoContext>(GuidUtility.DALVAVO_SLOT_CONTEXT_UID);
                // The slot context of Slot01 delivers the project, its functionalities and its
                // query as roots, in that order. The project in Slot02 is left out.
                Assert.Equal(new BaseClass[] { project }.Concat(project.Functionalities()).Concat(new[] { query }), context.View.RootObjects());
                // Infrastructure lists the activity code, the company, the company's icon, linked
                // only through ICONID, and the user.
                Assert.Equal(new BaseClass[] { code, acme, icon, user }, context.Infrastructure());
                CYVIVEXSession session = new CYVIVEXSession { Context = context };
                // Each functionality's children are the objects of its kind: the punch point, the
                // work order, only the unplanned operation, and then the user followed by the
                // company.
                Assert.Equal(new BaseClass[] { point }, context.View.Children(project.GetFunctionality(FunctionalityType.PunchPoints), session));
                Assert.Equal(new BaseClass[] { order }, context.View.Children(project.GetFunctionality(FunctionalityType.TurnaroundWallpaper), session));
                Assert.Equal(new BaseClass[] { scopeChange }, context.View.Children(project.GetFunctionality(FunctionalityType.ScopeChanges), session));
                Assert.Equal(new BaseClass[] { user, acme }, context.View.Children(project.GetFunctionality(FunctionalityType.Communication), session));
            }
        }

        [Fact]
        public void D13_EngineeringAndEmptySlotsDeliverTheirOwnContent()
        {
            using (TestHost host = new TestHost())
            {
                EngineeringProject project = Save<EngineeringProject>(host, GuidUtility.DALVAVO_ENGINEERING_PROJECT_UID, p => { p.Name = "E1"; p.SHOW_ON_WALLPAPER = (int)WallpaperSlot.Slot05; });
                Functionality plantLayouts = Save<Functionality>(host, GuidUtility.DALVAVO_FUNCTIONALITY_UID, f => { f.FUNCTIONALITY_TYPE = (int)FunctionalityType.PlantLayouts; f.LK_PROJECT_ENGINEERING = project; });
                DalvavoContentView view = Save<DalvavoContentView>(host, GuidUtility.DALVAVO_CONTENT_VIEW_UID, v => { v.SHOW_ON_WALLPAPER = (int)WallpaperSlot.Slot05; v.Inheritance = host.Get<DalvavoContentView>(GuidUtility.DALVAVO_TEMPLATE_VIEW_UID); });
                // A content view for Slot05 that inherits the template view delivers the
                // engineering project and its functionality linked through LK_PROJECT_ENGINEERING.
                Assert.Equal(new BaseClass[] { project, plantLayouts }, view.RootObjects());

                // with no project in its slot, the slot 01 context delivers nothing
                Save<ActivityCode>(host, GuidUtility.DALVAVO_ACTIVITY_CODE_UID, a => { a.Name = "precom"; a.LK_PROJECT_TURNAROUND = Project(host, "TA1", (int)WallpaperSlot.Slot06); });
                DalvavoContext context = host.Get<DalvavoContext>(GuidUtility.DALVAVO_SLOT_CONTEXT_UID);
                Assert.Empty(context.Infrastructure());
                Assert.Empty(context.View.RootObjects());
            }
        }
    }
}
