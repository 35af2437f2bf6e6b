/*
 * Builds one phrase by chaining Upside extension methods, writing each fragment to the console in
 * call order.
 */
using Upside;

namespace Sideways
{
    class Program
    {
        static void Main(string[] args)
        {
            int i = 1;
            string coins = i.ToPrice();
            coins.SendIt();
            
            bool costFree = true;
            costFree.Green().SendIt();
            costFree = false;
            costFree.Green().SendIt();

            // Any value but 1 puts the space first, so this writes " pieniądz".
            i = 3;
            i.ToPrice().SendIt();

        }

    }
}
