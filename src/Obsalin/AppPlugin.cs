/*
 * Wraps one account as a host plugin: the constructor builds the working form first, then the
 * template form that receives it, and Stop, ResetCount and Start pass host calls on to the working
 * form.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin;

public class AppPlugin : IPlugin2
{
    public readonly Account Account;
    public readonly FrmBpropertyCom FrmPlugin;
    public readonly FrmTemplate FrmTemplate;

    public AppPlugin(Account account, dynamic frmMenu)
    {
        Account = account;
        FrmPlugin = new FrmBpropertyCom(account, frmMenu);
        FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
    }

    public string Name()
    {
        // The name is the account code, then a string decoded by Module1.SERT, then the account
        // id.
        return $@"{Account.Code}{Module1.SERT("\uE365", 524542792)}" + Account.Id;
    }

    public FrmTemplate PluginForm()
    {
        return FrmTemplate;
    }

    public void Stop()
    {
        FrmPlugin.Close();
    }

    public void ResetCount()
    {
        FrmPlugin.ResetCount();
    }

    public async Task Start()
    {
        FrmPlugin.Start();
    }
}
