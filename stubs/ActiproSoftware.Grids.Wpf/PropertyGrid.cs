// Stand-in for ActiproSoftware.Windows.Controls.Grids.PropertyGrid (Actipro WPF Grids, commercial): the
// WinForms PropertyGrid in a WindowsFormsHost, showing and editing the properties of SelectedItem.
using System.Windows.Forms.Integration;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.actiprosoftware.com/winfx/xaml/grids", "ActiproSoftware.Windows.Controls.Grids")]

namespace ActiproSoftware.Windows.Controls.Grids
{
    public class PropertyGrid : WindowsFormsHost
    {
        private readonly System.Windows.Forms.PropertyGrid _grid = new System.Windows.Forms.PropertyGrid();

        public PropertyGrid()
        {
            Child = _grid;
        }

        public object SelectedItem
        {
            get { return _grid.SelectedObject; }
            set { _grid.SelectedObject = value; }
        }
    }
}
