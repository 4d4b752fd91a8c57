namespace PDF_Cutter
{
    partial class DRUKUJ
    {
        System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button1 = new System.Windows.Forms.Button();
            this.labelDruk = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.button2 = new System.Windows.Forms.Button();
            this.labelNoGhs = new System.Windows.Forms.Label();
            this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
            this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
            this.numericUpDownCopies = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxDPI = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxFit = new System.Windows.Forms.CheckBox();
            this.comboBoxPrinterList = new System.Windows.Forms.ComboBox();
            this.comboBoxPaperList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMargin = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.checkBoxDefPrinter = new System.Windows.Forms.CheckBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.checkBoxPoziom = new System.Windows.Forms.CheckBox();
            this.checkBoxPion = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Location = new System.Drawing.Point(363, 346);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(161, 34);
            this.button1.TabIndex = 5;
            this.button1.Text = "Zamknij";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelDruk
            // 
            this.labelDruk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDruk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelDruk.ForeColor = System.Drawing.Color.Red;
            this.labelDruk.Location = new System.Drawing.Point(27, 404);
            this.labelDruk.Name = "labelDruk";
            this.labelDruk.Padding = new System.Windows.Forms.Padding(10);
            this.labelDruk.Size = new System.Drawing.Size(152, 36);
            this.labelDruk.TabIndex = 6;
            this.labelDruk.Text = "Proszę czekać drukuję ...";
            this.labelDruk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDruk.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.OriginAtMargins = true;
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button2.Location = new System.Drawing.Point(141, 346);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(157, 34);
            this.button2.TabIndex = 27;
            this.button2.Text = "Drukuj";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labelNoGhs
            // 
            this.labelNoGhs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelNoGhs.AutoSize = true;
            this.labelNoGhs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelNoGhs.ForeColor = System.Drawing.Color.Red;
            this.labelNoGhs.Location = new System.Drawing.Point(433, 419);
            this.labelNoGhs.Name = "labelNoGhs";
            this.labelNoGhs.Size = new System.Drawing.Size(231, 13);
            this.labelNoGhs.TabIndex = 31;
            this.labelNoGhs.Text = "BRAK GHOSTSCRIPT. ZAINSTALUJ !!!";
            this.labelNoGhs.Visible = false;
            // 
            // radioButtonLandscape
            // 
            this.radioButtonLandscape.AutoSize = true;
            this.radioButtonLandscape.Location = new System.Drawing.Point(231, 104);
            this.radioButtonLandscape.Name = "radioButtonLandscape";
            this.radioButtonLandscape.Size = new System.Drawing.Size(65, 17);
            this.radioButtonLandscape.TabIndex = 320;
            this.radioButtonLandscape.Text = "Poziomo";
            this.radioButtonLandscape.UseVisualStyleBackColor = true;
            // 
            // radioButtonPortrait
            // 
            this.radioButtonPortrait.AutoSize = true;
            this.radioButtonPortrait.Checked = true;
            this.radioButtonPortrait.Location = new System.Drawing.Point(144, 104);
            this.radioButtonPortrait.Name = "radioButtonPortrait";
            this.radioButtonPortrait.Size = new System.Drawing.Size(66, 17);
            this.radioButtonPortrait.TabIndex = 319;
            this.radioButtonPortrait.TabStop = true;
            this.radioButtonPortrait.Text = "Pionowo";
            this.radioButtonPortrait.UseVisualStyleBackColor = true;
            // 
            // numericUpDownCopies
            // 
            this.numericUpDownCopies.Location = new System.Drawing.Point(143, 186);
            this.numericUpDownCopies.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCopies.Name = "numericUpDownCopies";
            this.numericUpDownCopies.Size = new System.Drawing.Size(65, 20);
            this.numericUpDownCopies.TabIndex = 318;
            this.numericUpDownCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(97, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 13);
            this.label5.TabIndex = 317;
            this.label5.Text = "Kopie:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(93, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 316;
            this.label6.Text = "Strona:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(80, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 314;
            this.label2.Text = "Drukarka:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(275, 285);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 13);
            this.label10.TabIndex = 313;
            this.label10.Text = "dpi";
            // 
            // textBoxDPI
            // 
            this.textBoxDPI.Location = new System.Drawing.Point(198, 278);
            this.textBoxDPI.Name = "textBoxDPI";
            this.textBoxDPI.Size = new System.Drawing.Size(71, 20);
            this.textBoxDPI.TabIndex = 312;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(61, 285);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(131, 13);
            this.label9.TabIndex = 311;
            this.label9.Text = "Rozdzielczość renderingu:";
            // 
            // checkBoxFit
            // 
            this.checkBoxFit.AutoSize = true;
            this.checkBoxFit.Location = new System.Drawing.Point(143, 230);
            this.checkBoxFit.Name = "checkBoxFit";
            this.checkBoxFit.Size = new System.Drawing.Size(427, 17);
            this.checkBoxFit.TabIndex = 310;
            this.checkBoxFit.Text = "Obróć i dopasuj jeśli to konieczne aby maksymalnie wykorzystac powierzchnię strony." +
    "";
            this.checkBoxFit.UseVisualStyleBackColor = true;
            // 
            // comboBoxPrinterList
            // 
            this.comboBoxPrinterList.FormattingEnabled = true;
            this.comboBoxPrinterList.Location = new System.Drawing.Point(143, 24);
            this.comboBoxPrinterList.Name = "comboBoxPrinterList";
            this.comboBoxPrinterList.Size = new System.Drawing.Size(350, 21);
            this.comboBoxPrinterList.Sorted = true;
            this.comboBoxPrinterList.TabIndex = 321;
            this.comboBoxPrinterList.SelectedIndexChanged += new System.EventHandler(this.comboBox_printerList_SelectedIndexChanged);
            // 
            // comboBoxPaperList
            // 
            this.comboBoxPaperList.FormattingEnabled = true;
            this.comboBoxPaperList.Location = new System.Drawing.Point(143, 68);
            this.comboBoxPaperList.Name = "comboBoxPaperList";
            this.comboBoxPaperList.Size = new System.Drawing.Size(190, 21);
            this.comboBoxPaperList.Sorted = true;
            this.comboBoxPaperList.TabIndex = 322;
            this.comboBoxPaperList.SelectedIndexChanged += new System.EventHandler(this.comboBox_paperList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 323;
            this.label1.Text = "Marginesy:";
            // 
            // textBoxMargin
            // 
            this.textBoxMargin.Location = new System.Drawing.Point(144, 138);
            this.textBoxMargin.Name = "textBoxMargin";
            this.textBoxMargin.Size = new System.Drawing.Size(100, 20);
            this.textBoxMargin.TabIndex = 324;
            this.textBoxMargin.Text = "20";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(418, 276);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(148, 23);
            this.button3.TabIndex = 325;
            this.button3.Text = "Zapisz ustawienia i zamknij";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // checkBoxDefPrinter
            // 
            this.checkBoxDefPrinter.AutoSize = true;
            this.checkBoxDefPrinter.Location = new System.Drawing.Point(520, 27);
            this.checkBoxDefPrinter.Name = "checkBoxDefPrinter";
            this.checkBoxDefPrinter.Size = new System.Drawing.Size(117, 17);
            this.checkBoxDefPrinter.TabIndex = 326;
            this.checkBoxDefPrinter.Text = "Drukarka domyślna";
            this.checkBoxDefPrinter.UseVisualStyleBackColor = true;
            this.checkBoxDefPrinter.CheckedChanged += new System.EventHandler(this.checkBoxDefPrinter_CheckedChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // checkBoxPoziom
            // 
            this.checkBoxPoziom.AutoSize = true;
            this.checkBoxPoziom.Location = new System.Drawing.Point(374, 138);
            this.checkBoxPoziom.Name = "checkBoxPoziom";
            this.checkBoxPoziom.Size = new System.Drawing.Size(131, 17);
            this.checkBoxPoziom.TabIndex = 327;
            this.checkBoxPoziom.Text = "Wyśrodkuj w poziomie";
            this.checkBoxPoziom.UseVisualStyleBackColor = true;
            // 
            // checkBoxPion
            // 
            this.checkBoxPion.AutoSize = true;
            this.checkBoxPion.Location = new System.Drawing.Point(374, 162);
            this.checkBoxPion.Name = "checkBoxPion";
            this.checkBoxPion.Size = new System.Drawing.Size(118, 17);
            this.checkBoxPion.TabIndex = 328;
            this.checkBoxPion.Text = "Wyśrodkuj w pionie";
            this.checkBoxPion.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(138, 383);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(164, 13);
            this.label3.TabIndex = 329;
            this.label3.Text = "Kliknij by wydrukować kolejny raz";
            this.label3.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DRUKUJ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(676, 449);
            this.Controls.Add(this.labelDruk);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkBoxPion);
            this.Controls.Add(this.checkBoxPoziom);
            this.Controls.Add(this.checkBoxDefPrinter);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBoxMargin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxPaperList);
            this.Controls.Add(this.comboBoxPrinterList);
            this.Controls.Add(this.radioButtonLandscape);
            this.Controls.Add(this.radioButtonPortrait);
            this.Controls.Add(this.numericUpDownCopies);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxDPI);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.checkBoxFit);
            this.Controls.Add(this.labelNoGhs);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.MinimumSize = new System.Drawing.Size(645, 397);
            this.Name = "DRUKUJ";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wydruk:";
            this.Load += new System.EventHandler(this.DRUKUJ_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelDruk;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label labelNoGhs;
        private System.Windows.Forms.RadioButton radioButtonLandscape;
        private System.Windows.Forms.RadioButton radioButtonPortrait;
        private System.Windows.Forms.NumericUpDown numericUpDownCopies;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxDPI;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBoxFit;
        private System.Windows.Forms.ComboBox comboBoxPrinterList;
        private System.Windows.Forms.ComboBox comboBoxPaperList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxMargin;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox checkBoxDefPrinter;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox checkBoxPion;
        private System.Windows.Forms.CheckBox checkBoxPoziom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer timer1;

    }
}
