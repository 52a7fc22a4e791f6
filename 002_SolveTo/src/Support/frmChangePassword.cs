/*
 * Collects a login, the current password and a new password typed twice, and hands them to the
 * caller through read-only properties; the dialog changes nothing itself. Pressing OK checks, in
 * order, that the trimmed login is not empty, that the new password is not empty, and that the
 * repeat matches. The first failed check warns the user, focuses that box and leaves the dialog
 * open. The current password is not checked.
 */
using System;
using System.Windows.Forms;

namespace SolveTo.Support
{
    /// <summary>
    /// Смена пароля: логин, текущий пароль и новый пароль дважды. Саму смену делает вызывающий
    /// (frmMain) через ChangePassword сервиса.
    /// </summary>
    public partial class frmChangePassword : Form
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The login is trimmed, so a login of spaces only counts as empty. The passwords are not
        /// trimmed, so their spaces are kept.
        /// </summary>
        public string Login { get { return txtLogin.Text.Trim(); } }
        public string Password { get { return txtPassword.Text; } }
        public string NewPassword { get { return txtNewPassword.Text; } }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each failed check keeps the dialog open, as frmClientEdit does.
            DialogResult = DialogResult.None;
            if (Login == string.Empty)
            {
                MessageBox.Show("Введите логин", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtLogin.Focus();
                return;
            }
            if (NewPassword == string.Empty)
            {
                MessageBox.Show("Введите новый пароль", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNewPassword.Focus();
                return;
            }
            // This is an exact, case-sensitive string comparison, so "abc" and "ABC" count as a
            // mismatch.
            if (NewPassword != txtNewPassword2.Text)
            {
                MessageBox.Show("Новый пароль и его повтор не совпадают", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNewPassword2.Focus();
                return;
            }
            // Setting OK only here closes the dialog after all three checks have passed.
            DialogResult = DialogResult.OK;
        }
    }
}
