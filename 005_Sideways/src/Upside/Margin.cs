/*
 * Extension methods that turn an int or bool into a fixed text fragment, and write a string to the
 * console with no newline.
 */
using System;

namespace Upside
{
    public static class Margin
    {
        public static void SendIt (this string s)
        {
            Console.Write(s);
        }
        public static string ToPrice(this int n)
        {
            // Only 1 gets a trailing space; every other value gets a leading one.
            if (n==1) return "pieniądz ";
            else return " pieniądz";
        }

        public static string Green(this bool b)
        {
            if (b) return "ro";
            else return "bi";
        }
    }
}
