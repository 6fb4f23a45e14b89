/*
 * Named colours packed as 32-bit ARGB integers; every one has the alpha byte 0xFF, so each colour
 * is fully opaque.
 */
namespace CYVIVEX.DALVAVO
{
    public class ColorUtility
    {
        /// <summary>
        /// unchecked is needed because a literal such as 0xFF000000 exceeds int.MaxValue; the cast
        /// keeps the bit pattern, so these constants are negative ints.
        /// </summary>
        public const int BLACK = unchecked((int)0xFF000000);

        public const int GREEN = unchecked((int)0xFF92D050);
        public const int WHITE = unchecked((int)0xFFFFFFFF);
        public const int YELLOW = unchecked((int)0xFFFFE721);
        public const int ORANGE = unchecked((int)0xFFFF8900);
        public const int RED = unchecked((int)0xFFFF423E);
        public const int GRAY = unchecked((int)0xFFD1D1D1);
        public const int DARKGRAY = unchecked((int)0xFF93999D);
        public const int BLUE = unchecked((int)0xFF3E69BD);
        public const int LIGHTGREEN = unchecked((int)0xFF2BC6AB);        
        public const int YELLOW2 = unchecked((int)0xFFFFFF00);
        public const int BLUE2 = unchecked((int)0xFF0000FF);
        public const int LIGHTGREEN2 = unchecked((int)0xFF90EE90);
        public const int DARKGREEN = unchecked((int)0xFF008000);
    }
}
