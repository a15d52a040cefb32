/*
 * Two one-way WPF value converters turn a dictionary of version flags into a Visibility. Each one
 * shows its element only when its own key is present and set to true. It collapses the element for
 * null, for any other value type, and for a missing or false key. Converting back is not supported
 * and throws.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;

namespace ProgramInfo.Converter
{
  public class FreqVer2Vis1 : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
      {
        return Visibility.Collapsed;
      }
      if (value is Dictionary<string, bool> valDic)
      {
        // Checking ContainsKey first avoids the KeyNotFoundException that the indexer would throw
        // for an absent key.
        if (valDic.ContainsKey("V1.0") && valDic["V1.0"])
        {
          return Visibility.Visible;
        }
      }
      return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
  public class FreqVer2Vis2 : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
      {
        return Visibility.Collapsed;
      }
      if (value is Dictionary<string, bool> valDic)
      {
        if (valDic.ContainsKey("V2.0") && valDic["V2.0"])
        {
          return Visibility.Visible;
        }
      }
      return Visibility.Collapsed;
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
