/*
 * Small static string helpers: one builds a short display handle from first and last names, and
 * the other caps a string at a given length.
 */
using System;

namespace Galratec.AndroidApp
{
    // Create an "extension method" that makes it easy to get the first x characters of a string.
    public static class ParseHelper
    {
        private const string HANDLE_NAME_SEPERATOR = " ";
        private const string HANDLE_SUFFIX = ".";

        public static string MakeHandle(string firstName, string lastName)
        {
            string handle = null;

            bool hasFirst = !string.IsNullOrWhiteSpace(firstName);
            bool hasLast = !string.IsNullOrWhiteSpace(lastName);

            if (hasFirst && hasLast)
            {
                // With both names: trimmed first name, a space, the last name's first letter and a
                // period, so " Jane " and "doe" give "Jane d."; with one name it is returned
                // trimmed, and with neither the result is null.
                handle = firstName.Trim() + HANDLE_NAME_SEPERATOR + lastName.Trim().Substring(0, 1) + HANDLE_SUFFIX;
            }
            else if (hasFirst)
            {
                handle = firstName.Trim();
            }
            else if (hasLast)
            {
                handle = lastName.Trim();
            }

            return handle;
        }



        public static string Slice(this string str, int length)
        {
            // Math.Min caps the length so a short string comes back whole: "abc".Slice(5) is
            // "abc", and a negative length makes Substring throw.
            return str.Substring(0, Math.Min(length, str.Length));
        }
    }
}
