/*
 * Stand-in for the host program's plug-in types: what the host hands a plug-in (its account and
 * the template form that holds the plug-in's working form) and the contract it calls it through.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

public interface IPlugin2
{
    string Name();
    FrmTemplate PluginForm();
    void Stop();
    void ResetCount();
    Task Start();
}

public class Account
{
    public int Id { get; set; }
    public string Code { get; set; }
    public string Name { get; set; }
}

public class FrmTemplate : Form
{
    public FrmTemplate(Account account, object frmMenu, Form frmPlugin)
    {
        Text = account.Code + " " + account.Name;
        ClientSize = frmPlugin.ClientSize;
        frmPlugin.TopLevel = false;
        frmPlugin.FormBorderStyle = FormBorderStyle.None;
        frmPlugin.Dock = DockStyle.Fill;
        Controls.Add(frmPlugin);
        frmPlugin.Show();
    }
}

public class Lead
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Phone { get; set; }
    public string City { get; set; }
}

public class LeadTarget
{
    public string Id { get; set; }
}

public class Log
{
    public System.DateTime Time { get; set; }
    public string Message { get; set; }
}
