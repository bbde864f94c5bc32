/*
 * Fills a fixed set of project placeholders, lets the caller's extra substitutions override them,
 * and passes everything to Templating.ExtractTemplate to unpack the template into the target
 * directory.
 */
namespace ReSharperSDK.Wizards
{
  using System;
  using System.Collections.Generic;
  using System.IO;

  /// <summary>Utility API for instantiating C# templated projects.</summary>
  public static class ProjectTemplating
  {
    public static void CreateProject( Stream templateStream, string targetDirectory, string projectFileName, string projectName, string projectNamespace, Guid projectGuid, Dictionary<string, string> additionalSubstitutions )
    {
      var substitutions = new Dictionary<string, string>();
      // Leading and trailing slashes and backslashes are stripped, so "\Foo\" yields "Foo".
      substitutions.Add( "ProjectDirectory", targetDirectory.Trim( '/', '\\' ) );
      substitutions.Add( "ProjectFileName", projectFileName );
      substitutions.Add( "ProjectGuid", projectGuid.ToString( "B" ) );
      substitutions.Add( "ProjectName", projectName );
      substitutions.Add( "ProjectNamespace", projectNamespace );
      substitutions.Add( "ReSharperVersion", typeof( ProjectTemplating ).Assembly.GetName().Version.ToString( 2 ) );
      // The indexer replaces built-in keys instead of throwing on duplicates as Add would.
      foreach( var pair in additionalSubstitutions )
        substitutions[pair.Key] = pair.Value;
      Templating.ExtractTemplate( templateStream, targetDirectory, substitutions );
    }
  }
}
