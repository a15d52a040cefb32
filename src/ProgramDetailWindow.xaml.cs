/*
 * Dialog window that passes its ProgramFile to the embedded ProgramDetail control once during
 * construction and closes when the close button gets a mouse down.
 */
using LangStrResource;
using ProgramInfo.Entity;
using System.Windows;
using System.Windows.Input;

namespace ProgramInfo
{
  /// <summary>
  /// ProgramDetailWindow.xaml 的交互逻辑
  /// </summary>
  public partial class ProgramDetailWindow : Window
  {
    public ProgramDetailWindow(ProgramFile programFile)
    {
      InitializeComponent();
      this.programDetail.RefreshFunctionDesc(programFile);
    }

    private void Btn_CloseWindow_MouseDown(object sender, MouseButtonEventArgs e)
    {
      this.Close();
    }
  }
}
