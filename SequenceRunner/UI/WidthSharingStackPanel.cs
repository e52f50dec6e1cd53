using System.Windows;

namespace SequenceRunner.UI
{
    using System.Windows.Controls;

    /// <summary>
    /// Grid that shares its column width with columns in other grids.
    /// </summary>
    public sealed class WidthSharingStackPanel : Grid
    {
        #region ConstructionAndDestruction

        /// <summary>
        /// Initializes a new instance of the WidthSharingStackPanel class
        /// </summary>
        public WidthSharingStackPanel()
        {
            // Column groups become "Default0", "Default1" and so on, unless the prefix is
            // replaced.
            this.SharedSizeGroup = "Default";
        }

        #endregion

        #region OverridesWithResponsibilityInThisClass

        /// <summary>
        /// Refreshes the columns whenever
        /// this object's visual children change in the visual tree.
        /// </summary>
        /// <param name="visualAdded">The visual added.</param>
        /// <param name="visualRemoved">The visual removed.</param>
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);

            RefreshColumns();
        }

        #endregion

        #region ResponsibilityOfThisClass

        /// <summary>
        /// Adds or removes columns with shared size group names.
        /// </summary>
        private void RefreshColumns()
        {
            string[] columns = null;

            if (!string.IsNullOrEmpty(this.ColumnWidths))
            {
                columns = this.ColumnWidths.Split(',');
                // The width list is used only when it has exactly one entry per visual child;
                // otherwise every column keeps the default width.
                if (columns.Length != this.VisualChildrenCount)
                    columns = null;
            }

            // Columns are rebuilt from scratch on every child change, so indices always follow the
            // current child order.
            this.ColumnDefinitions.Clear();

            for (int i = 0; i < this.VisualChildrenCount; i++)
            {
                DependencyObject child = this.GetVisualChild(i);

                if (child is UIElement)
                {
                    // Child index i is also its column index, so a non-UIElement child leaves a
                    // gap in the numbering.
                    Grid.SetColumn((UIElement)child, i);

                    ColumnDefinition columnSharedSizeGroup = new ColumnDefinition();
                    columnSharedSizeGroup.SharedSizeGroup = this.SharedSizeGroup + i;

                    if (columns != null)
                    {
                        GridLengthConverter gridLengthConverter = new GridLengthConverter();
                        // Accepts strings such as "Auto", "2*" or "120"; an unparseable entry
                        // throws.
                        columnSharedSizeGroup.Width = (GridLength)gridLengthConverter.ConvertFromString(columns[i]);
                        // WPF treats star columns in a shared size group as Auto, so removing the
                        // group keeps them proportional.
                        if (columnSharedSizeGroup.Width.IsStar)
                            columnSharedSizeGroup.SharedSizeGroup = null;
                    }

                    this.ColumnDefinitions.Add(columnSharedSizeGroup);
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the prefix of the shared size group names given to the columns.
        /// </summary>
        public string SharedSizeGroup { get; set; }

        /// <summary>
        /// Comma-separated widths, one per child, e.g. "Auto,*,100".
        /// </summary>
        public string ColumnWidths { get; set; }

        #endregion
    }
}
