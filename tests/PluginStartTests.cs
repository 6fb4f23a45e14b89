/*
 * Two xUnit tests check the platform's start-up through TestHost, which starts both plug-ins in a
 * new environment and disposes the platform when each using block ends. The first checks that the
 * DalvaVo plug-in is initialized and the push manager runs while the platform is up, and that both
 * stop after Terminate. The second looks up system content at fixed uids and checks names, counts
 * and saved state.
 */
using System.Linq;
using CYVIVEX.DALVAVO.Actions;
using CYVIVEX.DALVAVO.DefaultContent;
using CYVIVEX.Kernel;
using CYVIVEX.DALVAVO;
using CYVIVEX.DALVAVO.SystemDefinitions;
using Xunit;

namespace CYVIVEX.Tests
{
    public class PluginStartTests
    {
        [Fact]
        public void D1_HostComposesDalvavoAndAppliesItsDefinitions()
        {
            using (TestHost host = new TestHost())
            {
                // Single throws if the plug-in is missing or loaded twice, so either case fails
                // the test.
                DalvaVoPlugin plugin = host.Platform.Plugins.OfType<DalvaVoPlugin>().Single();
                Assert.True(plugin.Initialized());
                Assert.True(PushManager.Instance.IsRunning);
                Assert.Equal(typeof(WorkOrder).FullName, host.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.DALVAVO_WORKORDER_UID).RuntimeTypeName);

                // Terminate runs inside the using block, so the checks below see the state after
                // Terminate and before Dispose.
                host.Platform.Terminate();
                Assert.False(plugin.Initialized());
                Assert.False(PushManager.Instance.IsRunning);
            }
        }
    
        [Fact]
        public void D2_SystemContentExistsAtTheProvidersFixedUids()
        {
            using (TestHost host = new TestHost())
            {
                // Get returns null when the object is not of the requested type, so a wrong type
                // fails at template.Name rather than at an assertion.
                DalvavoContext template = host.Get<DalvavoContext>(GuidUtility.DALVAVO_TEMPLATE_CONTEXT_UID);
                Assert.Equal("CTX_DALVAVO_TEMPLATE", template.Name);
                Assert.NotNull(host.Get<RelationalObject>(GuidUtility.DALVAVO_APP_UID));
                Assert.Equal(15, Functionality.SystemMetaClass(host.Environment).Instances().Count);
                Assert.Equal("CYVIVEX.DALVAVO.Service.TurnaroundProjectCreationJob", host.Get<StandardAction>(ActionContentProvider.TURNAROUND_PROJECT_CREATION_UID).METHODOWNER);
                Assert.True(host.Get<ImportAction>(ActionContentProvider.IMPORT_EQUIPMENT_UID).IsSaved());
                // the company icon query is part of the template context's infrastructure
                Assert.Equal(2, template.RelatedObjects("SYSREL_INFRASTRUCTURE").OfType<Query>().Count());
                // a login reference points at its login class
                Assert.Equal(GuidUtility.WEB_LOGIN_UID, host.Get<Reference>(GuidUtility.REF_WEB_LOGIN_UID).TargetMetaClass?.UID);
            }
        }
    }
}
