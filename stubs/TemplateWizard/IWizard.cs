// Stand-in for the host's template-wizard interface assembly, which no registry serves: only the
// types and members that the wizards and the example host use.
namespace Microsoft.VisualStudio.TemplateWizard
{
  using System;
  using System.Collections.Generic;
  using EnvDTE;

  /// <summary>How the host runs a template wizard.</summary>
  public enum WizardRunKind
  {
    AsNewProject
  }

  /// <summary>Thrown by a wizard to cancel the host's project creation.</summary>
  public class WizardCancelledException : Exception
  {
  }

  /// <summary>The calls the host makes on a template wizard, in the order it makes them.</summary>
  public interface IWizard
  {
    void RunStarted( object automationObject, Dictionary<string, string> replacementsDictionary, WizardRunKind runKind, object[] customParams );
    void ProjectFinishedGenerating( Project project );
    void ProjectItemFinishedGenerating( ProjectItem projectItem );
    bool ShouldAddProjectItem( string filePath );
    void BeforeOpeningFile( ProjectItem projectItem );
    void RunFinished();
  }
}
