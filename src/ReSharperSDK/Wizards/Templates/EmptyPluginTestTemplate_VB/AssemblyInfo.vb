Imports System.Reflection

<Assembly: AssemblyTitle("$PluginTitle$")>
<Assembly: AssemblyCompany("$PluginVendor$")>
<Assembly: AssemblyDescription("$PluginDescription$")>
