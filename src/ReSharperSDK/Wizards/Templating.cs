/*
 * Unpacks a zip template into a temporary directory, then copies that tree to the target,
 * rewriting each file line by line: $Key$ placeholders are replaced, and #ifdef/#endif markers
 * drop or keep blocks. File names get substitutions too; folder names are copied unchanged.
 * ExtractTemplate is the entry point and runs the two stages in that order.
 */
namespace ReSharperSDK.Wizards
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.IO.Packaging;
  using System.Text;

  /// <summary>Utility API for unpacking zip templates and replacing old content.</summary>
  public static class Templating
  {
    private static string ApplySubstitutions( string line, Dictionary<string, string> substitutions )
    {
      // Full passes repeat because a value can itself contain placeholders; with A="$B$" and
      // B="x", "$A$" ends as "x" in whichever order the keys are visited.
      while( true )
      {
        // Keep finding more substitutions until nothing changes.
        int matchCount = 0;
        foreach( var substitution in substitutions )
        {
          var substitutedLine = line.Replace( "$" + substitution.Key + "$", substitution.Value );
          if( substitutedLine != line )
          {
            line = substitutedLine;
            matchCount++;
          }
        }
        if( matchCount == 0 )
          break;
      }
      return line;
    }

    private static void CopyAndConvertFile( string source, string target, Dictionary<string, string> substitutions )
    {
      var contentLines = File.ReadAllLines( source );
      var buffer = new List<string>( contentLines.Length );
      for( var i = 0; i < contentLines.Length; i++ )
      {
        var line = ApplySubstitutions( contentLines[ i ], substitutions );
        // Markers are checked on the substituted, trimmed line, so "#ifdef $Key$" removes its
        // block only when Key's value leaves exactly "#ifdef"; any other "#ifdef..." line is
        // dropped alone and its block kept. The skip scan compares raw lines, and the for loop's
        // increment steps past the closing #endif.
        var trimmed = line.Trim();
        // Conditionals.
        if( trimmed.StartsWith( "#ifdef", StringComparison.Ordinal ) )
        {
          // Skip lines until we see #endif.
          if( trimmed == "#ifdef" )
            while( i < contentLines.Length && contentLines[ i ].Trim() != "#endif" )
              i++;
        }
        else if( !trimmed.StartsWith( "#endif" ) )
        {
          buffer.Add( line );
        }
      }
      File.WriteAllLines( target, buffer.ToArray() );
    }

    public static void ConvertDirectory( string source, string target, Dictionary<string, string> substitutions )
    {
      // Copy files.
      var files = Directory.GetFiles( source );
      foreach( var file in files )
      {
        var name = Path.GetFileName( file );
        var subst = ApplySubstitutions( name, substitutions );
        // The target folder must already exist; SolutionTemplating creates the top one, and the
        // loop below creates each sub-directory before recursing.
        CopyAndConvertFile( file, Path.Combine( target, subst ), substitutions );
      }

      // Copy sub-directories.
      var dirs = Directory.GetDirectories( source );
      foreach( var dir in dirs )
      {
        var name = Path.GetFileName( dir );
        var targetSubDir = Path.Combine( target, name );
        Directory.CreateDirectory( targetSubDir );
        ConvertDirectory( dir, targetSubDir, substitutions );
      }
    }

    /// <summary>Copies the input stream to the output stream.</summary>
    private static void CopyStream( Stream input, Stream output )
    {
      var buffer = new byte[ 64 * 1024 ];
      int read;
      while( (read = input.Read( buffer, 0, buffer.Length )) > 0 )
        output.Write( buffer, 0, read );
      output.Flush();
    }

    private static void ExtractZipFile( Stream zipStream, string targetDir )
    {
      using( var package = Package.Open( zipStream ) )
      foreach( var sourcePart in package.GetParts() )
      {
        var path = Path.Combine( targetDir, CreateFilenameFromUri( sourcePart.Uri ) );
        var dir = Path.GetDirectoryName( path );
        if( !Directory.Exists( dir ) )
          Directory.CreateDirectory( dir );
        using( var sourceStream = sourcePart.GetStream( FileMode.Open, FileAccess.Read ) )
        using( var targetStream = File.OpenWrite( path ) )
        {
          CopyStream( sourceStream, targetStream );
        }
      }
    }

    private static string CreateFilenameFromUri( Uri uri )
    {
      // Fix up x002A for '*', etc.
      var result = Uri.UnescapeDataString( uri.OriginalString );
      var path = result.TrimStart( '/', '\\' );
      var invalidChars = Path.GetInvalidFileNameChars();
      var safe = new StringBuilder( path.Length );
      foreach( var c in path )
        safe.Append( Array.IndexOf( invalidChars, c ) < 0 ? c : '_' );
      return safe.ToString().Replace( '@', '\\' );
    }

    /// <summary>Extracts a zip file to a target directory.</summary>
    public static void ExtractTemplate( Stream templateStream, string target, Dictionary<string, string> substitutions )
    {
      using( var tempDir = new TempDirectoryCookie() )
      {
        // The zip is fully extracted first, so ConvertDirectory walks an ordinary folder tree.
        ExtractZipFile( templateStream, tempDir.Location );
        ConvertDirectory( tempDir.Location, target, substitutions );
      }
    }
  }
}
