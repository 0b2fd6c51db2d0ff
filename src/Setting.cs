/*
 * Settings dialog for the Settings section of config.ini. The constructor loads each key into its
 * control, the colour button picks a new colour, and OK writes every value back as text and asks
 * the owning MainForm to apply them before closing. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalendarNotepad
{
    public partial class Setting : Form
    {
        IniFile _ini = new IniFile("config.ini");

        public Setting()
        {
            InitializeComponent();
            txtCity.Text = _ini.IniReadValue("Settings", "City");
            // WColor holds the colour as the signed ARGB integer that btnOK_Click writes; for
            // example, -65536 gives opaque red.
            btnColor.BackColor = Color.FromArgb(Convert.ToInt32(_ini.IniReadValue("Settings", "WColor")));
            nudBoxHeight.Value = Convert.ToInt32(_ini.IniReadValue("Settings", "BoxHeight"));
            nudTooltipDelay.Value = Convert.ToInt32(_ini.IniReadValue("Settings", "TooltipDelay"));
            nudWRfreshTime.Value = Convert.ToInt32(_ini.IniReadValue("Settings", "WRfreshTime"));
            // ShowMonthNav counts any non-zero number as on, while IsCheckUpdate below is on only
            // for the exact text "1".
            chkShowMonthNav.Checked = Convert.ToInt16(_ini.IniReadValue("Settings", "ShowMonthNav")) != 0;
            chkIsCheckUpdate.Checked = _ini.IniReadValue("Settings", "IsCheckUpdate") == "1";
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current colour; on Cancel the button keeps its old colour.
            colorDialog1.Color = btnColor.BackColor;
            if (colorDialog1.ShowDialog(this) == DialogResult.OK)
                btnColor.BackColor = colorDialog1.Color;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // All seven keys are written before the owner's ApplySetting is called. Owner must be
            // a MainForm, or the cast throws.
            _ini.IniWriteValue("Settings", "City", txtCity.Text.Trim());
            _ini.IniWriteValue("Settings", "WColor", btnColor.BackColor.ToArgb().ToString());
            _ini.IniWriteValue("Settings", "BoxHeight", nudBoxHeight.Value.ToString());
            _ini.IniWriteValue("Settings", "TooltipDelay", nudTooltipDelay.Value.ToString());
            _ini.IniWriteValue("Settings", "WRfreshTime", nudWRfreshTime.Value.ToString());
            _ini.IniWriteValue("Settings", "ShowMonthNav", chkShowMonthNav.Checked ? "1" : "0");
            _ini.IniWriteValue("Settings", "IsCheckUpdate", chkIsCheckUpdate.Checked ? "1" : "0");
            ((MainForm)Owner).ApplySetting();
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
