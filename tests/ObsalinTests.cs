/*
 * Drives the plug-in through the same calls the host uses and checks three things: the form's
 * wiring, the settings dialog's direct link to the session, and the insert, update and ignore
 * bookkeeping of a run. The run tests make real requests to the users API at the base URL. They
 * pass only when users 1001 to 1003 exist and id 9999 fails, as the asserts expect. Delays are set
 * to zero, so a run takes only as long as its requests.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;

public class ObsalinTests
{
    // As the host does: the plug-in gets its account and the menu form, and its template is shown.
    static AppPlugin NewPlugin()
    {
        var plugin = new AppPlugin(new Account { Id = 7, Code = "BPC", Name = "bproperty.com" }, new Form());
        plugin.PluginForm().Show();
        // Random.Next(0, 1) always returns 0, and Task.Delay(0) is already complete, so Start
        // reaches each request without pausing.
        plugin.FrmPlugin.Session.Cfg.IntervalDetailMin = 0;
        plugin.FrmPlugin.Session.Cfg.IntervalDetailMax = 0;
        return plugin;
    }

    static T Find<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

    static void Run(AppPlugin plugin)
    {
        plugin.Start().Wait();
        // After Start's task completes, Windows messages are still pumped until the session
        // reports the run over.
        while (plugin.FrmPlugin.Session.IsProcessing) { Application.DoEvents(); Thread.Sleep(10); }
    }

    [Fact]
    public void PluginIsNamedForItsAccountAndHoldsTheWorkingForm()
    {
        var plugin = NewPlugin();
        Assert.StartsWith("BPC", plugin.Name());
        Assert.EndsWith("7", plugin.Name());
        // The template form adopts the working form as a child control, so it becomes that form's
        // parent.
        Assert.Same(plugin.PluginForm(), plugin.FrmPlugin.Parent);
    }

    [Fact]
    public void SettingsFollowTheControlsAndResetRestoresTheDefaults()
    {
        var session = new AppSession("BPC", "bproperty.com", new AppSettings());
        using (var frm = new FrmBpropertyComSetting(session))
        {
            frm.Show();
            var info = Find<Label>(frm, "FilterPhoneInitialInfo").Text;
            Find<ComboBox>(frm, "PhoneFormat").SelectedIndex = 1;
            Find<TextBox>(frm, "FilterPhoneInitial").Text = "17";
            Find<CheckBox>(frm, "IsSaveOnlyHasPhone").Checked = true;
            Assert.Equal(Find<ComboBox>(frm, "PhoneFormat").Text, session.Cfg.PhoneFormat);
            Assert.Equal(Find<TextBox>(frm, "FilterPhoneInitial").Text, session.Cfg.FilterPhoneInitial);
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            // The settings dialog writes each control straight into session.Cfg, and changing the
            // phone format or initials rewrites the info label.
            Assert.NotEqual(info, Find<Label>(frm, "FilterPhoneInitialInfo").Text);

            Find<Button>(frm, "BtnReset").PerformClick();
            var defaults = new AppSettings();
            Assert.Equal(defaults.PhoneFormat, session.Cfg.PhoneFormat);
            Assert.Equal(defaults.FilterPhoneInitial, session.Cfg.FilterPhoneInitial);
            Assert.False(session.Cfg.IsSaveOnlyHasPhone);
        }
    }

    [Fact]
    public void StartInsertsIgnoresSkipsThenUpdates()
    {
        var plugin = NewPlugin();
        var session = plugin.FrmPlugin.Session;
        session.Cfg.IsSaveOnlyHasPhone = true;
        // Expected trace: 1001 and 1002 are inserted, 1003 has no phone and is ignored, and 9999
        // fails, so it only logs. That gives counts 2, 0, 1 and four log lines.
        Find<TextBox>(plugin.FrmPlugin, "Targets").Text = "1001\n1002\n1003\n9999";
        Run(plugin);
        Assert.Equal(new[] { "1001", "1002" }, session.Results.Select(lead => lead.Id));
        Assert.Equal("Dhaka", session.Results[0].City);
        Assert.Equal("+8801811000002", session.Results[1].Phone);
        Assert.Equal(new[] { 2, 0, 1 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        Assert.Equal(4, session.Logs.Count);
        Assert.StartsWith("9999", session.Logs[3].Message);

        // Second run: 1001 and 1002 are already known and become updates, and 1003 is ignored
        // again. The counters add up to 2, 2, 2 with no new rows.
        Run(plugin);
        Assert.Equal(2, session.Results.Count);
        Assert.Equal(new[] { 2, 2, 2 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
    }

    [Fact]
    public void ResetCountZeroesTheCounts()
    {
        var plugin = NewPlugin();
        Find<TextBox>(plugin.FrmPlugin, "Targets").Text = "1001";
        Run(plugin);
        // Resets the counters after a run that inserted one lead.
        plugin.ResetCount();
        var session = plugin.FrmPlugin.Session;
        Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
    }

    [Fact]
    public void StopClosesTheFormAndEndsTheRunBeforeTheNextUser()
    {
        var plugin = NewPlugin();
        Find<TextBox>(plugin.FrmPlugin, "Targets").Text = "1001\n1002";
        // With zero delay the first request starts before Start returns, so Stop closes the form
        // while 1001 is in flight. 1001 is still saved, and the IsDisposed check ends the loop
        // before 1002, which leaves a single result.
        var running = plugin.FrmPlugin.Start();
        plugin.Stop();
        while (!running.IsCompleted) { Application.DoEvents(); Thread.Sleep(10); }
        Assert.True(plugin.FrmPlugin.IsDisposed);
        Assert.Single(plugin.FrmPlugin.Session.Results);
    }
}
