/*
 * Checks a few sample body temperatures against adjustable bounds and prints a healthy or
 * see-a-doctor message for each one.
 */
using System;

namespace CheckTemperature
{
    class Program
    {
        static void CheckTemperature(double temp, double tooHigh = 37.5, double tooLow = 35.8)
        {
            // Both bounds are exclusive, so a reading exactly at either limit gets the doctor
            // message.
            if (temp < tooHigh && temp > tooLow)
                Console.WriteLine("{0} stopnia – jesteś zdrowy!", temp);
            else
                Console.WriteLine("No tak, {0} stopnia – lepiej idź do lekarza!", temp);
        }


        static void Main(string[] args)
        {
            CheckTemperature(38.5, 37.5, 35.8);
            // 38.5 lies between 38.1 and 39.2, so this call prints the healthy message.
            CheckTemperature(38.5, 39.2, 38.1);
            CheckTemperature(35.7, 37.5, 35.3);
        }
    }
}
