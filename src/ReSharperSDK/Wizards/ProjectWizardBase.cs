/*
 * Implements the host's wizard interface, with all the work done in RunStarted. It can first
 * gather plugin details through the dialog, then it passes the template stream, destination,
 * names, a new project GUID and the gathered entries to ProjectTemplating.CreateProject. The other
 * interface methods do nothing, and ShouldAddProjectItem accepts every item. Subclasses pick the
 * template, whether to ask for details, and the project file extension.
 */
namespace ReSharperSDK.Wizards
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Windows.Forms;
  using EnvDTE;
  using Microsoft.VisualStudio.TemplateWizard;

  /// <summary>
  /// Base of the new-project wizards: asks the plugin details when QueryPluginInfo is set, then
  /// writes the project from TemplateStream into the host's destination directory.
  /// </summary>
  public abstract class ProjectWizardBase : IWizard
  {
    protected abstract Stream TemplateStream { get; }

    protected abstract bool QueryPluginInfo { get; }

    protected abstract string ProjectExtension { get; }

    public void RunStarted( object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams )
    {
      var substitutions = new Dictionary<string, string>();
      if( QueryPluginInfo )
      {
        using( var form = new PluginInfoForm() )
        {
          // Throwing here, before CreateProject runs, is what leaves the destination empty on
          // cancel, and the exception tells the host that creation was cancelled.
          if( form.ShowDialog() != DialogResult.OK )
            throw new WizardCancelledException();
          substitutions.Add( "PluginTitle", form.PluginTitle );
          substitutions.Add( "PluginVendor", form.PluginVendor );
          substitutions.Add( "PluginDescription", form.PluginDescription );
        }
      }
      // For example, project name "MyPlugin" with extension ".vbproj" gives the project file
      // MyPlugin.vbproj.
      var projectName = replacementsDictionary[ "$projectname$" ];
      ProjectTemplating.CreateProject( TemplateStream, replacementsDictionary[ "$destinationdirectory$" ], projectName + ProjectExtension, projectName,
        replacementsDictionary[ "$safeprojectname$" ], Guid.NewGuid(), substitutions );
    }

    public void ProjectFinishedGenerating( Project project )
    {
    }

    public void ProjectItemFinishedGenerating( ProjectItem projectItem )
    {
    }

    public bool ShouldAddProjectItem( string filePath )
    {
      return true;
    }

    public void BeforeOpeningFile( ProjectItem projectItem )
    {
    }

    public void RunFinished()
    {
    }
  }
}
