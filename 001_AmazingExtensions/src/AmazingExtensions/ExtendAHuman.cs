/*
 * Adds a string extension reporting whether text contains the case-sensitive substring "Pomocy!".
 */
using System;

namespace AmazingExtensions
{
    public static class ExtendAHuman
    {
        /// <summary>
        /// Null input throws, because Contains is called on it.
        /// </summary>
        public static bool IsDistressCall(this string s)
        {
            if(s.Contains("Pomocy!"))
                return true;
            else
                return false;
        }
    }
}
