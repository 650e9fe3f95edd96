namespace ZenroviaControls
{
    partial class Experimental
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CustomDurationRadioButton = new System.Windows.Forms.RadioButton();
            this.radDurTolt = new System.Windows.Forms.RadioButton();
            this.Dot3CheckBox = new System.Windows.Forms.CheckBox();
            this.Dot2CheckBox = new System.Windows.Forms.CheckBox();
            this.numDenominator = new System.Windows.Forms.NumericUpDown();
            this.radDurRond = new System.Windows.Forms.RadioButton();
            this.radDurCrosh = new System.Windows.Forms.RadioButton();
            this.numNumerator = new System.Windows.Forms.NumericUpDown();
            this.Dot1CheckBox = new System.Windows.Forms.CheckBox();
            this.radDurDoubleCrosh = new System.Windows.Forms.RadioButton();
            this.radDurBlanch = new System.Windows.Forms.RadioButton();
            this.radDurNoir = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDenominator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumerator)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CustomDurationRadioButton);
            this.groupBox1.Controls.Add(this.radDurTolt);
            this.groupBox1.Controls.Add(this.Dot3CheckBox);
            this.groupBox1.Controls.Add(this.Dot2CheckBox);
            this.groupBox1.Controls.Add(this.numDenominator);
            this.groupBox1.Controls.Add(this.radDurRond);
            this.groupBox1.Controls.Add(this.radDurCrosh);
            this.groupBox1.Controls.Add(this.numNumerator);
            this.groupBox1.Controls.Add(this.Dot1CheckBox);
            this.groupBox1.Controls.Add(this.radDurDoubleCrosh);
            this.groupBox1.Controls.Add(this.radDurBlanch);
            this.groupBox1.Controls.Add(this.radDurNoir);
            this.groupBox1.Location = new System.Drawing.Point(132, 61);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(163, 188);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Duration";
            // 
            // CustomDurationRadioButton
            // 
            this.CustomDurationRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomDurationRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.CustomDurationRadioButton.Checked = true;
            this.CustomDurationRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CustomDurationRadioButton.ForeColor = System.Drawing.Color.Green;
            this.CustomDurationRadioButton.Location = new System.Drawing.Point(6, 136);
            this.CustomDurationRadioButton.Name = "CustomDurationRadioButton";
            this.CustomDurationRadioButton.Size = new System.Drawing.Size(151, 24);
            this.CustomDurationRadioButton.TabIndex = 9;
            this.CustomDurationRadioButton.Text = "Custom Duration";
            this.CustomDurationRadioButton.UseVisualStyleBackColor = false;
            // 
            // radDurTolt
            // 
            this.radDurTolt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurTolt.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurTolt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurTolt.Location = new System.Drawing.Point(6, 65);
            this.radDurTolt.Name = "radDurTolt";
            this.radDurTolt.Size = new System.Drawing.Size(151, 24);
            this.radDurTolt.TabIndex = 4;
            this.radDurTolt.Text = "1/3 Noir";
            this.radDurTolt.UseVisualStyleBackColor = false;
            // 
            // Dot3CheckBox
            // 
            this.Dot3CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Dot3CheckBox.AutoSize = true;
            this.Dot3CheckBox.Location = new System.Drawing.Point(78, 113);
            this.Dot3CheckBox.Name = "Dot3CheckBox";
            this.Dot3CheckBox.Size = new System.Drawing.Size(21, 23);
            this.Dot3CheckBox.TabIndex = 8;
            this.Dot3CheckBox.Text = ".";
            this.Dot3CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Dot3CheckBox.UseVisualStyleBackColor = true;
            // 
            // Dot2CheckBox
            // 
            this.Dot2CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Dot2CheckBox.AutoSize = true;
            this.Dot2CheckBox.Location = new System.Drawing.Point(51, 113);
            this.Dot2CheckBox.Name = "Dot2CheckBox";
            this.Dot2CheckBox.Size = new System.Drawing.Size(21, 23);
            this.Dot2CheckBox.TabIndex = 7;
            this.Dot2CheckBox.Text = ".";
            this.Dot2CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Dot2CheckBox.UseVisualStyleBackColor = true;
            // 
            // numDenominator
            // 
            this.numDenominator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numDenominator.Location = new System.Drawing.Point(103, 161);
            this.numDenominator.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.numDenominator.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numDenominator.Name = "numDenominator";
            this.numDenominator.Size = new System.Drawing.Size(54, 20);
            this.numDenominator.TabIndex = 7;
            this.numDenominator.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // radDurRond
            // 
            this.radDurRond.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurRond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurRond.Location = new System.Drawing.Point(6, 19);
            this.radDurRond.Name = "radDurRond";
            this.radDurRond.Size = new System.Drawing.Size(63, 24);
            this.radDurRond.TabIndex = 0;
            this.radDurRond.Text = "Rond";
            this.radDurRond.UseVisualStyleBackColor = false;
            // 
            // radDurCrosh
            // 
            this.radDurCrosh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurCrosh.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurCrosh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurCrosh.Location = new System.Drawing.Point(70, 42);
            this.radDurCrosh.Name = "radDurCrosh";
            this.radDurCrosh.Size = new System.Drawing.Size(87, 24);
            this.radDurCrosh.TabIndex = 3;
            this.radDurCrosh.Text = "Crosh";
            this.radDurCrosh.UseVisualStyleBackColor = false;
            // 
            // numNumerator
            // 
            this.numNumerator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numNumerator.Location = new System.Drawing.Point(6, 161);
            this.numNumerator.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numNumerator.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumerator.Name = "numNumerator";
            this.numNumerator.Size = new System.Drawing.Size(91, 20);
            this.numNumerator.TabIndex = 6;
            this.numNumerator.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Dot1CheckBox
            // 
            this.Dot1CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.Dot1CheckBox.AutoSize = true;
            this.Dot1CheckBox.Location = new System.Drawing.Point(24, 113);
            this.Dot1CheckBox.Name = "Dot1CheckBox";
            this.Dot1CheckBox.Size = new System.Drawing.Size(21, 23);
            this.Dot1CheckBox.TabIndex = 6;
            this.Dot1CheckBox.Text = ".";
            this.Dot1CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Dot1CheckBox.UseVisualStyleBackColor = true;
            // 
            // radDurDoubleCrosh
            // 
            this.radDurDoubleCrosh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurDoubleCrosh.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurDoubleCrosh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurDoubleCrosh.Location = new System.Drawing.Point(6, 88);
            this.radDurDoubleCrosh.Name = "radDurDoubleCrosh";
            this.radDurDoubleCrosh.Size = new System.Drawing.Size(151, 24);
            this.radDurDoubleCrosh.TabIndex = 5;
            this.radDurDoubleCrosh.Text = "Double Crosh";
            this.radDurDoubleCrosh.UseVisualStyleBackColor = false;
            // 
            // radDurBlanch
            // 
            this.radDurBlanch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radDurBlanch.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurBlanch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurBlanch.Location = new System.Drawing.Point(70, 19);
            this.radDurBlanch.Name = "radDurBlanch";
            this.radDurBlanch.Size = new System.Drawing.Size(87, 24);
            this.radDurBlanch.TabIndex = 1;
            this.radDurBlanch.Text = "Blanch";
            this.radDurBlanch.UseVisualStyleBackColor = false;
            // 
            // radDurNoir
            // 
            this.radDurNoir.Appearance = System.Windows.Forms.Appearance.Button;
            this.radDurNoir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radDurNoir.Location = new System.Drawing.Point(6, 42);
            this.radDurNoir.Name = "radDurNoir";
            this.radDurNoir.Size = new System.Drawing.Size(63, 24);
            this.radDurNoir.TabIndex = 2;
            this.radDurNoir.Text = "Noir";
            this.radDurNoir.UseVisualStyleBackColor = false;
            // 
            // Experimental
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "Experimental";
            this.Size = new System.Drawing.Size(473, 291);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDenominator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumerator)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton CustomDurationRadioButton;
        private System.Windows.Forms.RadioButton radDurTolt;
        private System.Windows.Forms.CheckBox Dot3CheckBox;
        private System.Windows.Forms.CheckBox Dot2CheckBox;
        private System.Windows.Forms.NumericUpDown numDenominator;
        private System.Windows.Forms.RadioButton radDurRond;
        private System.Windows.Forms.RadioButton radDurCrosh;
        private System.Windows.Forms.NumericUpDown numNumerator;
        private System.Windows.Forms.CheckBox Dot1CheckBox;
        private System.Windows.Forms.RadioButton radDurDoubleCrosh;
        private System.Windows.Forms.RadioButton radDurBlanch;
        private System.Windows.Forms.RadioButton radDurNoir;
    }
}
