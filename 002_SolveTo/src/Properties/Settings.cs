using System.Configuration;

namespace SolveTo.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono записывает неизмененную настройку пустым значением (и читает потом пустое): перед сохранением
        /// каждая настройка переписывается своим значением.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
