/*
 * Modal checkbox dialog for picking any combination of five optical channels. The OK button only
 * closes the form. Afterwards the caller reads the five Selected properties, each of which reports
 * its checkbox's Checked state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dna2Components.DR
{
    public class ChannelSelectionDialog : Form
    {

        private IContainer components = null;
        private CheckBox famCheckBox;
        private CheckBox hexCheckBox;
        private CheckBox redCheckBox;
        private CheckBox chan5CheckBox;
        private CheckBox nirCheckBox;
        private Button okButton;

        public ChannelSelectionDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read after the dialog closes; the checkbox keeps its state because Close does not
        /// dispose the controls of a form shown with ShowDialog.
        /// </summary>
        public bool FamSelected
        { 
            get
            {
               return famCheckBox.Checked;
            }
        }

        public bool HexSelected
        {
            get
            {
                return hexCheckBox.Checked;
            }
        }

        public bool RedSelected
        {
            get
            {
                return redCheckBox.Checked;
            }
        }

        public bool NirSelected
        {
            get
            {
                return nirCheckBox.Checked;
            }
        }

        public bool Channel5Selected
        {
            get
            {
                return chan5CheckBox.Checked;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Channel 5 is created before Channel 4 but placed below it (y 159 against 125), and its
        /// TabIndex 3 comes before NIR's 4, so tabbing visits Channel 5 before Channel 4.
        /// </summary>
        private void InitializeComponent()
        {
            this.famCheckBox = new System.Windows.Forms.CheckBox();
            this.hexCheckBox = new System.Windows.Forms.CheckBox();
            this.redCheckBox = new System.Windows.Forms.CheckBox();
            this.chan5CheckBox = new System.Windows.Forms.CheckBox();
            this.nirCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // famCheckBox
            // 
            this.famCheckBox.AutoSize = true;
            this.famCheckBox.Location = new System.Drawing.Point(43, 23);
            this.famCheckBox.Name = "famCheckBox";
            this.famCheckBox.Size = new System.Drawing.Size(135, 21);
            this.famCheckBox.TabIndex = 0;
            this.famCheckBox.Text = "Channel 1 - FAM";
            this.famCheckBox.UseVisualStyleBackColor = true;
            // 
            // hexCheckBox
            // 
            this.hexCheckBox.AutoSize = true;
            this.hexCheckBox.Location = new System.Drawing.Point(43, 57);
            this.hexCheckBox.Name = "hexCheckBox";
            this.hexCheckBox.Size = new System.Drawing.Size(135, 21);
            this.hexCheckBox.TabIndex = 1;
            this.hexCheckBox.Text = "Channel 2 - HEX";
            this.hexCheckBox.UseVisualStyleBackColor = true;
            // 
            // redCheckBox
            // 
            this.redCheckBox.AutoSize = true;
            this.redCheckBox.Location = new System.Drawing.Point(43, 91);
            this.redCheckBox.Name = "redCheckBox";
            this.redCheckBox.Size = new System.Drawing.Size(133, 21);
            this.redCheckBox.TabIndex = 2;
            this.redCheckBox.Text = "Channel 3 - Red";
            this.redCheckBox.UseVisualStyleBackColor = true;
            // 
            // chan5CheckBox
            // 
            this.chan5CheckBox.AutoSize = true;
            this.chan5CheckBox.Location = new System.Drawing.Point(43, 159);
            this.chan5CheckBox.Name = "chan5CheckBox";
            this.chan5CheckBox.Size = new System.Drawing.Size(94, 21);
            this.chan5CheckBox.TabIndex = 3;
            this.chan5CheckBox.Text = "Channel 5";
            this.chan5CheckBox.UseVisualStyleBackColor = true;
            // 
            // nirCheckBox
            // 
            this.nirCheckBox.AutoSize = true;
            this.nirCheckBox.Location = new System.Drawing.Point(43, 125);
            this.nirCheckBox.Name = "nirCheckBox";
            this.nirCheckBox.Size = new System.Drawing.Size(130, 21);
            this.nirCheckBox.TabIndex = 4;
            this.nirCheckBox.Text = "Channel 4 - NIR";
            this.nirCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(73, 206);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 32);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // ChannelSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 266);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.nirCheckBox);
            this.Controls.Add(this.chan5CheckBox);
            this.Controls.Add(this.redCheckBox);
            this.Controls.Add(this.hexCheckBox);
            this.Controls.Add(this.famCheckBox);
            this.Name = "ChannelSelectionDialog";
            this.Text = "ChannelSelectionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
