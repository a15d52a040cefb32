/*
 * Data types behind the program list and its detail view. ProgramFile is one grid row, and its
 * attributes describe the generated data-grid columns. DetailsOperation turns a Program or a
 * ProgramFile into a DetailInfo by sorting the names from its parsed INI into eight localized
 * categories by position. DetailInfo carries that result to the view, and ProgramFunctionItem
 * describes a row with those same eight categories as columns.
 */
using Common.Public.Interfaces;
using LangStrResource;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.UI.Wpf.Attributes;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ProgramInfo.Entity
{
  //文件信息
  public class ProgramFile : ICopy, INotifyPropertyChanged
  {
    private bool mark = false;
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Mark is the only property here that raises PropertyChanged, so a bound check box follows
    /// changes to Mark, while changes to the other properties are not pushed to the view.
    /// </summary>
    [NovaGenDataGridColumn("", true, 80, GenerateToDataGridColumnOptions.CheckBox, true)]
    public bool Mark
    {
      get => mark; set
      {
        mark = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Mark"));
      }
    }

    [NovaGenDataGridColumn("编号", true, 80, GenerateToDataGridColumnOptions.UserTemplate)]
    public int Number { get; set; }

    [NovaGenDataGridColumn("程序名称", true, 200, GenerateToDataGridColumnOptions.UserTemplate)]
    public string FileName { get; set; }

    [NovaGenDataGridColumn("程序类型", true, 120, GenerateToDataGridColumnOptions.UserTemplate)]
    public string FileTypeStr { get; set; }

    [NovaGenDataGridColumn("设备型号", true, 120, GenerateToDataGridColumnOptions.UserTemplate)]
    public string FileModel { get; set; }

    [NovaGenDataGridColumn("版本号", true, 180, GenerateToDataGridColumnOptions.UserTemplate)]
    public string Version { get; set; }

    [NovaGenDataGridColumn("创建时间", true, 210, GenerateToDataGridColumnOptions.UserTemplate)]
    public string ModifyTime { get; set; }

    public ProgramFileType FileType { get; set; }

    public string FilePath { get; set; }

    public string FileIniPath { get; set; }

    public List<IniChipInfo> ChipSupports { get; set; }

    public ScanCardIni IniInfo { get; set; }

    [NovaDefinedTemplateColumnType(EnumDefinedTemplateColumnTypes.ProgramFileOperation)]
    [NovaGenDataGridColumn("操作", true, 180, GenerateToDataGridColumnOptions.DefinedTemplate)]
    public int Operators { get; set; }

    /// <summary>
    /// Copies this row's fields into an existing ProgramFile, returning false and changing nothing
    /// when the target is null or not a ProgramFile. IniInfo is not copied, and ChipSupports gets a
    /// new empty list rather than this row's list, so the copy has no chip or INI data until they
    /// are assigned again. Setting target.Mark raises its PropertyChanged.
    /// </summary>
    public bool CopyTo(object obj)
    {
      if (obj == null)
        return false;
      if (!(obj is ProgramFile))
        return false;
      ProgramFile target = (ProgramFile)obj;

      target.Mark = Mark;
      target.Number = Number;
      target.FileName = FileName;
      target.FileTypeStr = FileTypeStr;
      target.FileModel = FileModel;
      target.Version = Version;
      target.ModifyTime = ModifyTime;
      target.FileType = FileType;
      target.FilePath = FilePath;
      target.FileIniPath = FileIniPath;
      target.ChipSupports = new List<IniChipInfo>();
      return true;
    }
  }


  //解析后的文件详细信息
  public class DetailsOperation
  {
    /// <summary>
    /// Builds the detail data for a Program, or returns null for a null one. IniInfo and
    /// IniInfo.data are read without a null check, so both must be set. All eight category keys are
    /// added before any name, so every list exists even when it stays empty.
    /// </summary>
    public static DetailInfo GetDetails(Program selectFile)
    {
      if (selectFile == null)
        return null;
      else
      {
        DetailInfo dInfo = new DetailInfo();
        dInfo.ProgarmName = selectFile.ProgramName;
        dInfo.ProgarmTypeStr = ModeBase.GetLangStrEx("接收卡程序", "CabinetStr_ReceiveCarePro");
        dInfo.ProgarmTypeName = selectFile.FileModel;
        dInfo.ProgarmVerStr = selectFile.Version;
        // A null, empty or whitespace-only note is shown as three dashes.
        dInfo.ProgarmDescribe = string.IsNullOrWhiteSpace(selectFile.IniInfo.data.dataNote) ? "---" : selectFile.IniInfo.data.dataNote;
        // The order of these eight categories decides where each function index lands.
        string[] functionClasses = { "Gamma", ModeBase.GetLangStrEx("帧频", "CabinetStr_FrameFre"), ModeBase.GetLangStrEx("校正", "CabinetStr_Corre"), ModeBase.GetLangStrEx("画质引擎", "CabinetStr_PictureQualityEngine"), ModeBase.GetLangStrEx("效果调节", "CabinetStr_AdjustmentOfEffect"), ModeBase.GetLangStrEx("监控", "CabinetStr_Monitoring"), ModeBase.GetLangStrEx("外设", "CabinetStr_Peripheral"), ModeBase.GetLangStrEx("其他", "CabinetStr_Other") };
        dInfo.dicDes = new Dictionary<string, List<string>>();
        for (int i = 0; i < functionClasses.Length; i++)
        {
          dInfo.dicDes.Add(functionClasses[i], new List<string>());
        }

        // INI version V1.0.0 keeps function names as plain strings in functionSupport. Every other
        // version reads functions, and this overload keeps only the entries whose Enable is true,
        // storing their NameEn.
        if (selectFile.IniInfo.version == "V1.0.0")
        {
          // The null-conditional Count makes the comparison false when the list is null, so a
          // missing list adds nothing. Names are dealt out by position: with eight categories,
          // index 8 gives 8 % 8 = 0 and goes under Gamma, and index 9 gives 1 and goes under the
          // frame-rate category.
          for (int i = 0; i < selectFile.IniInfo.functionSupport?.Count; i++)
          {
            int key = i % functionClasses.Length;
            dInfo.dicDes[functionClasses[key]].Add(selectFile.IniInfo.functionSupport[i]);
          }
        }
        else
        {
          for (int i = 0; i < selectFile.IniInfo.functions?.Count; i++)
          {
            // The category comes from the entry's position i, not from its count among enabled
            // entries, so a skipped disabled entry does not shift where the later entries land.
            int key = i % functionClasses.Length;
            if (selectFile.IniInfo.functions[i].Enable)
              dInfo.dicDes[functionClasses[key]].Add(selectFile.IniInfo.functions[i].NameEn);
          }
        }

        return dInfo;
      }
    }
    /// <summary>
    /// Gives the same result as the Program overload, with two differences. The name comes from
    /// FileName, and for INI versions other than V1.0.0 disabled functions are kept, with an
    /// underscore before their NameEn. ProgramDetail later draws those in light gray without the
    /// underscore.
    /// </summary>
    public static DetailInfo GetDetails(ProgramFile selectFile)
    {
      if (selectFile == null)
        return null;
      else
      {
        DetailInfo dInfo = new DetailInfo();
        dInfo.ProgarmName = selectFile.FileName;
        dInfo.ProgarmTypeStr = ModeBase.GetLangStrEx("接收卡程序", "CabinetStr_ReceiveCarePro");
        dInfo.ProgarmTypeName = selectFile.FileModel;
        dInfo.ProgarmVerStr = selectFile.Version;
        dInfo.ProgarmDescribe = string.IsNullOrWhiteSpace(selectFile.IniInfo.data.dataNote) ? "---" : selectFile.IniInfo.data.dataNote;
        string[] functionClasses = { "Gamma", ModeBase.GetLangStrEx("帧频", "CabinetStr_FrameFre"), ModeBase.GetLangStrEx("校正", "CabinetStr_Corre"), ModeBase.GetLangStrEx("画质引擎", "CabinetStr_PictureQualityEngine"), ModeBase.GetLangStrEx("效果调节", "CabinetStr_AdjustmentOfEffect"), ModeBase.GetLangStrEx("监控", "CabinetStr_Monitoring"), ModeBase.GetLangStrEx("外设", "CabinetStr_Peripheral"), ModeBase.GetLangStrEx("其他", "CabinetStr_Other") };
        dInfo.dicDes = new Dictionary<string, List<string>>();
        for (int i = 0; i < functionClasses.Length; i++)
        {
          dInfo.dicDes.Add(functionClasses[i], new List<string>());
        }

        if (selectFile.IniInfo.version == "V1.0.0")
        {
          for (int i = 0; i < selectFile.IniInfo.functionSupport?.Count; i++)
          {
            int key = i % functionClasses.Length;
            dInfo.dicDes[functionClasses[key]].Add(selectFile.IniInfo.functionSupport[i]);
          }
        }
        else
        {
          for (int i = 0; i < selectFile.IniInfo.functions?.Count; i++)
          {
            int key = i % functionClasses.Length;
            if (selectFile.IniInfo.functions[i].Enable)
              dInfo.dicDes[functionClasses[key]].Add(selectFile.IniInfo.functions[i].NameEn);
            else
              dInfo.dicDes[functionClasses[key]].Add("_" + selectFile.IniInfo.functions[i].NameEn);
          }
        }

        return dInfo;
      }
    }
  }

  /// <summary>
  /// Detail data for one program as produced by GetDetails. dicDes maps each localized category
  /// title to its function names, and ProgramDetail draws one grid column per key.
  /// </summary>
  public class DetailInfo
  {
    public string ProgarmName { get; set; }
    public string ProgarmTypeStr { get; set; }
    public string ProgarmTypeName { get; set; }
    public string ProgarmVerStr { get; set; }
    public string ProgarmDescribe { get; set; }
    public Dictionary<string, List<string>> dicDes { get; set; }
  }

  //解析后的文件信息
  public class ProgramFunctionItem
  {
    /// <summary>
    /// These properties follow the same eight categories as functionClasses, in the same order.
    /// </summary>
    [NovaGenDataGridColumn("Gamma", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string Gamma { get; set; }

    [NovaGenDataGridColumn("帧频", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string Frequency { get; set; }

    [NovaGenDataGridColumn("校正", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string Adjust { get; set; }

    [NovaGenDataGridColumn("画质引擎", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string QualityEngine { get; set; }

    [NovaGenDataGridColumn("效果调节", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string EffertAdjust { get; set; }

    [NovaGenDataGridColumn("监控", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string Monitor { get; set; }

    [NovaGenDataGridColumn("外设", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string OuterDevice { get; set; }

    [NovaGenDataGridColumn("其他", true, 100, GenerateToDataGridColumnOptions.UserTemplate)]
    public string Others { get; set; }
  }
}
