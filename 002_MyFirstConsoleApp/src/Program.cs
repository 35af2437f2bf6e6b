/*
 * Runs a fixed sequence of integer, string and bool operations, printing 24, then a message ending
 * in 13, then True.
 */
using System;

namespace MyFirstConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            OperatorExamples();
        }

        static void OperatorExamples()
        {
            int a = 3;
            a++;
            int b = 6;
            int c = a * b;
            Console.WriteLine(c);

            // With a fixed at 4, b climbs until c passes 50, stopping at b 13 and c 52.
            while(c < 50)
            {
                b++;
                c = a * b;
            }

            // The body runs before each test, so a drops to 3, 2, then 1, leaving c at 13.
            do
            {
                a--;
                c = a * b;
            }
            while (c > 25);

            string s = "Powierzchnia";
            s = s + " wynosi " + c.ToString();
            Console.WriteLine(s);

            bool bool1 = true;
            Console.WriteLine(bool1);
        }

    }
}
