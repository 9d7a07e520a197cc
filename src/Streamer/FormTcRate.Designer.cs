namespace Streamer
{
    public partial class FormTcRate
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
            this.radioButton24 = new System.Windows.Forms.RadioButton();
            this.radioButton25 = new System.Windows.Forms.RadioButton();
            this.radioButtonDf = new System.Windows.Forms.RadioButton();
            this.radioButton30 = new System.Windows.Forms.RadioButton();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButton24
            // 
            this.radioButton24.AutoSize = true;
            this.radioButton24.Location = new System.Drawing.Point(12, 12);
            this.radioButton24.Name = "radioButton24";
            this.radioButton24.Size = new System.Drawing.Size(37, 17);
            this.radioButton24.TabIndex = 1;
            this.radioButton24.TabStop = true;
            this.radioButton24.Text = "24";
            this.radioButton24.UseVisualStyleBackColor = true;
            this.radioButton24.CheckedChanged += new System.EventHandler(this.radioButton24_CheckedChanged);
            // 
            // radioButton25
            // 
            this.radioButton25.AutoSize = true;
            this.radioButton25.Location = new System.Drawing.Point(12, 35);
            this.radioButton25.Name = "radioButton25";
            this.radioButton25.Size = new System.Drawing.Size(37, 17);
            this.radioButton25.TabIndex = 2;
            this.radioButton25.TabStop = true;
            this.radioButton25.Text = "25";
            this.radioButton25.UseVisualStyleBackColor = true;
            this.radioButton25.CheckedChanged += new System.EventHandler(this.radioButton25_CheckedChanged);
            // 
            // radioButtonDf
            // 
            this.radioButtonDf.AutoSize = true;
            this.radioButtonDf.Location = new System.Drawing.Point(12, 58);
            this.radioButtonDf.Name = "radioButtonDf";
            this.radioButtonDf.Size = new System.Drawing.Size(75, 17);
            this.radioButtonDf.TabIndex = 3;
            this.radioButtonDf.TabStop = true;
            this.radioButtonDf.Text = "drop frame";
            this.radioButtonDf.UseVisualStyleBackColor = true;
            this.radioButtonDf.CheckedChanged += new System.EventHandler(this.radioButtonDf_CheckedChanged);
            // 
            // radioButton30
            // 
            this.radioButton30.AutoSize = true;
            this.radioButton30.Checked = true;
            this.radioButton30.Location = new System.Drawing.Point(12, 81);
            this.radioButton30.Name = "radioButton30";
            this.radioButton30.Size = new System.Drawing.Size(37, 17);
            this.radioButton30.TabIndex = 4;
            this.radioButton30.TabStop = true;
            this.radioButton30.Text = "30";
            this.radioButton30.UseVisualStyleBackColor = true;
            this.radioButton30.CheckedChanged += new System.EventHandler(this.radioButton30_CheckedChanged);
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(125, 68);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 5;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormTcRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 103);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.radioButton30);
            this.Controls.Add(this.radioButtonDf);
            this.Controls.Add(this.radioButton25);
            this.Controls.Add(this.radioButton24);
            this.Name = "FormTcRate";
            this.Text = "TC frames per second";
            this.Shown += new System.EventHandler(this.FormTcRate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.RadioButton radioButton24;
        private System.Windows.Forms.RadioButton radioButton25;
        private System.Windows.Forms.RadioButton radioButtonDf;
        private System.Windows.Forms.RadioButton radioButton30;
        private System.Windows.Forms.Button buttonOk;

        #endregion
    }
}
