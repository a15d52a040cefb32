// Stand-in for an outside library (Nova.SampleFrameWork.Utilities): src/ only holds and lists these.
namespace Nova.SampleFrameWork.Utilities
{
  public class IniChipInfo
  {
  }
}
