/*
 * A right-aligned TextBox that filters keystrokes so its text stays a decimal number. The integer
 * part is limited to LengthBeforeSeperator digits and the fraction to LengthAfterSeperator digits,
 * using the current thread culture's decimal separator. OnKeyPress maps ',' and '.' to that
 * separator, drops other non-digits except Backspace, and blocks keys past either limit unless a
 * selection will be replaced. Backspace and Delete are refused when removing the separator would
 * join the parts into too many digits. OnValidating turns empty text into "0" and rewrites commas
 * and periods to the culture separator.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading ;

namespace SolveTo.Support
{
    internal class TextBoxDoubleMask : TextBox
    {
        /// <summary>
        /// When true, every key press first forces the fractional limit to Num, overriding
        /// LengthAfterSeperator.
        /// </summary>
        protected bool bIsUsePropertyLenAfter;

        public static string NumFormat
        {
            // Grouped format with at least two and at most ten fractional digits, two fixed "0"
            // plus eight optional "#".
            get { return "###,###,###,##0.00########"; }
        }
        public static  int Num
        {
            get { return 6; }
        }


         [  RefreshPropertiesAttribute(RefreshProperties.All),
        DefaultValue(false),
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design",
                "System.Drawing.Design.UITypeEditor, System.Drawing")]
            public bool UsePropertyLenAfter
         {
             get { return bIsUsePropertyLenAfter ; }
             set { bIsUsePropertyLenAfter = value ; }
         }

        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design",
             "System.Drawing.Design.UITypeEditor, System.Drawing"),
        DefaultValue(10),
        RefreshPropertiesAttribute(RefreshProperties.All)]
        public int LengthBeforeSeperator
        {
            get { return nLenBefore ; }
            set { nLenBefore = value; }
        }
        protected int nLenBefore = 10;

        [RefreshPropertiesAttribute(RefreshProperties.All),
        DefaultValue(4),
        Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design",
             "System.Drawing.Design.UITypeEditor, System.Drawing")]
        public int LengthAfterSeperator
        {
            get { return nLenAfter ; }
            set { nLenAfter = value; }
        }
      protected int nLenAfter = 4;
         /// <summary>
         /// The characters a key press may insert. Both ',' and '.' are allowed because the key is
         /// rewritten to the culture separator before this check.
         /// </summary>
         protected string strDoubleMasked = ",.0123456789";
       public TextBoxDoubleMask()
        {
            TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string text = this.Text; 
            if( bIsUsePropertyLenAfter  )
            { 
                //НБУ всегда 6 знаков после запятой
                nLenAfter = Num; 
            }
            int index = this.SelectionStart;
            int len = text.Length;

            // For example, in a culture whose separator is ',', typing '.' inserts ','.
            if (e.KeyChar == ',' || e.KeyChar == '.')
            {
                e.KeyChar = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            }

            int separator = text.IndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);


            if (strDoubleMasked.IndexOf(e.KeyChar) < 0)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    e.Handled = true;
                }
                else
                {
                    // Backspace just after the separator would delete it. It is refused when the
                    // text minus one character is longer than nLenBefore, e.g. with a limit of 10
                    // any text of 12 or more characters.
                    if (separator > 0 && separator + 1 == index && nLenBefore < text.Length - 1 ) e.Handled = true;
                }
            }
            else if (separator > 0 && e.KeyChar == Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0])
            {
                e.Handled = true;
            }
            else if (separator > 0 && len - separator > nLenAfter && index > separator)
            {
                // With a selection the key replaces the selected text, so it cannot grow the part
                // being typed into.
                if (this.SelectedText.Length <= 0)
                {
                    e.Handled = true;
                }
            }
            else if (separator > 0 && (len - (len - separator)) >= nLenBefore && index <= separator)
            {
                if (this.SelectedText.Length <= 0)
                {
                    e.Handled = true;
                }
            }
            else if (separator < 0 && len >= nLenBefore 
                && e.KeyChar != Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]
                && this.SelectedText.Length <= 0)
            {
                e.Handled = true;
            }


            // The base handler runs every time, so KeyPress subscribers still see the event with
            // Handled already set.
            base.OnKeyPress(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                string text = this.Text;
                int separator = text.IndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

                if (separator > 0)
                {
                    int index = this.SelectionStart;
                    // Delete with the caret right before the separator would remove it, so the
                    // same length rule as Backspace applies.
                    if (index == separator && nLenBefore < text.Length - 1) e.Handled = true;
                }

            }

            base.OnKeyDown(e);
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            if (this.Text.Length <= 0)
            {
                this.Text = "0";
            }
            else
            {
                // Only a comma or period after the first character triggers the rewrite. Replace
                // then changes every occurrence, not just the first.
                if (this.Text.IndexOf(',') > 0)
                {
                    this.Text = this.Text.Replace(",",
                        Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
                if (this.Text.IndexOf('.') > 0)
                {
                    this.Text = this.Text.Replace(".",
                        Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                }
            }
            base.OnValidating(e);
        }
    }
}
