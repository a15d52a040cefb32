/*
 * View model for the program detail pane. Each setter stores its value and raises PropertyChanged
 * under the property's name, so the view refreshes when ProgramDetail assigns the header fields
 * and SupportChips after reading a file. FunctionList starts as an empty collection, while
 * SupportChips stays null until it is assigned.
 */
using GalaSoft.MvvmLight;
using Nova.SampleFrameWork.Utilities;
using ProgramInfo.Entity;
using System;
using System.Collections.ObjectModel;

namespace ProgramInfo.MVVM
{
  public class ProgramDetailViewModel : ViewModelBase
  {
    private string _ProName;
    private string _ProType;
    private string _ProVersion;
    private string _ProDesc;
    private string _DeviceType;

    private string _programName = "program";

    private ObservableCollection<ProgramFunctionItem> _functionList = new ObservableCollection<ProgramFunctionItem>();
    private ObservableCollection<IniChipInfo> supportChips;

    public ProgramDetailViewModel()
    {
    }
    /// <summary>
    /// Exposes ProgramFunctionItem as a Type object for binding; it has no setter and raises no
    /// change notification.
    /// </summary>
    public Type ProgramFunctionItemType =>  typeof(ProgramFunctionItem);
    public string ProName
    {
      get { return _ProName; }
      // The names passed to RaisePropertyChanged are hard-coded and must match the property names
      // exactly, or bound elements will not refresh.
      set { _ProName = value; this.RaisePropertyChanged("ProName"); }
    }

    public string ProType
    {
      get { return _ProType; }
      set { _ProType = value; this.RaisePropertyChanged("ProType"); }
    }

    public string ProVersion
    {
      get { return _ProVersion; }
      set { _ProVersion = value; this.RaisePropertyChanged("ProVersion"); }
    }

    public string ProDesc
    {
      get { return _ProDesc; }
      set { _ProDesc = value; this.RaisePropertyChanged("ProDesc"); }
    }

    public string DeviceType
    {
      get { return _DeviceType; }
      set { _DeviceType = value; this.RaisePropertyChanged("DeviceType"); }
    }

    public ObservableCollection<ProgramFunctionItem> FunctionList
    {
      get => _functionList;
      set
      {
        _functionList = value;
        this.RaisePropertyChanged("FunctionList");
      }
    }

    public ObservableCollection<IniChipInfo> SupportChips
    {
      get { return supportChips; }
      set
      {
        supportChips = value;
        this.RaisePropertyChanged("SupportChips");
      }
    }
  }
}
