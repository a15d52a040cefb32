// Stand-in for an outside library (Nova.DMLayer.Object.ScanBoard): the program and its parsed ini,
// with only the members that src/ reads. No ini parser: the host fills these in.
using System.Collections.Generic;

namespace Nova.DMLayer.Object.ScanBoard
{
  public class Program
  {
    public string ProgramName { get; set; }
    public string FileModel { get; set; }
    public string Version { get; set; }
    public string ProgramIniFilePath { get; set; }
    public ScanCardIni IniInfo { get; set; }
  }

  public class ScanCardIni
  {
    public string version { get; set; }
    public List<string> functionSupport { get; set; }
    public List<ScanCardFunction> functions { get; set; }
    public ScanCardData data { get; set; }
  }

  public class ScanCardFunction
  {
    public bool Enable { get; set; }
    public string NameEn { get; set; }
  }

  public class ScanCardData
  {
    public string dataNote { get; set; }
  }

  public enum ProgramFileType
  {
  }
}
