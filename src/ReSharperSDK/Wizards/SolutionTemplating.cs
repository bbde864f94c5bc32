/*
 * Creates a plugin project and a matching ".Tests" project in sibling folders under the target
 * directory, expands both from templates through ProjectTemplating with shared plugin-level
 * substitutions, and returns the two project file paths.
 */
namespace ReSharperSDK.Wizards
{
  using System;
  using System.Collections.Generic;
  using System.IO;

  /// <summary>Utility API for instantiating 'Plugin and Tests' solutions.</summary>
  public static class SolutionTemplating
  {
    public static ICollection<string> CreateSolutionProjects( Stream pluginStream, Stream testsStream, string targetDirectory, string pluginName, string pluginNamespace, 
      string projectsExtension, Guid pluginGuid, Guid testsGuid, Dictionary<string, string> additionalSubstitutions )
    {
      var substitutions = new Dictionary<string, string>();
      substitutions.Add( "PluginNamespace", pluginNamespace );
      substitutions.Add( "PluginName", pluginName );
      substitutions.Add( "PluginProjectGuid", pluginGuid.ToString( "B" ) );
      // Caller entries override the three plugin keys; the merged map then becomes each project's
      // additional substitutions, so it can also override the per-project keys.
      foreach( var pair in additionalSubstitutions )
        substitutions[ pair.Key ] = pair.Value;

      string pluginDirectory = Path.Combine( targetDirectory, pluginName );
      Directory.CreateDirectory( pluginDirectory );
      ProjectTemplating.CreateProject( pluginStream, pluginDirectory, pluginName + projectsExtension, pluginName, pluginNamespace, pluginGuid, substitutions );

      string testsProjectName = pluginName + ".Tests";
      string testsDirectory = Path.Combine( targetDirectory, testsProjectName );
      Directory.CreateDirectory( testsDirectory );
      // The tests project gets the same plugin substitutions, so its files can still refer to the
      // plugin's name and project GUID.
      ProjectTemplating.CreateProject( testsStream, testsDirectory, testsProjectName + projectsExtension, testsProjectName, pluginNamespace + ".Tests", testsGuid, substitutions );

      // These paths are built the same way as the file names passed above; e.g. target C:\Dev,
      // plugin Foo and extension .csproj give C:\Dev\Foo\Foo.csproj and
      // C:\Dev\Foo.Tests\Foo.Tests.csproj.
      string pluginProjectPath = Path.Combine( pluginDirectory, pluginName + projectsExtension );
      string testsProjectPath = Path.Combine( testsDirectory, testsProjectName + projectsExtension );
      return new[] { pluginProjectPath, testsProjectPath };
    }
  }
}
