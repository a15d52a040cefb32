// Stand-in for an outside library (LangStrResource): it has no language tables, so every lookup
// answers with the text it is given.
namespace LangStrResource
{
  public static class ModeBase
  {
    public static string GetLangStrEx(string text, string key)
    {
      return text;
    }
  }
}
