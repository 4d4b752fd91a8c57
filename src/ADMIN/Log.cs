using System;
using System.IO;

namespace ADMIN
{
    public static class Log
    {
        // Appends the time, message and stack trace to the log file beside the program.
        public static void AddException(Exception ex)
        {
            File.AppendAllText(PROCKI.addFolderSeparator(PROCKI.myPath) + "PDF_Cutter.log",
                DateTime.Now + " " + ex + Environment.NewLine);
        }
    }
}
