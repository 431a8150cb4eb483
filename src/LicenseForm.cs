using System;
using System.Windows.Forms;

namespace SEMIG71
{
    public partial class LicenseForm : Form
    {
        public LicenseForm()
        {
            InitializeComponent();
        }

        private void LicenseOKButton_Click(object sender, EventArgs e)
        {
            SEMIG71Form.SetLicenseCode(LicenseCodeTextBox.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void LicenseCancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
