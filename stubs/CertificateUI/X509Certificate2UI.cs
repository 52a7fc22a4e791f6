// Stand-in for System.Security's X509Certificate2UI (Mono throws NotImplementedException there): the same
// name and the two DisplayCertificate calls the code makes, showing the certificate's fields in a plain
// read-only window.
using System.Drawing;
using System.Windows.Forms;

namespace System.Security.Cryptography.X509Certificates
{
    public static class X509Certificate2UI
    {
        public static void DisplayCertificate(X509Certificate2 certificate)
        {
            DisplayCertificate(certificate, IntPtr.Zero);
        }

        public static void DisplayCertificate(X509Certificate2 certificate, IntPtr hwndParent)
        {
            if (certificate == null) throw new ArgumentNullException("certificate");
            using (Form frm = new Form())
            {
                frm.Text = "Сертификат";
                frm.ClientSize = new Size(520, 300);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.MinimizeBox = frm.MaximizeBox = false;
                frm.ShowInTaskbar = false;
                TextBox txt = new TextBox();
                txt.Name = "txtCertificate";
                txt.Multiline = true;
                txt.ReadOnly = true;
                txt.ScrollBars = ScrollBars.Vertical;
                txt.Dock = DockStyle.Fill;
                // Only these six fields appear, as plain text. The Windows dialog that .NET opens
                // also has Details and Certification Path tabs.
                txt.Text = string.Join(Environment.NewLine, new string[] {
                    "Кому выдан: " + certificate.Subject,
                    "Кем выдан: " + certificate.Issuer,
                    "Серийный номер: " + certificate.SerialNumber,
                    "Действителен с " + certificate.NotBefore.ToString("dd.MM.yyyy HH:mm") + " по " + certificate.NotAfter.ToString("dd.MM.yyyy HH:mm"),
                    "Отпечаток: " + certificate.Thumbprint,
                    "Алгоритм подписи: " + certificate.SignatureAlgorithm.FriendlyName });
                frm.Controls.Add(txt);
                frm.ShowDialog(hwndParent == IntPtr.Zero ? null : Control.FromHandle(hwndParent));
            }
        }
    }
}
