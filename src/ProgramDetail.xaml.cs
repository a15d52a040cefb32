/*
 * User control that shows one program's details. It fills the view model's header fields from
 * DetailsOperation.GetDetails, then rebuilds gridFunctionDesc in code as a table with one 160-wide
 * column per function category and one row per name. Both RefreshFunctionDesc overloads clear and
 * redraw the grid on every call, and they show the tab only when the program's INI file exists on
 * disk. The ProgramFile overload also loads the supported chips and collapses the tab on any
 * exception; the Program overload lets exceptions reach the caller.
 */
using LangStrResource;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using ProgramInfo.Entity;
using ProgramInfo.MVVM;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ProgramInfo
{
  /// <summary>
  /// ProgramDetail.xaml 的交互逻辑
  /// </summary>
  public partial class ProgramDetail : UserControl
  {
    private ProgramDetailViewModel viewModel;
    /// <summary>
    /// One dark gray text brush and one light gray border brush are shared by every cell instead of
    /// a new brush per cell.
    /// </summary>
    private Brush foreground = new SolidColorBrush(Color.FromRgb(51, 51, 51));
    private Brush borderBrush = new SolidColorBrush(Color.FromRgb(186, 186, 186));
    private Brush colBackBrush = new SolidColorBrush(Color.FromRgb(222, 222, 222));

    public ProgramDetail()
    {
      InitializeComponent();
      // The view model is created once and kept as DataContext, so later refreshes only update its
      // properties.
      viewModel = new ProgramDetailViewModel();
      this.DataContext = viewModel;
    }

    public void RefreshFunctionDesc(ProgramFile programFile)
    {
      try
      {
        // File.Exists returns false for a null path, so a null programFile or a missing INI path
        // collapses the tab instead of throwing.
        if (System.IO.File.Exists(programFile?.FileIniPath))
        {
          DetailInfo functionInfo = DetailsOperation.GetDetails(programFile);
          viewModel.ProName = functionInfo.ProgarmName;
          viewModel.ProVersion = functionInfo.ProgarmVerStr;
          viewModel.ProType = functionInfo.ProgarmTypeStr;
          viewModel.DeviceType = functionInfo.ProgarmTypeName;
          viewModel.ProDesc = functionInfo.ProgarmDescribe;

          // ChipSupports must be non-null here; a null list makes the collection constructor
          // throw, and the catch below then collapses the tab.
          viewModel.SupportChips = new System.Collections.ObjectModel.ObservableCollection<IniChipInfo>(programFile.ChipSupports);

          // Children and both definition lists are cleared first, so a second call does not stack
          // a new table over the old cells.
          gridFunctionDesc.Children.Clear();
          gridFunctionDesc.ColumnDefinitions.Clear();
          gridFunctionDesc.RowDefinitions.Clear();
          int colCount = functionInfo.dicDes.Keys.Count;
          // rowCount is the length of the longest category list; for list sizes 3, 1 and 0 the
          // table gets 3 rows, and shorter columns are padded below with empty bordered cells. Max
          // has values to work on because dicDes always holds the eight category keys.
          int rowCount = functionInfo.dicDes.Select((item) => item.Value).Select(value => value.Count).Max();
          //创建col
          for (int i = 0; i < colCount; i++)
          {
            ColumnDefinition col = new ColumnDefinition
            {
              Width = new GridLength(160)
            };
            gridFunctionDesc.ColumnDefinitions.Add(col);
          }
          //创建row
          for (int i = 0; i < rowCount; i++)
          {
            RowDefinition row = new RowDefinition
            {
              Height = GridLength.Auto,
              MinHeight = 30
            };
            gridFunctionDesc.RowDefinitions.Add(row);
          }

          // The inner i is the row.
          int colIndex = 0;

          foreach (var item in functionInfo.dicDes)
          {
            for (int i = 0; i < rowCount; i++)
            {
              if (i < item.Value.Count)
              {
                TextBlock tb = new TextBlock
                {
                  Text = item.Value[i],
                  FontSize = 12,
                  HorizontalAlignment = HorizontalAlignment.Left,
                  VerticalAlignment = VerticalAlignment.Center,
                  Foreground = foreground,
                  TextWrapping = TextWrapping.WrapWithOverflow
                };
                // An underscore prefix marks a disabled function from GetDetails: the text is
                // drawn light gray with the underscore removed.
                if (item.Value[i].StartsWith("_"))
                {
                  tb.Foreground = Brushes.LightGray;
                  tb.Text = item.Value[i].Substring(1);
                }
                // Each cell draws its right and bottom edges, and its left edge only in the first
                // column, so neighbouring cells never draw the same line twice.
                Border b = new Border
                {
                  BorderThickness = new Thickness(colIndex == 0 ? 1 : 0, 0, 1, 1),
                  BorderBrush = borderBrush,
                  Child = tb,
                  Padding = new Thickness(10, 0, 0, 0)
                };
                // Row 0 also gets a top edge but loses its left edge; the next check gives the
                // top-left cell its left edge back so the outer frame closes.
                if (i == 0)
                {
                  b.BorderThickness = new Thickness(0, 1, 1, 1);
                }
                if (i == 0 && colIndex == 0)
                {
                  b.BorderThickness = new Thickness(1, 1, 1, 1);
                }
                Add2Grid(b, i, colIndex);
              }
              else
              {
                Border b = new Border
                {
                  BorderThickness = new Thickness(colIndex == 0 ? 1 : 0, 0, 1, 1),
                  BorderBrush = borderBrush,
                  Padding = new Thickness(10, 0, 0, 0)
                };
                Add2Grid(b, i, colIndex);
              }
            }

            colIndex++;
          }
          tabFunctionDesc.Visibility = Visibility.Visible;
        }
        else
        {
          tabFunctionDesc.Visibility = Visibility.Collapsed;
        }
      }
      catch
      {
        tabFunctionDesc.Visibility = Visibility.Collapsed;
      }
    }

    /// <summary>
    /// Draws the same table as the ProgramFile overload, but reads the Program's ProgramIniFilePath
    /// and leaves SupportChips unchanged. programFile must not be null, and there is no try/catch,
    /// so any exception from GetDetails or the drawing reaches the caller.
    /// </summary>
    public void RefreshFunctionDesc(Program programFile)
    {
      if (System.IO.File.Exists(programFile.ProgramIniFilePath))
      {
        DetailInfo functionInfo = DetailsOperation.GetDetails(programFile);
        viewModel.ProName = functionInfo.ProgarmName;
        viewModel.ProVersion = functionInfo.ProgarmVerStr;
        viewModel.ProType = functionInfo.ProgarmTypeStr;
        viewModel.DeviceType = functionInfo.ProgarmTypeName;
        viewModel.ProDesc = functionInfo.ProgarmDescribe;
        gridFunctionDesc.Children.Clear();
        gridFunctionDesc.ColumnDefinitions.Clear();
        gridFunctionDesc.RowDefinitions.Clear();
        int colCount = functionInfo.dicDes.Keys.Count;
        int rowCount = functionInfo.dicDes.Select((item) => item.Value).Select(value => value.Count).Max();
        //创建col
        for (int i = 0; i < colCount; i++)
        {
          ColumnDefinition col = new ColumnDefinition
          {
            Width = new GridLength(160)
          };
          gridFunctionDesc.ColumnDefinitions.Add(col);
        }
        //创建row
        for (int i = 0; i < rowCount; i++)
        {
          RowDefinition row = new RowDefinition
          {
            Height = GridLength.Auto,
            MinHeight = 30
          };
          gridFunctionDesc.RowDefinitions.Add(row);
        }

        int colIndex = 0;

        foreach (var item in functionInfo.dicDes)
        {
          for (int i = 0; i < rowCount; i++)
          {
            if (i < item.Value.Count)
            {
              TextBlock tb = new TextBlock
              {
                Text = item.Value[i],
                FontSize = 12,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Foreground = foreground,
                TextWrapping = TextWrapping.WrapWithOverflow
              };
              if (item.Value[i].StartsWith("_"))
              {
                tb.Foreground = Brushes.LightGray;
                tb.Text = item.Value[i].Substring(1);
              }
              Border b = new Border
              {
                BorderThickness = new Thickness(colIndex == 0 ? 1 : 0, 0, 1, 1),
                BorderBrush = borderBrush,
                Child = tb,
                Padding = new Thickness(10, 0, 0, 0)
              };
              if (i == 0)
              {
                b.BorderThickness = new Thickness(0, 1, 1, 1);
              }
              if (i == 0 && colIndex == 0)
              {
                b.BorderThickness = new Thickness(1, 1, 1, 1);
              }
              Add2Grid(b, i, colIndex);
            }
            else
            {
              Border b = new Border
              {
                BorderThickness = new Thickness(colIndex == 0 ? 1 : 0, 0, 1, 1),
                BorderBrush = borderBrush,
                Padding = new Thickness(10, 0, 0, 0)
              };
              Add2Grid(b, i, colIndex);
            }
          }

          colIndex++;
        }
        tabFunctionDesc.Visibility = Visibility.Visible;
      }
      else
      {
        tabFunctionDesc.Visibility = Visibility.Collapsed;
      }
    }

    /// <summary>
    /// Adds the cell to the grid and places it through the Grid attached properties; each cell is a
    /// Border, so the borders form the table lines.
    /// </summary>
    private void Add2Grid(Border b, int rowIndex, int colIndex)
    {
      gridFunctionDesc.Children.Add(b);
      Grid.SetColumn(b, colIndex);
      Grid.SetRow(b, rowIndex);
    }

  }
}
