namespace deGenerator
{
  partial class FormDeGenerator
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

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.textBoxTable33 = new System.Windows.Forms.TextBox();
      this.buttonTable33ToInt = new System.Windows.Forms.Button();
      this.buttonIntToTable33 = new System.Windows.Forms.Button();
      this.textBoxHsyncDelay = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxVsyncDelay = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.textBoxInterlaceOffset = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.textBoxActiveWidth = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.textBoxActiveHeight = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.textBox0x17_6_5 = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.textBoxVsyncDuration = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.textBoxVsyncPlacement = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.textBoxHsyncDuration = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.textBoxHsyncPlacement = new System.Windows.Forms.TextBox();
      this.buttonTable35ToInt = new System.Windows.Forms.Button();
      this.textBoxTable35 = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.textBoxMsb = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // textBoxTable33
      // 
      this.textBoxTable33.Location = new System.Drawing.Point(34, 26);
      this.textBoxTable33.Name = "textBoxTable33";
      this.textBoxTable33.Size = new System.Drawing.Size(192, 20);
      this.textBoxTable33.TabIndex = 0;
      // 
      // buttonTable33ToInt
      // 
      this.buttonTable33ToInt.Location = new System.Drawing.Point(34, 52);
      this.buttonTable33ToInt.Name = "buttonTable33ToInt";
      this.buttonTable33ToInt.Size = new System.Drawing.Size(37, 26);
      this.buttonTable33ToInt.TabIndex = 1;
      this.buttonTable33ToInt.Text = "v";
      this.buttonTable33ToInt.UseVisualStyleBackColor = true;
      this.buttonTable33ToInt.Click += new System.EventHandler(this.buttonDeToInt_Click);
      // 
      // buttonIntToTable33
      // 
      this.buttonIntToTable33.Location = new System.Drawing.Point(462, 52);
      this.buttonIntToTable33.Name = "buttonIntToTable33";
      this.buttonIntToTable33.Size = new System.Drawing.Size(83, 26);
      this.buttonIntToTable33.TabIndex = 2;
      this.buttonIntToTable33.Text = "make tables";
      this.buttonIntToTable33.UseVisualStyleBackColor = true;
      this.buttonIntToTable33.Click += new System.EventHandler(this.buttonIntToTables_Click);
      // 
      // textBoxHsyncDelay
      // 
      this.textBoxHsyncDelay.Location = new System.Drawing.Point(34, 84);
      this.textBoxHsyncDelay.Name = "textBoxHsyncDelay";
      this.textBoxHsyncDelay.Size = new System.Drawing.Size(100, 20);
      this.textBoxHsyncDelay.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(140, 87);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(64, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "HsyncDelay";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(140, 113);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(63, 13);
      this.label2.TabIndex = 6;
      this.label2.Text = "VsyncDelay";
      // 
      // textBoxVsyncDelay
      // 
      this.textBoxVsyncDelay.Location = new System.Drawing.Point(34, 110);
      this.textBoxVsyncDelay.Name = "textBoxVsyncDelay";
      this.textBoxVsyncDelay.Size = new System.Drawing.Size(100, 20);
      this.textBoxVsyncDelay.TabIndex = 5;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(140, 139);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(76, 13);
      this.label3.TabIndex = 8;
      this.label3.Text = "InterlaceOffset";
      // 
      // textBoxInterlaceOffset
      // 
      this.textBoxInterlaceOffset.Location = new System.Drawing.Point(34, 136);
      this.textBoxInterlaceOffset.Name = "textBoxInterlaceOffset";
      this.textBoxInterlaceOffset.Size = new System.Drawing.Size(100, 20);
      this.textBoxInterlaceOffset.TabIndex = 7;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(140, 165);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(65, 13);
      this.label4.TabIndex = 10;
      this.label4.Text = "ActiveWidth";
      // 
      // textBoxActiveWidth
      // 
      this.textBoxActiveWidth.Location = new System.Drawing.Point(34, 162);
      this.textBoxActiveWidth.Name = "textBoxActiveWidth";
      this.textBoxActiveWidth.Size = new System.Drawing.Size(100, 20);
      this.textBoxActiveWidth.TabIndex = 9;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(140, 191);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(68, 13);
      this.label5.TabIndex = 12;
      this.label5.Text = "ActiveHeight";
      // 
      // textBoxActiveHeight
      // 
      this.textBoxActiveHeight.Location = new System.Drawing.Point(34, 188);
      this.textBoxActiveHeight.Name = "textBoxActiveHeight";
      this.textBoxActiveHeight.Size = new System.Drawing.Size(100, 20);
      this.textBoxActiveHeight.TabIndex = 11;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(108, 10);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(45, 13);
      this.label6.TabIndex = 13;
      this.label6.Text = "table 33";
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(324, 10);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(45, 13);
      this.label7.TabIndex = 27;
      this.label7.Text = "table 35";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(356, 191);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(51, 13);
      this.label8.TabIndex = 26;
      this.label8.Text = "0x17[6:5]";
      // 
      // textBox0x17_6_5
      // 
      this.textBox0x17_6_5.Location = new System.Drawing.Point(250, 188);
      this.textBox0x17_6_5.Name = "textBox0x17_6_5";
      this.textBox0x17_6_5.Size = new System.Drawing.Size(100, 20);
      this.textBox0x17_6_5.TabIndex = 25;
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(356, 165);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(76, 13);
      this.label9.TabIndex = 24;
      this.label9.Text = "VsyncDuration";
      // 
      // textBoxVsyncDuration
      // 
      this.textBoxVsyncDuration.Location = new System.Drawing.Point(250, 162);
      this.textBoxVsyncDuration.Name = "textBoxVsyncDuration";
      this.textBoxVsyncDuration.Size = new System.Drawing.Size(100, 20);
      this.textBoxVsyncDuration.TabIndex = 23;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(356, 139);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(86, 13);
      this.label10.TabIndex = 22;
      this.label10.Text = "VsyncPlacement";
      // 
      // textBoxVsyncPlacement
      // 
      this.textBoxVsyncPlacement.Location = new System.Drawing.Point(250, 136);
      this.textBoxVsyncPlacement.Name = "textBoxVsyncPlacement";
      this.textBoxVsyncPlacement.Size = new System.Drawing.Size(100, 20);
      this.textBoxVsyncPlacement.TabIndex = 21;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(356, 113);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(77, 13);
      this.label11.TabIndex = 20;
      this.label11.Text = "HsyncDuration";
      // 
      // textBoxHsyncDuration
      // 
      this.textBoxHsyncDuration.Location = new System.Drawing.Point(250, 110);
      this.textBoxHsyncDuration.Name = "textBoxHsyncDuration";
      this.textBoxHsyncDuration.Size = new System.Drawing.Size(100, 20);
      this.textBoxHsyncDuration.TabIndex = 19;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(356, 87);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(87, 13);
      this.label12.TabIndex = 18;
      this.label12.Text = "HsyncPlacement";
      // 
      // textBoxHsyncPlacement
      // 
      this.textBoxHsyncPlacement.Location = new System.Drawing.Point(250, 84);
      this.textBoxHsyncPlacement.Name = "textBoxHsyncPlacement";
      this.textBoxHsyncPlacement.Size = new System.Drawing.Size(100, 20);
      this.textBoxHsyncPlacement.TabIndex = 17;
      // 
      // buttonTable35ToInt
      // 
      this.buttonTable35ToInt.Location = new System.Drawing.Point(250, 52);
      this.buttonTable35ToInt.Name = "buttonTable35ToInt";
      this.buttonTable35ToInt.Size = new System.Drawing.Size(37, 26);
      this.buttonTable35ToInt.TabIndex = 15;
      this.buttonTable35ToInt.Text = "v";
      this.buttonTable35ToInt.UseVisualStyleBackColor = true;
      this.buttonTable35ToInt.Click += new System.EventHandler(this.buttonTable35ToInt_Click);
      // 
      // textBoxTable35
      // 
      this.textBoxTable35.Location = new System.Drawing.Point(250, 26);
      this.textBoxTable35.Name = "textBoxTable35";
      this.textBoxTable35.Size = new System.Drawing.Size(192, 20);
      this.textBoxTable35.TabIndex = 14;
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(478, 10);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(52, 13);
      this.label13.TabIndex = 29;
      this.label13.Text = "table msb";
      // 
      // textBoxMsb
      // 
      this.textBoxMsb.Location = new System.Drawing.Point(462, 26);
      this.textBoxMsb.Name = "textBoxMsb";
      this.textBoxMsb.Size = new System.Drawing.Size(83, 20);
      this.textBoxMsb.TabIndex = 28;
      this.textBoxMsb.Text = "{0x00,0x00}";
      // 
      // FormDeGenerator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(561, 235);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.textBoxMsb);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.textBox0x17_6_5);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.textBoxVsyncDuration);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.textBoxVsyncPlacement);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.textBoxHsyncDuration);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.textBoxHsyncPlacement);
      this.Controls.Add(this.buttonTable35ToInt);
      this.Controls.Add(this.textBoxTable35);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.textBoxActiveHeight);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.textBoxActiveWidth);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.textBoxInterlaceOffset);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.textBoxVsyncDelay);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBoxHsyncDelay);
      this.Controls.Add(this.buttonIntToTable33);
      this.Controls.Add(this.buttonTable33ToInt);
      this.Controls.Add(this.textBoxTable33);
      this.Name = "Form1";
      this.Text = "Form1";
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.TextBox textBoxTable33;
    private System.Windows.Forms.Button buttonTable33ToInt;
    private System.Windows.Forms.Button buttonIntToTable33;
    private System.Windows.Forms.TextBox textBoxHsyncDelay;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBoxVsyncDelay;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBoxInterlaceOffset;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox textBoxActiveWidth;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox textBoxActiveHeight;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox textBox0x17_6_5;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox textBoxVsyncDuration;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox textBoxVsyncPlacement;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox textBoxHsyncDuration;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox textBoxHsyncPlacement;
    private System.Windows.Forms.Button buttonTable35ToInt;
    private System.Windows.Forms.TextBox textBoxTable35;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.TextBox textBoxMsb;
  }
}
