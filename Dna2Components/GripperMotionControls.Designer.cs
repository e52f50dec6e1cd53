namespace Dna2Components
{
    partial class GripperMotionControls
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
            this.label1 = new System.Windows.Forms.Label();
            this.buttonExtend = new System.Windows.Forms.Button();
            this.buttonRetract = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonUnload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(86, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Gripper Controls";
            // 
            // buttonExtend
            // 
            this.buttonExtend.Location = new System.Drawing.Point(33, 83);
            this.buttonExtend.Name = "buttonExtend";
            this.buttonExtend.Size = new System.Drawing.Size(87, 80);
            this.buttonExtend.TabIndex = 1;
            this.buttonExtend.Text = "Extend";
            this.buttonExtend.UseVisualStyleBackColor = true;
            // 
            // buttonRetract
            // 
            this.buttonRetract.Location = new System.Drawing.Point(33, 220);
            this.buttonRetract.Name = "buttonRetract";
            this.buttonRetract.Size = new System.Drawing.Size(87, 80);
            this.buttonRetract.TabIndex = 2;
            this.buttonRetract.Text = "Retract";
            this.buttonRetract.UseVisualStyleBackColor = true;
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(164, 83);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(87, 80);
            this.buttonLoad.TabIndex = 3;
            this.buttonLoad.Text = "Load";
            this.buttonLoad.UseVisualStyleBackColor = true;
            // 
            // buttonUnload
            // 
            this.buttonUnload.Location = new System.Drawing.Point(164, 220);
            this.buttonUnload.Name = "buttonUnload";
            this.buttonUnload.Size = new System.Drawing.Size(87, 80);
            this.buttonUnload.TabIndex = 4;
            this.buttonUnload.Text = "Unload";
            this.buttonUnload.UseVisualStyleBackColor = true;
            // 
            // GripperMotionControls
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonUnload);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonRetract);
            this.Controls.Add(this.buttonExtend);
            this.Controls.Add(this.label1);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(285, 350);
            this.Load += new System.EventHandler(this.UserControl1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonExtend;
        private System.Windows.Forms.Button buttonRetract;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonUnload;
    }
}
