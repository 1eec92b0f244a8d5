/*
 * Runs the plug-in's working form. The user types one user id per line, and Start fetches each
 * id's record from the site's users API, turns it into a lead and merges it into the session's
 * results. The session is shared with the settings dialog opened from the button, so options
 * changed there, such as the phone filter and the delay range, apply to the next request. Each
 * target updates one of the insert, update or ignored counters, or none on failure, and adds
 * exactly one log line. The grid and the status label are redrawn after every target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Sunny.UI;

namespace Obsalin
{
    public class FrmBpropertyCom : Form
    {
        /// <summary>
        /// Holds the targets, settings, results, logs, counters and known ids that the form, the
        /// settings dialog and Start all read and write.
        /// </summary>
        public readonly AppSession Session;
        private readonly Random Rnd = new Random();
        private UITextBox Targets;
        private UISymbolButton BtnSetting;
        private DataGridView GridResults;
        private UILabel LblProcess;

        public FrmBpropertyCom(Account account, dynamic frmMenu)
        {
            Session = new AppSession(account.Code, account.Name, new AppSettings());
            Targets = new UITextBox { Name = "Targets", Dock = DockStyle.Left, Width = 160, Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
            BtnSetting = new UISymbolButton { Name = "BtnSetting", Dock = DockStyle.Top, Height = 30, Text = BaseConfig<CT>.Current.Options };
            GridResults = new DataGridView { Name = "GridResults", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            LblProcess = new UILabel { Name = "LblProcess", Dock = DockStyle.Bottom, Height = 40 };
            // The grid is added first because WinForms docks controls from the back of the z-order
            // forward, so the Fill grid gets only the space left by the other three.
            Controls.AddRange(new Control[] { GridResults, BtnSetting, Targets, LblProcess });
            ClientSize = new System.Drawing.Size(760, 480);
            Targets.TextChanged += Targets_TextChanged;
            BtnSetting.Click += BtnSetting_Click;
            ShowData();
        }
        private void Targets_TextChanged(object sender, EventArgs e)
        {
            // Rebuilt on every edit: lines are trimmed, blank ones dropped, and duplicates kept,
            // so a repeated id is fetched twice in one run.
            Session.Targets = Targets.Lines.Where(line => line.Trim() != "").Select(line => new LeadTarget { Id = line.Trim() }).ToList();
        }
        private void BtnSetting_Click(object sender, EventArgs e)
        {
            // The dialog edits the same Session object, so its changes take effect without any
            // copy-back, even during a running Start.
            using (var frm = new FrmBpropertyComSetting(Session)) frm.ShowDialog(this);
        }

        public async Task Start()
        {
            // Stays true until the loop ends, including after a break, so callers can poll it to
            // learn when the run has finished.
            Session.IsProcessing = true;
            var baseUrl = Environment.GetEnvironmentVariable("BPROPERTY_URL") ?? "https://www.bproperty.com";
            // Only the first TargetLimit ids are used, copied at start so text edits during the
            // run do not change which ids it visits.
            foreach (var target in Session.Targets.Take(Session.TargetLimit).ToList())
            {
                // Random's upper bound is exclusive, hence the +1: min 2 and max 5 wait 2 to 5
                // whole seconds, and min 0 with max 0 gives no wait. The wait comes before every
                // request, the first included.
                await Task.Delay(Rnd.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1) * 1000);
                // A closed form ends the run here, before the next request, not in the middle of
                // one.
                if (IsDisposed) break;
                // The changes are made on a copy, which is then passed with the logs to
                // Session.SetData below.
                var results = new List<Lead>(Session.Results);
                try
                {
                    string json;
                    using (var web = new WebClient { Encoding = Encoding.UTF8 })
                        json = await web.DownloadStringTaskAsync(baseUrl + "/api/users/" + target.Id);
                    var user = JsonConvert.DeserializeObject<BpropertyComUser>(json).data;
                    // The phone check runs before the known-id check, so a user already saved who
                    // has since lost their phone is counted as ignored, not updated.
                    if (string.IsNullOrEmpty(user.phone) && Session.Cfg.IsSaveOnlyHasPhone)
                    {
                        Session.JmlIgnored++;
                        Session.LastProcess = target.Id + ": ignored, no phone";
                    }
                    else
                    {
                        var lead = new Lead { Id = user.id.ToString(), Name = user.name, Phone = user.phone, City = user.showroom_address?.city };
                        // ListIds decides insert versus update across runs, so fetching the same
                        // id again replaces its row in place instead of adding a duplicate.
                        if (!Session.ListIds.Contains(lead.Id))
                        {
                            Session.ListIds.Add(lead.Id);
                            results.Add(lead);
                            Session.JmlInsert++;
                        }
                        else
                        {
                            results[results.FindIndex(r => r.Id == lead.Id)] = lead;
                            Session.JmlUpdate++;
                        }
                        Session.LastProcess = target.Id + ": " + lead.Name;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as a network error or JSON it cannot use, leaves the
                    // counters alone and becomes this target's status and log message.
                    Session.LastProcess = target.Id + ": " + ex.Message;
                    App.Debug(Session.LastProcess, nameof(FrmBpropertyCom));
                }
                // Runs after try/catch, so every target, whether saved, ignored or failed, adds
                // exactly one log entry.
                var logs = new List<Log>(Session.Logs) { new Log { Time = DateTime.Now, Message = Session.LastProcess } };
                Session.SetData(results, logs);
                ShowData();
            }
            Session.IsProcessing = false;
        }
        public void ResetCount()
        {
            // Only the counters are zeroed; results and known ids stay, so a later run counts ids
            // it has already seen as updates.
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowData();
        }
        private void ShowData()
        {
            GridResults.DataSource = Session.Results;
            // The label shows two lines: the last target's outcome, then the cumulative counters.
            LblProcess.Text = $"{Session.LastProcess}\nInsert: {Session.JmlInsert}  Update: {Session.JmlUpdate}  Ignored: {Session.JmlIgnored}";
        }
    }
}
