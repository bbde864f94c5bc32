/*
 * Gives ProjectWizardBase the Visual Basic plugin template, the ".vbproj" project extension, and
 * true for QueryPluginInfo.
 */
namespace ReSharperSDK.Wizards
{
  using System.IO;
  using JetBrains.Annotations;

  [UsedImplicitly]
  public class VBPluginProjectWizard : ProjectWizardBase
  {
    protected override Stream TemplateStream
    {
      get { return TemplateResources.PluginTemplate_VB; }
    }

    protected override bool QueryPluginInfo
    {
      get { return true; }
    }

    protected override string ProjectExtension
    {
      get { return ".vbproj"; }
    }
  }
}
