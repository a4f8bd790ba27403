/*
 * An IP-address editor that keeps a dotted string Value in step with four numeric boxes. Setting
 * Value splits it on dots and pushes each part into its box, and the value-changed handler
 * rebuilds Value from all four boxes. Value binds two-way by default.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WpfCustomControlLibraries
{
    /// <summary>
    /// Interaction logic for UCInputIP.xaml
    /// </summary>
    public partial class UCInputIP : Border
    {
        public UCInputIP()
        {
            InitializeComponent();
        }

        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        public static readonly DependencyProperty ValueProperty
             = DependencyProperty.Register("Value", typeof(string), typeof(UCInputIP),
         new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
            (d, e) =>
            {
                var ctrl = (UCInputIP)d;
                // Parts that fail int parsing become 0, so "10.a.5" gives 10, 0, 5. Boxes with no
                // matching part keep their old values, and parts beyond the fourth are ignored.
                var Numbs = (e.NewValue?.ToString() ?? "").Split('.').Select(s1 =>
                   {
                       if (!int.TryParse(s1, out var result))
                           return 0;
                       else
                           return result;
                   }).ToArray();

                if (Numbs.Length > 0) ctrl.txt1.Value = Numbs[0];
                if (Numbs.Length > 1) ctrl.txt2.Value = Numbs[1];
                if (Numbs.Length > 2) ctrl.txt3.Value = Numbs[2];
                if (Numbs.Length > 3) ctrl.txt4.Value = Numbs[3];

            }));

        private void txt1_ValueChanged(CustomDecimalTextBox.CustomDecimalTextBox arg1, (decimal NewValue, decimal OldValue) arg2)
        {
            // Each box's decimal Value is joined with dots, and when the string differs, setting
            // Value runs the callback that parses it back into the boxes.
            Value = string.Format("{0}.{1}.{2}.{3}", txt1.Value, txt2.Value, txt3.Value, txt4.Value);
        }
    }
}
