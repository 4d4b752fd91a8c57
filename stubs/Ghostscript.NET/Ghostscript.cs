// Stand-in for Ghostscript.NET, which NuGet does not serve here: only the members that DRUKUJ
// calls, rendering through Debian's Ghostscript command (gs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Ghostscript.NET
{
    public static class GhostscriptVersionInfo
    {
        // Ghostscript counts as installed when gs can be run.
        public static bool IsGhostscriptInstalled
        {
            get
            {
                try
                {
                    GhostscriptPngDevice.Run(new[] { "--version" });
                    return true;
                }
                catch (Win32Exception)
                {
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// Only Png16m exists here; Ghostscript.NET's own enum offers further PNG devices.
    /// </summary>
    public enum GhostscriptPngDeviceType { Png16m }

    public enum GhostscriptImageDeviceAlphaBits { V_2 = 2 }

    public class GhostscriptImageDeviceResolution
    {
        public int X, Y;

        public GhostscriptImageDeviceResolution(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public class GhostscriptPdfPages
    {
        public int FirstPage, LastPage;
    }

    public class GhostscriptPngDevice
    {
        GhostscriptPngDeviceType type;

        public GhostscriptImageDeviceAlphaBits GraphicsAlphaBits, TextAlphaBits;
        public Color BackgroundColor = Color.White;
        public GhostscriptImageDeviceResolution ResolutionXY;
        public List<string> InputFiles = new List<string>();
        public GhostscriptPdfPages Pdf = new GhostscriptPdfPages();
        public List<string> CustomSwitches = new List<string>();
        public string OutputPath;

        public GhostscriptPngDevice(GhostscriptPngDeviceType _type)
        {
            type = _type;
        }

        /// <summary>
        /// Unlike Ghostscript.NET, which calls the Ghostscript library inside the process, this
        /// runs the gs command and waits for it; a nonzero exit becomes InvalidOperationException
        /// carrying gs's output.
        /// </summary>
        public void Process()
        {
            List<string> args = new List<string> {
                "-q", "-dSAFER", "-dBATCH", "-dNOPAUSE",
                "-sDEVICE=" + type.ToString().ToLower(),
                "-dGraphicsAlphaBits=" + (int)GraphicsAlphaBits,
                "-dTextAlphaBits=" + (int)TextAlphaBits,
                "-dBackgroundColor=16#" + (BackgroundColor.ToArgb() & 0xFFFFFF).ToString("X6"),
                "-r" + ResolutionXY.X + "x" + ResolutionXY.Y,
                "-dFirstPage=" + Pdf.FirstPage,
                "-dLastPage=" + Pdf.LastPage };
            args.AddRange(CustomSwitches);
            args.Add("-sOutputFile=" + OutputPath);
            args.AddRange(InputFiles);
            Run(args);
        }

        // Runs gs and throws with its messages when it fails.
        internal static void Run(IEnumerable<string> args)
        {
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("gs",
                string.Join(" ", args.Select(a => "\"" + a + "\"")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (System.Diagnostics.Process gs = System.Diagnostics.Process.Start(info))
            {
                string output = gs.StandardOutput.ReadToEnd() + gs.StandardError.ReadToEnd();
                gs.WaitForExit();
                if (gs.ExitCode != 0) throw new InvalidOperationException("Ghostscript: " + output);
            }
        }
    }
}
