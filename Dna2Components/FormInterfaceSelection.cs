/*
 * Presents a fixed-size dialog where the user picks how to reach the DNA2 board: CAN, a serial
 * port, or a network address and port. On load it fills the serial combo box asynchronously with
 * port names matched to "USB Serial Port" and selects the first one. Each button handler records
 * its choice in SelectedInterface and the related public properties, which the caller reads after
 * the dialog returns. The CAN and serial handlers also set DialogResult to OK and close the form.
 * Errors in the serial path are logged and shown in a message box instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DotNet.Utils.FormsExt;
using DotNet.Utils.SystemExt;
using NLog;
using Logger = NLog.Logger;
using ExceptionsEx = DotNet.Utils.SystemExt.ExceptionsEx; 

namespace Dna2Components
{
    /// <summary>
    ///     Pop up form to ask the user what hw interface is to be used to communicate with DNA2.
    /// </summary>
    /// <remarks>
    ///     This form is used to ask the user if he want the DNA software to
    ///     comunicate with a DNA2 service board either using RS232, CAN or Ethernet
    /// </remarks>
    public class FormInterfaceSelection : Form
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private Label label1;
        private ComboBox comboBoxSerial;
        private Button buttonUseSerial;
        private Button buttonUseCan;
        private Button buttonUseEthernet;
        private Label label2;
        private TextBox textBoxIpAddress;
        private Label label3;
        private TextBox textBoxIpPort;
        private IContainer components = null;

        /// <summary>
        /// Read by the caller once the dialog is done; the constructor sets it to Rs232Async, so it
        /// keeps that value if the form closes without any button being pressed.
        /// </summary>
        public Dna2Interfaces SelectedInterface { get; set; }
        public string SerialInterface { get; set; }
        public string NetworkIpAddress { get; set; }
        public int NetworkPort { get; set; }

        public FormInterfaceSelection()
        {
            InitializeComponent();
            SelectedInterface = Dna2Interfaces.Rs232Async;
        }

        /// <summary>
        /// This is async void because it is a Load event handler; the combo box stays empty until
        /// the port query finishes, and stays empty if the query returns null or no names.
        /// </summary>
        async void FormInterfaceSelection_Load(object sender, EventArgs e)
        {
            string[] availableComPorts = await ComPortInfo.GetAvailablePortNamesForDevice("USB Serial Port");
            if (availableComPorts != null && availableComPorts.Length > 0)
            {
                comboBoxSerial.Items.AddRange(availableComPorts);
                comboBoxSerial.SelectedIndex = 0;
            }
        }

        private void buttonUseCan_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.SelectedInterface = Dna2Interfaces.Komodo;
            this.Close();
        }

        private void ShowException( Exception ex )
        {
            string msg = ex.GetType() + ":\n" + ExceptionsEx.UnpackExceptions( ex );
            Log.Error( msg );
            Log.Error( ex );
            FlexibleMessageBox.Show( this, msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        private void buttonUseSerial_Click(object sender, EventArgs e)
        {
            try
            {
                // Guards the serial path: with no listed ports SelectedItem would be null, so
                // throwing here sends the user to ShowException and the form stays open.
                if (this.comboBoxSerial.Items.Count == 0) throw new SystemException("No serial ports available");
                this.DialogResult = DialogResult.OK;
                this.SelectedInterface = Dna2Interfaces.Rs232Async;
                this.SerialInterface = this.comboBoxSerial.SelectedItem.ToString();
                this.Close();
            }
            catch ( Exception ex)
            {
                ShowException( ex );
            }
        }

        private void buttonUseEthernet_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.SelectedInterface = Dna2Interfaces.Network;
            this.NetworkIpAddress = textBoxIpAddress.Text;
            // The parse result is ignored, so text that is not an integer, such as "88a8", leaves
            // NetworkPort at 0.
            int.TryParse( textBoxIpPort.Text, out var networkPort);
            this.NetworkPort = networkPort;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.comboBoxSerial = new ComboBox();
            this.buttonUseSerial = new Button();
            this.buttonUseCan = new Button();
            this.buttonUseEthernet = new Button();
            this.label2 = new Label();
            this.textBoxIpAddress = new TextBox();
            this.label3 = new Label();
            this.textBoxIpPort = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(184, 291);
            this.label1.Margin = new Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 31);
            this.label1.TabIndex = 8;
            this.label1.Text = "Port:";
            // 
            // comboBoxSerial
            // 
            this.comboBoxSerial.FormattingEnabled = true;
            this.comboBoxSerial.Location = new Point(242, 287);
            this.comboBoxSerial.Margin = new Padding(6);
            this.comboBoxSerial.Name = "comboBoxSerial";
            this.comboBoxSerial.Size = new Size(146, 38);
            this.comboBoxSerial.TabIndex = 7;
            // 
            // buttonUseSerial
            // 
            this.buttonUseSerial.Location = new Point(15, 267);
            this.buttonUseSerial.Margin = new Padding(6);
            this.buttonUseSerial.Name = "buttonUseSerial";
            this.buttonUseSerial.Size = new Size(135, 78);
            this.buttonUseSerial.TabIndex = 6;
            this.buttonUseSerial.Text = "Use Serial";
            this.buttonUseSerial.UseVisualStyleBackColor = true;
            this.buttonUseSerial.Click += new EventHandler(this.buttonUseSerial_Click);
            // 
            // buttonUseCan
            // 
            this.buttonUseCan.Location = new Point(15, 15);
            this.buttonUseCan.Margin = new Padding(6);
            this.buttonUseCan.Name = "buttonUseCan";
            this.buttonUseCan.Size = new Size(135, 78);
            this.buttonUseCan.TabIndex = 5;
            this.buttonUseCan.Text = "Use CAN";
            this.buttonUseCan.UseVisualStyleBackColor = true;
            this.buttonUseCan.Click += new EventHandler(this.buttonUseCan_Click);
            // 
            // buttonUseEthernet
            // 
            this.buttonUseEthernet.Location = new Point(15, 147);
            this.buttonUseEthernet.Margin = new Padding(6);
            this.buttonUseEthernet.Name = "buttonUseEthernet";
            this.buttonUseEthernet.Size = new Size(135, 78);
            this.buttonUseEthernet.TabIndex = 9;
            this.buttonUseEthernet.Text = "Use Ethernet";
            this.buttonUseEthernet.UseVisualStyleBackColor = true;
            this.buttonUseEthernet.Click += new EventHandler(this.buttonUseEthernet_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(184, 147);
            this.label2.Name = "label2";
            this.label2.Size = new Size(147, 31);
            this.label2.TabIndex = 10;
            this.label2.Text = "IP Address";
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new Point(328, 147);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new Size(145, 37);
            this.textBoxIpAddress.TabIndex = 11;
            this.textBoxIpAddress.Text = "10.3.98.22";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(267, 190);
            this.label3.Name = "label3";
            this.label3.Size = new Size(64, 31);
            this.label3.TabIndex = 12;
            this.label3.Text = "Port";
            // 
            // textBoxIpPort
            // 
            this.textBoxIpPort.Location = new Point(328, 190);
            this.textBoxIpPort.Name = "textBoxIpPort";
            this.textBoxIpPort.Size = new Size(76, 37);
            this.textBoxIpPort.TabIndex = 13;
            this.textBoxIpPort.Text = "8888";
            // 
            // FormInterfaceSelection
            // 
            this.AutoScaleDimensions = new SizeF(15F, 30F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(510, 374);
            this.Controls.Add(this.textBoxIpPort);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxIpAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonUseEthernet);
            this.Controls.Add(this.comboBoxSerial);
            this.Controls.Add(this.buttonUseSerial);
            this.Controls.Add(this.buttonUseCan);
            this.Controls.Add(this.label1);
            this.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(6);
            this.Name = "FormInterfaceSelection";
            this.Text = "DNA2 Interface selection";
            this.Load += new EventHandler(this.FormInterfaceSelection_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
