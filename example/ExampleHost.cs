using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using ProgramInfo.Entity;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace ProgramInfo.Example
{
  /// <summary>
  /// Does the host's part: builds a ProgramFile whose ini is already parsed and opens its details.
  /// </summary>
  public static class ExampleHost
  {
    [STAThread]
    public static void Main()
    {
      // The control only checks that the ini exists; the host has parsed it into IniInfo already.
      string iniPath = Path.Combine(Path.GetTempPath(), "example-program.ini");
      File.WriteAllText(iniPath, "; parsed by the host\r\n");
      var file = new ProgramFile
      {
        FileName = "Example program",
        FileModel = "Model-1",
        Version = "V2.1.0",
        FileIniPath = iniPath,
        ChipSupports = new List<IniChipInfo> { new IniChipInfo(), new IniChipInfo() },
        IniInfo = new ScanCardIni
        {
          version = "V2.1.0",
          data = new ScanCardData { dataNote = "An example note" },
          functions = Enumerable.Range(1, 10)
            .Select(i => new ScanCardFunction { NameEn = "Function " + i, Enable = i != 3 && i != 7 }).ToList()
        }
      };
      new Application().Run(new ProgramDetailWindow(file));
    }
  }
}
