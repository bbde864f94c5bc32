/*
 * Builds a fixed-size modal dialog with three labelled text boxes and OK and Cancel buttons below
 * them. Callers show it, check the dialog result, and then read the three read-only properties.
 */
namespace ReSharperSDK.Wizards
{
  using System.Drawing;
  using System.Windows.Forms;

  /// <summary>Asks the plugin's title, vendor and description.</summary>
  internal class PluginInfoForm : Form
  {
    private readonly TextBox myTitle = new TextBox { Name = "Title" };
    private readonly TextBox myVendor = new TextBox { Name = "Vendor" };
    private readonly TextBox myDescription = new TextBox { Name = "Description" };

    public PluginInfoForm()
    {
      Text = "Plugin details";
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterScreen;
      ClientSize = new Size( 360, 140 );
      // Each label's text is its box's Name, so the Name values serve both as captions and as the
      // keys that tests use to look up the controls. Row tops run 12, 42 and 72, which leaves top
      // at 102 for the buttons.
      var top = 12;
      foreach( var box in new[] { myTitle, myVendor, myDescription } )
      {
        Controls.Add( new Label { Text = box.Name, Location = new Point( 12, top + 3 ), AutoSize = true } );
        box.SetBounds( 100, top, 248, 20 );
        Controls.Add( box );
        top += 30;
      }
      AcceptButton = AddButton( "OK", DialogResult.OK, 192, top );
      CancelButton = AddButton( "Cancel", DialogResult.Cancel, 273, top );
    }

    public string PluginTitle
    {
      get { return myTitle.Text; }
    }

    public string PluginVendor
    {
      get { return myVendor.Text; }
    }

    public string PluginDescription
    {
      get { return myDescription.Text; }
    }

    private Button AddButton( string text, DialogResult result, int left, int top )
    {
      var button = new Button { Text = text, DialogResult = result, Location = new Point( left, top ) };
      Controls.Add( button );
      return button;
    }
  }
}
