/*
 * Converts a status string into a brush for bindings, such as the status icons whose DataContext
 * is the shared view model. GetString35() selects one brush, GetString36() selects another, and
 * any other value, including null or a non-string, selects the third. The brushes come from
 * application resources, and FindResource throws if a key is missing.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using static App.Strings.StringTable;

namespace ZalmeZo
{
    public class StatusToColourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a string becomes null and falls through to the default brush.
            string status = value as string;
            switch (status)
            {
                case var check when check == GetString35():
                    return (Brush)Application.Current.FindResource(GetString40());
                case var check when check == GetString36():
                    return (Brush)Application.Current.FindResource(GetString41());
                default:
                    return (Brush)Application.Current.FindResource(GetString42());
            }

        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // The binding is one-way, so converting back is not supported.
            throw new NotSupportedException();

        }
    }
}
