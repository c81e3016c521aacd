// Stand-in for Syncfusion's WPF grid enum GridLengthUnitType (a paid suite no package registry
// serves), the column sizing of GridColumn.ColumnSizer. This project uses SizeToHeader and Auto;
// None (leave the width alone), SizeToCells and Star map as plainly onto DataGridLength.
namespace Syncfusion.UI.Xaml.Grid
{
    public enum GridLengthUnitType
    {
        None,
        Auto,
        SizeToCells,
        SizeToHeader,
        Star
    }
}
