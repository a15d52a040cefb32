// Stand-in for an outside library (Common.Public.Interfaces): only what src/ uses.
namespace Common.Public.Interfaces
{
  public interface ICopy
  {
    bool CopyTo(object obj);
  }
}
