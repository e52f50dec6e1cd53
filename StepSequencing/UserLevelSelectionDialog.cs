/*
 * Lets the user pick Manufacturing, Service or Engineering with radio buttons in a small Windows
 * Forms dialog. The choice is read afterwards through the UserLevel property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static StepSequencing.Sequence;

namespace StepSequencing {
	public class UserLevelSelectionDialog : Form {
		private Label label1;
		private RadioButton mfgRadioButton;
		private RadioButton svcRadioButton;
		private RadioButton engRadioButton;
		private Button okButton;

		public UserLevel UserLevel {
			get {
				return _userLevel;
			}
		}
		/// <summary>
		/// Starts as Manufacturing to match the radio button checked in InitializeComponent, so
		/// closing without any change still yields a level.
		/// </summary>
		private UserLevel _userLevel = UserLevel.Manufacturing;

		private System.ComponentModel.IContainer components = null;

		public UserLevelSelectionDialog() {
			InitializeComponent();
		}

		private void svcRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			_userLevel = UserLevel.Service;
		}

		private void mfgRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			_userLevel = UserLevel.Manufacturing;
		}

		private void engRadioButton_CheckedChanged(object sender, System.EventArgs e) {
			_userLevel = UserLevel.Engineering;
		}

		/// <summary>
		/// Only closes the form and sets no DialogResult, so UserLevel holds the last selection
		/// however the dialog was closed.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e) {
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label1 = new Label();
			this.mfgRadioButton = new RadioButton();
			this.svcRadioButton = new RadioButton();
			this.engRadioButton = new RadioButton();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new Point(44, 30);
			this.label1.Name = "label1";
			this.label1.Size = new Size(231, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Specify user access level:";
			// 
			// mfgRadioButton
			// 
			this.mfgRadioButton.AutoSize = true;
			this.mfgRadioButton.Checked = true;
			this.mfgRadioButton.Location = new Point(100, 73);
			this.mfgRadioButton.Name = "mfgRadioButton";
			this.mfgRadioButton.Size = new Size(119, 21);
			this.mfgRadioButton.TabIndex = 1;
			this.mfgRadioButton.TabStop = true;
			this.mfgRadioButton.Text = "Manufacturing";
			this.mfgRadioButton.UseVisualStyleBackColor = true;
			this.mfgRadioButton.CheckedChanged += new EventHandler(this.mfgRadioButton_CheckedChanged);
			// 
			// svcRadioButton
			// 
			this.svcRadioButton.AutoSize = true;
			this.svcRadioButton.Location = new Point(100, 100);
			this.svcRadioButton.Name = "svcRadioButton";
			this.svcRadioButton.Size = new Size(76, 21);
			this.svcRadioButton.TabIndex = 2;
			this.svcRadioButton.Text = "Service";
			this.svcRadioButton.UseVisualStyleBackColor = true;
			this.svcRadioButton.CheckedChanged += new EventHandler(this.svcRadioButton_CheckedChanged);
			// 
			// engRadioButton
			// 
			this.engRadioButton.AutoSize = true;
			this.engRadioButton.Location = new Point(100, 127);
			this.engRadioButton.Name = "engRadioButton";
			this.engRadioButton.Size = new Size(105, 21);
			this.engRadioButton.TabIndex = 3;
			this.engRadioButton.Text = "Engineering";
			this.engRadioButton.UseVisualStyleBackColor = true;
			this.engRadioButton.CheckedChanged += new EventHandler(this.engRadioButton_CheckedChanged);
			// 
			// okButton
			// 
			this.okButton.Location = new Point(122, 179);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(75, 30);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// UserLevelSelectionDialog
			// 
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(319, 241);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.engRadioButton);
			this.Controls.Add(this.svcRadioButton);
			this.Controls.Add(this.mfgRadioButton);
			this.Controls.Add(this.label1);
			this.Name = "UserLevelSelectionDialog";
			this.Text = "Specify User Access Level";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
