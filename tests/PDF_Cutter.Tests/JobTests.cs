/*
 * Drives DRUKUJ through its controls as a user would and checks the window, the values kept in
 * Config and the pages caught by a PreviewPrintController. The tests lean on the machine they run
 * on: printers named PDF and PDF2 offering A4, US Letter and US Legal, a gs command on PATH, and
 * CUPS. Settings stay in Config's static copy from one test to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_Cutter;
using Xunit;

// What a user does with the print dialog, driven through its controls.
public class JobTests
{
    [Fact]
    public void Start_ShowsWaitLabelThenTitleAndMakesTempFolder()
    {
        // Shown without Dialog.Open, so these checks run while loading is still under way and the
        // wait label is up.
        using (DRUKUJ form = new DRUKUJ(Dialog.Pdf, Rectangle.Empty, Size.Empty, 2))
        {
            form.Show();
            Assert.StartsWith("Proszę czekać", form.Controls["labelDruk"].Text);
            Assert.True(form.Controls["labelDruk"].Visible);
            // The title holds the file name without its folder and, for a PDF, the page asked for.
            Assert.Equal("Wydruk: two-pages.pdf strona: 2", form.Text);
            Assert.True(Directory.Exists(ADMIN.PROCKI.addFolderSeparator(ADMIN.PROCKI.myPath) + "TEMPS"));
            Assert.False(form.Controls["labelNoGhs"].Visible);
        }
        // With page 0 and an image file the title carries no page.
        using (DRUKUJ form = Dialog.Open(Dialog.ImageFile(30, 20), 0))
            Assert.Equal("Wydruk: image.png", form.Text);
    }

    [Fact]
    public void Close_ClosesAndTheWindowSizeComesBackNeverBelowTheDesign()
    {
        int width;
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
        {
            // Widening by 50 gives a size the dialog has not stored yet, which closing through
            // button1 must write back.
            form.Width = width = form.Width + 50;
            Dialog.Get<Button>(form, "button1").PerformClick();
            Assert.True(form.IsDisposed);
        }
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
            Assert.Equal(width, form.Width);

        // The value 100 goes only into Config's memory, which is all a new form reads; the form
        // must still open no narrower than its design, taken here as a client width of at least
        // 676.
        ADMIN.Config.WriteValue("FORM_DRUKUJ", "Width", 100);
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
            Assert.True(form.ClientSize.Width >= 676);
    }

    [Fact]
    public void PrinterList_HoldsEveryPrinterAndAnotherPrinterKeepsThePaper()
    {
        // The label printer, chosen last time, comes first in the list.
        ADMIN.Config.WriteValue(Dialog.Section, "PrinterName", "Dymo");
        ADMIN.Config.WriteValue(Dialog.Section, "DefaultPrinter", false);
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
        {
            ComboBox printers = Dialog.Get<ComboBox>(form, "comboBoxPrinterList");
            ComboBox papers = Dialog.Get<ComboBox>(form, "comboBoxPaperList");
            PrintDocument document = Dialog.Field<PrintDocument>(form, "printDocument1");
            // The list holds every installed printer, sorted by name.
            Assert.Equal(PrinterSettings.InstalledPrinters.Cast<string>().OrderBy(p => p), printers.Items.Cast<string>());
            Assert.Equal(document.PrinterSettings.PaperSizes.Count, papers.Items.Count);
            Assert.Equal(printers.SelectedItem, document.PrinterSettings.PrinterName);

            printers.SelectedItem = "PDF";
            papers.SelectedItem = "US Letter";
            Assert.Equal("US Letter", document.DefaultPageSettings.PaperSize.PaperName);
            // Switching printer must keep the paper chosen; PDF2 is expected to offer US Letter
            // too.
            printers.SelectedItem = "PDF2";
            Assert.Equal("PDF2", document.PrinterSettings.PrinterName);
            Assert.Equal("US Letter", papers.SelectedItem);
        }

        // With no printer installed both lists stay empty. A thread that first asks CUPS with no
        // server to reach sees no printers.
        Exception failed = null;
        // The check runs on its own thread and any exception is kept in failed and asserted after
        // Join, since one left unhandled there would end the test process instead of failing this
        // test.
        System.Threading.Thread noPrinters = new System.Threading.Thread(() =>
        {
            try
            {
                using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
                    Assert.Empty(Dialog.Get<ComboBox>(form, "comboBoxPrinterList").Items);
            }
            catch (Exception ex)
            {
                failed = ex;
            }
        });
        // Set before Start, so the new thread sees it on its first question to CUPS, and cleared
        // after Join, so later tests see the printers again.
        Environment.SetEnvironmentVariable("CUPS_SERVER", "/nonexistent");
        noPrinters.Start();
        noPrinters.Join();
        Environment.SetEnvironmentVariable("CUPS_SERVER", null);
        Assert.Null(failed);
    }

    [Fact]
    public void DefaultPrinter_SelectsTheSystemDefaultAndGreysTheList()
    {
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
        {
            ComboBox printers = Dialog.Get<ComboBox>(form, "comboBoxPrinterList");
            ComboBox papers = Dialog.Get<ComboBox>(form, "comboBoxPaperList");
            // The box is unticked first so that the list takes a choice; First throws when the
            // default is the only printer installed.
            Dialog.Get<CheckBox>(form, "checkBoxDefPrinter").Checked = false;
            printers.SelectedItem = printers.Items.Cast<string>().First(p => p != new PrinterSettings().PrinterName);
            papers.SelectedItem = "A4";

            Dialog.Get<CheckBox>(form, "checkBoxDefPrinter").Checked = true;
            Assert.Equal(new PrinterSettings().PrinterName, printers.SelectedItem);
            Assert.False(printers.Enabled);
            Assert.Equal("A4", papers.SelectedItem);
        }
    }

    [Fact]
    public void Settings_AreSavedForThisMachineAndShownOnTheNextOpening()
    {
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
        {
            Dialog.Get<CheckBox>(form, "checkBoxDefPrinter").Checked = false;
            Dialog.Get<ComboBox>(form, "comboBoxPrinterList").SelectedItem = "PDF2";
            Dialog.Get<ComboBox>(form, "comboBoxPaperList").SelectedItem = "US Legal";
            Dialog.Get<TextBox>(form, "textBoxMargin").Text = "35";
            Dialog.Get<TextBox>(form, "textBoxDPI").Text = "150";
            Dialog.Get<NumericUpDown>(form, "numericUpDownCopies").Value = 3;
            Dialog.Get<RadioButton>(form, "radioButtonLandscape").Checked = true;
            Dialog.Get<CheckBox>(form, "checkBoxPion").Checked = false;
            // button3 checks the fields, saves them under this machine's section and closes the
            // dialog.
            Dialog.Get<Button>(form, "button3").PerformClick();
            Assert.True(form.IsDisposed);
        }
        // The margin is kept under the key "marginesy".
        Assert.Equal("35", ADMIN.Config.ReadValue(Dialog.Section, "marginesy", ""));

        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
        {
            Assert.Equal("PDF2", Dialog.Get<ComboBox>(form, "comboBoxPrinterList").SelectedItem);
            Assert.Equal("US Legal", Dialog.Get<ComboBox>(form, "comboBoxPaperList").SelectedItem);
            Assert.Equal("35", Dialog.Get<TextBox>(form, "textBoxMargin").Text);
            Assert.Equal("150", Dialog.Get<TextBox>(form, "textBoxDPI").Text);
            Assert.Equal(3, Dialog.Get<NumericUpDown>(form, "numericUpDownCopies").Value);
            Assert.True(Dialog.Get<RadioButton>(form, "radioButtonLandscape").Checked);
            Assert.False(Dialog.Get<CheckBox>(form, "checkBoxPion").Checked);
        }
    }

    [Fact]
    public void Print_PrintsTheSelectionOfThePdfPageInEachCopy()
    {
        // The red square of page 2, selected on a preview as large as the 72 dpi render.
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 2, new Rectangle(40, 40, 60, 60), new Size(200, 300)))
        {
            int copies = 0;
            PreviewPrintController preview = Dialog.Preview(form, () => copies++);
            Dialog.Get<TextBox>(form, "textBoxDPI").Text = "72";
            Dialog.Get<NumericUpDown>(form, "numericUpDownCopies").Value = 2;
            // button2 prints; with 2 copies the document is printed twice.
            Dialog.Get<Button>(form, "button2").PerformClick();

            Assert.Equal(2, copies);
            Assert.Equal("Wydrukowano", form.Controls["button2"].Text);
            Assert.True(form.Controls["label3"].Visible);
            Color[] page;
            // The first preview page, shrunk to 110 by 140, is read row by row: index i is pixel
            // (i % 110, i / 110), so 111 is (1, 1).
            using (Bitmap small = new Bitmap(preview.GetPreviewPageInfo()[0].Image, 110, 140))
                page = Enumerable.Range(0, 110 * 140).Select(i => small.GetPixel(i % 110, i / 110)).ToArray();
            // A strongly red pixel must be there and no strongly blue one.
            Assert.Contains(page, c => c.R > 200 && c.G < 50 && c.B < 50);
            Assert.DoesNotContain(page, c => c.B > 200 && c.R < 50);
        }
    }

    [Fact]
    public void NoGhostscript_ShowsTheRedLabelAndRefusesToPrint()
    {
        string path = Environment.GetEnvironmentVariable("PATH");
        // With PATH empty gs cannot be started, so Ghostscript counts as missing while the dialog
        // loads; finally puts PATH back even if Open fails.
        Environment.SetEnvironmentVariable("PATH", "");
        DRUKUJ form;
        try
        {
            form = Dialog.Open(Dialog.Pdf, 1);
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        using (form)
        {
            int copies = 0;
            Dialog.Preview(form, () => copies++);
            Assert.True(form.Controls["labelNoGhs"].Visible);
            // Printing without Ghostscript must set this error on labelNoGhs and print no page.
            Dialog.Get<Button>(form, "button2").PerformClick();
            Assert.Equal("Zainstaluj ghostscript !!!",
                Dialog.Field<ErrorProvider>(form, "errorProvider1").GetError(form.Controls["labelNoGhs"]));
            Assert.Equal(0, copies);
        }
    }

    [Fact]
    public void Errors_PrintFailureIsShownAndLoggedPageFailureOnlyLogged()
    {
        string log = ADMIN.PROCKI.addFolderSeparator(ADMIN.PROCKI.myPath) + "PDF_Cutter.log";
        // Deleted first so that the log holds only what this test causes.
        File.Delete(log);
        using (DRUKUJ form = Dialog.Open(Path.Combine(Path.GetTempPath(), "missing.png"), 0))
        using (Timer boxes = new Timer())
        {
            string box = null;
            // This timer ticks while a modal box pumps messages, so it can note the title of any
            // other open form and close it, letting the test go on.
            boxes.Tick += (sender, e) =>
            {
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (shown != null) { box = shown.Text; shown.Close(); }
            };
            boxes.Start();

            // The image is still missing when a page is drawn.
            Dialog.Call(form, "printDocument1_PrintPage", null,
                new PrintPageEventArgs(Graphics.FromImage(new Bitmap(10, 10)), Rectangle.Empty, Rectangle.Empty, new PageSettings()));
            Application.DoEvents();
            Assert.Null(box);
            Assert.Contains("NullReferenceException", File.ReadAllText(log));

            // A failed print both shows the error box and logs the file's name.
            Dialog.Get<Button>(form, "button2").PerformClick();
            Assert.Equal("Błąd", box);
            Assert.Contains("missing.png", File.ReadAllText(log));
        }
    }
}
