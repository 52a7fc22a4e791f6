/*
 * Edits one client row of a typed dataset in a modal dialog. On Load, ControlBindings copies each
 * column into its control, turning nulls into empty text or unchecked boxes. It fills the country
 * list from cDataLayer.tblCountry and then runs both visibility handlers, so only the fields for
 * the current client kind and country show. btnOK_Click checks the input in a fixed order and
 * writes only the fields that differ into Row. It also nulls the columns that belong to the other
 * client kind or residency. Any failed check sets DialogResult to None, which keeps the dialog
 * open. Otherwise the result is OK when the shared isChanged flag is set, and Cancel when it is
 * not.
 */
using System;
using System.Windows.Forms;
using SydaRix.OTCData;
using System.Data.SqlClient;
using SolveTo.DataLayer;

namespace SolveTo.Clients
{
    public partial class frmClientEdit : Form
    {
        /// <summary>
        /// Row supplied by the caller. btnOK_Click assigns edits straight into this row rather than
        /// collecting them first, so the row changes as the checks run.
        /// </summary>
        dsIOTC.vwBrokerClientsRow Row;
        
        /// <summary>
        /// Only keeps the row. The controls are filled later in frmClientEdit_Load, once the form's
        /// handlers are wired by InitializeComponent.
        /// </summary>
        public frmClientEdit(dsIOTC.vwBrokerClientsRow row)
        {
            InitializeComponent();
            Row = row;
        }

        private void ControlBindings()
        {
            // Every Is...Null test guards the typed getter, which throws on a DBNull column, so a
            // null column shows as empty text.
            txtBxClientName.Text = Row.IsClientNameNull() ? string.Empty : Row.ClientName;
            txtBxClientEDRPOU.Text = Row.IsEDRPOUNull() ? string.Empty : Row.EDRPOU;
            tbEDRISI.Text = Row.IsEDRISINull() ? string.Empty : Row.EDRISI;
            txtNerezCode.Text = Row.IsNerezCodeNull() ? string.Empty : Row.NerezCode;
            tbINN.Text = Row.IsINNNull() ? string.Empty : Row.INN;
            txtPassportNo.Text = Row.IsPassportNoNull() ? string.Empty : Row.PassportNo;
            txtAddress.Text = Row.IsAddressNull() ? string.Empty : Row.Address;
            txtPerson.Text = Row.IsPersonNull() ? string.Empty : Row.Person;
            txtPersonPost.Text = Row.IsPersonPostNull() ? string.Empty : Row.PersonPost;
            txtPhone.Text = Row.IsPhoneNull() ? string.Empty : Row.Phone;
            txtFax.Text = Row.IsFaxNull() ? string.Empty : Row.Fax;
            txtEmail.Text = Row.IsEMAILNull() ? string.Empty : Row.EMAIL;
            chkBxIsLawerClient.Checked = Row.IsIsLawerClientNull() ? false : Row.IsLawerClient;
            tbSer.Text = Row.IsPassportSerNull() ? string.Empty : Row.PassportSer;
            tbNo.Text = Row.IsPassportNumberNull() ? string.Empty : Row.PassportNumber;
            tbissuer.Text = Row.IsPassportIssuerNull() ? string.Empty : Row.PassportIssuer;

            // With no stored date the picker keeps its designer state, Checked false. btnOK_Click
            // reads an unchecked picker as "no date" and nulls the column.
            if (!Row.IsPassportDateNull())
            {
                tbDate.Checked = true;
                tbDate.Value = Row.PassportDate;
            }
            // DisplayMember and ValueMember are set after DataSource, so SelectedValue below
            // matches on the CountryCode column.
            ddCountry.DataSource = cDataLayer.tblCountry;
            ddCountry.DisplayMember = "CountryName";
            ddCountry.ValueMember = "CountryCode";
            // A row without a country opens with value "804" selected.
            if (!Row.IsCountryCodeNull())
                ddCountry.SelectedValue = Row.CountryCode;
            else
                ddCountry.SelectedValue = "804";

            // Sets the non-resident code field's visibility for the initial selection. The handler
            // reads only the combo box, so null arguments are fine.
            ddCountry_SelectedIndexChanged(null,null);
        }

        private void frmClientEdit_Load(object sender, EventArgs e)
        {
            // Values are loaded first, so the checkbox handler below works on the loaded state.
            ControlBindings();
            // Setting Checked to true in ControlBindings already raises the handler. This explicit
            // call also covers a row that stays unchecked, hiding EDRPOU and EDRISI and emptying
            // their text.
            chkBxIsLawerClient_CheckedChanged(null, null);
        }

        // set by any press of OK that wrote to Row, a refused one too
        bool isChanged;

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Form.Validate runs validation for the control losing focus. Setting None stops the
            // modal dialog from closing on this press.
            if (!this.Validate())
            {
                DialogResult = DialogResult.None;
                return;
            }

            // The selected value must parse as an int. For example, "804" gives 804, while a null
            // selection or non-numeric text stops here with a warning.
            object ddValue = ddCountry.SelectedValue;
            int countryCode = -1;
            if (ddValue == null || !Int32.TryParse(ddValue.ToString(), out countryCode))
            {
                MessageBox.Show("Выберите страну клиента", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ddCountry.Focus();
                DialogResult = DialogResult.None;
                return;
            }

            // The row is edited in place, field by field, while checks are still pending, so a
            // later check that keeps the dialog open leaves the new country (and any non-resident
            // code change) already written to Row; isChanged keeps that for the next press.
            if (Row.IsCountryCodeNull() || Row.CountryCode != ddValue.ToString())
            {
                Row.CountryCode = ddValue.ToString();
                isChanged = true;
            }

            // A country other than 804 needs a non-resident code. Text of only spaces counts as
            // blank and is refused.
            if (countryCode != 804 && txtNerezCode.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Введите код нерезидента", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNerezCode.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            // For 804 the stored code is nulled. The textbox itself was already emptied and hidden
            // by ddCountry_SelectedIndexChanged.
            if (countryCode == 804 && !Row.IsNerezCodeNull() && Row.NerezCode != string.Empty)
            {
                Row.SetNerezCodeNull();
                isChanged = true;
            }
            if (countryCode != 804)
            {
                // CheckValue compares the untrimmed text with the stored value. For example, " A1"
                // against stored "A1" counts as different, so the trimmed "A1" is written and
                // isChanged is set.
                if (!CheckValue(txtNerezCode.Text, Row.IsNerezCodeNull() ? string.Empty : Row.NerezCode))
                {
                    Row.NerezCode = txtNerezCode.Text.Trim();
                    isChanged = true;
                }
            }

            if (txtBxClientName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Введите наименование клиента", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtBxClientName.Focus();
                DialogResult = DialogResult.None;
                return;
            }

            // Legal-client branch. EDRPOU is mandatory only for country 804, then EDRPOU and
            // EDRISI are stored and the flag is set true. INN and every passport column are
            // nulled, whatever the hidden controls still hold.
            if (chkBxIsLawerClient.Checked)
            {
                // A non-804 legal client may leave EDRPOU blank. If the stored value is null,
                // CheckValue("", "") is true and nothing is written.
                if (txtBxClientEDRPOU.Text.Trim() == string.Empty && countryCode == 804)
                {
                    MessageBox.Show("Введите ЕГРПОУ клиента", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtBxClientEDRPOU.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                if (!CheckValue(txtBxClientEDRPOU.Text, Row.IsEDRPOUNull() ? string.Empty : Row.EDRPOU))
                {
                    Row.EDRPOU = txtBxClientEDRPOU.Text.Trim();
                    isChanged = true;
                }

                if (!CheckValue(tbEDRISI.Text, Row.IsEDRISINull() ? string.Empty : Row.EDRISI))
                {
                    Row.EDRISI = tbEDRISI.Text.Trim();
                    isChanged = true;
                }

                if (Row.IsIsLawerClientNull() || !Row.IsLawerClient)
                {
                    Row.IsLawerClient = true;
                    isChanged = true;
                }
                if (!Row.IsINNNull() && Row.INN != string.Empty)
                {
                    Row.SetINNNull();
                    isChanged = true;
                }
                if (!Row.IsPassportNoNull() && Row.PassportNo != string.Empty)
                {
                    Row.SetPassportNoNull();
                    isChanged = true;
                }
                if (!Row.IsPassportSerNull() && Row.PassportSer != string.Empty)
                {
                    Row.SetPassportSerNull();
                    isChanged = true;
                }
                if (!Row.IsPassportNumberNull() && Row.PassportNumber != string.Empty)
                {
                    Row.SetPassportNumberNull();
                    isChanged = true;
                }
                if (!Row.IsPassportDateNull())
                {
                    Row.SetPassportDateNull();
                    isChanged = true;
                }
                if (!Row.IsPassportIssuerNull() && Row.PassportIssuer != string.Empty)
                {
                    Row.SetPassportIssuerNull();
                    isChanged = true;
                }
            }
            else
            {
                // Individual branch. INN or passport number is required only for a non-804
                // country, so an 804 individual may leave both blank. The series, number and
                // issuer fields inside gbPassport do not satisfy this check.
                if (tbINN.Text.Trim() == string.Empty && txtPassportNo.Text.Trim() == string.Empty && countryCode != 804 )
                {
                    MessageBox.Show("Введите ІНН или Паспорт клиента", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    tbINN.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }

                if (!Row.IsIsLawerClientNull() && Row.IsLawerClient)
                {
                    Row.IsLawerClient = false;
                    isChanged = true;
                }

                if (!CheckValue(tbINN.Text, Row.IsINNNull() ? string.Empty : Row.INN))
                {
                    Row.INN = tbINN.Text.Trim();
                    isChanged = true;
                }

                if (!CheckValue(txtPassportNo.Text, Row.IsPassportNoNull() ? string.Empty : Row.PassportNo))
                {
                    Row.PassportNo = txtPassportNo.Text.Trim();
                    isChanged = true;
                }
                if (!CheckValue(tbSer.Text, Row.IsPassportSerNull() ? string.Empty : Row.PassportSer))
                {
                    Row.PassportSer = tbSer.Text.Trim();
                    isChanged = true;
                }
                if (!CheckValue(tbNo.Text, Row.IsPassportNumberNull() ? string.Empty : Row.PassportNumber))
                {
                    Row.PassportNumber = tbNo.Text.Trim();
                    isChanged = true;
                }
                if (!CheckValue(tbissuer.Text, Row.IsPassportIssuerNull() ? string.Empty : Row.PassportIssuer))
                {
                    Row.PassportIssuer = tbissuer.Text.Trim();
                    isChanged = true;
                }
                // Dates are compared by day only, and .Date drops the picker's time of day. For
                // example, 05.03.2010 14:20 is stored as 05.03.2010 00:00.
                if ((tbDate.Checked) && (Row.IsPassportDateNull() || Row.PassportDate.Date != tbDate.Value.Date))
                {
                    Row.PassportDate = tbDate.Value.Date;
                    isChanged = true;
                }
                // An unchecked picker removes any stored passport date.
                if ((!tbDate.Checked) && (!Row.IsPassportDateNull()))
                {
                    Row.SetPassportDateNull();
                    isChanged = true;
                }

                // Columns that only a legal client uses are nulled for an individual.
                if (!Row.IsEDRISINull() && Row.EDRISI != string.Empty)
                {
                    Row.SetEDRISINull();
                    isChanged = true;
                }


                if (!Row.IsEDRPOUNull() && Row.EDRPOU != string.Empty)
                {
                    Row.SetEDRPOUNull();
                    isChanged = true;
                }
            }
            // IsNerez follows the country: true for any code other than 804. For 804 a stored true
            // becomes false, while a null stays null.
            if (countryCode != 804)
            {
                if (Row.IsIsNerezNull() || !Row.IsNerez)
                {
                    Row.IsNerez = true;
                    isChanged = true;
                }
            }
            if (countryCode == 804)
            {
                if (!Row.IsIsNerezNull() && Row.IsNerez)
                {
                    Row.IsNerez = false;
                    isChanged = true;
                }
            }

            // Name and contact fields are written for both client kinds. The name was already
            // required non-blank above.
            if (!CheckValue(txtBxClientName.Text, Row.IsClientNameNull() ? string.Empty : Row.ClientName))
            {
                Row.ClientName = txtBxClientName.Text.Trim();
                isChanged = true;
            }

            if (!CheckValue(txtAddress.Text, Row.IsAddressNull() ? string.Empty : Row.Address))
            {
                Row.Address = txtAddress.Text.Trim();
                isChanged = true;
            }

            if (!CheckValue(txtPerson.Text, Row.IsPersonNull() ? string.Empty : Row.Person))
            {
                Row.Person = txtPerson.Text.Trim();
                isChanged = true;
            }

            if (!CheckValue(txtPersonPost.Text, Row.IsPersonPostNull() ? string.Empty : Row.PersonPost))
            {
                Row.PersonPost = txtPersonPost.Text.Trim();
                isChanged = true;
            }

            if (!CheckValue(txtPhone.Text, Row.IsPhoneNull() ? string.Empty : Row.Phone))
            {
                Row.Phone = txtPhone.Text.Trim();
                isChanged = true;
            }

            if (!CheckValue(txtFax.Text, Row.IsFaxNull() ? string.Empty : Row.Fax))
            {
                Row.Fax = txtFax.Text.Trim();
                isChanged = true;
            }

            if (!CheckValue(txtEmail.Text, Row.IsEMAILNull() ? string.Empty : Row.EMAIL))
            {
                Row.EMAIL = txtEmail.Text.Trim();
                isChanged = true;
            }

            // isChanged is a field, so a write made during an earlier refused press still yields
            // OK here. If no field was written, the result is Cancel even though Save was pressed.
            if (isChanged)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only sets the result. Values written to Row by an earlier refused OK press remain in
        /// Row.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shows the fields of one client kind and hides the other's. It also empties the hidden
        /// INN and passport-number text, or the EDRPOU and EDRISI text, so switching kinds and back
        /// loses what was typed. For a legal client the passport date is unchecked, while the
        /// series, number and issuer text stays in the hidden group box.
        /// </summary>
        private void chkBxIsLawerClient_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBxIsLawerClient.Checked)
            {
                lblEDRISI.Visible = tbEDRISI.Visible =txtBxClientEDRPOU.Visible = lblClientEDRPOU.Visible = true;
                lblINN.Visible = tbINN.Visible = lblPassport.Visible = txtPassportNo.Visible = false;
                tbINN.Text = txtPassportNo.Text = "";
                gbPassport.Visible = false;
                tbDate.Checked = false;
            }
            else
            {
                lblEDRISI.Visible = tbEDRISI.Visible = txtBxClientEDRPOU.Visible = lblClientEDRPOU.Visible = false;
                txtBxClientEDRPOU.Text = tbEDRISI.Text = "";
                lblINN.Visible = tbINN.Visible = lblPassport.Visible = txtPassportNo.Visible = true;
                gbPassport.Visible = true;
            }
        }

        /// <summary>
        /// A null or non-numeric selection leaves visibility as it was. For 804 the code field is
        /// hidden and emptied; any other code shows it and keeps its text.
        /// </summary>
        private void ddCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            object ddValue = ddCountry.SelectedValue;
            int countryCode = -1;
            if (ddValue != null && Int32.TryParse(ddValue.ToString(), out countryCode))
            {
                if (countryCode == 804)
                {
                    lblNerezCode.Visible = txtNerezCode.Visible = false;
                    txtNerezCode.Text = string.Empty;
                }
                else
                {
                    lblNerezCode.Visible =txtNerezCode.Visible = true;
                }
            }
        }

        /// <summary>
        /// True when both values are null or their ToString results match exactly, using ordinal,
        /// case-sensitive comparison with no trimming. Callers pass the control text and the stored
        /// string, using empty text for a null column.
        /// </summary>
        private static bool CheckValue(object val1, object val2)
        {
            if (val1 == null && val2 == null)
                return true;
            if (val1 == null || val2 == null) return false;
            return val1.ToString() == val2.ToString();
        }
    }
}
