namespace ReSharperSDK.Wizards
{
  using System;
  using System.IO;

  /// <summary>A new empty temporary directory, deleted with its contents on disposal.</summary>
  public sealed class TempDirectoryCookie : IDisposable
  {
    public TempDirectoryCookie()
    {
      Location = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );
      Directory.CreateDirectory( Location );
    }

    public string Location { get; private set; }

    public void Dispose()
    {
      Directory.Delete( Location, true );
    }
  }
}
