/*
 * Checks Templating against a package built in memory and against a plain directory, using
 * substitutions in which one value itself contains a placeholder.
 */
namespace ReSharperSDK.Wizards.Tests
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.IO.Packaging;
  using System.Text;
  using Xunit;

  public class TemplatingTests
  {
    /// <summary>
    /// Greeting refers to $Name$, so "$Greeting$" must expand to "Hello, World", which shows that
    /// substituted values are expanded again.
    /// </summary>
    private static readonly Dictionary<string, string> Substitutions = new Dictionary<string, string>
    {
      { "Name", "World" }, { "Greeting", "Hello, $Name$" }
    };

    [Fact]
    public void ExtractTemplateSubstitutesAndDropsConditionals()
    {
      var stream = new MemoryStream();
      using( var package = Package.Open( stream, FileMode.Create ) )
      {
        // The bare #ifdef block is dropped and "#ifdef kept" keeps its body. No directive line,
        // "#endif stray" included, is written, which leaves exactly two lines.
        AddPart( package, "/$Name$.txt", "$Greeting$!\n#ifdef\ndropped\n#endif\n#ifdef kept\nkept\n#endif stray" );
        // The '@' in the part name becomes a folder separator, so this part lands at sub/World.cs.
        AddPart( package, "/sub@$Name$.cs", "class $Name$ {}" );
      }
      // Rewinds the stream so extraction reads the package from its start.
      stream.Position = 0;
      using( var target = new TempDirectoryCookie() )
      {
        Templating.ExtractTemplate( stream, target.Location, Substitutions );
        Assert.Equal( new[] { "Hello, World!", "kept" }, File.ReadAllLines( Path.Combine( target.Location, "World.txt" ) ) );
        Assert.Equal( "class World {}", File.ReadAllText( Path.Combine( target.Location, "sub", "World.cs" ) ).Trim() );
      }
    }

    [Fact]
    public void ConvertDirectorySubstitutesFileNamesAndKeepsFolderNames()
    {
      using( var source = new TempDirectoryCookie() )
      using( var target = new TempDirectoryCookie() )
      {
        Directory.CreateDirectory( Path.Combine( source.Location, "$Name$" ) );
        File.WriteAllText( Path.Combine( source.Location, "$Name$", "$Name$.txt" ), "$Greeting$" );
        Templating.ConvertDirectory( source.Location, target.Location, Substitutions );
        // Only the file name is substituted; the folder keeps its literal "$Name$" name.
        Assert.Equal( "Hello, World", File.ReadAllText( Path.Combine( target.Location, "$Name$", "World.txt" ) ).Trim() );
      }
    }

    private static void AddPart( Package package, string name, string content )
    {
      var part = package.CreatePart( new Uri( name, UriKind.Relative ), "text/plain" );
      using( var partStream = part.GetStream() )
      {
        var bytes = Encoding.UTF8.GetBytes( content );
        partStream.Write( bytes, 0, bytes.Length );
      }
    }
  }
}
