using System.Drawing;

namespace CYVIVEX.Interface.CUI.Properties
{
    /// <summary>
    /// Images of the code snippet menu. The artwork is not part of the repository: each image is
    /// a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap CUI { get { return Blank(); } }
        internal static Bitmap ExecutorImage { get { return Blank(); } }
        internal static Bitmap IComosUbiquleImage { get { return Blank(); } }
        internal static Bitmap RegisterImage { get { return Blank(); } }
        internal static Bitmap VSProject_CSCodefile { get { return Blank(); } }
    }
}
