/*
 * Helpers the tests share for opening DRUKUJ and reaching its private members by reflection. Open
 * shows the form and pumps messages until labelDruk hides, which the tests take as the end of
 * loading. Tests run one at a time because they share Config's static settings, the printers and
 * environment variables.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PDF_Cutter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Opens the real dialog as the main window does, and reaches the parts no control reaches.
static class Dialog
{
    public static readonly string Pdf = ADMIN.PROCKI.addFolderSeparator(ADMIN.PROCKI.myPath) + "two-pages.pdf";

    /// <summary>
    /// The machine name is appended, so on a machine named BOX the section is "PDF_CUTTER_DRUKBOX".
    /// </summary>
    public static readonly string Section = "PDF_CUTTER_DRUK" + Environment.MachineName;

    public static DRUKUJ Open(string file, int page, Rectangle selection = default(Rectangle), Size preview = default(Size))
    {
        DRUKUJ form = new DRUKUJ(file, selection, preview, page);
        // If showing or waiting fails, the form is disposed before the exception goes on;
        // otherwise the caller owns the form and disposes it.
        try
        {
            form.Show();
            Until(() => form.Controls["labelDruk"].Visible == false);
        }
        catch
        {
            form.Dispose();
            throw;
        }
        return form;
    }

    // Swaps a preview controller into the dialog's document, so each page comes back as a picture.
    public static PreviewPrintController Preview(DRUKUJ form, Action printed)
    {
        PrintDocument document = Field<PrintDocument>(form, "printDocument1");
        document.PrintController = new PreviewPrintController();
        // printed runs at each EndPrint, once for every print job the dialog starts.
        document.EndPrint += (sender, e) => printed();
        return (PreviewPrintController)document.PrintController;
    }

    public static string ImageFile(int width, int height)
    {
        string file = Path.Combine(Path.GetTempPath(), "image.png");
        using (Bitmap image = new Bitmap(width, height)) image.Save(file, ImageFormat.Png);
        return file;
    }

    public static void Until(Func<bool> done)
    {
        // DoEvents lets the form's own events run on this test thread while it waits; after 30
        // seconds the assertion fails instead of the test hanging.
        DateTime end = DateTime.Now.AddSeconds(30);
        while (done() == false && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
        Assert.True(done());
    }

    public static T Get<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls[name];
    }

    public static T Field<T>(object o, string name)
    {
        // Only instance fields declared on the object's own type are found; for an unknown name
        // GetField returns null, so the call fails with NullReferenceException.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    public static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
    }

    public static object Call(object o, string name, params object[] args)
    {
        // An exception thrown inside the method reaches the caller wrapped in
        // TargetInvocationException, and an overloaded name makes GetMethod throw
        // AmbiguousMatchException.
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }
}
