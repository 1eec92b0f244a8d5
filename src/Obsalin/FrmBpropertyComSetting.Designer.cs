using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmBpropertyComSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = new UITabControl { Name = "Tab1", Dock = DockStyle.Top, Height = 400 };
            this.TabOptions = new TabPage { Name = "TabOptions" };
            this.TabFilters = new TabPage { Name = "TabFilters" };
            this.LblLogin = new UILabel { Name = "LblLogin", Location = new Point(10, 10), AutoSize = true };
            this.LblUsername = new UILabel { Name = "LblUsername", Location = new Point(20, 40), AutoSize = true };
            this.Username = new UITextBox { Name = "Username", Location = new Point(160, 37), Size = new Size(200, 23) };
            this.LblPassword = new UILabel { Name = "LblPassword", Location = new Point(20, 70), AutoSize = true };
            this.Password = new UITextBox { Name = "Password", Location = new Point(160, 67), Size = new Size(200, 23), PasswordChar = '*' };
            this.LblOptions = new UILabel { Name = "LblOptions", Location = new Point(10, 104), AutoSize = true };
            this.IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Location = new Point(20, 128), Size = new Size(340, 24) };
            this.LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Location = new Point(20, 162), AutoSize = true, Text = "Phone format" };
            this.PhoneFormat = new UIComboBox { Name = "PhoneFormat", Location = new Point(160, 159), Size = new Size(200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            this.PhoneFormat.Items.AddRange(new object[] { "+8801XXXXXXXXX", "8801XXXXXXXXX", "01XXXXXXXXX" });
            this.LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Location = new Point(20, 192), AutoSize = true, Text = "Phone initials" };
            this.FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Location = new Point(160, 189), Size = new Size(200, 23) };
            this.FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Location = new Point(160, 216), Size = new Size(330, 44) };
            this.LblInterval = new UILabel { Name = "LblInterval", Location = new Point(10, 266), AutoSize = true };
            this.LblIntervalList = new UILabel { Name = "LblIntervalList", Location = new Point(20, 294), AutoSize = true };
            this.IntervalListMin = new UITextBox { Name = "IntervalListMin", Location = new Point(160, 291), Size = new Size(50, 23) };
            this.LblTo1 = new UILabel { Name = "LblTo1", Location = new Point(215, 294), AutoSize = true, Text = "-" };
            this.IntervalListMax = new UITextBox { Name = "IntervalListMax", Location = new Point(230, 291), Size = new Size(50, 23) };
            this.LblSecond1 = new UILabel { Name = "LblSecond1", Location = new Point(290, 294), AutoSize = true };
            this.LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Location = new Point(20, 324), AutoSize = true };
            this.IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Location = new Point(160, 321), Size = new Size(50, 23) };
            this.LblTo2 = new UILabel { Name = "LblTo2", Location = new Point(215, 324), AutoSize = true, Text = "-" };
            this.IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Location = new Point(230, 321), Size = new Size(50, 23) };
            this.LblSecond2 = new UILabel { Name = "LblSecond2", Location = new Point(290, 324), AutoSize = true };
            this.LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Location = new Point(20, 354), AutoSize = true };
            this.IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Location = new Point(160, 351), Size = new Size(50, 23) };
            this.LblTo3 = new UILabel { Name = "LblTo3", Location = new Point(215, 354), AutoSize = true, Text = "-" };
            this.IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Location = new Point(230, 351), Size = new Size(50, 23) };
            this.LblSecond3 = new UILabel { Name = "LblSecond3", Location = new Point(290, 354), AutoSize = true };
            this.LblFilterUrls = new UILabel { Name = "LblFilterUrls", Location = new Point(10, 10), AutoSize = true };
            this.FilterUrls = new UITextBox { Name = "FilterUrls", Location = new Point(10, 36), Size = new Size(470, 320), Multiline = true, ScrollBars = ScrollBars.Vertical };
            this.BtnReset = new UISymbolButton { Name = "BtnReset", Location = new Point(10, 410), Size = new Size(140, 30) };
            this.TabOptions.Controls.AddRange(new Control[] { this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
                this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat, this.LblFilterPhoneInitial, this.FilterPhoneInitial,
                this.FilterPhoneInitialInfo, this.LblInterval, this.LblIntervalList, this.IntervalListMin, this.LblTo1, this.IntervalListMax,
                this.LblSecond1, this.LblIntervalNextPage, this.IntervalNextPageMin, this.LblTo2, this.IntervalNextPageMax, this.LblSecond2,
                this.LblIntervalDetail, this.IntervalDetailMin, this.LblTo3, this.IntervalDetailMax, this.LblSecond3 });
            this.TabFilters.Controls.AddRange(new Control[] { this.LblFilterUrls, this.FilterUrls });
            this.Tab1.TabPages.AddRange(new TabPage[] { this.TabOptions, this.TabFilters });
            this.Controls.AddRange(new Control[] { this.Tab1, this.BtnReset });
            this.ClientSize = new Size(500, 450);
            this.Name = "FrmBpropertyComSetting";
            this.Load += this.FrmBpropertyComSetting_Load;
            this.PhoneFormat.SelectedIndexChanged += this.PhoneFormat_SelectedIndexChanged;
            this.IsSaveOnlyHasPhone.CheckedChanged += this.IsSaveOnlyHasPhone_CheckedChanged;
            this.FilterPhoneInitial.TextChanged += this.FilterPhoneInitial_TextChanged;
            this.BtnReset.Click += this.BtnReset_Click;
        }
    }
}
