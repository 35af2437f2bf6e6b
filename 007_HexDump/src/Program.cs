/*
 * Prints the file named by the first argument as a hex dump: sixteen bytes per line, a hex offset,
 * hex columns split after byte eight, then the printable characters.
 */
using System;
using System.IO;
using System.Text;

namespace HexDump
{
    class Program
    {
        static void Main(string[] args)
        {
            int offset = 0;

            using (Stream stm = File.OpenRead(args[0]))
            {
                byte[] buf = new byte[16];
                int numRead;

                while ((numRead = stm.Read(buf, 0, buf.Length)) > 0)
                {
                    // Printed before advancing, so each line shows its first byte's offset: 0000,
                    // then 0010.
                    Console.Write("{0:x4}: ", offset);
                    offset += numRead;

                    for (int i = 0; i < 16; i++)
                    {
                        if (i < numRead)
                            Console.Write("{0:x2} ", buf[i]);
                        else
                            Console.Write("   ");

                        if (i == 7) Console.Write("-- ");

                        // Dots make every byte plain ASCII, so the decoded string has one
                        // character per byte and its first numRead characters are this read's
                        // bytes.
                        if (buf[i] < 32 || buf[i] > 127)
                            buf[i] = (byte)'.';
                    }

                    string s = Encoding.UTF8.GetString(buf);
                    Console.WriteLine("   {0}", s.Substring(0, numRead));
                }
            }
        }
    }
}
