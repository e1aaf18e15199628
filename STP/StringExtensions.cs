using System;
using System.Text;

namespace STP
{
    /// <summary>
    /// Helpers for the key=value lines of configuration files and device replies.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The text after the first delimiter, trimmed: "mode=3" gives "3".
        /// </summary>
        public static string stringTrim(this string s, string delim)
        {
            return s.Substring(s.IndexOf(delim) + delim.Length).Trim();
        }

        /// <summary>
        /// Escapes what a one-line key=value entry cannot hold ('%', CR, LF) as %XX.
        /// </summary>
        public static string write2LCFfile(this string s)
        {
            return s.Replace("%", "%25").Replace("\r", "%0D").Replace("\n", "%0A");
        }

        /// <summary>
        /// The inverse of write2LCFfile; text without escapes comes back unchanged.
        /// </summary>
        public static string readLCFfile(this string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                int code;
                if (s[i] == '%' && i + 2 < s.Length && int.TryParse(s.Substring(i + 1, 2), System.Globalization.NumberStyles.AllowHexSpecifier, null, out code))
                {
                    sb.Append((char)code);
                    i += 2;
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }
    }
}
