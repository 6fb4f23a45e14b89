/*
 * Extension that follows a content object's COMOS_OWNER link to another COMOS content object.
 */
using System.Runtime.Serialization.Json;
using CYVIVEX.Content;
using CYVIVEX.Kernel;

namespace CYVIVEX.CUI
{
    public static class ComosContentExtensions
    {
        public static IComosContent ComosOwner(this IComosContent comos)
        {
            if (comos != null)
            {
                if (comos is ContentClass content)
                {
                    BaseClass owner = content.GetLinkedObject("COMOS_OWNER");
                    if (owner is IComosContent comosContent)
                    {
                        return comosContent;
                    }
                }
            }
            // Null input, a non-ContentClass input, or a linked object that isn't IComosContent
            // all end here.
            return null;
        }


    }
}
