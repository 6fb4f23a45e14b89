// Stand-in for the host platform: CYVIVEX.Interface types the plug-ins use, with plain in-memory behaviour.
using System;
using System.Collections.Generic;
using System.Linq;
using CYVIVEX.Kernel;

namespace CYVIVEX.Interface
{
    public class MetaProxy : CYVIVEX.Kernel.SystemDesignMetaProxy { }
    public class Proxy : CYVIVEX.Content.ContentClass { }
    public class InterfaceExecution : CYVIVEX.Content.ContentClass
    {
        protected virtual IInterfaceExecutor GetExternalDataReader() { return null; }
        protected virtual IInterfaceExecutor GetImportExecutor() { return null; }
    }
    public class ProxyUpdateInformationBase { }
    public class ProxyUpdateInformation : ProxyUpdateInformationBase { }
    public class InterfaceAdministration : CYVIVEX.Kernel.MetaClass { }
    public class MetaProxyProperty { }
    public interface IProxyScanner { }
    public enum InterfaceUpdateModes { }
    public interface IInterfaceExecutor { }
    public interface IExtendedInterfaceExecutor : IInterfaceExecutor { }
    public class InterfaceExecutionBase : IInterfaceExecutor
    {
        public InterfaceExecutionBase(CYVIVEXEnvironment environment) { Environment = environment; }
        public CYVIVEXEnvironment Environment { get; }
        public virtual IList<ProxyUpdateInformationBase> Execute() { return new List<ProxyUpdateInformationBase>(); }
        protected virtual IProxyScanner GetProxyScannerInstance(MetaProxy metaProxy) { return null; }
    }
    public class ProxyManager { }
    public enum ProxyUpdateModes { }
    public class ServiceLogin : CYVIVEX.Content.ContentClass { }
    public class BasicAuthServiceLogin : ServiceLogin { }
    public class MetaProxyPropertyInfo { }
    public enum ProxyImportStatus { }
    public enum ProxyExportStatus { }
    public class DispatchingExecution : InterfaceExecution
    {
        protected virtual IInterfaceExecutor GetDispatchingExecutor() { return null; }
    }
    public class DocumentProxy : Proxy
    {
        public virtual string GetPath() { return null; }
    }
    public interface IInterfaceExecutionParameter { }
    public class ImportExecutor { }
    public interface ICodeSnippetMenuItem { }
}
