/*
 * Abstract base for project proxies that ignores the name passed to ProcessName.
 */
using CYVIVEX.Injection;
using CYVIVEX.Kernel;
using CYVIVEX.Kernel.Content;


namespace CYVIVEX.DALVAVO.Interface
{
   public abstract class ProjectProxy : DalvavoBaseProxy
   {
      protected override void ProcessName(string name)
      {
         //Do nothing
      }
   }
}
