/*
 * Shows the about dialog: the product name and the executing assembly's version fill the title
 * label, and the OK button closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace CalendarNotepad
{
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            lblName.Text = Application.ProductName + " " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
