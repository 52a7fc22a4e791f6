/*
 * Shows an HTML print form that is read once from a stream into strHtml; every button works from
 * that string. Normally the string is given to the WebBrowser. When the Mono runtime type is
 * found, the browser is hidden and a read-only text box shows a plain-text rendering instead.
 * Print uses the browser's print dialog when it is visible; otherwise it falls back to writing a
 * temp file and opening it in the system browser. Save writes the same string, in UTF-8, to a file
 * the user picks.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SolveTo.Trade
{
    /// <summary>
    /// Форма просмотра печатной формы (HTML): печать, сохранение, открытие в браузере.
    /// </summary>
    public partial class BrowseMeForm : Form
    {
        private string strHtml;

        public BrowseMeForm(Stream htmlStream)
        {
            InitializeComponent();
            // The encoding is detected from a byte-order mark, with UTF-8 as the default. The last
            // argument leaves the caller's stream open after reading.
            using (StreamReader sr = new StreamReader(htmlStream, Encoding.UTF8, true, 1024, true))
                strHtml = sr.ReadToEnd();

            // Под Mono у WebBrowser нет движка: документ показывается текстом, HTML открывается в браузере.
            if (Type.GetType("Mono.Runtime") != null)
            {
                wbDocument.Visible = false;
                txtDocument.Visible = true;
                txtDocument.Text = HtmlToText(strHtml);
            }
            else
                wbDocument.DocumentText = strHtml;
        }

        /// <summary>Текст HTML: строки таблиц - строки, ячейки через табуляцию.</summary>
        private static string HtmlToText(string html)
        {
            string s = Regex.Replace(html, @"<(style|head)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // All whitespace, including line breaks in the source, collapses to single spaces
            // first, so only the tag rules below create line breaks. Running this after the next
            // step would erase them.
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"</(tr|h\d|p|div)>|<br\s*/?>", "\r\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]+>", "");
            s = System.Net.WebUtility.HtmlDecode(s);
            // Example: "<tr><td>A</td><td>B&amp;C</td></tr>" becomes "A\tB&amp;C\t\r\n" and then,
            // after tags are removed and entities decoded, "A\tB&C\t\r\n". The final Trim drops
            // the trailing tab and newline, leaving "A\tB&C".
            return Regex.Replace(s, @"[ ]*\r\n[ \t]*", "\r\n").Trim();
        }

        private void BrowseMeForm_Shown(object sender, EventArgs e)
        {
            // Puts the caret at the start with nothing selected when the form appears.
            txtDocument.Select(0, 0);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            if (wbDocument.Visible)
                wbDocument.ShowPrintDialog();
            else
                tsbBrowser_Click(sender, e);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "HTML (*.html)|*.html";
                dlg.DefaultExt = "html";
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                File.WriteAllText(dlg.FileName, strHtml, Encoding.UTF8);
            }
        }

        private void tsbBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                // The name is stamped to the second, so two clicks within the same second write to
                // the same file.
                string strFile = Path.Combine(Path.GetTempPath(), "printTicket_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".html");
                File.WriteAllText(strFile, strHtml, Encoding.UTF8);
                // Starting a file path opens it with the program registered for .html. Any failure
                // here is shown to the user, not thrown.
                System.Diagnostics.Process.Start(strFile);
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
