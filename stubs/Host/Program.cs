/*
 * Stand-in for the host program: loads the plug-in from Obsalin.dll beside it, creates it with one
 * sample bproperty.com account and the menu form, and drives it from the menu's buttons.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        var dll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obsalin.dll"));
        var type = dll.GetTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
        var menu = new Form { Width = 400, Height = 90 };
        var account = new Account { Id = 1, Code = "BPC", Name = "bproperty.com" };
        var plugin = (IPlugin2)Activator.CreateInstance(type, account, menu);
        menu.Text = plugin.Name();
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        AddButton(buttons, "Start", () => plugin.Start());
        AddButton(buttons, "Reset count", plugin.ResetCount);
        AddButton(buttons, "Stop", plugin.Stop);
        menu.Controls.Add(buttons);
        menu.Load += (s, e) => plugin.PluginForm().Show();
        Application.Run(menu);
    }

    static void AddButton(Control parent, string text, Action action)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += (s, e) => action();
        parent.Controls.Add(button);
    }
}
