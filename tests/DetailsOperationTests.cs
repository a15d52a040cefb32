/*
 * Tests that DetailsOperation.GetDetails turns a ProgramFile or Program, together with its
 * ScanCardIni, into a DetailInfo. The DetailInfo holds the name, model, version and note, plus
 * eight columns of function names. All tests share the Ini fixture. They check how functions are
 * spread over the columns, how disabled functions are handled for each input type, the V1.0.0 path
 * that reads functionSupport, a blank note and null input.
 */
using Nova.DMLayer.Object.ScanBoard;
using ProgramInfo.Entity;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ProgramInfo.Tests
{
  public class DetailsOperationTests
  {
    // Nine functions: f0 to f8, with f1 disabled.
    private static ScanCardIni Ini(string version, string note)
    {
      // Both lists are filled, so each test shows which one GetDetails reads.
      return new ScanCardIni
      {
        version = version,
        functionSupport = new List<string> { "s0", "s1" },
        functions = Enumerable.Range(0, 9).Select(i => new ScanCardFunction { NameEn = "f" + i, Enable = i != 1 }).ToList(),
        data = new ScanCardData { dataNote = note }
      };
    }

    [Fact]
    public void ProgramFileDealsFunctionsRoundRobinAndKeepsDisabledOnes()
    {
      var file = new ProgramFile { FileName = "card", FileModel = "M1", Version = "V2.0.0", IniInfo = Ini("V2.0.0", "a note") };

      DetailInfo info = DetailsOperation.GetDetails(file);

      Assert.Equal("card", info.ProgarmName);
      Assert.Equal("M1", info.ProgarmTypeName);
      Assert.Equal("V2.0.0", info.ProgarmVerStr);
      Assert.Equal("a note", info.ProgarmDescribe);
      var columns = info.dicDes.Values.ToList();
      // Nine functions go into eight columns, with function i in column i mod 8, so f8 wraps into
      // column 0 after f0.
      Assert.Equal(8, columns.Count);
      Assert.Equal(new[] { "f0", "f8" }, columns[0]);
      // For a ProgramFile a disabled function is kept, with an underscore put in front of its
      // name.
      Assert.Equal(new[] { "_f1" }, columns[1]);
      Assert.Equal(new[] { "f7" }, columns[7]);
    }

    [Fact]
    public void ProgramLeavesDisabledFunctionsOutButKeepsTheirSlot()
    {
      // The version is null here, yet the asserts show the f functions are still read.
      var program = new Program { ProgramName = "card", IniInfo = Ini(null, "x") };

      var columns = DetailsOperation.GetDetails(program).dicDes.Values.ToList();

      // For a Program, disabled f1 is dropped but column 1 stays, so f2 keeps column 2.
      Assert.Empty(columns[1]);
      Assert.Equal(new[] { "f2" }, columns[2]);
      Assert.Equal(new[] { "f0", "f8" }, columns[0]);
    }

    [Fact]
    public void VersionOneReadsFunctionSupportAndBlankNoteGivesDashes()
    {
      var info = DetailsOperation.GetDetails(new ProgramFile { IniInfo = Ini("V1.0.0", " ") });

      // A note that is only whitespace becomes three dashes.
      Assert.Equal("---", info.ProgarmDescribe);
      var columns = info.dicDes.Values.ToList();
      // With version V1.0.0 the columns come from functionSupport in order, and the six columns
      // left over are empty.
      Assert.Equal(new[] { "s0" }, columns[0]);
      Assert.Equal(new[] { "s1" }, columns[1]);
      Assert.All(columns.Skip(2), c => Assert.Empty(c));
    }

    [Fact]
    public void NullGivesNull()
    {
      Assert.Null(DetailsOperation.GetDetails((ProgramFile)null));
      Assert.Null(DetailsOperation.GetDetails((Program)null));
    }
  }
}
