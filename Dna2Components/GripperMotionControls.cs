/*
 * A user control whose constructor builds a title label and four gripper buttons; its Load handler
 * is empty.
 */
using System;
using System.Windows.Forms;

namespace Dna2Components
{
    public partial class GripperMotionControls : UserControl
    {
        public GripperMotionControls()
        {
            InitializeComponent();
        }

        private void UserControl1_Load(object sender, EventArgs e)
        {
        }
    }
}
