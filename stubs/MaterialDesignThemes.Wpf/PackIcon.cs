// Stands in for MaterialDesignThemes' PackIcon (MaterialDesignThemes.Wpf), which is not served here:
// a Control that holds the icon kind UCShowDialog sets. No icon is drawn.
using System.Windows.Controls;

namespace MaterialDesignThemes.Wpf
{
    public enum PackIconKind
    {
        BookmarkRemove
    }

    public class PackIcon : Control
    {
        public PackIconKind Kind { get; set; }
    }
}
