/*
 * Test-class template; its dollar-delimited names are filled in during generation.
 */
namespace $ProjectNamespace$
{
  using $PluginNamespace$;

  public class Tests
  {
  }
}
