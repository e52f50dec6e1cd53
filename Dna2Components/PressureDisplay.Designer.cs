namespace Dna2Components
{
    partial class PressureDisplay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureDisplay));
            this.c1ChartPressure = new C1.Win.C1Chart.C1Chart();
            ((System.ComponentModel.ISupportInitialize)(this.c1ChartPressure)).BeginInit();
            this.SuspendLayout();
            // 
            // c1ChartPressure
            // 
            this.c1ChartPressure.BackColor = System.Drawing.Color.Transparent;
            this.c1ChartPressure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1ChartPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c1ChartPressure.Location = new System.Drawing.Point(0, 0);
            this.c1ChartPressure.Name = "c1ChartPressure";
            this.c1ChartPressure.PropBag = resources.GetString("c1ChartPressure.PropBag");
            this.c1ChartPressure.Size = new System.Drawing.Size(780, 537);
            this.c1ChartPressure.TabIndex = 0;
            // 
            // PressureDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 537);
            this.Controls.Add(this.c1ChartPressure);
            this.Name = "PressureDisplay";
            this.Text = "PressureDisplay";
            ((System.ComponentModel.ISupportInitialize)(this.c1ChartPressure)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1Chart.C1Chart c1ChartPressure;
    }
}
