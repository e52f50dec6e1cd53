namespace Dna2Components.DR
{
    partial class MppcChannelSelectionDialog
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
            this.checkBoxChannel1 = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel2 = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel3 = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel4 = new System.Windows.Forms.CheckBox();
            this.checkBoxChannel5 = new System.Windows.Forms.CheckBox();
            this.radioButtonRaw = new System.Windows.Forms.RadioButton();
            this.radioButtonFilteredRaw = new System.Windows.Forms.RadioButton();
            this.radioButtonFilteredPeak = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxChannel1
            // 
            this.checkBoxChannel1.AutoSize = true;
            this.checkBoxChannel1.Location = new System.Drawing.Point(34, 69);
            this.checkBoxChannel1.Name = "checkBoxChannel1";
            this.checkBoxChannel1.Size = new System.Drawing.Size(94, 21);
            this.checkBoxChannel1.TabIndex = 0;
            this.checkBoxChannel1.Text = "Channel 1";
            this.checkBoxChannel1.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel2
            // 
            this.checkBoxChannel2.AutoSize = true;
            this.checkBoxChannel2.Location = new System.Drawing.Point(34, 96);
            this.checkBoxChannel2.Name = "checkBoxChannel2";
            this.checkBoxChannel2.Size = new System.Drawing.Size(94, 21);
            this.checkBoxChannel2.TabIndex = 1;
            this.checkBoxChannel2.Text = "Channel 2";
            this.checkBoxChannel2.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel3
            // 
            this.checkBoxChannel3.AutoSize = true;
            this.checkBoxChannel3.Location = new System.Drawing.Point(34, 123);
            this.checkBoxChannel3.Name = "checkBoxChannel3";
            this.checkBoxChannel3.Size = new System.Drawing.Size(94, 21);
            this.checkBoxChannel3.TabIndex = 2;
            this.checkBoxChannel3.Text = "Channel 3";
            this.checkBoxChannel3.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel4
            // 
            this.checkBoxChannel4.AutoSize = true;
            this.checkBoxChannel4.Location = new System.Drawing.Point(34, 150);
            this.checkBoxChannel4.Name = "checkBoxChannel4";
            this.checkBoxChannel4.Size = new System.Drawing.Size(94, 21);
            this.checkBoxChannel4.TabIndex = 3;
            this.checkBoxChannel4.Text = "Channel 4";
            this.checkBoxChannel4.UseVisualStyleBackColor = true;
            // 
            // checkBoxChannel5
            // 
            this.checkBoxChannel5.AutoSize = true;
            this.checkBoxChannel5.Location = new System.Drawing.Point(34, 177);
            this.checkBoxChannel5.Name = "checkBoxChannel5";
            this.checkBoxChannel5.Size = new System.Drawing.Size(94, 21);
            this.checkBoxChannel5.TabIndex = 4;
            this.checkBoxChannel5.Text = "Channel 5";
            this.checkBoxChannel5.UseVisualStyleBackColor = true;
            // 
            // radioButtonRaw
            // 
            this.radioButtonRaw.AutoSize = true;
            this.radioButtonRaw.Location = new System.Drawing.Point(211, 69);
            this.radioButtonRaw.Name = "radioButtonRaw";
            this.radioButtonRaw.Size = new System.Drawing.Size(86, 21);
            this.radioButtonRaw.TabIndex = 5;
            this.radioButtonRaw.TabStop = true;
            this.radioButtonRaw.Text = "RawData";
            this.radioButtonRaw.UseVisualStyleBackColor = true;
            // 
            // radioButtonFilteredRaw
            // 
            this.radioButtonFilteredRaw.AutoSize = true;
            this.radioButtonFilteredRaw.Location = new System.Drawing.Point(211, 97);
            this.radioButtonFilteredRaw.Name = "radioButtonFilteredRaw";
            this.radioButtonFilteredRaw.Size = new System.Drawing.Size(240, 21);
            this.radioButtonFilteredRaw.TabIndex = 6;
            this.radioButtonFilteredRaw.TabStop = true;
            this.radioButtonFilteredRaw.Text = "Filtered and Decimated Raw Data";
            this.radioButtonFilteredRaw.UseVisualStyleBackColor = true;
            // 
            // radioButtonFilteredPeak
            // 
            this.radioButtonFilteredPeak.AutoSize = true;
            this.radioButtonFilteredPeak.Location = new System.Drawing.Point(211, 125);
            this.radioButtonFilteredPeak.Name = "radioButtonFilteredPeak";
            this.radioButtonFilteredPeak.Size = new System.Drawing.Size(245, 21);
            this.radioButtonFilteredPeak.TabIndex = 7;
            this.radioButtonFilteredPeak.TabStop = true;
            this.radioButtonFilteredPeak.Text = "Filtered and Decimated Peak Data";
            this.radioButtonFilteredPeak.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(231, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "Data Processing Mode";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(136, 250);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 37);
            this.buttonOk.TabIndex = 9;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(275, 250);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 37);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 17);
            this.label2.TabIndex = 11;
            this.label2.Text = "MPPC Channels";
            // 
            // MppcChannelSelectionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 324);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.radioButtonFilteredPeak);
            this.Controls.Add(this.radioButtonFilteredRaw);
            this.Controls.Add(this.radioButtonRaw);
            this.Controls.Add(this.checkBoxChannel5);
            this.Controls.Add(this.checkBoxChannel4);
            this.Controls.Add(this.checkBoxChannel3);
            this.Controls.Add(this.checkBoxChannel2);
            this.Controls.Add(this.checkBoxChannel1);
            this.Name = "MppcChannelSelectionDialog";
            this.Text = "MppcChannelSelectionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox checkBoxChannel1;
        private System.Windows.Forms.CheckBox checkBoxChannel2;
        private System.Windows.Forms.CheckBox checkBoxChannel3;
        private System.Windows.Forms.CheckBox checkBoxChannel4;
        private System.Windows.Forms.CheckBox checkBoxChannel5;
        private System.Windows.Forms.RadioButton radioButtonRaw;
        private System.Windows.Forms.RadioButton radioButtonFilteredRaw;
        private System.Windows.Forms.RadioButton radioButtonFilteredPeak;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label2;
    }
}
