/*
 * Drives the VB wizards end to end. A WinForms timer fills in and submits the wizard's modal
 * dialog while RunStarted waits in ShowDialog, and the tests then check the files it wrote.
 */
namespace ReSharperSDK.Wizards.Tests
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Windows.Forms;
  using Microsoft.VisualStudio.TemplateWizard;
  using Xunit;

  public class WizardTests
  {
    [Theory]
    [InlineData( typeof( VBPluginProjectWizard ) )]
    [InlineData( typeof( VBPluginTestProjectWizard ) )]
    public void WizardWritesProjectWithTypedDetails( Type wizardType )
    {
      using( var destination = new TempDirectoryCookie() )
      {
        RunWizard( (IWizard) Activator.CreateInstance( wizardType ), destination.Location, true );
        var project = File.ReadAllText( Path.Combine( destination.Location, "MyPlugin.vbproj" ) );
        Assert.Contains( "<AssemblyName>MyPlugin</AssemblyName>", project );
        // RootNamespace comes from $safeprojectname$, "My_Plugin", not from the project name.
        Assert.Contains( "<RootNamespace>My_Plugin</RootNamespace>", project );
        var assemblyInfo = File.ReadAllText( Path.Combine( destination.Location, "AssemblyInfo.vb" ) );
        Assert.Contains( "AssemblyTitle(\"Typed Title\")", assemblyInfo );
        Assert.Contains( "AssemblyCompany(\"Typed Vendor\")", assemblyInfo );
        Assert.Contains( "AssemblyDescription(\"Typed Description\")", assemblyInfo );
      }
    }

    [Fact]
    public void CancelThrowsAndWritesNothing()
    {
      using( var destination = new TempDirectoryCookie() )
      {
        Assert.Throws<WizardCancelledException>( () => RunWizard( new VBPluginProjectWizard(), destination.Location, false ) );
        // Cancelling must leave the destination directory with no entries at all.
        Assert.Empty( Directory.GetFileSystemEntries( destination.Location ) );
      }
    }

    /// <summary>Runs the wizard as the host does, typing the details into its dialog and pressing OK or Cancel.</summary>
    private static void RunWizard( IWizard wizard, string destination, bool ok )
    {
      // The Tick handler runs through this thread's message loop, which ShowDialog pumps, so it
      // fires while RunStarted is waiting on the dialog.
      using( var timer = new Timer { Interval = 100 } )
      {
        timer.Tick += delegate
        {
          // Ticks before the dialog opens are skipped. The timer stops on the first tick that
          // finds a form, so the dialog is filled only once.
          if( Application.OpenForms.Count == 0 )
            return;
          timer.Stop();
          var form = Application.OpenForms[ 0 ];
          // Controls are found by the text boxes' Name values, which gives texts such as "Typed
          // Title".
          foreach( var name in new[] { "Title", "Vendor", "Description" } )
            form.Controls[ name ].Text = "Typed " + name;
          ( (Button) ( ok ? form.AcceptButton : form.CancelButton ) ).PerformClick();
        };
        timer.Start();
        var replacements = new Dictionary<string, string>
        {
          { "$projectname$", "MyPlugin" }, { "$safeprojectname$", "My_Plugin" }, { "$destinationdirectory$", destination }
        };
        wizard.RunStarted( null, replacements, WizardRunKind.AsNewProject, new object[ 0 ] );
        wizard.RunFinished();
      }
    }
  }
}
