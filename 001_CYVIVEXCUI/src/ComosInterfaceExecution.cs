/*
 * Ties the COMOS interface administration meta class to its executors by overriding the base
 * execution's factory hooks. The base class asks these hooks for the objects that write to and
 * read from the COMOS REST API, export, import and poll. Each call builds a new executor bound to
 * this execution.
 */
using CYVIVEX.Interface;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Attributes;

namespace CYVIVEX.CUI
{
  public class ComosInterfaceExecution : InterfaceExecution
  {
    public new static MetaClass SystemMetaClass(CYVIVEXEnvironment environment)
    {
      if (environment != null)
      {
        return environment.CYVIVEXDataFactory().MetaClass(GuidUtility.COMOS_INTERFACE_ADMIN);
      }
      return null;
    }

    protected override IInterfaceExecutor GetExternalDataWriter()
    {
      return new WriteToComosRestApiExecutor(this);
    }

    protected override IInterfaceExecutor GetExternalDataReader()
    {
      return new ReadFromComosRestApiExecutor(this);
    }


    protected override IInterfaceExecutor GetExportExecutor()
    {
      return new ExportExecutor(this);
    }

    protected override IInterfaceExecutor GetImportExecutor()
    {
      return new ImportExecutor(this);
    }

    protected override IInterfaceExecutor GetExternalPollingExecutor()
    {
      return new PollFromComosExecutor(this);
    }

    /// <summary>
    /// Customizing hook; returns null by default.
    /// </summary>
    [MethodCustomizing(true)]
    public virtual TaskExecutionInformation FollowUpExecution()
    { 
      return null;
    }

  }
}
