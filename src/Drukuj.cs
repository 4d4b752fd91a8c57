/*
 * Prints a cropped part of a PDF page or image file and keeps the print settings in the config
 * store under a per-machine section. The constructor only stores its arguments. Load shows a wait
 * overlay and prepares a TEMPS folder, then a one-shot timer fills the printer and paper lists and
 * calls LOAD to restore saved settings. The print button runs SAVE, which validates, writes the
 * config and reloads it into the fields; the print pipeline reads those fields, not the controls.
 * The pipeline renders or reads the image, crops it with cutIMG, adjusts it with brighness, sets
 * up the page, and prints; printDocument1_PrintPage scales the bitmap into the margins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Printing;
using System.Diagnostics;

using Ghostscript.NET;

using System.IO;
using System.Drawing.Imaging;

namespace PDF_Cutter
{
    public partial class DRUKUJ : Form
    {
        /// <summary>
        /// Config section name; Load appends the machine name, so each computer reads and writes
        /// its own group of keys.
        /// </summary>
        string section = "PDF_CUTTER_DRUK";

        /// <summary>
        /// Selection in the coordinates of selectionScaleSize; a zero width or height means the
        /// whole image is printed.
        /// </summary>
        Rectangle selection;
        Size selectionScaleSize;
        /// <summary>
        /// A value above zero means file is a PDF rendered with Ghostscript; otherwise file is
        /// loaded directly as an image.
        /// </summary>
        int pdfPageNumber;
        string file;
        string TMPfolder;

        /// <summary>
        /// Sized in timer1_Tick and filled in GetPrinterNames.
        /// </summary>
        public string[] PrinterList;
        /// <summary>
        /// Parallel to pkPaperSizeList: the same index holds a paper's name and its PaperSize.
        /// </summary>
        public string[] PaperSizeList;
        public PaperSize[] pkPaperSizeList;

        /// <summary>
        /// These fields hold the values the print pipeline uses; LOAD refreshes them from the
        /// config, passing each one's current value into its read.
        /// </summary>
        string printer = "";
        string page = "";
        bool default_prn = false;
        bool landscape = false;
        int marginesy = 20;
        int kopie = 1;
        bool dopasuj = true;
        int dpi = 300;
        bool pion = true;
        bool poziom = true;

        /// <summary>
        /// Working bitmap built in button2_Click and drawn by printDocument1_PrintPage.
        /// </summary>
        Bitmap img;

        public DRUKUJ(string _file, Rectangle r, Size size, int _pdfPageNumber)
        {
            InitializeComponent();

            file = _file;
            selection = r;
            selectionScaleSize = size;
            pdfPageNumber = _pdfPageNumber;
        }

        /// <summary>
        /// Appends the machine name here, so it is added once per Load of this instance.
        /// </summary>
        private void DRUKUJ_Load(object sender, EventArgs e)
        {
            section += System.Environment.MachineName;
            // Stretches the wait label over the whole client area; timer1_Tick hides it once the
            // lists are filled.
            labelDruk.Visible = true;
            labelDruk.Text = "Proszę czekać inicjalizacja ...";
            labelDruk.Top = 5;
            labelDruk.Left = 5;
            labelDruk.Width = ClientRectangle.Width - 10;
            labelDruk.Height = ClientRectangle.Height - 10;

            try
            {
                // A visible labelNoGhs also makes button2_Click refuse to print, even for plain
                // image files.
                if (GhostscriptVersionInfo.IsGhostscriptInstalled == false) labelNoGhs.Visible = true;
                // Takes the designer size as the minimum before loadFormSize may apply a stored
                // size.
                MinimumSize = this.Size;
                ADMIN.PROCKI.loadFormSize(this);

                TMPfolder = ADMIN.PROCKI.addFolderSeparator(ADMIN.PROCKI.myPath) + "TEMPS";
                if (System.IO.Directory.Exists(TMPfolder) == false)
                    System.IO.Directory.CreateDirectory(TMPfolder);

                // Adds the trailing separator so "TMP.PDF" and "TMP.PNG" can be appended directly.
                TMPfolder = ADMIN.PROCKI.addFolderSeparator(TMPfolder);
            }
            catch (Exception ex)
            {
                MessageBox.ShowError(ex);
                ADMIN.Log.AddException(ex);              
            }

            // Defers printer enumeration to the timer so the form and its overlay appear first.
            timer1.Start();

            this.Text = "Wydruk: " + System.IO.Path.GetFileName(file);
            if (pdfPageNumber > 0) this.Text = this.Text + " strona: " + pdfPageNumber.ToString();
        }

        /// <summary>
        /// Needs PrinterList allocated to InstalledPrinters.Count beforehand. The combo is sorted,
        /// so index 0 is the alphabetically first name; selecting it fires the printer-changed
        /// handler, which loads that printer's papers.
        /// </summary>
        public void GetPrinterNames()
        {
            for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
            {
                PrinterList[i] = PrinterSettings.InstalledPrinters[i];
                comboBoxPrinterList.Items.Add(PrinterList[i]);
            }
            if (comboBoxPrinterList.Items.Count > 0)
            {
                comboBoxPrinterList.SelectedIndex = 0;
                printDocument1.PrinterSettings.PrinterName = comboBoxPrinterList.SelectedItem.ToString();
            }

        }

        /// <summary>
        /// Rebuilds both paper arrays from the printer currently set on printDocument1. The combo
        /// is sorted while the arrays keep driver order, so indices differ and lookups go by name.
        /// </summary>
        public void GetPaperSizes()
        {
            int count = 0;
            comboBoxPaperList.Items.Clear();
            PaperSizeList = new string[printDocument1.PrinterSettings.PaperSizes.Count];
            pkPaperSizeList = new PaperSize[printDocument1.PrinterSettings.PaperSizes.Count];
            foreach (PaperSize paperSize in printDocument1.PrinterSettings.PaperSizes)
            {
                PaperSizeList[count] = paperSize.PaperName;
                pkPaperSizeList[count] = paperSize;
                comboBoxPaperList.Items.Add(PaperSizeList[count]);
                count++;
            }
            comboBoxPaperList.SelectedIndex = 0;
        }

        /// <summary>
        /// Keeps the previous paper name, rebuilds the list for the new printer and reselects that
        /// name if it exists; otherwise the first sorted paper, chosen by GetPaperSizes, stays
        /// selected.
        /// </summary>
        private void comboBox_printerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            printDocument1.PrinterSettings.PrinterName = comboBoxPrinterList.SelectedItem.ToString();
            string paper = "";
            if (comboBoxPaperList.SelectedItem != null) paper = comboBoxPaperList.SelectedItem.ToString();
            GetPaperSizes();
            findPaper(paper);
        }

        private void comboBox_paperList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the selected name back to its PaperSize through the parallel arrays; with
            // duplicate names Array.IndexOf yields the first one.
            printDocument1.DefaultPageSettings.PaperSize = pkPaperSizeList[Array.IndexOf(PaperSizeList, comboBoxPaperList.SelectedItem.ToString())];
        }

        /// <summary>
        /// Fits img into MarginBounds keeping its aspect ratio. Example: bounds 780x1100 and a
        /// 2000x1000 image give ratio 2.0, w=780, h=390; 390 fits, so xs=0 and ys=(1100-390)/2=355
        /// when vertical centering is on.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                int totalWidth = e.MarginBounds.Width;
                int totalHeight = e.MarginBounds.Height;

                int x, y, w, h;

                int pdfWidth = totalWidth, pdfHeight = totalHeight;

                x = this.img.Width;
                y = this.img.Height;

                // Width to height; the multiply by 1.0 forces floating-point division.
                double proportions = x / (y * 1.0);

                w = pdfWidth;
                h = Convert.ToInt32(w / proportions);

                // Fitting to the width made it too tall, so it fits to the height and derives the
                // width from the ratio.
                if (h > pdfHeight)
                {
                    h = pdfHeight;
                    w = Convert.ToInt32(h * proportions);
                }

                // maks wymiar stronicy
                if (w > pdfWidth) w = pdfWidth;

                pdfWidth = w;
                pdfHeight = h;

                // If the fitted size is larger than the bitmap's pixel size in either direction,
                // both sides fall back to the pixel size together, so the ratio is kept.
                if (pdfWidth > x || pdfHeight > y)
                {
                    pdfWidth = x;
                    pdfHeight = y;
                }

                try
                {
                    // Quality hints are optional; any failure to set them is ignored and drawing
                    // continues.
                    e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                }
                catch { }

                // środkuj
                int xs = (totalWidth - pdfWidth) / 2;
                // Half the free space on each axis; clamped at zero so the image never starts left
                // of or above the margins.
                int ys = (totalHeight - pdfHeight) / 2;
                if (xs < 0) xs = 0;
                if (ys < 0) ys = 0;

                // With centering off the image sits at the top-left of the margin area.
                if (poziom == false) xs = 0;
                if (pion == false) ys = 0;

                e.Graphics.DrawImage(this.img, e.MarginBounds.X + xs, e.MarginBounds.Y + ys, pdfWidth, pdfHeight);
            }
            catch (Exception ex)
            {
                // Errors during a page are only logged, so the job still ends without a message.
                ADMIN.Log.AddException(ex);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Closes only when validation passed and the settings were written.
            if (SAVE()) Close();
        }

        /// <summary>
        /// Validates the margin (0-999) and DPI (50-600) text. Without force, any error returns
        /// false and writes nothing. With force, the other values are written but an invalid margin
        /// or DPI is skipped, and LOAD then leaves that field at its old value.
        /// </summary>
        private bool SAVE(bool force = false)
        {
            int val = 0;
            errorProvider1.Clear();

            bool err1 = false, err2 = false;

            if (int.TryParse(textBoxMargin.Text, out val) == false)
            {
                errorProvider1.SetError(textBoxMargin, "Wprowadź poprawną liczbę");
                err1 = true;
            }
            else
            {
                if (val < 0 || val > 999)
                {
                    errorProvider1.SetError(textBoxMargin, "Wprowadź poprawną liczbę z zakresu 0-999");
                    err1 = true;
                }
            }

            if (int.TryParse(textBoxDPI.Text, out val) == false)
            {
                errorProvider1.SetError(textBoxDPI, "Wprowadź poprawną liczbę");
                err2 = true;
            }
            else
            {
                if (val < 50 || val > 600)
                {
                    errorProvider1.SetError(textBoxDPI, "Wprowadź poprawną liczbę z zakresu 50-600");
                    err2 = true;
                }
            }

            if ((err1 || err2) && (force == false))
            {
                return false;
            }

            // Saves the selected printer, or the first listed one when nothing is selected; an
            // empty string when no printers exist.
            string s = "";
            if (comboBoxPrinterList.Items.Count > 0)
            {
                if (comboBoxPrinterList.SelectedIndex > -1) s = comboBoxPrinterList.SelectedItem.ToString();
                else s = comboBoxPrinterList.Items[0].ToString();
            }
            ADMIN.Config.WriteValue(section, "PrinterName", s);

            s = "";
            if (comboBoxPaperList.Items.Count > 0)
            {
                if (comboBoxPaperList.SelectedIndex > -1) s = comboBoxPaperList.SelectedItem.ToString();
                else s = comboBoxPaperList.Items[0].ToString();
            }
            ADMIN.Config.WriteValue(section, "PageName", s);

            ADMIN.Config.WriteValue(section, "DefaultPrinter", checkBoxDefPrinter.Checked);
            ADMIN.Config.WriteValue(section, "Landscape", radioButtonLandscape.Checked);
            // The margin is stored as the raw text and read back as an int by LOAD.
            if(err1 == false ) ADMIN.Config.WriteValue(section, "marginesy", textBoxMargin.Text);
            ADMIN.Config.WriteValue(section, "kopie", numericUpDownCopies.Value);
            ADMIN.Config.WriteValue(section, "dopasuj", checkBoxFit.Checked);
            if (err2 == false) ADMIN.Config.WriteValue(section, "DPI", textBoxDPI.Text);
            ADMIN.Config.WriteValue(section, "pion", checkBoxPion.Checked);
            ADMIN.Config.WriteValue(section, "poziom", checkBoxPoziom.Checked);

            ADMIN.Config.WriteConfig();

            // Copies the just-written values into the fields without touching the controls;
            // button2_Click depends on this to print with the current settings.
            LOAD(false,err1,err2);
            return true;
        }
       
        private void button2_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            // Blocks printing and points the error icon at the warning when Ghostscript was not
            // found at Load.
            if (labelNoGhs.Visible)
            {
                errorProvider1.SetError(labelNoGhs, "Zainstaluj ghostscript !!!");
                return;
            }

            if (SAVE() == false) return;

            // Long paths are wrapped for the overlay: segments split on backslashes are collected
            // until the pending part reaches 50 characters, then flushed with the next segment and
            // a line break, and trailing backslashes are stripped.
            string s = file;
            if (s.Length > 50)
            {
                s = "";
                string part = "";
                string[] ss = file.Split('\\');
                foreach (string k in ss)
                {
                    if (part.Length < 50) part = part + k + "\\"; else { s = s + part + k + "\r\n\\"; part = ""; }
                }
                if (string.IsNullOrEmpty(part) == false) s += part;
                while (string.IsNullOrEmpty(s) == false && s.LastIndexOf("\\") == s.Length-1) s = s.Remove(s.Length - 1);
            }
            labelDruk.Visible = true;
            labelDruk.Text = "Proszę czekać drukuję:\r\n \r\n " + s;
            labelDruk.Top = 5;
            labelDruk.Left = 5;
            labelDruk.Width = ClientRectangle.Width - 10;
            labelDruk.Height = ClientRectangle.Height - 10;
            // Lets the overlay paint before the blocking render and print calls.
            Application.DoEvents();

            try
            {
                img = new Bitmap(1, 1);
                if (pdfPageNumber > 0)
                {
                    // Works on a copy in TEMPS; TMP.PDF and TMP.PNG are overwritten by each print.
                    string sourcePdf = TMPfolder + "TMP.PDF";
                    System.IO.File.Copy(file, sourcePdf, true);
                    img = getPage(sourcePdf, TMPfolder + "TMP.PNG", dpi, pdfPageNumber);

                }
                else
                {
                    // Loading from an in-memory copy avoids Image.FromFile's lock on the file; the
                    // stream is left open because GDI+ needs it for the image's lifetime.
                    MemoryStream ms = new MemoryStream(File.ReadAllBytes(@file));
                    img = (Bitmap)Image.FromStream(ms);
                }

                // Crops first, so the colour adjustment only processes the selected area.
                img = brighness(cutIMG(img, selection));


                // Uses the saved name; when the default-printer box is ticked, findPrinter had
                // already put the default printer into the combo that SAVE stored.
                printDocument1.PrinterSettings.PrinterName = printer;
                // Exact name match; if none matches, the printer's current paper is kept.
                foreach (PaperSize paperSize in printDocument1.DefaultPageSettings.PrinterSettings.PaperSizes)
                    if (paperSize.PaperName == page)
                        printDocument1.DefaultPageSettings.PaperSize = paperSize;
                                
                RectangleF area = printDocument1.DefaultPageSettings.PrintableArea;
                // Raises the margin to just past the printable area's left offset and applies the
                // same value, in hundredths of an inch, to all four sides.
                if (marginesy < area.X) marginesy = (int)area.X+1;
                printDocument1.DefaultPageSettings.Margins = new Margins(marginesy, marginesy, marginesy, marginesy);
                printDocument1.DefaultPageSettings.Landscape = landscape;

                // Swaps the paper's sides for landscape, then rotates the image by 270 degrees
                // when paper and image orientations disagree; square paper or a square image is
                // never rotated.
                if (dopasuj)
                {
                    int w = printDocument1.DefaultPageSettings.PaperSize.Width;
                    int h = printDocument1.DefaultPageSettings.PaperSize.Height;

                    if (landscape)
                    {
                        h = printDocument1.DefaultPageSettings.PaperSize.Width;
                        w = printDocument1.DefaultPageSettings.PaperSize.Height;
                    }

                    if (
                        (w > h && img.Width < img.Height) ||
                        (w < h && img.Width > img.Height))
                    {
                        img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                }

                // drukuj
                for (int i = 1; i <= kopie; i++) printDocument1.Print();
                // Reached after every Print call for all kopie copies has returned; the new button
                // text and hint invite a repeat, which reruns the whole pipeline.
                button2.Text = "Wydrukowano";
                label3.Visible = true;
            }

            catch (Exception ex)
            {
                MessageBox.ShowError(ex);
                ADMIN.Log.AddException(ex);
            }

            // Hides the overlay after success or failure alike.
            labelDruk.Visible = false;

        }

        /// <summary>
        /// Returns the input unchanged only when GAMMA, CONTRAST and BRIGHNESS all equal 127;
        /// otherwise 127 maps to neutral. Example: BRIGHNESS 190 gives 190/127-1 ≈ 0.496 added to
        /// each channel, and CONTRAST 127 gives a channel scale of 1.0.
        /// </summary>
        private Bitmap brighness(Bitmap bitmap)
        {
            if (!(brig.GAMMA == 127 && brig.CONTRAST == 127) || !(brig.BRIGHNESS == 127))
            {
                //Red, Green And Blue Brightness
                float Brightness = ((float)brig.BRIGHNESS / 127) - 1; // Value From -1 to 1


                float Contrast = (float)brig.CONTRAST / 127; // Value from 0 to 2
                float Gamma = (float)brig.GAMMA / 127; // Value from 0 to 2

                //Matrix Containing Color Contrast
                float[][] Matrix ={
					new float[]{Contrast,0,0,0,0}, 
					new float[]{0,Contrast,0,0,0},
					new float[]{0,0,Contrast,0,0}, 
					new float[]{0,0,0,1,0}, 
					new float[]{Brightness,Brightness,Brightness,0,1}}
                // The first three diagonal entries scale red, green and blue; the last row is the
                // colour matrix's translation row, so it adds the brightness offset.
                ;

                //Contrajust = Matrixajust
                ImageAttributes ImgAttributes = new ImageAttributes();
                ImgAttributes.ClearColorMatrix();
                ImgAttributes.SetColorMatrix(new ColorMatrix(Matrix), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // Keeps the gamma passed to SetGamma above zero when GAMMA is 0.
                if (Gamma == 0) Gamma = 0.01F;
                ImgAttributes.SetGamma(Gamma, ColorAdjustType.Bitmap);


                // Draws the source through the attributes into a new bitmap of the same size.
                Bitmap NewImg = new Bitmap(bitmap.Width, bitmap.Height);
                Graphics NewGraph = Graphics.FromImage(NewImg);
                NewGraph.DrawImage(bitmap, new System.Drawing.Rectangle(0, 0, NewImg.Width, NewImg.Height), 0, 0, NewImg.Width, NewImg.Height, GraphicsUnit.Pixel, ImgAttributes);
                NewGraph.Dispose();

                return NewImg;
            }
            else return bitmap;
        }

        /// <summary>
        /// Returns the selection enlarged by one pixel on each side and clipped to the image. For a
        /// PDF the preview selection is scaled by the width ratio only. Example: (100,50,200,80)
        /// with preview width 800 and render width 2480 gives ratio 3.1 and (306,151,626,254).
        /// </summary>
        private Bitmap cutIMG(Bitmap img,Rectangle sel)
        {
            if (sel.Width == 0 || sel.Height == 0) return img;

            if (pdfPageNumber > 0)
            {
                if (selectionScaleSize.Width != img.Width || 
                    selectionScaleSize.Height != img.Height)
                {
                    double ratio = 1.0*img.Width / selectionScaleSize.Width;
                    sel = new Rectangle(
                        (int)((sel.X-1) * ratio),
                        (int)((sel.Y-1) * ratio),
                        (int)((sel.Width+2) * ratio),
                        (int)((sel.Height+2) * ratio)
                        );
                }
            }
            else
            {
                // An image file is cropped in its own pixels, so only the one-pixel border is
                // added.
                sel.X = sel.X - 1; 
                sel.Y = sel.Y - 1 ;
                sel.Width = sel.Width + 2;
                sel.Height = sel.Height + 2;
            }

            // Clips the enlarged rectangle to the image bounds.
            if (sel.X < 0) sel.X = 0;
            if (sel.Y < 0) sel.Y = 0;
            if (sel.X + sel.Width > img.Width) sel.Width = img.Width - sel.X;
            if (sel.Y + sel.Height > img.Height) sel.Height = img.Height - sel.Y;

            // If clipping leaves nothing, the whole image is returned instead.
            if (sel.Width == 0 || sel.Height == 0) return img;

            Bitmap NewImg = new Bitmap(sel.Width, sel.Height);
            Graphics NewGraph = Graphics.FromImage(NewImg);
            NewGraph.DrawImage(img, new System.Drawing.Rectangle(0, 0, sel.Width, sel.Height), sel, GraphicsUnit.Pixel);
            NewGraph.Dispose();

            return NewImg;
        }

        /// <summary>
        /// Renders only the given page at dpi in both axes to a 24-bit PNG with 2-bit anti-aliasing
        /// on a white background, then loads the PNG from memory so the file is not held.
        /// </summary>
        public Bitmap getPage(string pdf, string png, int dpi, int page)
        {
            GhostscriptPngDevice gs = new GhostscriptPngDevice(GhostscriptPngDeviceType.Png16m);
            gs.GraphicsAlphaBits = GhostscriptImageDeviceAlphaBits.V_2;
            gs.TextAlphaBits = GhostscriptImageDeviceAlphaBits.V_2;
            gs.BackgroundColor = Color.White;
            gs.ResolutionXY = new GhostscriptImageDeviceResolution(dpi, dpi);
            gs.InputFiles.Add(pdf);
            gs.Pdf.FirstPage = page;
            gs.Pdf.LastPage = page;
            gs.CustomSwitches.Add("-dDOINTERPOLATE");
            gs.OutputPath = png;
            gs.Process();

            MemoryStream ms = new MemoryStream(File.ReadAllBytes(png));
            return (Bitmap)Image.FromStream(ms);
        }

        /// <summary>
        /// Ticking disables the printer combo, remembers the paper, selects the system default
        /// printer (which reloads the paper list) and restores the paper if available; unticking
        /// only re-enables the combo.
        /// </summary>
        private void checkBoxDefPrinter_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxPrinterList.Enabled = !checkBoxDefPrinter.Checked;
            string paper = "";

            if (checkBoxDefPrinter.Checked)
            {
                paper = "";
                if (comboBoxPaperList.Items.Count > 0)
                {
                    if (comboBoxPaperList.SelectedIndex > -1) paper = comboBoxPaperList.SelectedItem.ToString();
                }
            }

            if (checkBoxDefPrinter.Checked)
            {
                findPrinter("", true);
                findPaper(paper);
            }
        }

        /// <summary>
        /// Reads all settings into the fields; err1 and err2 skip the margin and DPI reads after a
        /// failed validation. With setFormElements, the printer is selected before the paper so the
        /// paper list belongs to that printer, and ticking the default box runs its handler.
        /// </summary>
        private void LOAD(bool setFormElements = true, bool err1 = false, bool err2 = false)
        {
            printer = ADMIN.Config.ReadValue(section, "PrinterName", printer);
            page = ADMIN.Config.ReadValue(section, "PageName", page);
            default_prn = ADMIN.Config.ReadBoolValue(section, "DefaultPrinter", default_prn);
            landscape = ADMIN.Config.ReadBoolValue(section, "Landscape", landscape);
            if (err1 == false) marginesy = ADMIN.Config.ReadIntValue(section, "marginesy", marginesy);
            kopie = ADMIN.Config.ReadIntValue(section, "kopie", kopie);
            dopasuj = ADMIN.Config.ReadBoolValue(section, "dopasuj", dopasuj);
            if (err2 == false) dpi = ADMIN.Config.ReadIntValue(section, "DPI", dpi);
            pion = ADMIN.Config.ReadBoolValue(section, "pion", pion);
            poziom = ADMIN.Config.ReadBoolValue(section, "poziom", poziom);

            if (setFormElements)
            {
                findPrinter(printer, default_prn);
                checkBoxDefPrinter.Checked = default_prn;
                findPaper(page);
                radioButtonLandscape.Checked = landscape;
                textBoxMargin.Text = marginesy.ToString();
                numericUpDownCopies.Value = kopie;
                checkBoxFit.Checked = dopasuj;
                textBoxDPI.Text = dpi.ToString();
                checkBoxPion.Checked = pion;
                checkBoxPoziom.Checked = poziom;
            }
        }

        /// <summary>
        /// Case-insensitive name match; without a match the current selection is left as it is.
        /// </summary>
        private void findPaper(string paper)
        {
            paper = paper.ToUpper();
            if (comboBoxPaperList.Items.Count > 0)
            {
                for (int i = 0; i < comboBoxPaperList.Items.Count; i++)
                {
                    if (comboBoxPaperList.Items[i].ToString().ToUpper() == paper)
                    {
                        comboBoxPaperList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stops first so the setup runs once.
            timer1.Stop();
            // Allocated here because GetPrinterNames writes into it by index.
            PrinterList = new string[PrinterSettings.InstalledPrinters.Count];
            GetPrinterNames();
            // Paper sizes are only listed when at least one printer exists.
            if (PrinterList.Length > 0) GetPaperSizes();
            LOAD();
            labelDruk.Visible = false;
        }

        /// <summary>
        /// With defaultPrn the given name is replaced by the system default printer's name. The
        /// match is case-insensitive, and selecting a different entry reloads the paper list
        /// through the printer-changed handler.
        /// </summary>
        private void findPrinter(string printer, bool defaultPrn = false)
        {
            if (defaultPrn) printer = ADMIN.PRINT.printer.GetDefaultPrinterName();
            printer = printer.ToUpper();
            if (comboBoxPrinterList.Items.Count > 0)
            {
                for (int i = 0; i < comboBoxPrinterList.Items.Count; i++)
                {
                    if (comboBoxPrinterList.Items[i].ToString().ToUpper() == printer)
                    {
                        comboBoxPrinterList.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
    }
}
