// Stands in for Xceed's Extended WPF Toolkit (Xceed.Wpf.Toolkit.WatermarkTextBox), which is not
// served here: a plain TextBox under the toolkit's XAML namespace, enough for UserControlDateShamsi
// to compile. The watermark itself is not drawn.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    public class WatermarkTextBox : TextBox
    {
    }
}
