/*
 * Turns raw image bytes into frozen BitmapImage objects for WPF bindings. The single-value
 * converter returns null for missing data. The multi-value converter falls back to packaged
 * placeholder images, chosen by the converter parameter and a second bound value. Neither
 * converter supports converting back.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace LorviTra.Converters
{
    public class ByteArrayToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            BitmapImage bmp = null;
            byte[] imageData = value as byte[];

            // A null value, a value that is not a byte array, or an empty array all yield null, so
            // nothing is decoded.
            if (imageData == null || imageData.Length == 0)
                return null;

            bmp = new BitmapImage();

            using (var mem = new MemoryStream(imageData))
            {
                mem.Position = 0;

                bmp.BeginInit();

                bmp.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // OnLoad reads the whole stream during EndInit, which lets the using block dispose
                // the stream right afterwards.
                bmp.CacheOption = BitmapCacheOption.OnLoad;
                bmp.UriSource = null;
                bmp.StreamSource = mem;

                bmp.EndInit();
            }

            // Freezing makes the bitmap read-only, so it can be used from threads other than the
            // one that created it.
            bmp.Freeze();

            return bmp;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    public class ByteArrayToHumanImageConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var imageData = values[0] as byte[];
            // With no bytes, a parameter that fails to parse counts as 1 and gives the person
            // placeholder, and any other number gives the info image. For the person image, a
            // values[1] that is true or does not parse keeps the plain URI, while false appends a
            // query suffix.
            if (imageData == null || imageData.Length == 0)
                return (int.TryParse(parameter?.ToString(), out int isHuman) ? isHuman : 1) == 1 ?
                    new BitmapImage(new Uri("pack://application:,,,/LorviTra;component/Images/UserHumanDefault.jpg" +
                    ((bool.TryParse(values[1]?.ToString(), out bool incompleteinfo) ? incompleteinfo : true) ? "" : "?IncompleteUserInfo"))) :
                        new BitmapImage(new Uri("pack://application:,,,/LorviTra;component/Images/UserInfo.jpg"));
            else
            {
                var bmp = new BitmapImage();
                var mem = new MemoryStream();
                mem.Write(imageData, 0, imageData.Length);
                mem.Seek(0, SeekOrigin.Begin);

                bmp.BeginInit();
                bmp.StreamSource = mem;
                bmp.EndInit();
                bmp.Freeze();

                return bmp;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
