using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF_Cutter
{
    static class Program
    {
        // Plays the part of the main window that opens the print dialog:
        // FILE [PAGE [X Y WIDTH HEIGHT PREVIEW_WIDTH PREVIEW_HEIGHT [BRIGHTNESS CONTRAST GAMMA]]]
        // PAGE 0 means FILE is an image.
        [STAThread]
        static void Main(string[] args)
        {
            Func<int, int, int> arg = (i, defaultValue) => args.Length > i ? int.Parse(args[i]) : defaultValue;
            brig.BRIGHNESS = arg(8, 127);
            brig.CONTRAST = arg(9, 127);
            brig.GAMMA = arg(10, 127);

            Application.EnableVisualStyles();
            Application.Run(new DRUKUJ(args[0], new Rectangle(arg(2, 0), arg(3, 0), arg(4, 0), arg(5, 0)),
                new Size(arg(6, 0), arg(7, 0)), arg(1, 0)));
        }
    }
}
