/*
 * Runs the embedded project templates through ProjectTemplating and SolutionTemplating. Each test
 * writes into its own temporary directory, which is deleted afterwards.
 */
namespace ReSharperSDK.Wizards.Tests
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using Xunit;

  public class TemplateResourcesTests
  {
    [Fact]
    public void CreateProjectFillsStandardPlaceholdersAndCallerEntriesOverrideThem()
    {
      var guid = Guid.NewGuid();
      using( var target = new TempDirectoryCookie() )
      {
        // Passing "Ignored" as the safe name checks that the caller's ProjectNamespace entry wins
        // over the default, so RootNamespace comes out as My.Plugin.
        ProjectTemplating.CreateProject( TemplateResources.PluginTemplate_VB, target.Location, "MyPlugin.vbproj", "MyPlugin", "Ignored", guid,
          new Dictionary<string, string> { { "ProjectNamespace", "My.Plugin" } } );
        var project = File.ReadAllText( Path.Combine( target.Location, "MyPlugin.vbproj" ) );
        // The GUID is matched in its default string form inside braces, as the project file stores
        // it.
        Assert.Contains( "<ProjectGuid>{" + guid + "}</ProjectGuid>", project );
        Assert.Contains( "<AssemblyName>MyPlugin</AssemblyName>", project );
        Assert.Contains( "<RootNamespace>My.Plugin</RootNamespace>", project );
      }
    }

    [Fact]
    public void CreateSolutionProjectsWritesPluginAndTestsProjects()
    {
      var pluginGuid = Guid.NewGuid();
      using( var target = new TempDirectoryCookie() )
      {
        var paths = new List<string>( SolutionTemplating.CreateSolutionProjects( TemplateResources.PluginTemplate_CSharp, TemplateResources.PluginTestTemplate_CSharp,
          target.Location, "Foo", "My.Foo", ".csproj", pluginGuid, Guid.NewGuid(), new Dictionary<string, string>() ) );
        // Each project gets a subfolder named after it, with ".Tests" added for the tests project,
        // and the plugin path comes first.
        Assert.Equal( new[] { Path.Combine( target.Location, "Foo", "Foo.csproj" ), Path.Combine( target.Location, "Foo.Tests", "Foo.Tests.csproj" ) }, paths );
        Assert.True( File.Exists( paths[ 0 ] ) );
        var tests = File.ReadAllText( paths[ 1 ] );
        // The tests project must reference the plugin both by relative path and by the plugin GUID
        // passed in, and its Tests.cs must import the "My.Foo" namespace.
        Assert.Contains( @"<ProjectReference Include=""..\Foo\Foo.csproj"">", tests );
        Assert.Contains( "<Project>{" + pluginGuid + "}</Project>", tests );
        Assert.Contains( "using My.Foo;", File.ReadAllText( Path.Combine( target.Location, "Foo.Tests", "Tests.cs" ) ) );
      }
    }

    [Theory]
    [InlineData( "PluginTemplate_CSharp" )]
    [InlineData( "PluginTemplate_VB" )]
    [InlineData( "PluginTestTemplate_CSharp" )]
    [InlineData( "PluginTestTemplate_VB" )]
    [InlineData( "EmptyPluginTestTemplate_CSharp" )]
    [InlineData( "EmptyPluginTestTemplate_VB" )]
    public void EachTemplateMakesAProject( string resourceName )
    {
      // Resources are fetched by property name through reflection, so each inline name must
      // exactly match a static property of TemplateResources.
      var stream = (Stream) typeof( TemplateResources ).GetProperty( resourceName ).GetValue( null );
      using( var target = new TempDirectoryCookie() )
      {
        ProjectTemplating.CreateProject( stream, target.Location, "P.proj", "P", "P", Guid.NewGuid(), new Dictionary<string, string>() );
        Assert.Contains( "<AssemblyName>P</AssemblyName>", File.ReadAllText( Path.Combine( target.Location, "P.proj" ) ) );
      }
    }
  }
}
