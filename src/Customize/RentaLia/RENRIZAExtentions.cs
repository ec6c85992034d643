/*
 * Formats a boolean as the one-letter string "Y" for true or "N" for false.
 */
namespace Customize.RentaLia
{
    public static class RENRIZAExtentions
    {
        public static string ToYNChar(this bool b)
        {
            return b ? "Y" : "N";
        }
    }
}
