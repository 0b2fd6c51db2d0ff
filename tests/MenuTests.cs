/*
 * Drives the main form through its settings dialog and through startup. It then checks what lands
 * in config.ini, on the form's controls and in the requests recorded by the served replies. Each
 * test resets state and sets up replies before starting the form, because the form reads its
 * config and fetches data while starting.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CalendarNotepad.Tests
{
    public class MenuTests
    {
        [Fact]
        public void SettingsOkWritesConfigAndAppliesItAtOnce()
        {
            Helpers.Reset();
            StringBuilder requests = Helpers.Serve("<xml_api_reply/>");
            using (MainForm form = Helpers.StartMainForm())
            {
                // The lambda runs against the Setting dialog that the settings menu handler opens.
                // Pressing OK is what writes the new values.
                Helpers.WithModal<Setting>(() => Helpers.Call(form, "cmxSetting_Click", null, EventArgs.Empty), setting =>
                {
                    Assert.Equal("北京", Helpers.Field<TextBox>(setting, "txtCity").Text);
                    Helpers.Field<NumericUpDown>(setting, "nudBoxHeight").Value = 120;
                    Helpers.Field<TextBox>(setting, "txtCity").Text = "上海";
                    Helpers.Click(setting, "btnOK");
                });
                IniFile ini = new IniFile("config.ini");
                Assert.Equal("120", ini.IniReadValue("Settings", "BoxHeight"));
                Assert.Equal("上海", ini.IniReadValue("Settings", "City"));
                // The height is read from the form that is still open, so the new size must apply
                // without a restart.
                Assert.Equal(120, Helpers.Field<ExRichTextBox>(form, "tRichTextBox1").Height);
                Assert.Contains("weather=" + Uri.EscapeDataString("上海"), requests.ToString());
            }
        }

        [Fact]
        public void UpdateCheckAsksTheWebsiteOnlyWhenTurnedOn()
        {
            string version = typeof(MainForm).Assembly.GetName().Version.ToString();
            // Runs once with the check off and once with it on; only the second run may request
            // the version page.
            foreach (string isCheckUpdate in new[] { "0", "1" })
            {
                Helpers.Reset(isCheckUpdate: isCheckUpdate);
                StringBuilder requests = Helpers.Serve("<xml_api_reply/>", version);
                using (MainForm form = Helpers.StartMainForm())
                    Assert.Equal(isCheckUpdate == "1", requests.ToString().Contains("/ds_ver.php"));
            }
        }
    }
}
