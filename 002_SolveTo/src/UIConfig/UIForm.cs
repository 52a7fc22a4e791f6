using System.Windows.Forms;

namespace UIConfig.Forms
{
    /// <summary>
    /// Окно, положение и размер которого хранятся в настройках пользователя: наследник читает их
    /// в конструкторе (UserConfiguration.Configuration.GetFrmConfiguration), при закрытии они записываются.
    /// </summary>
    public class UIForm : Form
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
                UserConfiguration.Configuration.SetFrmConfiguration(this);
        }
    }
}
