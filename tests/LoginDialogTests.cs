/*
 * Drives FrmLogin as a user would, through its named controls. The tests check the devices and
 * certificates it lists, the texts of the message boxes it raises, the arguments it passes to the
 * login callback, and how it closes. Show runs the dialog modally on its own STA thread, feeds it
 * scripted steps from a timer and collects the message box texts. WithSlots swaps SoftToken.Folder
 * to a temporary folder of chosen token files and restores it afterwards. Because that folder is
 * global, the class joins the crypto collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BITUserAuthentication;
using DsLib;
using DsLib.PKCS11.Tokens.Lib;
using ElveRel.TokenCommon;
using Xunit;

/// <summary>
/// The login dialog, shown modally and driven through its own controls inside its modal loop. Message boxes it
/// raises are closed by a timer and their texts collected. In the crypto collection: it moves
/// SoftToken.Folder for the no-device and 318 cases.
/// </summary>
[Collection("crypto")]
public class LoginDialogTests
{
    /// <summary>
    /// The default token folder set by Pki, which WithSlots puts back after every use.
    /// </summary>
    static readonly string tokens = Path.Combine(Pki.Dir, "tokens");

    /// <summary>
    /// Records one call of the login callback with every argument it received, so tests can check
    /// the slot, media, certificate, PIN and credentials.
    /// </summary>
    class Login
    {
        public int Slot; public TokenMediaType Type; public Certificate Cert;
        public string CardName, Pin, User, Password;
    }

    /// <summary>
    /// Collects the ShowDialog result, the message box texts in the order they appeared, and each
    /// login callback call.
    /// </summary>
    class Run
    {
        public DialogResult Result;
        public readonly List<string> Messages = new List<string>();
        public readonly List<Login> Logins = new List<Login>();
    }

    /// <summary>
    /// Looks a control up by name among the form's direct controls; an unknown name gives null.
    /// </summary>
    static T C<T>(Form f, string name) where T : Control { return (T)f.Controls[name]; }

    /// <summary>
    /// Uses an empty error text and a callback that accepts every login.
    /// </summary>
    static Run Show(Func<FrmLogin> make, params Action<FrmLogin>[] steps) { return Show(make, "", true, steps); }

    /// <summary>
    /// Shows the dialog as the program does (ShowDialog on its own thread). The steps run one at a time from a
    /// timer inside the dialog's modal loop, each once the message boxes before it are answered; a dialog that
    /// closes before its last step fails the test.
    /// </summary>
    static Run Show(Func<FrmLogin> make, string loginError, bool loginOk, params Action<FrmLogin>[] steps)
    {
        Run run = new Run();
        // Carries an exception from the dialog thread back to the caller, which rethrows it after
        // Join.
        Exception error = null;
        Thread t = new Thread(() =>
        {
            try
            {
                FrmLogin form = make();
                // Only the login callback is supplied. It records the call and answers with
                // loginError and loginOk, so each test decides whether the login succeeds.
                form.LoginEventsInit(null, null, null, null,
                    (int slot, TokenMediaType type, Certificate cert, string card, string pin, string user, string pwd, out string err) =>
                    {
                        run.Logins.Add(new Login { Slot = slot, Type = type, Cert = cert, CardName = card, Pin = pin, User = user, Password = pwd });
                        err = loginError;
                        return loginOk;
                    }, null);
                // ticks drives the timeout, next indexes the step to run, and busy stops a second
                // step from being posted while one is still running.
                int ticks = 0, next = 0;
                bool busy = false;
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    // ToList takes a copy first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            // The message box form is matched by type name, and its text is read
                            // from a private field by reflection.
                            run.Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.Close();
                            // Only one box is handled per tick, and the tick then ends, so no step
                            // is posted while a box is still open.
                            return;
                        }
                    // After 200 ticks of 100 ms, about 20 s, the dialog is aborted, and "timeout"
                    // is added to the messages so assertions on them fail visibly.
                    if (++ticks > 200) { run.Messages.Add("timeout"); form.DialogResult = DialogResult.Abort; }
                    if (busy || next >= steps.Length)
                        return;
                    // posted, not run in the tick: Mono fires no tick while one runs, and the step's message boxes need them
                    busy = true;
                    form.BeginInvoke((Action)(() =>
                    {
                        // The step index advances inside the posted call. An exception from a step
                        // aborts the dialog and is kept in error.
                        try { steps[next++](form); }
                        catch (Exception ex) { error = ex; form.DialogResult = DialogResult.Abort; }
                        // busy clears only after the step returns, including any message boxes it
                        // opened and the timer closed.
                        busy = false;
                    }));
                };
                closer.Start();
                // Blocks this thread in the modal loop until a step, a button or the timeout
                // closes the form.
                run.Result = form.ShowDialog();
                closer.Stop();
                // With two steps and a close after the first, next is 1 and the message names step
                // 2.
                if (next < steps.Length && error == null)
                    error = new Exception(string.Format("the dialog closed ({0}) before step {1}", run.Result, next + 1));
                form.Dispose();
            }
            catch (Exception ex) { error = ex; }
        });
        // Windows Forms needs an STA thread; Join makes Show return only once the dialog has gone.
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("in the dialog: " + error.Message, error);
        return run;
    }

    /// <summary>Runs with SoftToken.Folder on a folder holding the given slot files (source name, slot name).</summary>
    static void WithSlots(Action action, params string[] files)
    {
        // A fresh folder for each call, so runs never see one another's slot files.
        string dir = Path.Combine(Path.GetTempPath(), "login-tokens-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            // The arguments come in pairs of a source file in the token folder and a slot file
            // name. For example, "1_USB.pem", "4_ASHET.pem" copies the USB token into slot 4. With
            // no pairs the folder stays empty and no device exists.
            for (int i = 0; i < files.Length; i += 2)
                File.Copy(Path.Combine(tokens, files[i]), Path.Combine(dir, files[i + 1]));
            SoftToken.Folder = dir;
            action();
        }
        finally
        {
            // Restored even when the action throws, since other tests in the collection rely on
            // the default tokens.
            SoftToken.Folder = tokens;
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Picks the device by its index in the device list; the default user and password are the ones
    /// the login tests expect back.
    /// </summary>
    static void Enter(FrmLogin f, int device, string pin, string user = "broker", string pwd = "secret")
    {
        C<ComboBox>(f, "cmbNKICards").SelectedIndex = device;
        C<TextBox>(f, "txtPin").Text = pin;
        C<TextBox>(f, "txtLogin").Text = user;
        C<TextBox>(f, "txtPwd").Text = pwd;
    }

    [Fact]
    public void OpensWithTheDevicesAndEachDevicesCertificates()
    {
        var seen = new List<string>();
        Run run = Show(() => new FrmLogin("ru-RU"), f =>
        {
            ComboBox devices = C<ComboBox>(f, "cmbNKICards");
            // Each selection refreshes the certificate list and the workstation box, which are
            // read back at once.
            for (int i = 0; i < devices.Items.Count; i++)
            {
                devices.SelectedIndex = i;
                seen.Add(string.Format("{0}: {1} / {2}", devices.Text, C<ComboBox>(f, "cmbCert").Text, C<TextBox>(f, "txtBxRM").Text));
            }
            C<Button>(f, "btnCancel").PerformClick();
        });
        Assert.Equal(new[] { "Avtor 337 USB #1: Broker One / ARM001", "Avtor 337 File #2: Broker Two / ARM002", "Avtor 337 USB #3: Broker Revoked / ARM003" }, seen);
        Assert.Empty(run.Messages);
        Assert.Equal(DialogResult.Cancel, run.Result);
    }

    [Fact]
    public void WrongPinIsRefusedAndTheDialogStaysOpen()
    {
        Run run = Show(() => new FrmLogin("ru-RU"),
            f => { Enter(f, 0, "00000000"); C<Button>(f, "btnOK").PerformClick(); },
            f => { Enter(f, 0, "12345678"); C<Button>(f, "btnOK").PerformClick(); });
        // The wrong PIN raises exactly one box and no callback call, so the PIN is checked before
        // login is attempted.
        Assert.Equal(new[] { "Невірний PIN-код" }, run.Messages);
        Assert.Equal("12345678", Assert.Single(run.Logins).Pin);
        Assert.Equal(DialogResult.OK, run.Result);
    }

    /// <summary>
    /// Device index 0 maps to slot 1 on USB with broker1, and index 1 maps to slot 2 on FILE with
    /// broker2.
    /// </summary>
    [Theory]
    [InlineData(0, 1, TokenMediaType.USB, "12345678", "Broker One")]
    [InlineData(1, 2, TokenMediaType.FILE, "87654321", "Broker Two")]
    public void RightPinLogsInAndClosesWithOK(int device, int slot, TokenMediaType type, string pin, string cn)
    {
        Run run = Show(() => new FrmLogin("ru-RU"), f =>
        {
            Enter(f, device, pin, "broker", "secret");
            C<Button>(f, "btnOK").PerformClick();
        });
        Assert.Equal(DialogResult.OK, run.Result);
        Assert.Empty(run.Messages);
        Login login = Assert.Single(run.Logins);
        Assert.Equal(slot, login.Slot);
        Assert.Equal(type, login.Type);
        Assert.True(login.Cert.isEqualTo(Pki.Cert(cn == "Broker One" ? "broker1" : "broker2")));
        Assert.Equal(pin, login.Pin);
        Assert.Equal("broker", login.User);
        Assert.Equal("secret", login.Password);
    }

    [Fact]
    public void LoginRefusedWithTextIsShownAndTheDialogStaysOpen()
    {
        // The callback refuses with this text, which the dialog shows before staying open until
        // the button that closes it with Ignore.
        Run run = Show(() => new FrmLogin("ru-RU"), "Невірний логін або пароль", false,
            f => { Enter(f, 0, "12345678"); C<Button>(f, "btnOK").PerformClick(); },
            f => C<Button>(f, "btnWithoutAuth").PerformClick());
        Assert.Equal(new[] { "Невірний логін або пароль" }, run.Messages);
        Assert.Single(run.Logins);
        Assert.Equal(DialogResult.Ignore, run.Result);
    }

    [Fact]
    public void NoDeviceClosesWithIgnore()
    {
        Run run = null;
        // With an empty slot folder and no steps, the dialog reports the missing devices itself
        // and closes with Ignore.
        WithSlots(() => run = Show(() => new FrmLogin("ru-RU")));
        Assert.Equal(DialogResult.Ignore, run.Result);
        Assert.Equal(new[] { "Засоби КЗІ відсутні." }, run.Messages);
    }

    [Fact]
    public void DemoCertificateIsShownWithoutADevice()
    {
        Run run = null;
        string shown = null;
        // Given a user and a certificate, the dialog offers a demo token without any device; any
        // PIN passes, and the login reports slot 0, FILE and the demo user.
        WithSlots(() => run = Show(() => new FrmLogin("ru-RU", "demo", Pki.Cert("broker2")), f =>
        {
            shown = string.Format("{0}: {1} / {2}", C<ComboBox>(f, "cmbNKICards").Text, C<ComboBox>(f, "cmbCert").Text, C<TextBox>(f, "txtBxRM").Text);
            C<TextBox>(f, "txtPin").Text = "any";
            C<Button>(f, "btnOK").PerformClick();
        }));
        Assert.Equal("Demo Token 1: Broker Two / ARM002", shown);
        Assert.Equal(DialogResult.OK, run.Result);
        Login login = Assert.Single(run.Logins);
        Assert.Equal(0, login.Slot);
        Assert.Equal(TokenMediaType.FILE, login.Type);
        Assert.Equal("demo", login.User);
    }

    [Fact]
    public void Card318ShowsItsCertificateAndChecksThePin()
    {
        Run run = null;
        string shown = null;
        WithSlots(() => run = Show(() => new FrmLogin("ru-RU"), f =>
        {
            shown = string.Format("{0}: {1}", C<ComboBox>(f, "cmbNKICards").Text, C<ComboBox>(f, "cmbCert").Text);
            Enter(f, 0, "12345678");
            C<Button>(f, "btnOK").PerformClick();
        }), "1_USB.pem", "4_ASHET.pem");
        Assert.Equal("Avtor 318 #4: Broker One", shown);
        Assert.Equal(DialogResult.OK, run.Result);
        Assert.Equal(TokenMediaType.ASHET, Assert.Single(run.Logins).Type);

        // a card that holds no certificate, chosen after a token that does: nothing is left to log in with
        WithSlots(() =>
        {
            // An empty slot 4 file leaves the 318 card present with no certificate; only one pair
            // is copied, so the card is the second device.
            File.WriteAllText(Path.Combine(SoftToken.Folder, "4_ASHET.pem"), "");
            run = Show(() => new FrmLogin("ru-RU"), f =>
            {
                C<ComboBox>(f, "cmbNKICards").SelectedIndex = 1;
                shown = string.Format("{0}: {1}", C<ComboBox>(f, "cmbNKICards").Text, C<ComboBox>(f, "cmbCert").Text);
                C<Button>(f, "btnCancel").PerformClick();
            });
        }, "1_USB.pem", "1_USB.pem");
        Assert.Equal("Avtor 318 #4: ", shown);
        Assert.NotEmpty(run.Messages);
    }

    [Fact]
    public void UkrainianFormTakesItsTexts()
    {
        string texts = null;
        try
        {
            Show(() => new FrmLogin("uk-UA"), f =>
            {
                texts = string.Join("|", f.Text, C<Button>(f, "btnOK").Text, C<Button>(f, "btnCancel").Text, C<Label>(f, "lblDeviceList").Text);
                C<Button>(f, "btnCancel").PerformClick();
            });
        }
        finally
        {
            // FormLanguage is global, so it is put back for the other tests even if the dialog
            // fails.
            TranslateAuthMsg.FormLanguage = "ru-RU";
        }
        Assert.Equal("Автентифікація користувача|Вхід|Скасувати|Носій ключа", texts);
    }
}
