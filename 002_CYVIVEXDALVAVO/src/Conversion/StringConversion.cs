namespace CYVIVEX.DALVAVO.Conversion
{
    public static class StringConversion
    {
        /// <summary>
        /// The first length characters of the text; a shorter text is returned whole, null stays null.
        /// </summary>
        public static string Left(this string text, int length)
        {
            if (text == null || text.Length <= length) return text;
            return text.Substring(0, length);
        }
    }
}
