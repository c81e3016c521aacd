// Stand-in for Syncfusion's WPF grid column base GridColumn (a paid suite no package registry
// serves), written from what this project calls: MappingName, HeaderText, ColumnSizer,
// HorizontalHeaderContentAlignment and TextAlignment, mapped onto a DataGridTextColumn.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Syncfusion.UI.Xaml.Grid
{
    public abstract class GridColumn : DataGridTextColumn
    {
        private string mappingName;
        private GridLengthUnitType columnSizer = GridLengthUnitType.None;
        private HorizontalAlignment? headerAlignment;
        private TextAlignment textAlignment = TextAlignment.Left;

        internal SfDataGrid Owner { get; set; }

        // The row object's property this column shows and edits.
        public string MappingName
        {
            get
            {
                return mappingName;
            }
            set
            {
                mappingName = value;
                SortMemberPath = value;
                Binding = new Binding(value) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.Explicit };
            }
        }

        public string HeaderText
        {
            get
            {
                return Header as string;
            }
            set
            {
                Header = value;
            }
        }

        public GridLengthUnitType ColumnSizer
        {
            get
            {
                return columnSizer;
            }
            set
            {
                columnSizer = value;
                switch (value)
                {
                    case GridLengthUnitType.Auto:
                        Width = DataGridLength.Auto;
                        break;
                    case GridLengthUnitType.SizeToCells:
                        Width = DataGridLength.SizeToCells;
                        break;
                    case GridLengthUnitType.SizeToHeader:
                        Width = DataGridLength.SizeToHeader;
                        break;
                    case GridLengthUnitType.Star:
                        Width = new DataGridLength(1, DataGridLengthUnitType.Star);
                        break;
                }
            }
        }

        public HorizontalAlignment HorizontalHeaderContentAlignment
        {
            get
            {
                return headerAlignment ?? HorizontalAlignment.Left;
            }
            set
            {
                headerAlignment = value;
                ApplyHeaderStyle();
            }
        }

        public TextAlignment TextAlignment
        {
            get
            {
                return textAlignment;
            }
            set
            {
                textAlignment = value;
                Style element = new Style(typeof(TextBlock), DefaultElementStyle);
                element.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, value));
                ElementStyle = element;
                Style editing = new Style(typeof(TextBox), DefaultEditingElementStyle);
                editing.Setters.Add(new Setter(TextBox.TextAlignmentProperty, value));
                EditingElementStyle = editing;
            }
        }

        // The edited value reaches the row object when the cell edit is committed, after the
        // grid's CellEditEnding, however the cell is left (Enter, Tab or a click elsewhere).
        protected override bool CommitCellEdit(FrameworkElement editingElement)
        {
            (editingElement as TextBox)?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
            return base.CommitCellEdit(editingElement);
        }

        // The header alignment needs a style of its own for this column; it is based on the
        // grid's HeaderStyle so the column header keeps the grid's look.
        internal void ApplyHeaderStyle()
        {
            if (headerAlignment == null)
            {
                return;
            }
            Style gridStyle = Owner?.HeaderStyle;
            Style style = new Style(typeof(DataGridColumnHeader));
            if (gridStyle != null && gridStyle.TargetType.IsAssignableFrom(typeof(DataGridColumnHeader)))
            {
                style.BasedOn = gridStyle;
            }
            style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, headerAlignment.Value));
            HeaderStyle = style;
        }
    }
}
