/*
 * Reads an integer and prints its successor, half and double, which one method returns through its
 * result and two out parameters.
 */
using System;

namespace ReturnThreeValues
{
    class Program
    {
        public static int ReturnThreeValues(int value, out double half, out int twice)
        {
            // The cast applies before the division, so 7 gives 3.5, not 3.
            half = (float) value/2;
            twice = value*2;
            return value + 1;
        }

        static void Main(string[] args)
        {
            Console.Write("Podaj liczbę: ");
            // Input that does not parse prints nothing.
            if (int.TryParse(Console.ReadLine(), out int value))
            {
                int result = ReturnThreeValues(value, out double half, out int twice);
                Console.WriteLine("Dane wyjściowe: plus jeden = {0}, połowa = {1:F}, dwukrotność = {2}", result, half, twice);
            }
        }
    }
}
