/*
 * Demonstrates object lifetime from the console: 'a' creates a numbered object held by a list, 'c'
 * drops the list's references, and 'g' forces a collection so finalizers of unreachable objects
 * can report removal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;


namespace EvilClone
{
    class EvilClone
    {
        /// <summary>
        /// Each instance pre-increments the shared counter, so the first gets 1 and the second 2;
        /// numbers are not reused after Clear.
        /// </summary>
        public int CloneID { get; } = ++CloneCount;
        public static int CloneCount;

        public EvilClone() => Console.WriteLine("Klon nr {0} sieje zniszczenie.", CloneID);

        /// <summary>
        /// Runs only after the object is unreachable and collected, so nothing prints while the
        /// list holds it.
        /// </summary>
        ~EvilClone() => Console.WriteLine("Klon nr {0} został usunięty.", CloneID);
    }

    class Program
    {
        static void Main(string[] args)
        {
            var stopwatch = Stopwatch.StartNew();
            List<EvilClone> Clones = new List<EvilClone>();

            // Loops forever; other keys are ignored.
            while (true)
                switch (Console.ReadKey(true).KeyChar)
                {
                    case 'a':
                        Clones.Add(new EvilClone());
                        break;

                    case 'c':
                        Console.WriteLine("Opróżnienie listy. Czas: {0}", stopwatch.ElapsedMilliseconds);
                        Clones.Clear();
                        break;

                    case 'g':
                        Console.WriteLine("Odzyskanie pamięci. Czas: {0}", stopwatch.ElapsedMilliseconds);
                        GC.Collect();
                        break;
                }
        }
    }
}
