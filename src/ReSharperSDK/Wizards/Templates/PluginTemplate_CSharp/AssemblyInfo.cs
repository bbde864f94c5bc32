using System.Reflection;

[assembly: AssemblyTitle( "$PluginTitle$" )]
[assembly: AssemblyCompany( "$PluginVendor$" )]
[assembly: AssemblyDescription( "$PluginDescription$" )]
