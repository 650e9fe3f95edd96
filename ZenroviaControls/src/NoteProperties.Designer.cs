namespace ZenroviaControls
{
    partial class NoteProperties
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radComaNone = new System.Windows.Forms.RadioButton();
            this.radToneSharpComa = new System.Windows.Forms.RadioButton();
            this.radToneFlatComa = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radHalfNone = new System.Windows.Forms.RadioButton();
            this.radToneHalfSharp = new System.Windows.Forms.RadioButton();
            this.radToneHalfFlat = new System.Windows.Forms.RadioButton();
            this.cmdUpdate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radDurCustom = new System.Windows.Forms.RadioButton();
            this.radDurTolt = new System.Windows.Forms.RadioButton();
            this.numDenominator = new System.Windows.Forms.NumericUpDown();
            this.radDurRond = new System.Windows.Forms.RadioButton();
            this.radDurCrosh = new System.Windows.Forms.RadioButton();
            this.numNumerator = new System.Windows.Forms.NumericUpDown();
            this.radDurDoubleCrosh = new System.Windows.Forms.RadioButton();
            this.radDurBlanch = new System.Windows.Forms.RadioButton();
            this.radDurNoir = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radToneFlat = new System.Windows.Forms.RadioButton();
            this.numOctave = new System.Windows.Forms.NumericUpDown();
            this.radToneSharp = new System.Windows.Forms.RadioButton();
            this.radTonePicar = new System.Windows.Forms.RadioButton();
            this.radToneNone = new System.Windows.Forms.RadioButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radHold = new System.Windows.Forms.RadioButton();
            this.radAE = new System.Windows.Forms.RadioButton();
            this.radAD = new System.Windows.Forms.RadioButton();
            this.radAC = new System.Windows.Forms.RadioButton();
            this.radB = new System.Windows.Forms.RadioButton();
            this.radA = new System.Windows.Forms.RadioButton();
            this.radG = new System.Windows.Forms.RadioButton();
            this.radF = new System.Windows.Forms.RadioButton();
            this.radE = new System.Windows.Forms.RadioButton();
            this.radD = new System.Windows.Forms.RadioButton();
            this.radC = new System.Windows.Forms.RadioButton();
            this.radBB = new System.Windows.Forms.RadioButton();
            this.radBA = new System.Windows.Forms.RadioButton();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDenominator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumerator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOctave)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.cmdUpdate);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.radToneFlat);
            this.panel2.Controls.Add(this.numOctave);
            this.panel2.Controls.Add(this.radToneSharp);
            this.panel2.Controls.Add(this.radTonePicar);
            this.panel2.Controls.Add(this.radToneNone);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(52, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(111, 397);
            this.panel2.TabIndex = 6;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.radComaNone);
            this.panel4.Controls.Add(this.radToneSharpComa);
            this.panel4.Controls.Add(this.radToneFlatComa);
            this.panel4.Location = new System.Drawing.Point(0, 96);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(109, 55);
            this.panel4.TabIndex = 18;
            // 
            // radComaNone
            // 
            this.radComaNone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radComaNone.Appearance = System.Windows.Forms.Appearance.Button;
            this.radComaNone.Checked = true;
            this.radComaNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radComaNone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radComaNone.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radComaNone.Location = new System.Drawing.Point(72, 26);
            this.radComaNone.Name = "radComaNone";
            this.radComaNone.Size = new System.Drawing.Size(34, 24);
            this.radComaNone.TabIndex = 17;
            this.radComaNone.TabStop = true;
            this.radComaNone.Text = "None";
            this.radComaNone.UseVisualStyleBackColor = false;
            // 
            // radToneSharpComa
            // 
            this.radToneSharpComa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radToneSharpComa.Appearance = System.Windows.Forms.Appearance.Button;
            this.radToneSharpComa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radToneSharpComa.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radToneSharpComa.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radToneSharpComa.Location = new System.Drawing.Point(3, 3);
            this.radToneSharpComa.Name = "radToneSharpComa";
            this.radToneSharpComa.Size = new System.Drawing.Size(103, 24);
            this.radToneSharpComa.TabIndex = 15;
            this.radToneSharpComa.Text = "Sharp Coma";
            this.radToneSharpComa.UseVisualStyleBackColor = false;
            // 
            // radToneFlatComa
            // 
            this.radToneFlatComa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radToneFlatComa.Appearance = System.Windows.Forms.Appearance.Button;
            this.radToneFlatComa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radToneFlatComa.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radToneFlatComa.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radToneFlatComa.Location = new System.Drawing.Point(3, 26);
            this.radToneFlatComa.Name = "radToneFlatComa";
            this.radToneFlatComa.Size = new System.Drawing.Size(70, 24);
            this.radToneFlatComa.TabIndex = 16;
            this.radToneFlatComa.Text = "Flat Coma";
            this.radToneFlatComa.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.radHalfNone);
            this.panel3.Controls.Add(this.radToneHalfSharp);
            this.panel3.Controls.Add(this.radToneHalfFlat);
            this.panel3.Location = new System.Drawing.Point(0, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(110, 51);
            this.panel3.TabIndex = 17;
            // 
            // radHalfNone
            // 
            this.radHalfNone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radHalfNone.Appearance = System.Windows.Forms.Appearance.Button;
            this.radHalfNone.Checked = true;
            this.radHalfNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radHalfNone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radHalfNone.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radHalfNone.Location = new System.Drawing.Point(72, 26);
            this.radHalfNone.Name = "radHalfNone";
            this.radHalfNone.Size = new System.Drawing.Size(35, 24);
            this.radHalfNone.TabIndex = 15;
            this.radHalfNone.TabStop = true;
            this.radHalfNone.Text = "None";
            this.radHalfNone.UseVisualStyleBackColor = false;
            // 
            // radToneHalfSharp
            // 
            this.radToneHalfSharp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radToneHalfSharp.Appearance = System.Windows.Forms.Appearance.Button;
            this.radToneHalfSharp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radToneHalfSharp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radToneHalfSharp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radToneHalfSharp.Location = new System.Drawing.Point(3, 3);
            this.radToneHalfSharp.Name = "radToneHalfSharp";
            this.radToneHalfSharp.Size = new System.Drawing.Size(104, 24);
            this.radToneHalfSharp.TabIndex = 13;
            this.radToneHalfSharp.Text = "Half Sharp";
            this.radToneHalfSharp.UseVisualStyleBackColor = false;
            // 
            // radToneHalfFlat
            // 
            this.radToneHalfFlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radToneHalfFlat.Appearance = System.Windows.Forms.Appearance.Button;
            this.radToneHalfFlat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radToneHalfFlat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radToneHalfFlat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radToneHalfFlat.Location = new System.Drawing.Point(3, 26);
            this.radToneHalfFlat.Name = "radToneHalfFlat";
            this.radToneHalfFlat.Size = new System.Drawing.Size(70, 24);
            this.radToneHalfFlat.TabIndex = 14;
            this.radToneHalfFlat.Text = "Half Flat";
            this.radToneHalfFlat.UseVisualStyleBackColor = false;
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Location = new System.Drawing.Point(5, 369);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(94, 23);
            this.cmdUpdate.TabIndex = 11;
            this.cmdUpdate.Text = "Update";
            this.cmdUpdate.UseVisualStyleBackColor = true;
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.radDurCustom);
            this.groupBox1.Controls.Add(this.radDurTolt);
            this.groupBox1.Controls.Add(this.numDenominator);
            this.groupBox1.Controls.Add(this.radDurRond);
            this.groupBox1.Controls.Add(this.radDurCrosh);
            this.groupBox1.Controls.Add(this.numNumerator);
            this.groupBox1.Controls.Add(this.radDurDoubleCrosh);
            this.groupBox1.Controls.Add(this.radDurBlanch);
            this.groupBox1.Controls.Add(this.radDurNoir);
            this.groupBox1.Location = new System.Drawing.Point(2, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(102, 188);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Time";
            // 
            // radDurCustom
            // 
            this.radDurCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurCustom.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurCustom.Location = new System.Drawing.Point(6, 134);
            this.radDurCustom.Name = "radDurCustom";
            this.radDurCustom.Size = new System.Drawing.Size(90, 24);
            this.radDurCustom.TabIndex = 9;
            this.radDurCustom.Text = "Custom";
            this.radDurCustom.UseVisualStyleBackColor = false;
            // 
            // radDurTolt
            // 
            this.radDurTolt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurTolt.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurTolt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurTolt.Location = new System.Drawing.Point(6, 88);
            this.radDurTolt.Name = "radDurTolt";
            this.radDurTolt.Size = new System.Drawing.Size(90, 24);
            this.radDurTolt.TabIndex = 8;
            this.radDurTolt.Text = "1/3 Noir";
            this.radDurTolt.UseVisualStyleBackColor = false;
            this.radDurTolt.CheckedChanged += new System.EventHandler(this.radDurTolt_CheckedChanged);
            // 
            // numDenominator
            // 
            this.numDenominator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.numDenominator.Location = new System.Drawing.Point(48, 165);
            this.numDenominator.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numDenominator.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDenominator.Name = "numDenominator";
            this.numDenominator.Size = new System.Drawing.Size(48, 20);
            this.numDenominator.TabIndex = 7;
            this.numDenominator.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numDenominator.ValueChanged += new System.EventHandler(this.numDenominator_ValueChanged);
            // 
            // radDurRond
            // 
            this.radDurRond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurRond.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurRond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurRond.Location = new System.Drawing.Point(6, 19);
            this.radDurRond.Name = "radDurRond";
            this.radDurRond.Size = new System.Drawing.Size(90, 24);
            this.radDurRond.TabIndex = 0;
            this.radDurRond.Text = "Rond";
            this.radDurRond.UseVisualStyleBackColor = false;
            this.radDurRond.CheckedChanged += new System.EventHandler(this.radDurRond_CheckedChanged);
            // 
            // radDurCrosh
            // 
            this.radDurCrosh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurCrosh.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurCrosh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurCrosh.Location = new System.Drawing.Point(45, 65);
            this.radDurCrosh.Name = "radDurCrosh";
            this.radDurCrosh.Size = new System.Drawing.Size(51, 24);
            this.radDurCrosh.TabIndex = 3;
            this.radDurCrosh.Text = "Crosh";
            this.radDurCrosh.UseVisualStyleBackColor = false;
            this.radDurCrosh.CheckedChanged += new System.EventHandler(this.radDurCrosh_CheckedChanged);
            // 
            // numNumerator
            // 
            this.numNumerator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.numNumerator.Location = new System.Drawing.Point(6, 165);
            this.numNumerator.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numNumerator.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumerator.Name = "numNumerator";
            this.numNumerator.Size = new System.Drawing.Size(48, 20);
            this.numNumerator.TabIndex = 6;
            this.numNumerator.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumerator.ValueChanged += new System.EventHandler(this.numNumerator_ValueChanged);
            // 
            // radDurDoubleCrosh
            // 
            this.radDurDoubleCrosh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurDoubleCrosh.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurDoubleCrosh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurDoubleCrosh.Location = new System.Drawing.Point(6, 111);
            this.radDurDoubleCrosh.Name = "radDurDoubleCrosh";
            this.radDurDoubleCrosh.Size = new System.Drawing.Size(90, 24);
            this.radDurDoubleCrosh.TabIndex = 4;
            this.radDurDoubleCrosh.Text = "Double Crosh";
            this.radDurDoubleCrosh.UseVisualStyleBackColor = false;
            this.radDurDoubleCrosh.CheckedChanged += new System.EventHandler(this.radDurDoubleCrosh_CheckedChanged);
            // 
            // radDurBlanch
            // 
            this.radDurBlanch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurBlanch.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurBlanch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurBlanch.Location = new System.Drawing.Point(6, 42);
            this.radDurBlanch.Name = "radDurBlanch";
            this.radDurBlanch.Size = new System.Drawing.Size(90, 24);
            this.radDurBlanch.TabIndex = 1;
            this.radDurBlanch.Text = "Blanch";
            this.radDurBlanch.UseVisualStyleBackColor = false;
            this.radDurBlanch.CheckedChanged += new System.EventHandler(this.radDurBlanch_CheckedChanged);
            // 
            // radDurNoir
            // 
            this.radDurNoir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurNoir.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurNoir.Checked = true;
            this.radDurNoir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurNoir.Location = new System.Drawing.Point(6, 65);
            this.radDurNoir.Name = "radDurNoir";
            this.radDurNoir.Size = new System.Drawing.Size(48, 24);
            this.radDurNoir.TabIndex = 2;
            this.radDurNoir.TabStop = true;
            this.radDurNoir.Text = "Noir";
            this.radDurNoir.UseVisualStyleBackColor = false;
            this.radDurNoir.CheckedChanged += new System.EventHandler(this.radDurNoir_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 345);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Octave:";
            // 
            // radToneFlat
            // 
            this.radToneFlat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radToneFlat.Appearance = System.Windows.Forms.Appearance.Button;
            this.radToneFlat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radToneFlat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radToneFlat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radToneFlat.Location = new System.Drawing.Point(52, 22);
            this.radToneFlat.Name = "radToneFlat";
            this.radToneFlat.Size = new System.Drawing.Size(57, 24);
            this.radToneFlat.TabIndex = 3;
            this.radToneFlat.Text = "Flat";
            this.radToneFlat.UseVisualStyleBackColor = false;
            this.radToneFlat.CheckedChanged += new System.EventHandler(this.radToneFlat_CheckedChanged);
            // 
            // numOctave
            // 
            this.numOctave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.numOctave.Location = new System.Drawing.Point(52, 343);
            this.numOctave.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numOctave.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numOctave.Name = "numOctave";
            this.numOctave.Size = new System.Drawing.Size(47, 20);
            this.numOctave.TabIndex = 6;
            this.numOctave.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numOctave.ValueChanged += new System.EventHandler(this.numOctave_ValueChanged);
            // 
            // radToneSharp
            // 
            this.radToneSharp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radToneSharp.Appearance = System.Windows.Forms.Appearance.Button;
            this.radToneSharp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radToneSharp.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radToneSharp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radToneSharp.Location = new System.Drawing.Point(-1, 22);
            this.radToneSharp.Name = "radToneSharp";
            this.radToneSharp.Size = new System.Drawing.Size(57, 24);
            this.radToneSharp.TabIndex = 2;
            this.radToneSharp.Text = "Sharp";
            this.radToneSharp.UseVisualStyleBackColor = false;
            this.radToneSharp.CheckedChanged += new System.EventHandler(this.radToneSharp_CheckedChanged);
            // 
            // radTonePicar
            // 
            this.radTonePicar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radTonePicar.Appearance = System.Windows.Forms.Appearance.Button;
            this.radTonePicar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radTonePicar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radTonePicar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.radTonePicar.Location = new System.Drawing.Point(52, -1);
            this.radTonePicar.Name = "radTonePicar";
            this.radTonePicar.Size = new System.Drawing.Size(57, 24);
            this.radTonePicar.TabIndex = 1;
            this.radTonePicar.Text = "Picar";
            this.radTonePicar.UseVisualStyleBackColor = false;
            this.radTonePicar.CheckedChanged += new System.EventHandler(this.radTonePicar_CheckedChanged);
            // 
            // radToneNone
            // 
            this.radToneNone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radToneNone.Appearance = System.Windows.Forms.Appearance.Button;
            this.radToneNone.Checked = true;
            this.radToneNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radToneNone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radToneNone.Location = new System.Drawing.Point(-1, -1);
            this.radToneNone.Name = "radToneNone";
            this.radToneNone.Size = new System.Drawing.Size(57, 24);
            this.radToneNone.TabIndex = 0;
            this.radToneNone.TabStop = true;
            this.radToneNone.Text = "None";
            this.radToneNone.UseVisualStyleBackColor = false;
            this.radToneNone.CheckedChanged += new System.EventHandler(this.radToneNone_CheckedChanged);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(49, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 397);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radHold);
            this.panel1.Controls.Add(this.radAE);
            this.panel1.Controls.Add(this.radAD);
            this.panel1.Controls.Add(this.radAC);
            this.panel1.Controls.Add(this.radB);
            this.panel1.Controls.Add(this.radA);
            this.panel1.Controls.Add(this.radG);
            this.panel1.Controls.Add(this.radF);
            this.panel1.Controls.Add(this.radE);
            this.panel1.Controls.Add(this.radD);
            this.panel1.Controls.Add(this.radC);
            this.panel1.Controls.Add(this.radBB);
            this.panel1.Controls.Add(this.radBA);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(49, 397);
            this.panel1.TabIndex = 4;
            // 
            // radHold
            // 
            this.radHold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radHold.Appearance = System.Windows.Forms.Appearance.Button;
            this.radHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radHold.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radHold.Location = new System.Drawing.Point(-1, 285);
            this.radHold.Name = "radHold";
            this.radHold.Size = new System.Drawing.Size(49, 24);
            this.radHold.TabIndex = 12;
            this.radHold.Text = "Rest";
            this.radHold.UseVisualStyleBackColor = false;
            this.radHold.CheckedChanged += new System.EventHandler(this.radHold_CheckedChanged);
            // 
            // radAE
            // 
            this.radAE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radAE.Appearance = System.Windows.Forms.Appearance.Button;
            this.radAE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radAE.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radAE.Location = new System.Drawing.Point(-1, 252);
            this.radAE.Name = "radAE";
            this.radAE.Size = new System.Drawing.Size(49, 24);
            this.radAE.TabIndex = 11;
            this.radAE.Text = "> Mi";
            this.radAE.UseVisualStyleBackColor = false;
            this.radAE.CheckedChanged += new System.EventHandler(this.radAE_CheckedChanged);
            // 
            // radAD
            // 
            this.radAD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radAD.Appearance = System.Windows.Forms.Appearance.Button;
            this.radAD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radAD.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radAD.Location = new System.Drawing.Point(-1, 229);
            this.radAD.Name = "radAD";
            this.radAD.Size = new System.Drawing.Size(49, 24);
            this.radAD.TabIndex = 10;
            this.radAD.Text = "> Re";
            this.radAD.UseVisualStyleBackColor = false;
            this.radAD.CheckedChanged += new System.EventHandler(this.radAD_CheckedChanged);
            // 
            // radAC
            // 
            this.radAC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radAC.Appearance = System.Windows.Forms.Appearance.Button;
            this.radAC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radAC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radAC.Location = new System.Drawing.Point(-1, 206);
            this.radAC.Name = "radAC";
            this.radAC.Size = new System.Drawing.Size(49, 24);
            this.radAC.TabIndex = 9;
            this.radAC.Text = "> Do";
            this.radAC.UseVisualStyleBackColor = false;
            this.radAC.CheckedChanged += new System.EventHandler(this.radAC_CheckedChanged);
            // 
            // radB
            // 
            this.radB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radB.Appearance = System.Windows.Forms.Appearance.Button;
            this.radB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radB.Location = new System.Drawing.Point(-1, 183);
            this.radB.Name = "radB";
            this.radB.Size = new System.Drawing.Size(49, 24);
            this.radB.TabIndex = 8;
            this.radB.Text = "Si";
            this.radB.UseVisualStyleBackColor = false;
            this.radB.CheckedChanged += new System.EventHandler(this.radB_CheckedChanged);
            // 
            // radA
            // 
            this.radA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radA.Appearance = System.Windows.Forms.Appearance.Button;
            this.radA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radA.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radA.Location = new System.Drawing.Point(-1, 160);
            this.radA.Name = "radA";
            this.radA.Size = new System.Drawing.Size(49, 24);
            this.radA.TabIndex = 7;
            this.radA.Text = "La";
            this.radA.UseVisualStyleBackColor = false;
            this.radA.CheckedChanged += new System.EventHandler(this.radA_CheckedChanged);
            // 
            // radG
            // 
            this.radG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radG.Appearance = System.Windows.Forms.Appearance.Button;
            this.radG.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radG.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radG.Location = new System.Drawing.Point(-1, 137);
            this.radG.Name = "radG";
            this.radG.Size = new System.Drawing.Size(49, 24);
            this.radG.TabIndex = 6;
            this.radG.Text = "Sol";
            this.radG.UseVisualStyleBackColor = false;
            this.radG.CheckedChanged += new System.EventHandler(this.radG_CheckedChanged);
            // 
            // radF
            // 
            this.radF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radF.Appearance = System.Windows.Forms.Appearance.Button;
            this.radF.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radF.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radF.Location = new System.Drawing.Point(-1, 114);
            this.radF.Name = "radF";
            this.radF.Size = new System.Drawing.Size(49, 24);
            this.radF.TabIndex = 5;
            this.radF.Text = "Fa";
            this.radF.UseVisualStyleBackColor = false;
            this.radF.CheckedChanged += new System.EventHandler(this.radF_CheckedChanged);
            // 
            // radE
            // 
            this.radE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radE.Appearance = System.Windows.Forms.Appearance.Button;
            this.radE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radE.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radE.Location = new System.Drawing.Point(-1, 91);
            this.radE.Name = "radE";
            this.radE.Size = new System.Drawing.Size(49, 24);
            this.radE.TabIndex = 4;
            this.radE.Text = "Mi";
            this.radE.UseVisualStyleBackColor = false;
            this.radE.CheckedChanged += new System.EventHandler(this.radE_CheckedChanged);
            // 
            // radD
            // 
            this.radD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radD.Appearance = System.Windows.Forms.Appearance.Button;
            this.radD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radD.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radD.Location = new System.Drawing.Point(-1, 68);
            this.radD.Name = "radD";
            this.radD.Size = new System.Drawing.Size(49, 24);
            this.radD.TabIndex = 3;
            this.radD.Text = "Re";
            this.radD.UseVisualStyleBackColor = false;
            this.radD.CheckedChanged += new System.EventHandler(this.radD_CheckedChanged);
            // 
            // radC
            // 
            this.radC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radC.Appearance = System.Windows.Forms.Appearance.Button;
            this.radC.Checked = true;
            this.radC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radC.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radC.Location = new System.Drawing.Point(-1, 45);
            this.radC.Name = "radC";
            this.radC.Size = new System.Drawing.Size(49, 24);
            this.radC.TabIndex = 2;
            this.radC.TabStop = true;
            this.radC.Text = "Do";
            this.radC.UseVisualStyleBackColor = false;
            this.radC.CheckedChanged += new System.EventHandler(this.radC_CheckedChanged);
            // 
            // radBB
            // 
            this.radBB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radBB.Appearance = System.Windows.Forms.Appearance.Button;
            this.radBB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radBB.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radBB.Location = new System.Drawing.Point(-1, 22);
            this.radBB.Name = "radBB";
            this.radBB.Size = new System.Drawing.Size(49, 24);
            this.radBB.TabIndex = 1;
            this.radBB.Text = "< Ce";
            this.radBB.UseVisualStyleBackColor = false;
            this.radBB.CheckedChanged += new System.EventHandler(this.radBB_CheckedChanged);
            // 
            // radBA
            // 
            this.radBA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.radBA.Appearance = System.Windows.Forms.Appearance.Button;
            this.radBA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radBA.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Italic);
            this.radBA.Location = new System.Drawing.Point(-1, -1);
            this.radBA.Name = "radBA";
            this.radBA.Size = new System.Drawing.Size(49, 24);
            this.radBA.TabIndex = 0;
            this.radBA.Text = "< La";
            this.radBA.UseVisualStyleBackColor = false;
            this.radBA.CheckedChanged += new System.EventHandler(this.radBA_CheckedChanged);
            // 
            // NoteProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "NoteProperties";
            this.Size = new System.Drawing.Size(168, 397);
            this.Load += new System.EventHandler(this.NoteProperties_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDenominator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumerator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOctave)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numDenominator;
        private System.Windows.Forms.RadioButton radDurRond;
        private System.Windows.Forms.RadioButton radDurCrosh;
        private System.Windows.Forms.NumericUpDown numNumerator;
        private System.Windows.Forms.RadioButton radDurDoubleCrosh;
        private System.Windows.Forms.RadioButton radDurBlanch;
        private System.Windows.Forms.RadioButton radDurNoir;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radToneFlat;
        private System.Windows.Forms.NumericUpDown numOctave;
        private System.Windows.Forms.RadioButton radToneSharp;
        private System.Windows.Forms.RadioButton radTonePicar;
        private System.Windows.Forms.RadioButton radToneNone;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radHold;
        private System.Windows.Forms.RadioButton radAE;
        private System.Windows.Forms.RadioButton radAD;
        private System.Windows.Forms.RadioButton radAC;
        private System.Windows.Forms.RadioButton radB;
        private System.Windows.Forms.RadioButton radA;
        private System.Windows.Forms.RadioButton radG;
        private System.Windows.Forms.RadioButton radF;
        private System.Windows.Forms.RadioButton radE;
        private System.Windows.Forms.RadioButton radD;
        private System.Windows.Forms.RadioButton radC;
        private System.Windows.Forms.RadioButton radBB;
        private System.Windows.Forms.RadioButton radBA;
        private System.Windows.Forms.RadioButton radDurTolt;
        private System.Windows.Forms.RadioButton radDurCustom;
        private System.Windows.Forms.Button cmdUpdate;
        private System.Windows.Forms.RadioButton radToneHalfSharp;
        private System.Windows.Forms.RadioButton radToneHalfFlat;
        private System.Windows.Forms.RadioButton radToneSharpComa;
        private System.Windows.Forms.RadioButton radToneFlatComa;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radComaNone;
        private System.Windows.Forms.RadioButton radHalfNone;
    }
}
