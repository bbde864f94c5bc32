/*
 * Gives ProjectWizardBase the empty Visual Basic plugin-test template, the ".vbproj" extension,
 * and true for QueryPluginInfo.
 */
namespace ReSharperSDK.Wizards
{
  using System.IO;
  using JetBrains.Annotations;

  [UsedImplicitly]
  public class VBPluginTestProjectWizard : ProjectWizardBase
  {
    protected override Stream TemplateStream
    {
      get { return TemplateResources.EmptyPluginTestTemplate_VB; }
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
