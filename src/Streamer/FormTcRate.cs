/*
 * A small dialog for choosing the timecode frame rate. Each radio button's CheckedChanged handler
 * writes its rate into the public tctype field, and OK closes the dialog with DialogResult.OK so
 * the caller can read tctype afterwards.
 */
using System;
using System.Windows.Forms;

namespace Streamer
{
    public partial class FormTcRate : Form
    {
        public TCTYPE tctype = TCTYPE.TC30;

        public FormTcRate()
        {
            InitializeComponent();
        }

        private void radioButton24_CheckedChanged(object sender, EventArgs e)
        {
            tctype = TCTYPE.TC24;
        }

        private void radioButton25_CheckedChanged(object sender, EventArgs e)
        {
            tctype = TCTYPE.TC25;
        }

        private void radioButtonDf_CheckedChanged(object sender, EventArgs e)
        {
            tctype = TCTYPE.TCDF;
        }

        private void radioButton30_CheckedChanged(object sender, EventArgs e)
        {
            tctype = TCTYPE.TC30;
        }

        /// <summary>
        /// Every time the dialog is shown, the 30 button starts out checked, whatever was picked
        /// before.
        /// </summary>
        private void FormTcRate_Shown(object sender, EventArgs e)
        {
            radioButton30.Checked = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
