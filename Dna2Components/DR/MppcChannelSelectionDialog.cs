/*
 * Dialog that collects a data processing mode and a set of MPPC channels. OK and Cancel each set
 * DialogResult and close the form. Callers read Mode and ChannelsSelected after ShowDialog
 * returns.
 */
using System;
using System.Windows.Forms;

namespace Dna2Components.DR
{
    public partial class MppcChannelSelectionDialog : Form
    {
        /// <summary>
        /// Any state other than the two filtered options, including RawData or nothing checked,
        /// maps to RawData.
        /// </summary>
        public DetectorDataProcessingMode Mode
        {
            get
            {
                if (radioButtonFilteredPeak.Checked)
                    return DetectorDataProcessingMode.FilteringAndDecimatedPeak;
                else if (radioButtonFilteredRaw.Checked)
                    return DetectorDataProcessingMode.FilteringAndDecimatedRawData;
                else
                    return DetectorDataProcessingMode.RawData;
            }
        }

        /// <summary>
        /// Returns a new five-element array on each read, with index i for channel i+1. This
        /// matches the five-channel loops in the monitoring step.
        /// </summary>
        public bool[] ChannelsSelected
        {
            get
            {
                return new bool[] { checkBoxChannel1.Checked, checkBoxChannel2.Checked, checkBoxChannel3.Checked, checkBoxChannel4.Checked, checkBoxChannel5.Checked };
            }
        }

        public MppcChannelSelectionDialog()
        {
            InitializeComponent();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
