Imports System.Reflection

<Assembly: AssemblyTitle("$ProjectName$")>
