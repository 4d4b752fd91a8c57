/*
 * Checks the rules inside DRUKUJ one at a time, mostly by setting its private fields and calling
 * its private methods through Dialog on forms that are built but not shown: saving checks,
 * cutting, fitting, brightness, turning, rendering and Config surviving a restart.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_Cutter;
using Xunit;

// The rules under the dialog: the checks on saving, cutting, fitting, brightness, turning, settings.
public class RuleTests
{
    /// <summary>
    /// Each row gives one field a value the dialog must turn down, while the other field holds a
    /// value it accepts.
    /// </summary>
    [Theory]
    [InlineData("abc", "299", "textBoxMargin")]
    [InlineData("1000", "299", "textBoxMargin")]
    [InlineData("29", "20", "textBoxDPI")]
    public void Save_MarksAWrongFieldStaysOpenAndWritesNothing(string margin, string dpi, string wrong)
    {
        using (DRUKUJ form = Dialog.Open(Dialog.Pdf, 1))
        {
            Dialog.Get<TextBox>(form, "textBoxMargin").Text = margin;
            Dialog.Get<TextBox>(form, "textBoxDPI").Text = dpi;
            Dialog.Get<Button>(form, "button3").PerformClick();

            Assert.False(form.IsDisposed);
            ErrorProvider errors = Dialog.Field<ErrorProvider>(form, "errorProvider1");
            Assert.NotEqual("", errors.GetError(form.Controls[wrong]));
            Assert.NotEqual(margin, ADMIN.Config.ReadValue(Dialog.Section, "marginesy", ""));
            Assert.NotEqual(dpi, ADMIN.Config.ReadValue(Dialog.Section, "DPI", ""));
        }
    }

    [Fact]
    public void CutIMG_ScalesTheSelectionFromThePreviewPadsAndClamps()
    {
        DRUKUJ pdf = new DRUKUJ(Dialog.Pdf, Rectangle.Empty, new Size(850, 1100), 1);
        Bitmap render = new Bitmap(2550, 3300);
        render.SetPixel(297, 147, Color.Red);
        // Preview 850 by 1100 and render 2550 by 3300 give a scale of 3, so the selection (100,
        // 50, 200, 100) becomes (300, 150, 600, 300); three more pixels on every side make (297,
        // 147, 606, 306), which is why the red pixel at (297, 147) comes out at (0, 0).
        Bitmap cut = (Bitmap)Dialog.Call(pdf, "cutIMG", render, new Rectangle(100, 50, 200, 100));
        Assert.Equal(new Size(606, 306), cut.Size);
        Assert.Equal(Color.Red.ToArgb(), cut.GetPixel(0, 0).ToArgb());

        DRUKUJ image = new DRUKUJ("image.png", Rectangle.Empty, Size.Empty, 0);
        Bitmap small = new Bitmap(100, 80);
        // The selection runs past the bottom of the 100 by 80 bitmap, and the box must come back
        // 52 by 31.
        Assert.Equal(new Size(52, 31), ((Bitmap)Dialog.Call(image, "cutIMG", small, new Rectangle(0, 50, 50, 40))).Size);
        // An empty selection gives back the same bitmap, not a copy.
        Assert.Same(small, Dialog.Call(image, "cutIMG", small, Rectangle.Empty));
    }

    [Theory]
    [InlineData(200, 1000, true, true, 230, 10, 60, 300)]   // fitted to the height, ratio kept
    [InlineData(100, 50, true, true, 210, 135, 100, 50)]    // never enlarged, centred both ways
    [InlineData(100, 50, false, true, 10, 135, 100, 50)]    // centred down only
    public void PrintPage_FitsWithoutEnlargingAndCentresOnTheTickedAxes(int width, int height, bool poziom, bool pion,
        int x, int y, int drawnWidth, int drawnHeight)
    {
        DRUKUJ form = new DRUKUJ("image.png", Rectangle.Empty, Size.Empty, 0);
        Bitmap image = new Bitmap(width, height);
        using (Graphics g = Graphics.FromImage(image)) g.Clear(Color.Black);
        Dialog.Set(form, "img", image);
        Dialog.Set(form, "poziom", poziom);
        Dialog.Set(form, "pion", pion);

        // The page is 600 by 400 with margins (10, 10, 500, 300). Row one: 200 by 1000 scaled by
        // 0.3 to fit the height gives 60 by 300 at x = 10 + (500 - 60) / 2 = 230. Row two is
        // centred at (10 + 200, 10 + 125) = (210, 135); in row three poziom is false, so x stays
        // at the margin, 10.
        Bitmap page = new Bitmap(600, 400);
        using (Graphics g = Graphics.FromImage(page))
        {
            g.Clear(Color.White);
            Dialog.Call(form, "printDocument1_PrintPage", null,
                new PrintPageEventArgs(g, new Rectangle(10, 10, 500, 300), new Rectangle(0, 0, 600, 400), new PageSettings()));
        }
        // The bounding box of the dark pixels is what was drawn; 1 is added to the maxima to make
        // the right and bottom edges exclusive.
        Point[] dark = Enumerable.Range(0, 600 * 400).Select(i => new Point(i % 600, i / 600))
            .Where(p => page.GetPixel(p.X, p.Y).R < 128).ToArray();
        Assert.Equal(new Rectangle(x, y, drawnWidth, drawnHeight), Rectangle.FromLTRB(
            dark.Min(p => p.X), dark.Min(p => p.Y), dark.Max(p => p.X) + 1, dark.Max(p => p.Y) + 1));
    }

    [Fact]
    public void Brighness_KeepsANeutralBitmapAndChangesThePixelsOtherwise()
    {
        DRUKUJ form = new DRUKUJ("image.png", Rectangle.Empty, Size.Empty, 0);
        Bitmap grey = new Bitmap(2, 2);
        using (Graphics g = Graphics.FromImage(grey)) g.Clear(Color.FromArgb(100, 100, 100));
        // With both settings at 127 the bitmap comes back unchanged, as the same object.
        Assert.Same(grey, Dialog.Call(form, "brighness", grey));
        try
        {
            // brig's values are static and shared by every test, so finally sets both back to 127.
            brig.BRIGHNESS = 200;
            Assert.True(((Bitmap)Dialog.Call(form, "brighness", grey)).GetPixel(0, 0).R > 100);
            brig.BRIGHNESS = 127;
            brig.CONTRAST = 60;
            Assert.True(((Bitmap)Dialog.Call(form, "brighness", grey)).GetPixel(0, 0).R < 100);
        }
        finally
        {
            brig.BRIGHNESS = brig.CONTRAST = 127;
        }
    }

    [Theory]
    [InlineData(true, false, true)]     // a wide image on a portrait page
    [InlineData(false, false, false)]   // not fitted
    [InlineData(true, true, false)]     // a wide image on a landscape page
    public void Print_TurnsTheImageOnlyWhenFittedAndTheShapesDiffer(bool fit, bool landscape, bool turned)
    {
        using (DRUKUJ form = Dialog.Open(Dialog.ImageFile(300, 100), 0))
        {
            Dialog.Preview(form, () => { });
            Dialog.Get<CheckBox>(form, "checkBoxFit").Checked = fit;
            Dialog.Get<RadioButton>(form, "radioButtonPortrait").Checked = !landscape;
            Dialog.Get<RadioButton>(form, "radioButtonLandscape").Checked = landscape;
            Dialog.Get<Button>(form, "button2").PerformClick();

            // The 300 by 100 image is wider than tall; after printing, img holds the bitmap as
            // printed, taller than wide only if it was turned.
            Bitmap printed = Dialog.Field<Bitmap>(form, "img");
            Assert.Equal(turned, printed.Height > printed.Width);
        }
    }

    [Fact]
    public void GetPage_RendersTheAskedPageAtTheAskedDpi()
    {
        DRUKUJ form = new DRUKUJ(Dialog.Pdf, Rectangle.Empty, Size.Empty, 2);
        // At 36 dpi page 2 comes out 100 by 150, half the 200 by 300 that the print test expects
        // at 72 dpi.
        Bitmap page = form.getPage(Dialog.Pdf, Path.Combine(Path.GetTempPath(), "page.png"), 36, 2);
        Assert.Equal(new Size(100, 150), page.Size);
    }

    [Fact]
    public void Config_KeepsValuesInItsFileForTheNextStart()
    {
        ADMIN.Config.WriteValue("TEST", "text", "a=b");
        ADMIN.Config.WriteValue("TEST", "flag", true);
        ADMIN.Config.WriteValue("TEST", "number", 12m);
        ADMIN.Config.WriteConfig();

        // A new AppDomain has its own static fields, so Config reads the file afresh as at a new
        // start; the result comes back through SetData and GetData.
        AppDomain next = AppDomain.CreateDomain("next start", null, AppDomain.CurrentDomain.SetupInformation);
        next.DoCallBack(ReadBack);
        Assert.Equal("a=b True 12 7 7 False", next.GetData("read"));
        AppDomain.Unload(next);
    }

    static void ReadBack()
    {
        // A value that does not parse, a missing key and a missing section give the default.
        AppDomain.CurrentDomain.SetData("read", string.Join(" ",
            ADMIN.Config.ReadValue("TEST", "text", ""), ADMIN.Config.ReadBoolValue("TEST", "flag", false),
            ADMIN.Config.ReadIntValue("TEST", "number", 0), ADMIN.Config.ReadIntValue("TEST", "text", 7),
            ADMIN.Config.ReadIntValue("TEST", "missing", 7), ADMIN.Config.ReadBoolValue("OTHER", "flag", false)));
    }
}
