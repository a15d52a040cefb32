/*
 * Tests ProgramFile.CopyTo, which copies chosen fields onto another ProgramFile and returns true
 * only when the target is a ProgramFile. The first test fills every field of the source. It then
 * checks which fields reach the target, which keep the target's own values and which change events
 * fire. The second test expects false for a null target or a target of another type.
 */
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.Utilities;
using ProgramInfo.Entity;
using System.Collections.Generic;
using Xunit;

namespace ProgramInfo.Tests
{
  public class ProgramFileTests
  {
    [Fact]
    public void CopyToCopiesTheListedFieldsAndRaisesMark()
    {
      var source = new ProgramFile
      {
        Mark = true, Number = 3, FileName = "a", FileTypeStr = "t", FileModel = "m", Version = "v",
        ModifyTime = "now", FilePath = "p", FileIniPath = "p.ini",
        ChipSupports = new List<IniChipInfo> { new IniChipInfo() }, IniInfo = new ScanCardIni(), Operators = 5
      };
      var ini = new ScanCardIni();
      // These are the values CopyTo must leave alone: the target's own IniInfo instance and its
      // Operators.
      var target = new ProgramFile { IniInfo = ini, Operators = 9 };
      var raised = new List<string>();
      target.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

      Assert.True(source.CopyTo(target));

      // Only Mark raises PropertyChanged, even though the other copied fields change too.
      Assert.Equal(new[] { "Mark" }, raised);
      Assert.True(target.Mark);
      Assert.Equal(3, target.Number);
      Assert.Equal("a", target.FileName);
      Assert.Equal("t", target.FileTypeStr);
      Assert.Equal("m", target.FileModel);
      Assert.Equal("v", target.Version);
      Assert.Equal("now", target.ModifyTime);
      Assert.Equal("p", target.FilePath);
      Assert.Equal("p.ini", target.FileIniPath);
      // ChipSupports is not taken from the source, which holds one item, so the target's list ends
      // up empty.
      Assert.Empty(target.ChipSupports);
      Assert.Same(ini, target.IniInfo);
      Assert.Equal(9, target.Operators);
    }

    [Fact]
    public void CopyToRefusesNullAndOtherTypes()
    {
      var source = new ProgramFile();
      Assert.False(source.CopyTo(null));
      Assert.False(source.CopyTo("not a program file"));
    }
  }
}
