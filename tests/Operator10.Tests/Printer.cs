using System;
using System.Diagnostics;
using Xunit;

namespace Operator10.Tests
{
    /// <summary>
    /// The printer the tests print to: the default CUPS queue that `.ci/run` (and README's setup) makes, whose device is
    /// a file. What a job printed is read back from that file, its text through Ghostscript's txtwrite (CUPS depends on it).
    /// </summary>
    public static class Printer
    {
        public const string File = "/tmp/op10-printer.ps";

        /// <summary>Runs the job and waits until CUPS has written what it printed; returns the PostScript.</summary>
        public static string Printed(Action job)
        {
            var before = System.IO.File.Exists(File) ? System.IO.File.GetLastWriteTimeUtc(File) : DateTime.MinValue;
            job();
            for (int i = 0; i < 300 && (System.IO.File.GetLastWriteTimeUtc(File) <= before || Run("lpstat", "-o").Length > 0); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(System.IO.File.GetLastWriteTimeUtc(File) > before, "nothing printed to " + File);
            return System.IO.File.ReadAllText(File);
        }

        /// <summary>The text on the printed pages.</summary>
        public static string Text() => Run("gs", "-q -dNOPAUSE -dBATCH -dSAFER -sDEVICE=txtwrite -sOutputFile=- " + File);

        static string Run(string program, string arguments)
        {
            using (var p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }
    }
}
