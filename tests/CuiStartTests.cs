/*
 * Starts a TestHost and checks what the CUI plugin adds to the platform and what happens when the
 * platform ends. The first test reads the plugin's system definitions and the proxy meta classes
 * it registers. It then shows that Platform.Terminate uninitializes the plugin and drops the
 * environment's LocalOrchestratorQueue, so Instance hands out a new queue. The second test saves
 * an interface administration named IF_CUI_RESTAPI and walks the code snippet menu built for it.
 */
using System.Linq;
using CYVIVEX.CUI;
using CYVIVEX.CUI.Local;
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using Xunit;

namespace CYVIVEX.Tests
{
    public class CuiStartTests
    {
        [Fact]
        public void C1_HostComposesCuiAppliesV400ToV480AndTerminateEndsItsQueue()
        {
            using (TestHost host = new TestHost())
            {
                CUIPlugin plugin = host.Platform.Plugins.OfType<CUIPlugin>().Single();
                Assert.True(plugin.Initialized());
                // Four system definitions are expected; the device proxy meta class runs as
                // ComosDeviceProxy, and the proxy root meta class is a MetaProxy.
                Assert.Equal(4, plugin.SystemDefinitionsProvider.SystemDefinitions.Count());
                Assert.Equal(typeof(ComosDeviceProxy).FullName, host.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_DEVICE_PROXY).RuntimeTypeName);
                Assert.IsAssignableFrom<MetaProxy>(host.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_PROXY_ROOT));

                LocalOrchestratorQueue queue = LocalOrchestratorQueue.Instance(host.Environment);
                host.Platform.Terminate();
                Assert.False(plugin.Initialized());
                // NotSame shows that the queue taken before Terminate is not handed out again
                // afterwards.
                Assert.NotSame(queue, LocalOrchestratorQueue.Instance(host.Environment));
            }
        }

        [Fact]
        public void C10_CodeSnippetMenuReachesTheHostWithItsItems()
        {
            using (TestHost host = new TestHost())
            {
                // The admin has to be saved under exactly this name before the menu is read,
                // because the static-class snippet below refers to IF_CUI_RESTAPI.
                InterfaceAdministration admin = host.Environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_INTERFACE_ADMIN).CreateNewDerivate(System.Guid.NewGuid()) as InterfaceAdministration;
                admin.Name = "IF_CUI_RESTAPI";
                admin.Save();

                ICodeSnippetMenuItem menu = host.Platform.CodeSnippetMenus().Single();
                Assert.Equal("CUI", menu.Key);
                // Menu items nest by key, from CUI to Executors to FullImportExecutor, and that
                // item's snippet constructs a ReadAndImportExecutor on this.
                Assert.Equal("return new CYVIVEX.CUI.ReadAndImportExecutor(this);", menu.GetItem("Executors").GetItem("FullImportExecutor").GetCodeSnippet());
                // the dedicated RestAPI admin goes into the static class; only the registration fallback stays
                ICodeSnippetMenuItem staticClass = menu.GetItem("Static class");
                Assert.Contains("return IF_CUI_RESTAPI.SystemMetaClass(env)", staticClass.GetItem("Static class WorkflowUtils").GetCodeSnippet());
                Assert.Null(staticClass.GetItem("RestAPI"));
                Assert.NotNull(staticClass.GetItem("Registration"));
            }
        }
    }
}
