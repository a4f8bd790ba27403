using System.Windows;

// Generic.xaml (Themes/) of this assembly holds the default styles; there are no theme-specific
// dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
