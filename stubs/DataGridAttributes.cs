// Stand-in for an outside library (Nova.SampleFrameWork.UI.Wpf): the grid-column attributes that
// the host's data-grid generator reads. No generator here.
using System;

namespace Nova.SampleFrameWork.UI.Wpf
{
  public enum GenerateToDataGridColumnOptions
  {
    CheckBox,
    UserTemplate,
    DefinedTemplate
  }

  [AttributeUsage(AttributeTargets.Property)]
  public class NovaGenDataGridColumnAttribute : Attribute
  {
    public NovaGenDataGridColumnAttribute(string header, bool visible, int width, GenerateToDataGridColumnOptions options, bool editable = false)
    {
    }
  }
}

namespace Nova.SampleFrameWork.UI.Wpf.Attributes
{
  public enum EnumDefinedTemplateColumnTypes
  {
    ProgramFileOperation
  }

  [AttributeUsage(AttributeTargets.Property)]
  public class NovaDefinedTemplateColumnTypeAttribute : Attribute
  {
    public NovaDefinedTemplateColumnTypeAttribute(EnumDefinedTemplateColumnTypes type)
    {
    }
  }
}
