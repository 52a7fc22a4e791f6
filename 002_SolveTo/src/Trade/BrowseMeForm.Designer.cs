namespace SolveTo.Trade
{
    partial class BrowseMeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbBrowser = new System.Windows.Forms.ToolStripButton();
            this.wbDocument = new System.Windows.Forms.WebBrowser();
            this.txtDocument = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint,
            this.tsbSave,
            this.tsbBrowser});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbPrint
            // 
            this.tsbPrint.Size = new System.Drawing.Size(50, 22);
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPrint.Text = "Печать";
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.Size = new System.Drawing.Size(70, 22);
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSave.Text = "Сохранить";
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbBrowser
            // 
            this.tsbBrowser.Size = new System.Drawing.Size(130, 22);
            this.tsbBrowser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBrowser.Text = "Открыть в браузере";
            this.tsbBrowser.Name = "tsbBrowser";
            this.tsbBrowser.Click += new System.EventHandler(this.tsbBrowser_Click);
            // 
            // wbDocument
            // 
            this.wbDocument.Location = new System.Drawing.Point(0, 25);
            this.wbDocument.Size = new System.Drawing.Size(784, 537);
            this.wbDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbDocument.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbDocument.TabIndex = 0;
            this.wbDocument.Name = "wbDocument";
            // 
            // txtDocument
            // 
            this.txtDocument.Location = new System.Drawing.Point(0, 25);
            this.txtDocument.Size = new System.Drawing.Size(784, 537);
            this.txtDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDocument.Multiline = true;
            this.txtDocument.ReadOnly = true;
            this.txtDocument.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDocument.WordWrap = false;
            this.txtDocument.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtDocument.BackColor = System.Drawing.SystemColors.Window;
            this.txtDocument.Visible = false;
            this.txtDocument.TabIndex = 1;
            this.txtDocument.Name = "txtDocument";
            // 
            // BrowseMeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Печатная форма";
            this.Controls.Add(this.txtDocument);
            this.Controls.Add(this.wbDocument);
            this.Controls.Add(this.toolStrip1);
            this.Name = "BrowseMeForm";
            this.Shown += new System.EventHandler(this.BrowseMeForm_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbBrowser;
        private System.Windows.Forms.WebBrowser wbDocument;
        private System.Windows.Forms.TextBox txtDocument;
    }
}
