/*
 * Runs other assemblies' entry points with the console swapped for in-memory writers and readers,
 * then compares the captured text with expected output. Run fixes the culture, redirects
 * Console.Out and Console.In, invokes the entry point by reflection and returns what was written.
 * Some tests instead reach a single member through reflection or an extension method. The console
 * is process-wide, so each test sets Console.Out itself before producing the output it checks.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using AmazingExtensions;
using Xunit;

namespace Tests
{
    // One class, so xunit runs these tests one at a time: they share the console.
    public class ProgramTests
    {
        static readonly string NL = Environment.NewLine;

        static string Run(string program, string input = "", params string[] args)
        {
            // Invariant culture makes decimals print with a dot, as the expected "123.46" and
            // "3.50" require.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var output = new StringWriter();
            Console.SetOut(output);
            Console.SetIn(new StringReader(input));
            // The args array is wrapped in an object array so that the whole string[] is passed as
            // one argument; the target is null because the entry point is static.
            Assembly.Load(program).EntryPoint.Invoke(null, new object[] { args });
            return output.ToString();
        }

        [Fact]
        public void ExtendingStringFindsTheDistressCall()
        {
            Assert.Equal("True" + NL, Run("ExtendingString"));
            Assert.False("Złe klony sieją zniszczenie. pomocy!".IsDistressCall());
        }

        [Fact]
        public void MyFirstConsoleAppPrintsItsOperatorResults()
        {
            Assert.Equal("24" + NL + "Powierzchnia wynosi 13" + NL + "True" + NL, Run("MyFirstConsoleApp"));
        }

        [Fact]
        public void UseAMemoryStreamReadsBackWhatItWrote()
        {
            Assert.Equal("Wartość wynosi 123.46." + NL + NL, Run("UseAMemoryStream"));
        }

        [Fact]
        public void CheckTemperatureSendsOnlyTheFirstReadingToTheDoctor()
        {
            Assert.Equal("No tak, 38.5 stopnia – lepiej idź do lekarza!" + NL
                + "38.5 stopnia – jesteś zdrowy!" + NL
                + "35.7 stopnia – jesteś zdrowy!" + NL, Run("CheckTemperature"));
            // A reading with only a temperature falls between the default limits.
            var output = new StringWriter();
            Console.SetOut(output);
            // OptionalParamBinding lets the call pass only the temperature, leaving every other
            // parameter at its default value.
            Assembly.Load("CheckTemperature").GetType("CheckTemperature.Program").InvokeMember("CheckTemperature",
                BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.OptionalParamBinding,
                null, null, new object[] { 36.6 });
            Assert.Equal("36.6 stopnia – jesteś zdrowy!" + NL, output.ToString());
        }

        [Fact]
        public void SidewaysPrintsOneSentence()
        {
            Assert.Equal("pieniądz robi pieniądz", Run("Sideways"));
        }

        [Theory]
        [InlineData("7", "Podaj liczbę: Dane wyjściowe: plus jeden = 8, połowa = 3.50, dwukrotność = 14\n")]
        [InlineData("siedem", "Podaj liczbę: ")]
        public void ReturnThreeValuesAnswersOnlyANumber(string input, string expected)
        {
            // Expectations use "\n" and are converted to the platform newline. Non-numeric input
            // yields only the prompt.
            Assert.Equal(expected.Replace("\n", NL), Run("ReturnThreeValues", input));
        }

        [Fact]
        public void HexDumpPadsTheLastLineAndDotsUnprintableBytes()
        {
            string file = Path.GetTempFileName();
            // Twenty bytes give one full 16-byte row plus a 4-byte row that must be padded; 0x01
            // and 0xc8 show as dots.
            File.WriteAllBytes(file, new byte[] { 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48,
                0x01, 0x49, 0x4a, 0x4b, 0x4c, 0x4d, 0x4e, 0xc8, 0x4f, 0x50, 0x51, 0x52 });
            try
            {
                Assert.Equal("0000: 41 42 43 44 45 46 47 48 -- 01 49 4a 4b 4c 4d 4e c8    ABCDEFGH.IJKLMN." + NL
                    + "0010: 4f 50 51 52             --                            OPQR" + NL,
                    Run("HexDump", "", file));
            }
            finally
            {
                // Delete in finally so the temp file is removed even when the assertion fails.
                File.Delete(file);
            }
        }

        /// <summary>
        /// NoInlining keeps this clone's only reference inside its own frame, so once the call
        /// returns that clone is unreachable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void MakeClone(Type clone) => Activator.CreateInstance(clone);

        [Fact]
        public void EvilCloneAnnouncesItselfAndOnlyAnUnheldCloneIsRemoved()
        {
            var output = new StringWriter();
            Console.SetOut(output);
            Type clone = Assembly.Load("EvilClone").GetType("EvilClone.EvilClone");
            object kept = Activator.CreateInstance(clone);
            MakeClone(clone);
            // WaitForPendingFinalizers makes finalizer output appear before the assertion, and
            // KeepAlive holds kept until here, so only clone 2 is removed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.KeepAlive(kept);
            Assert.Equal("Klon nr 1 sieje zniszczenie." + NL + "Klon nr 2 sieje zniszczenie." + NL
                + "Klon nr 2 został usunięty." + NL, output.ToString());
        }
    }
}
