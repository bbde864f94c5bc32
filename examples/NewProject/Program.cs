// Stand-in for the host's new-project dialog: usage NewProject.exe <WizardClass> <ProjectName> <DestinationFolder>.
namespace NewProject
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Text.RegularExpressions;
  using Microsoft.VisualStudio.TemplateWizard;

  public static class Program
  {
    [STAThread]
    public static int Main( string[] args )
    {
      // As the host's template does, the wizard is named by its full class name and assembly.
      var wizard = (IWizard) Activator.CreateInstance( Type.GetType( "ReSharperSDK.Wizards." + args[ 0 ] + ", Wizards", true ) );
      var destination = Path.GetFullPath( args[ 2 ] );
      Directory.CreateDirectory( destination );
      var replacements = new Dictionary<string, string>
      {
        { "$projectname$", args[ 1 ] }, { "$safeprojectname$", Regex.Replace( args[ 1 ], @"[^\w.]", "_" ) }, { "$destinationdirectory$", destination }
      };
      try
      {
        wizard.RunStarted( null, replacements, WizardRunKind.AsNewProject, new object[ 0 ] );
      }
      catch( WizardCancelledException )
      {
        Console.WriteLine( "Cancelled." );
        return 1;
      }
      wizard.RunFinished();
      Console.WriteLine( "Project written to " + destination );
      return 0;
    }
  }
}
