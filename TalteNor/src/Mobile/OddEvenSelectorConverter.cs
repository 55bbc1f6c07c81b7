/*
 * Value converter that filters an ObservableCollection<object> into every other item for binding.
 * A parameter of "ODD" keeps the first, third and fifth items, and "EVEN" keeps the second, fourth
 * and so on, and either way the result is a new collection. Any other value or parameter comes
 * back unchanged.
 */
using System;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Globalization;

namespace TalteNor.Mobile
{
    public class OddEvenSelectorConverter: IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                if(value== null || parameter== null)
                {
                    return value;
                }

                // The as-cast matches only ObservableCollection<object>. A collection of another
                // element type, such as ObservableCollection<string>, gives null here and is
                // returned as it was.
                var source = value as ObservableCollection<object>;
                if(source== null)
                {
                    return value;
                }

                var dist = new ObservableCollection<object>();

                if (parameter.ToString() == "ODD" || parameter.ToString() == "EVEN")
                {
                    // Counting is zero-based, so index 0 is the first item and goes to ODD. With
                    // five items, ODD receives indexes 0, 2 and 4, and EVEN receives indexes 1 and
                    // 3.
                    for (var i=0; i< source.Count;i++)
                    {
                        
                        // ODD
                        if ( i % 2 == 0)
                        {
                            if (parameter.ToString() == "ODD")
                            {
                                dist.Add(source[i]);
                            }
                        }
                        // EVEN
                        else
                        {
                            if (parameter.ToString() == "EVEN")
                            {
                                dist.Add(source[i]);
                            }
                        }
                    }
                    return dist;
                }
                else
                {
                    return value;
                }
            }
            catch
            {
                // Any exception returns the input unchanged instead of letting the conversion
                // fail.
                return value;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
