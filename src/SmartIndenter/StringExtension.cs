using System.Runtime.InteropServices;

namespace SmartIndenter
{
    [ComVisible(false)]
    public static class StringExtension
    {
        /// <summary>
        /// Returns a substring of the input string - returns empty string if start index out of range of the string
        /// </summary>
        /// <param name="str"></param>
        /// <param name="start"></param>
        /// <returns></returns>
        public static string SubstringSafe(this string str, int start)
        {
            // A start equal to the length passes this check, and Substring then returns an empty
            // string. Only a start past the end is caught here.
            if (start > str.Length)
            {
                return "";
            }
            // A negative start is clamped rather than rejected, so SubstringSafe("abc", -2)
            // returns "abc".
            if (start < 0) { start = 0; }
            return str.Substring(start);
        }

        /// <summary>
        /// Returns a substring of the input string - returns empty string if start index out of range of the string or length of zero or less
        /// </summary>
        /// <param name="str"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string SubstringSafe(this string str, int start, int length)
        {
            if (start > str.Length || length <= 0)
            {
                return "";
            }
            if (start < 0) { start = 0; }
            // The length is cut down to what remains. For "abcdef" with start 4 and length 5, 4 +
            // 5 > 6, so 6 - 4 = 2 characters are taken, giving "ef".
            return str.Substring(start, start + length > str.Length ? str.Length - start : length);
        }

    }


}
