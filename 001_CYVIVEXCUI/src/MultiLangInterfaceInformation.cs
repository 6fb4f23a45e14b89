/*
 * Interface information that never processes name or label. Both properties always read false and
 * ignore writes, so only the description or nested names can make it valid.
 */
namespace CYVIVEX.CUI
{
    public class MultiLangInterfaceInformation : InterfaceInformation
    {
        public override bool ProcessName
        {
            get
            {
                return false;
            }
            set
            {
                
            }
        }

        public override bool ProcessLabel
        {
            get
            {
                return false;
            }
            set
            {
                
            }
        }
    }
}
