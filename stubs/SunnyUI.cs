/*
 * Stand-in for the Sunny.UI control library, which NuGet does not serve here: each control is an
 * empty subclass of the Windows Forms control it stands for.
 */
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form { }
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
}
