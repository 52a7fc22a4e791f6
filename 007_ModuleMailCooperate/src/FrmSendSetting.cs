/*
 * Lets the user pick recipients from an address book grid, type a subject and body, and choose
 * attachment files, then sends one message through a Cooperator object. When the form is shown,
 * the refresh handler makes sure the in and out folders exist. It then creates and initializes a
 * new Cooperator with those folders and binds its address book to the grid. Pressing Ok collects
 * the aliases of the selected rows into ListAcc, and SendMessage builds and sends the message with
 * the kept Cooperator, setting DialogResult to OK only on success.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ModuleMailCooperate
{
    public partial class FrmSendSetting : Form
    {
        /// <summary>
        /// Full paths from the file dialog; each pick appends and nothing here removes entries, so
        /// every file chosen is attached.
        /// </summary>
        public List<string> FileNames = new List<string>();
        public List<string> ListAcc = new List<string>();
        /// <summary>
        /// Set only by the refresh handler, once the folder step succeeds; SendMessage refuses to
        /// run while it is null.
        /// </summary>
        Cooperator TempMC;

        public FrmSendSetting(string VarInFolder = "D:\\1.0.251\\In\\", string VarOutFolder = "D:\\1.0.251\\Out\\")
        {
            InitializeComponent();
            // Cancel stays the result unless a send succeeds.
            this.DialogResult = DialogResult.Cancel;
            TxtInFolder.Text = VarInFolder;
            TxtOutFolder.Text = VarOutFolder;
        }
        private void BtnAddFile_MouseClick(object sender, MouseEventArgs e)
        {
            OpenFileDialog fb = new OpenFileDialog();
            fb.Multiselect = true;
            if (fb.ShowDialog() == DialogResult.OK)
            {
                foreach (string _s in fb.FileNames)
                {
                    this.FileNames.Add(_s);
                    // The box shows bare names, each followed by ";  ", so picking C:\a\x.pdf and
                    // then y.txt shows "x.pdf;  y.txt;  ".
                    this.TxtAddFile.Text = this.TxtAddFile.Text + System.IO.Path.GetFileName(_s) + ";  ";
                }
            }
        }

        private void BtnClose_MouseClick(object sender, MouseEventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            this.Dispose();
        }

        private void BtnOk_MouseClick(object sender, MouseEventArgs e)
        {
            // With no row selected the press does nothing and shows no message.
            if (this.DgvSendSetting.SelectedRows != null && this.DgvSendSetting.SelectedRows.Count > 0)
            {
                // the recipients of an earlier, refused press are dropped
                ListAcc.Clear();
                foreach (DataGridViewRow _r in this.DgvSendSetting.SelectedRows)
                {
                    // Rows whose alias cell is null or DBNull are skipped, so ListAcc can end up
                    // empty and SendMessage then reports it.
                    if (_r.Cells["ColAliasAcc"].Value != null && _r.Cells["ColAliasAcc"].Value != DBNull.Value)
                    {
                        ListAcc.Add(_r.Cells["ColAliasAcc"].Value.ToString());
                    }
                }

               
            // On a modal form, setting DialogResult to OK closes it; on failure the form stays
            // open for another try.
            if(SendMessage())this.DialogResult = DialogResult.OK;
            }
        }
        private bool SendMessage()
        {
            try
            {
                if (TempMC == null)
                {
                    MessageBox.Show("Не вдалося створити об'єкт");
                    return false;
                }
                if (ListAcc.Count<1)
                {
                    System.Windows.Forms.MessageBox.Show("Відсутній список одержувачів");
                    return false;
                }

                object mm = TempMC.NewMailMessage();
                TempMC.SetBody(mm, TxtPostLetters.Text.Trim());
                TempMC.SetSubject(mm, TxtTopic.Text.Trim());
                TempMC.SetMessageType(mm, MessageTypes.Report);
                // One SetTo call per alias, each passed as the Name of an AddressInfo.
                foreach (string item in ListAcc)
                    TempMC.SetTo(mm, new AddressInfo() { Name = item });

                foreach (string attachpath in FileNames)
                    TempMC.AddAttachment(mm, attachpath);
                
                
                TempMC.SetTechInfo(mm, new List<string>());

                if (ListAcc.Count > 0)
                {
                    TempMC.SendMessage(mm);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the Cooperator calls ends here, and the method returns false.
                MessageBox.Show(ex.Message+ " a:w:48");
            
            }
            return false;
        }



        private void FrmSendSetting_Shown(object sender, EventArgs e)
        {
            // The same load runs when the form is first shown and on each refresh press.
            BtnRefresh_Click(null, null);
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(TxtInFolder.Text))
                {
                    Directory.CreateDirectory(TxtInFolder.Text);
                }
                if (!Directory.Exists(TxtOutFolder.Text))
                {
                    Directory.CreateDirectory(TxtOutFolder.Text);
                }
            }
            catch (Exception ex)
            {
                // a missing drive or a wrong path: the grid keeps its old data
                MessageBox.Show(ex.Message);
                return;
            }
            // Every refresh replaces the earlier Cooperator, using whatever paths the boxes hold
            // at that moment.
            TempMC = new Cooperator();
            TempMC.Initialize(TxtInFolder.Text, TxtOutFolder.Text);
            DSMessage.AddressBookDataTable dt = TempMC.GetAddressBook();
            // A null address book leaves the grid as it was, but TempMC keeps the new object.
            if (dt == null)
            {
                System.Windows.Forms.MessageBox.Show("Необхідно запустити програму BIT eTradeMail");
                return;
            }
            // Columns bind through their DataPropertyName values, such as Alias; the Ok handler
            // reads the alias cell by the column name ColAliasAcc.
            this.DgvSendSetting.DataSource = dt;

        }
    }
}
