// Stand-in for the host platform: icons (CYVIVEX.Display).
using CYVIVEX.Content;

namespace CYVIVEX.Display
{
    public class Icon : ContentClass { }
}
