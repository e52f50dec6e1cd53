using System.Windows.Forms;

namespace Dna2Components.Handler
{
    partial class LifetimeTestDialog : Form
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
            this.iterationBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.stopButton = new System.Windows.Forms.Button();
            this.entry1CheckBox = new System.Windows.Forms.CheckBox();
            this.entry2CheckBox = new System.Windows.Forms.CheckBox();
            this.entry3CheckBox = new System.Windows.Forms.CheckBox();
            this.entry4CheckBox = new System.Windows.Forms.CheckBox();
            this.entry5CheckBox = new System.Windows.Forms.CheckBox();
            this.dgCheckBox = new System.Windows.Forms.CheckBox();
            this.rfidCheckBox = new System.Windows.Forms.CheckBox();
            this.tcCheckBox = new System.Windows.Forms.CheckBox();
            this.drCheckBox = new System.Windows.Forms.CheckBox();
            this.exit1CheckBox = new System.Windows.Forms.CheckBox();
            this.exit2CheckBox = new System.Windows.Forms.CheckBox();
            this.exit3CheckBox = new System.Windows.Forms.CheckBox();
            this.exit4CheckBox = new System.Windows.Forms.CheckBox();
            this.exit5CheckBox = new System.Windows.Forms.CheckBox();
            this.startButton = new System.Windows.Forms.Button();
            this.closeTCLidCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // iterationBox
            // 
            this.iterationBox.Location = new System.Drawing.Point(209, 186);
            this.iterationBox.Margin = new System.Windows.Forms.Padding(2);
            this.iterationBox.Name = "iterationBox";
            this.iterationBox.ReadOnly = true;
            this.iterationBox.Size = new System.Drawing.Size(71, 20);
            this.iterationBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(124, 189);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Iteration Count:";
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(213, 231);
            this.stopButton.Margin = new System.Windows.Forms.Padding(2);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(56, 42);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "Stop Test";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // entry1CheckBox
            // 
            this.entry1CheckBox.AutoSize = true;
            this.entry1CheckBox.Checked = true;
            this.entry1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.entry1CheckBox.Location = new System.Drawing.Point(44, 21);
            this.entry1CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.entry1CheckBox.Name = "entry1CheckBox";
            this.entry1CheckBox.Size = new System.Drawing.Size(108, 17);
            this.entry1CheckBox.TabIndex = 3;
            this.entry1CheckBox.Text = "Entry Hotel Slot 1";
            this.entry1CheckBox.UseVisualStyleBackColor = true;
            // 
            // entry2CheckBox
            // 
            this.entry2CheckBox.AutoSize = true;
            this.entry2CheckBox.Checked = true;
            this.entry2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.entry2CheckBox.Location = new System.Drawing.Point(44, 43);
            this.entry2CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.entry2CheckBox.Name = "entry2CheckBox";
            this.entry2CheckBox.Size = new System.Drawing.Size(108, 17);
            this.entry2CheckBox.TabIndex = 4;
            this.entry2CheckBox.Text = "Entry Hotel Slot 2";
            this.entry2CheckBox.UseVisualStyleBackColor = true;
            // 
            // entry3CheckBox
            // 
            this.entry3CheckBox.AutoSize = true;
            this.entry3CheckBox.Checked = true;
            this.entry3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.entry3CheckBox.Location = new System.Drawing.Point(44, 65);
            this.entry3CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.entry3CheckBox.Name = "entry3CheckBox";
            this.entry3CheckBox.Size = new System.Drawing.Size(108, 17);
            this.entry3CheckBox.TabIndex = 5;
            this.entry3CheckBox.Text = "Entry Hotel Slot 3";
            this.entry3CheckBox.UseVisualStyleBackColor = true;
            // 
            // entry4CheckBox
            // 
            this.entry4CheckBox.AutoSize = true;
            this.entry4CheckBox.Checked = true;
            this.entry4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.entry4CheckBox.Location = new System.Drawing.Point(44, 87);
            this.entry4CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.entry4CheckBox.Name = "entry4CheckBox";
            this.entry4CheckBox.Size = new System.Drawing.Size(108, 17);
            this.entry4CheckBox.TabIndex = 6;
            this.entry4CheckBox.Text = "Entry Hotel Slot 4";
            this.entry4CheckBox.UseVisualStyleBackColor = true;
            // 
            // entry5CheckBox
            // 
            this.entry5CheckBox.AutoSize = true;
            this.entry5CheckBox.Checked = true;
            this.entry5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.entry5CheckBox.Location = new System.Drawing.Point(44, 109);
            this.entry5CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.entry5CheckBox.Name = "entry5CheckBox";
            this.entry5CheckBox.Size = new System.Drawing.Size(108, 17);
            this.entry5CheckBox.TabIndex = 7;
            this.entry5CheckBox.Text = "Entry Hotel Slot 5";
            this.entry5CheckBox.UseVisualStyleBackColor = true;
            // 
            // dgCheckBox
            // 
            this.dgCheckBox.AutoSize = true;
            this.dgCheckBox.Checked = true;
            this.dgCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dgCheckBox.Location = new System.Drawing.Point(170, 21);
            this.dgCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.dgCheckBox.Name = "dgCheckBox";
            this.dgCheckBox.Size = new System.Drawing.Size(42, 17);
            this.dgCheckBox.TabIndex = 10;
            this.dgCheckBox.Text = "DG";
            this.dgCheckBox.UseVisualStyleBackColor = true;
            // 
            // rfidCheckBox
            // 
            this.rfidCheckBox.AutoSize = true;
            this.rfidCheckBox.Checked = true;
            this.rfidCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rfidCheckBox.Location = new System.Drawing.Point(172, 87);
            this.rfidCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.rfidCheckBox.Name = "rfidCheckBox";
            this.rfidCheckBox.Size = new System.Drawing.Size(51, 17);
            this.rfidCheckBox.TabIndex = 11;
            this.rfidCheckBox.Text = "RFID";
            this.rfidCheckBox.UseVisualStyleBackColor = true;
            // 
            // tcCheckBox
            // 
            this.tcCheckBox.AutoSize = true;
            this.tcCheckBox.Checked = true;
            this.tcCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tcCheckBox.Location = new System.Drawing.Point(172, 42);
            this.tcCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.tcCheckBox.Name = "tcCheckBox";
            this.tcCheckBox.Size = new System.Drawing.Size(40, 17);
            this.tcCheckBox.TabIndex = 12;
            this.tcCheckBox.Text = "TC";
            this.tcCheckBox.UseVisualStyleBackColor = true;
            this.tcCheckBox.CheckedChanged += new System.EventHandler(this.tcCheckBox_CheckedChanged);
            // 
            // drCheckBox
            // 
            this.drCheckBox.AutoSize = true;
            this.drCheckBox.Checked = true;
            this.drCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drCheckBox.Location = new System.Drawing.Point(172, 65);
            this.drCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.drCheckBox.Name = "drCheckBox";
            this.drCheckBox.Size = new System.Drawing.Size(42, 17);
            this.drCheckBox.TabIndex = 13;
            this.drCheckBox.Text = "DR";
            this.drCheckBox.UseVisualStyleBackColor = true;
            // 
            // exit1CheckBox
            // 
            this.exit1CheckBox.AutoSize = true;
            this.exit1CheckBox.Checked = true;
            this.exit1CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exit1CheckBox.Location = new System.Drawing.Point(259, 21);
            this.exit1CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.exit1CheckBox.Name = "exit1CheckBox";
            this.exit1CheckBox.Size = new System.Drawing.Size(101, 17);
            this.exit1CheckBox.TabIndex = 14;
            this.exit1CheckBox.Text = "Exit Hotel Slot 1";
            this.exit1CheckBox.UseVisualStyleBackColor = true;
            // 
            // exit2CheckBox
            // 
            this.exit2CheckBox.AutoSize = true;
            this.exit2CheckBox.Checked = true;
            this.exit2CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exit2CheckBox.Location = new System.Drawing.Point(259, 42);
            this.exit2CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.exit2CheckBox.Name = "exit2CheckBox";
            this.exit2CheckBox.Size = new System.Drawing.Size(101, 17);
            this.exit2CheckBox.TabIndex = 15;
            this.exit2CheckBox.Text = "Exit Hotel Slot 2";
            this.exit2CheckBox.UseVisualStyleBackColor = true;
            // 
            // exit3CheckBox
            // 
            this.exit3CheckBox.AutoSize = true;
            this.exit3CheckBox.Checked = true;
            this.exit3CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exit3CheckBox.Location = new System.Drawing.Point(259, 65);
            this.exit3CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.exit3CheckBox.Name = "exit3CheckBox";
            this.exit3CheckBox.Size = new System.Drawing.Size(101, 17);
            this.exit3CheckBox.TabIndex = 16;
            this.exit3CheckBox.Text = "Exit Hotel Slot 3";
            this.exit3CheckBox.UseVisualStyleBackColor = true;
            // 
            // exit4CheckBox
            // 
            this.exit4CheckBox.AutoSize = true;
            this.exit4CheckBox.Checked = true;
            this.exit4CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exit4CheckBox.Location = new System.Drawing.Point(259, 87);
            this.exit4CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.exit4CheckBox.Name = "exit4CheckBox";
            this.exit4CheckBox.Size = new System.Drawing.Size(101, 17);
            this.exit4CheckBox.TabIndex = 17;
            this.exit4CheckBox.Text = "Exit Hotel Slot 4";
            this.exit4CheckBox.UseVisualStyleBackColor = true;
            // 
            // exit5CheckBox
            // 
            this.exit5CheckBox.AutoSize = true;
            this.exit5CheckBox.Checked = true;
            this.exit5CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exit5CheckBox.Location = new System.Drawing.Point(259, 109);
            this.exit5CheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.exit5CheckBox.Name = "exit5CheckBox";
            this.exit5CheckBox.Size = new System.Drawing.Size(101, 17);
            this.exit5CheckBox.TabIndex = 18;
            this.exit5CheckBox.Text = "Exit Hotel Slot 5";
            this.exit5CheckBox.UseVisualStyleBackColor = true;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(136, 231);
            this.startButton.Margin = new System.Windows.Forms.Padding(2);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(56, 42);
            this.startButton.TabIndex = 21;
            this.startButton.Text = "Start Test";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // closeTCLidCheckBox
            // 
            this.closeTCLidCheckBox.AutoSize = true;
            this.closeTCLidCheckBox.Checked = true;
            this.closeTCLidCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.closeTCLidCheckBox.Location = new System.Drawing.Point(159, 150);
            this.closeTCLidCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.closeTCLidCheckBox.Name = "closeTCLidCheckBox";
            this.closeTCLidCheckBox.Size = new System.Drawing.Size(86, 17);
            this.closeTCLidCheckBox.TabIndex = 22;
            this.closeTCLidCheckBox.Text = "Close TC Lid";
            this.closeTCLidCheckBox.UseVisualStyleBackColor = true;
            // 
            // LifetimeTestDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 296);
            this.Controls.Add(this.closeTCLidCheckBox);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.exit5CheckBox);
            this.Controls.Add(this.exit4CheckBox);
            this.Controls.Add(this.exit3CheckBox);
            this.Controls.Add(this.exit2CheckBox);
            this.Controls.Add(this.exit1CheckBox);
            this.Controls.Add(this.drCheckBox);
            this.Controls.Add(this.tcCheckBox);
            this.Controls.Add(this.rfidCheckBox);
            this.Controls.Add(this.dgCheckBox);
            this.Controls.Add(this.entry5CheckBox);
            this.Controls.Add(this.entry4CheckBox);
            this.Controls.Add(this.entry3CheckBox);
            this.Controls.Add(this.entry2CheckBox);
            this.Controls.Add(this.entry1CheckBox);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.iterationBox);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "LifetimeTestDialog";
            this.Text = "LifetimeTestDialog";
            this.Load += new System.EventHandler(this.LifetimeTestDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox iterationBox;
        private Label label1;
        private Button stopButton;
        private CheckBox entry1CheckBox;
        private CheckBox entry2CheckBox;
        private CheckBox entry3CheckBox;
        private CheckBox entry4CheckBox;
        private CheckBox entry5CheckBox;
        private CheckBox dgCheckBox;
        private CheckBox rfidCheckBox;
        private CheckBox tcCheckBox;
        private CheckBox drCheckBox;
        private CheckBox exit1CheckBox;
        private CheckBox exit2CheckBox;
        private CheckBox exit3CheckBox;
        private CheckBox exit4CheckBox;
        private CheckBox exit5CheckBox;
        private Button startButton;
        private CheckBox closeTCLidCheckBox;
    }
}
