/*
 * Shows a calibration form for the TC ejector: a numeric box sets a move distance, Up and Down jog
 * by that distance, Home and Goto Location send the ejector to fixed positions, and Save stores
 * the current position. Each button hands the stored nodes and the step description to a single
 * Handler_Utils routine and does no motion work itself. The constructor only builds the controls,
 * so Initialize must be called before the dialog is shown. Until then both nodes are null.
 */
namespace Dna2Components.Handler
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DotNet.Utils;
    using DotNet.Utils.FormsExt;
    using Dna2DLib;

    /// <summary>
    /// Dialog to calibrate the TC ejector.
    /// </summary>
    public class TCEjectorCalibrationDialog : Form
    {
        /// <summary>
        /// The step description, used for logging.
        /// </summary>
        private string _stepDescription;
        /// <summary>
        /// The handler x axis.
        /// </summary>
        private NodeContainer _xAxis;
        /// <summary>
        /// The ejector.
        /// </summary>
        private NodeContainer _ejector;

        /// <summary>
        /// Designer-created controls. The text box feeds _distance, and each button is wired to one
        /// click handler in InitializeComponent.
        /// </summary>
        private DotNet.Utils.FormsExt.NumericTextBox numericTextBoxDistance;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonDone;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.Button buttonGotoLoc;

        /// <summary>
        /// Distance to move in mm.
        /// </summary>
        private float _distance = 0;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TCEjectorCalibrationDialog"/> class.
        /// </summary>
        /// <param name="stepDescription">A human readable description of the step.</param>
        public TCEjectorCalibrationDialog(string stepDescription)
        {
            // Builds and wires the controls first, so every handler is attached before the form
            // can be shown.
            InitializeComponent();
            _stepDescription = stepDescription;
        }

        /// <summary>
        /// Initializes objects.
        /// </summary>
        /// <param name="xAxis">The handler x axis.</param>
        /// <param name="ejector">The ejector</param>
        public void Initialize(NodeContainer xAxis, NodeContainer ejector)
        {
            // Every button uses these two nodes. Calling Initialize again retargets all later
            // button presses.
            _xAxis = xAxis;
            _ejector = ejector;
        }

        /// <summary>
        /// Handles the done button.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void buttonDone_Click(object sender, EventArgs e)
        {
            // Homes before closing so the operator leaves with the ejector at home. If homing
            // throws, Close is never reached and the dialog stays open.
            Handler_Utils.HomeEjector(_xAxis, _ejector, _stepDescription);
            this.Close();
        }

        /// <summary>
        /// Up button signal handler.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            // Moves by the last valid distance typed, which is 0 until a number is entered. For
            // example, typing 1.5 and pressing Up requests a 1.5 mm move in the up direction.
            Handler_Utils.MoveHandler(_xAxis, _stepDescription, HandlerMotionDirections.EJECTOR_UP, _distance);
        }

        /// <summary>
        /// Down button signal handler.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            // Uses the same stored distance as Up, with the opposite direction.
            Handler_Utils.MoveHandler(_xAxis, _stepDescription, HandlerMotionDirections.EJECTOR_DOWN, _distance);
        }

        /// <summary>
        /// Save button signal handler.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Saving is given the x axis node only; the ejector node is not passed.
            Handler_Utils.SaveEjectorPosition(_xAxis, _stepDescription);
        }

        /// <summary>
        /// Updates the requested move distance.
        /// </summary>
        /// <param name="sender">The NumericTextBox which contains the new value.</param>
        /// <param name="e">Not used.</param>
        private void numericTextBoxDistance_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Text that float.Parse rejects, such as an empty box or a lone minus sign, is
                // swallowed, so _distance keeps its previous value. If the box holds 2 and is then
                // cleared, the next jog still moves 2 mm.
                _distance = float.Parse((sender as NumericTextBox).Text);
            }
            catch { }
        }

        /// <summary>
        /// Executes the home button.
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void buttonHome_Click(object sender, EventArgs e)
        {
            // Performs the same homing as Done but leaves the dialog open.
            Handler_Utils.HomeEjector(_xAxis, _ejector, _stepDescription);
        }

        /// <summary>
        /// Calls method to go to contact location
        /// </summary>
        /// <param name="sender">Not used.</param>
        /// <param name="e">Not used.</param>
        private void buttonGotoLoc_Click(object sender, EventArgs e)
        {
            // Passes both nodes, like homing, to reach the stored contact location.
            Handler_Utils.GotoEjectorContactLocation(_xAxis, _ejector, _stepDescription);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer code assigns it. The child controls are
            // disposed by base.Dispose through the Controls collection.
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
            this.numericTextBoxDistance = new DotNet.Utils.FormsExt.NumericTextBox();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonDone = new System.Windows.Forms.Button();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonGotoLoc = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // numericTextBoxDistance
            // 
            this.numericTextBoxDistance.AllowSpace = false;
            this.numericTextBoxDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericTextBoxDistance.Location = new System.Drawing.Point(172, 173);
            this.numericTextBoxDistance.Name = "numericTextBoxDistance";
            this.numericTextBoxDistance.Size = new System.Drawing.Size(70, 27);
            this.numericTextBoxDistance.TabIndex = 0;
            this.numericTextBoxDistance.TextChanged += new System.EventHandler(this.numericTextBoxDistance_TextChanged);
            // 
            // buttonUp
            // 
            this.buttonUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUp.Location = new System.Drawing.Point(172, 83);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(84, 58);
            this.buttonUp.TabIndex = 1;
            this.buttonUp.Text = "Up";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDown.Location = new System.Drawing.Point(172, 224);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(84, 58);
            this.buttonDown.TabIndex = 2;
            this.buttonDown.Text = "Down";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave.Location = new System.Drawing.Point(23, 325);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(84, 58);
            this.buttonSave.TabIndex = 3;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(130, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "TC Ejector Controls";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(248, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "mm";
            // 
            // buttonDone
            // 
            this.buttonDone.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDone.Location = new System.Drawing.Point(127, 325);
            this.buttonDone.Name = "buttonDone";
            this.buttonDone.Size = new System.Drawing.Size(84, 58);
            this.buttonDone.TabIndex = 6;
            this.buttonDone.Text = "Done";
            this.buttonDone.UseVisualStyleBackColor = true;
            this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
            // 
            // buttonHome
            // 
            this.buttonHome.Location = new System.Drawing.Point(231, 325);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.Size = new System.Drawing.Size(84, 58);
            this.buttonHome.TabIndex = 7;
            this.buttonHome.Text = "Home";
            this.buttonHome.UseVisualStyleBackColor = true;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // buttonGotoLoc
            // 
            this.buttonGotoLoc.Location = new System.Drawing.Point(335, 325);
            this.buttonGotoLoc.Name = "buttonGotoLoc";
            this.buttonGotoLoc.Size = new System.Drawing.Size(84, 58);
            this.buttonGotoLoc.TabIndex = 8;
            this.buttonGotoLoc.Text = "Goto Location";
            this.buttonGotoLoc.UseVisualStyleBackColor = true;
            this.buttonGotoLoc.Click += new System.EventHandler(this.buttonGotoLoc_Click);
            // 
            // TCEjectorCalibrationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 413);
            this.Controls.Add(this.buttonGotoLoc);
            this.Controls.Add(this.buttonHome);
            this.Controls.Add(this.buttonDone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.numericTextBoxDistance);
            this.Name = "TCEjectorCalibrationDialog";
            this.Text = "TCEjectorCalibration";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
