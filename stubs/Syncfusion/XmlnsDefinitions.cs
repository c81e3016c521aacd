// Stand-in for the XML namespace mapping of Syncfusion's WPF controls (a paid suite no package
// registry serves): xmlns:syncfusion="http://schemas.syncfusion.com/wpf" reaches the four
// namespaces this project uses from XAML.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Shared")]
[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Tools.Controls")]
[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.UI.Xaml.Charts")]
[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.UI.Xaml.Grid")]
[assembly: XmlnsPrefix("http://schemas.syncfusion.com/wpf", "syncfusion")]
