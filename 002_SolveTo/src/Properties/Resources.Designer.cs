namespace SolveTo.Properties
{
    /// <summary>
    /// Строго типизированный класс ресурсов
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SolveTo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap add_record2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("add_record2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Autoformat_Spreadsheet
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Autoformat_Spreadsheet", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Check
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Check", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap check24
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("check24", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("delete", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap empty
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("empty", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Excel_16
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Excel_16", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Find
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Find", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap grid_select_row
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("grid_select_row", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap icon_chat
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_chat", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Info1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Info1", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Information
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Information", resourceCulture); }
        }

        internal static global::System.IO.UnmanagedMemoryStream message
        {
            get { return ResourceManager.GetStream("message", resourceCulture); }
        }

        internal static global::System.Drawing.Icon otc
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("otc", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Page_Setup
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Page_Setup", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap plus
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("plus", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Print_Preview
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Print_Preview", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Print_Preview___2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Print_Preview___2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Printer_2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Printer_2", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap red_square_button
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("red_square_button", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap reload
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("reload", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Remove
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Remove", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Repeat
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Repeat", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap Templates
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Templates", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap UnReadMail
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("UnReadMail", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap User
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("User", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap warning
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("warning", resourceCulture); }
        }
    }
}
