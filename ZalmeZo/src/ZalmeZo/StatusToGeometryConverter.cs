/*
 * Two WPF value converters map a bound status string to an application resource, one returning a
 * Geometry and the other a Brush. Both compare the string with the same two values in the same
 * order and use a third resource for anything else, including null or a non-string value. Because
 * the checks match, a shape and a colour bound to one status always agree. Conversion runs one way
 * only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace ZalmeZo
{
    public class StatusToGeometryConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string status = value as string;
            if (status == b.d.ConverterSuccessStr())
            {
                return (Geometry)Application.Current.FindResource(b.d.DataTemplatePassTextGeometry());
            }
            if (status == b.d.ConverterItissueStr())
            {
                return (Geometry)Application.Current.FindResource(b.d.DataTemplateNeedFixGeometry());
            }
            // FindResource throws if the key is not found, and the cast throws if the resource
            // found is not a Geometry.
            return (Geometry)Application.Current.FindResource(b.d.DataTemplateWarnTextGeometry());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class StatusToColourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string status = value as string;
            if (status == b.d.ConverterSuccessStr())
            {
                return (Brush)Application.Current.FindResource(b.d.PassedBrush());
            }
            if (status == b.d.ConverterItissueStr())
            {
                return (Brush)Application.Current.FindResource(b.d.NeedFixBrush());
            }
            return (Brush)Application.Current.FindResource(b.d.WarnTextBrush());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
