' Template for an empty test class that imports the plugin's namespace; `$`-wrapped tokens are
' placeholders.
Imports $PluginNamespace$

Namespace $ProjectNamespace$
  Public Class Tests
  End Class
End Namespace
