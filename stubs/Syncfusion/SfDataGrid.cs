// Stand-in for Syncfusion's WPF control SfDataGrid (a paid suite no package registry serves),
// written from what this project calls: ItemsSource, AutoGenerateColumns, BorderBrush, FontSize
// and Columns.Add come from DataGrid; GridLinesVisibility, HeaderLinesVisibility and HeaderStyle
// are Syncfusion's. Like SfDataGrid it shows no row headers and no add-new row.
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Grid
{
    public class SfDataGrid : DataGrid
    {
        private GridLinesVisibility gridLinesVisibility = GridLinesVisibility.Both;
        private Style headerStyle;

        public SfDataGrid()
        {
            HeadersVisibility = DataGridHeadersVisibility.Column;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            Columns.CollectionChanged += OnColumnsChanged;
        }

        public new GridLinesVisibility GridLinesVisibility
        {
            get
            {
                return gridLinesVisibility;
            }
            set
            {
                gridLinesVisibility = value;
                switch (value)
                {
                    case GridLinesVisibility.Both:
                        base.GridLinesVisibility = DataGridGridLinesVisibility.All;
                        break;
                    case GridLinesVisibility.Horizontal:
                        base.GridLinesVisibility = DataGridGridLinesVisibility.Horizontal;
                        break;
                    case GridLinesVisibility.Vertical:
                        base.GridLinesVisibility = DataGridGridLinesVisibility.Vertical;
                        break;
                    default:
                        base.GridLinesVisibility = DataGridGridLinesVisibility.None;
                        break;
                }
            }
        }

        // Kept for the callers; a DataGrid has no separate lines setting for its header row.
        public GridLinesVisibility HeaderLinesVisibility { get; set; } = GridLinesVisibility.Both;

        // Applied as the column header style (so it must suit a DataGridColumnHeader).
        public Style HeaderStyle
        {
            get
            {
                return headerStyle;
            }
            set
            {
                headerStyle = value;
                ColumnHeaderStyle = value;
                foreach (DataGridColumn column in Columns)
                {
                    (column as GridColumn)?.ApplyHeaderStyle();
                }
            }
        }

        private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems == null)
            {
                return;
            }
            foreach (object item in e.NewItems)
            {
                if (item is GridColumn column)
                {
                    column.Owner = this;
                    column.ApplyHeaderStyle();
                }
            }
        }
    }
}
