/*
 * Gives the program's own folder, a helper that makes a path end in the directory separator, and
 * the code that keeps each form's size in Config between runs.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ADMIN
{
    public static class PROCKI
    {
        public static string myPath = AppDomain.CurrentDomain.BaseDirectory;

        public static string addFolderSeparator(string path)
        {
            // A path that already ends in the separator comes back as it is, so "a" and "a" plus
            // the separator give the same result.
            if (path.EndsWith(Path.DirectorySeparatorChar.ToString())) return path;
            return path + Path.DirectorySeparatorChar;
        }

        // Restores the form's size saved for it, never below its minimum, and saves the size when
        // the form closes.
        public static void loadFormSize(Form form)
        {
            string section = "FORM_" + form.Name;
            form.Width = Math.Max(form.MinimumSize.Width, Config.ReadIntValue(section, "Width", form.Width));
            form.Height = Math.Max(form.MinimumSize.Height, Config.ReadIntValue(section, "Height", form.Height));
            // Closing any such form writes the whole Config file, so values that other code
            // changed only in memory are saved too.
            form.FormClosed += (sender, e) =>
            {
                Config.WriteValue(section, "Width", form.Width);
                Config.WriteValue(section, "Height", form.Height);
                Config.WriteConfig();
            };
        }
    }
}
