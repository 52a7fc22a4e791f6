using System;
using System.Windows.Forms;

namespace SolveTo.Support.Progress
{
    /// <summary>
    /// Окно хода передачи файла (DataServiceLayer.SendFile/ReceiveFile): показывается при
    /// InitProgress, шаг за шагом продвигается в том же потоке, закрывается вызывающим.
    /// </summary>
    public partial class ProgressBar : Form
    {
        public ProgressBar()
        {
            InitializeComponent();
        }

        public void InitProgress(int nMax)
        {
            pbProgress.Minimum = 0;
            pbProgress.Maximum = nMax;
            pbProgress.Value = 0;
            pbProgress.Step = 1;
            this.Show();
            Application.DoEvents();
        }

        public void SetString(string strText)
        {
            lblText.Text = strText;
            Application.DoEvents();
        }

        /// <summary>
        /// The caller loops on the UI thread, so the window is repainted here after each step.
        /// </summary>
        public void PerfomStep()
        {
            if (pbProgress.Value < pbProgress.Maximum)
                pbProgress.PerformStep();
            Application.DoEvents();
        }
    }
}
