/*
 * String and int helpers for Base64 of UTF-8 text, lenient parsing, URI joining, title casing and
 * tag removal, most returning a fallback instead of throwing.
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace AppShopingCart.Core.Extensions
{
    public static class StringExtensions
    {
        public static string Encoded(this string input)
        {
            // Null or empty input gives an empty string, never null; "ab" becomes "YWI=".
            if (string.IsNullOrEmpty(input))
                return string.Empty;

            byte[] textBytes = Encoding.UTF8.GetBytes(input);
            return Convert.ToBase64String(textBytes);
        }

        public static string Encoded(this int input)
        {
            // Encodes the number's text, so 5 gives "NQ==".
            byte[] textBytes = Encoding.UTF8.GetBytes(input.ToString());
            return Convert.ToBase64String(textBytes);
        }

        public static bool ToBool(this string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return false;

            // Only the exact text "1" is true; "true" or "01" are false.
            return input.Equals("1");
        }

        public static int ToInt(this string input)
        {
            // Bad or out-of-range text yields 0, same as a real "0".
            if (!int.TryParse(input, out int number))
                return 0;

            return number;
        }

        public static string ConcatUri(this string baseUrl, string pathUrl)
        {
            try
            {
                var uri = new Uri(baseUrl);
                return new Uri(uri, pathUrl).ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string ToTitle(this string input)
        {
            if (string.IsNullOrEmpty(input))
                return input;
            TextInfo textInfo = new CultureInfo("en-US", false).TextInfo;
            // Lowering first lets ToTitleCase change all-caps words: "HELLO" becomes "Hello".
            return $"{textInfo.ToTitleCase(input.ToLower())}";
        }

        public static string StripHTML(this string input)
        {
            // Non-greedy, so "<b>x</b>" becomes "x"; tags spanning newlines stay.
            return Regex.Replace(input, "<.*?>", String.Empty);
        }
    }
}
