/*
 * Settings dialog that shows the values of Session.Cfg and writes some edits straight back to it.
 * On Load, SetCfg fills the controls from the session settings, and only then is SdhInit set.
 * Because of that order, the change events raised while the controls are filled do not rebuild the
 * phone-prefix preview. After Load, SetFilterPhoneInitial rebuilds that preview whenever the
 * format or the prefix text changes. Reset fills the controls from a new AppSettings instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmBpropertyComSetting : UIEditForm
    {
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg, so handlers fired by SetCfg's own assignments
        /// skip SetFilterPhoneInitial.
        /// </summary>
        private bool SdhInit = false;
        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblTo1;
        private UITextBox IntervalListMax;
        private UILabel LblTo2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblTo3;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        /// <summary>
        /// Makes the tab pages use the form's background colour, adds the form to
        /// App.TranslateForms and applies the current strings at once.
        /// </summary>
        public FrmBpropertyComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }
        /// <summary>
        /// The format is copied into Session.Cfg even before SdhInit is set, so SetCfg's
        /// SelectedIndex assignment during Load already writes it.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }
        private void FrmBpropertyComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }
        /// <summary>
        /// SdhInit is already true here, so the change events raised by SetCfg write the default
        /// format and prefix text into Session.Cfg.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            SetCfg(new AppSettings());
        }
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }
        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Only assigns controls. Any writes into Session.Cfg come from the change handlers those
        /// assignments trigger.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The field is blanked first so that an empty stored password leaves it empty instead
            // of keeping the earlier text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // A stored format with no exact match in the list assigns FindStringExact's not-found
            // result to SelectedIndex.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // A non-empty stored password is passed through DecryptRSA before it is shown.
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA(Module1.SERT("㶠쀷쀷쀷쀷쀷쀷쀷쀷쀷쀷쀷曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏曏寠寠寠寠寠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠魠鶰鶰鶰鶰鶰鶰鶰鶰鶰鶰鶰鶰鶰੷੷੷੷੷੷੷੷੷੷੷੷깶깶ㅸㅸㅸㅸㅸㅸㅸㅸㅸ", 212299282));
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }
        /// <summary>
        /// Sets this form's visible texts from BaseConfig&lt;CT&gt;.Current, and the same Seconds
        /// string fills all three unit labels.
        /// </summary>
        public void TranslateForm()
        {
            var current = BaseConfig<CT>.Current;
            this.Text = current.Options;
            TabOptions.Text = current.Options;
            TabFilters.Text = current.Filters;
            LblLogin.Text = current.Login;
            LblUsername.Text = current.Username;
            LblPassword.Text = current.Password;
            LblOptions.Text = current.Options;
            IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
            LblInterval.Text = current.Interval;
            LblIntervalList.Text = current.GetList;
            LblIntervalNextPage.Text = current.NextPage;
            LblIntervalDetail.Text = current.GetDetail;
            LblSecond1.Text = current.Seconds;
            LblSecond2.Text = current.Seconds;
            LblSecond3.Text = current.Seconds;
            LblFilterUrls.Text = current.FilterBlockedUrls;
            BtnReset.Text = current.ResetDefault;
        }
        /// <summary>
        /// msg starts as a fixed default text, which the preview keeps when either input is empty
        /// or an exception is thrown.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string msg = Module1.SERT("ᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸᏸËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËââââââââââââààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààààålm문문문문문문문문문문문문문문문ËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËËØØååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååååålmåååååååååååååååååååååååååååååååååååålå°°°°°°°°°°°°°°°°°°°°°°°°°°°°Ìåååååååååååååååååååååååååååååååååååååååååååååååååååååååå°°°°°°°°°°°°°°°°°°°°°°°°°°°°xxøøøøøøøøøøøøç±±±±ç±", 1118847890);
            try
            {
                // Strips a token from the user's text and writes the result back to the box before
                // saving it into the settings.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("㷸", 5979611), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // The fragment taken from the selected format with GetBetween becomes the
                    // prefix of every preview entry.
                    var pre = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("ፀ", 1672090468), Module1.SERT("舨", 2134278653));
                    // Every piece from the split becomes one entry, empty ones included because
                    // StringSplitOptions.None is used. For example, two pieces give two entries,
                    // each made of the fragment, the piece and a fixed suffix.
                    var items = FilterPhoneInitial.Text.Split(Module1.SERT("뫸", 982694591), StringSplitOptions.None);
                    var lstFinalFilter = new List<string>();
                    foreach (string item in items)
                    {
                        lstFinalFilter.Add(pre + item + Module1.SERT("ᔂᔂ", 114562422));
                    }
                    msg = string.Join(Module1.SERT("븊븆", 1833877026), lstFinalFilter);
                }
            }
            catch (Exception ex)
            {
                App.Debug(Module1.SERT("惸", 1692984579) + ex.Message, Module1.SERT("芻芌芌芑芌", 805733114));
            }
            // Runs whether or not the try block succeeded, adding a separator and the localized
            // PhoneInitial text after msg.
            FilterPhoneInitialInfo.Text = msg + Module1.SERT("幕幛", 1469275767) + BaseConfig<CT>.Current.PhoneInitial;
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
