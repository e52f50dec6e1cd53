using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace GenericComponents
{
    partial class VisualInstructionsDialog
    {
        private bool _firstPaint = true;
        private DateTime _formPainted = DateTime.MaxValue;
        private TimeSpan _waitBeforeAutoSizeFalse = new TimeSpan(0,0,1);
        private readonly List<FileInfo> _images = new List<FileInfo>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="caption">Windows caption</param>
        /// <param name="instructions">Text box containing instructions for images</param>
        /// <param name="images">paths to images to display</param>
        public VisualInstructionsDialog(string caption, string instructions, params string[] images)
        {
            _wasCancelled = true; 
            InitializeComponent();
            Text = caption;
            lblInstructions.Text = instructions;
            foreach (var image in images)
            {
                _images.Add(new FileInfo(image));
            }
            _currentImageIdx = 0;
            SetImage();
            SetButtonVisibilities();

        }


        private void btnPreviousImage_Click(object sender, EventArgs e)
        {
            if (_currentImageIdx > 0)
            {
                _currentImageIdx--;
            }
            SetButtonVisibilities();
            SetImage();
        }

        private void btnNextImage_Click(object sender, EventArgs e)
        {
            if (_currentImageIdx < _images.Count - 1)
            {
                _currentImageIdx++;
            }
            SetButtonVisibilities();
            SetImage();
        }

        private void SetButtonVisibilities()
        {
            btnPreviousImage.Visible = _currentImageIdx > 0;
            btnNextImage.Visible = _currentImageIdx < _images.Count-1;
        }

        private void SetImage()
        {
            if ((_currentImageIdx >= 0) && (_currentImageIdx < _images.Count) && (_images[_currentImageIdx].Exists))
            {
                picImage.ImageLocation = _images[_currentImageIdx].FullName;
                SetImagePanelVisibility(true);
            }
            else
            {
                SetImagePanelVisibility(false);
            }

        }

        /// <summary>
        /// Close the dialog and register opeartor has completed.  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            _wasCancelled = false;
            Close();
        }

        private void SetImagePanelVisibility(bool visible)
        {
            picImage.Visible = visible;
            if (visible) 
                _tableLayoutPanel1.RowStyles[0].Height = 100.0f;
            else
                _tableLayoutPanel1.RowStyles[0].Height = 0.0f;
        }

        private void VisualInstructionsDialog_Resize(object sender, EventArgs e)
        {
            if (AutoSize && (DateTime.UtcNow - _formPainted) > _waitBeforeAutoSizeFalse)
            {
                AutoSize = false;
            }
        }

        private void VisualInstructionsDialog_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (_firstPaint)
            {
                _firstPaint = false;
                _formPainted = DateTime.UtcNow;

            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualInstructionsDialog));
            this.lblInstructions = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.btnPreviousImage = new System.Windows.Forms.Button();
            this.btnNextImage = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this._tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this._tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstructions.Location = new System.Drawing.Point(537, 685);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(150, 37);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "label1";
            // 
            // picImage
            // 
            this._tableLayoutPanel1.SetColumnSpan(this.picImage, 5);
            this.picImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picImage.Location = new System.Drawing.Point(6, 6);
            this.picImage.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(1214, 673);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 1;
            this.picImage.TabStop = false;
            // 
            // btnPreviousImage
            // 
            this.btnPreviousImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreviousImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreviousImage.BackgroundImage")));
            this.btnPreviousImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPreviousImage.Location = new System.Drawing.Point(6, 728);
            this.btnPreviousImage.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnPreviousImage.Name = "btnPreviousImage";
            this.btnPreviousImage.Size = new System.Drawing.Size(150, 112);
            this.btnPreviousImage.TabIndex = 2;
            this.btnPreviousImage.UseVisualStyleBackColor = true;
            this.btnPreviousImage.Click += new System.EventHandler(this.btnPreviousImage_Click);
            // 
            // btnNextImage
            // 
            this.btnNextImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNextImage.BackgroundImage")));
            this.btnNextImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNextImage.Location = new System.Drawing.Point(1070, 728);
            this.btnNextImage.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnNextImage.Name = "btnNextImage";
            this.btnNextImage.Size = new System.Drawing.Size(150, 112);
            this.btnNextImage.TabIndex = 3;
            this.btnNextImage.UseVisualStyleBackColor = true;
            this.btnNextImage.Click += new System.EventHandler(this.btnNextImage_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDone.Location = new System.Drawing.Point(537, 796);
            this.btnDone.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(150, 44);
            this.btnDone.TabIndex = 4;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.button1_Click);
            // 
            // tableLayoutPanel1
            // 
            this._tableLayoutPanel1.AutoSize = true;
            this._tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayoutPanel1.ColumnCount = 5;
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 202F));
            this._tableLayoutPanel1.Controls.Add(this.picImage, 0, 0);
            this._tableLayoutPanel1.Controls.Add(this.btnPreviousImage, 0, 2);
            this._tableLayoutPanel1.Controls.Add(this.btnNextImage, 4, 2);
            this._tableLayoutPanel1.Controls.Add(this.btnDone, 2, 2);
            this._tableLayoutPanel1.Controls.Add(this.lblInstructions, 2, 1);
            this._tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this._tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this._tableLayoutPanel1.Name = "tableLayoutPanel1";
            this._tableLayoutPanel1.RowCount = 3;
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayoutPanel1.Size = new System.Drawing.Size(1226, 846);
            this._tableLayoutPanel1.TabIndex = 5;
            // 
            // VisualInstructionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1226, 846);
            this.Controls.Add(this._tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.Name = "VisualInstructionsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VisualInstructionsDialog";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VisualInstructionsDialog_Paint);
            this.Resize += new System.EventHandler(this.VisualInstructionsDialog_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this._tableLayoutPanel1.ResumeLayout(false);
            this._tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Button btnPreviousImage;
        private System.Windows.Forms.Button btnNextImage;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel1;
    }
}
