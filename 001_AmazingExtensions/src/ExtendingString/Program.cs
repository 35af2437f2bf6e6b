/*
 * Prints True, because the sample sentence contains "Pomocy!".
 */
using AmazingExtensions;
using System;

namespace ExtendingString
{
    class Program
    {
        static void Main(string[] args)
        {
            string s = "Złe klony sieją zniszczenie. Pomocy!";
            // Static-call form, equivalent to s.IsDistressCall().
            Console.WriteLine(ExtendAHuman.IsDistressCall(s));
        }
    }
}
