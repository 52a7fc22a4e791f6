/*
 * Keeps window placement and grid column layout as strings in one dictionary, keyed "frm:" plus
 * the form name or "dgv:" plus a caller's key. The dictionary is loaded lazily from the
 * OTCUIConfigSave setting on first access. Each Set call, and ClearConfig, rewrites the whole
 * dictionary as <config><item key="...">value</item></config> and saves the settings. Each Get
 * call applies the stored values and returns false when there is no entry for the key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace UIConfig
{
    /// <summary>
    /// Настройки окон и таблиц пользователя: положение окна по его имени, колонки таблицы (порядок, ширина,
    /// видимость) по ключу "Форма.Таблица". Хранятся в настройке OTCUIConfigSave (XML).
    /// </summary>
    public static class UserConfiguration
    {
        public static class Configuration
        {
            /// <summary>
            /// Null until the first Items access; after that the XML is not reread, so later
            /// changes to the setting made elsewhere are not seen.
            /// </summary>
            static Dictionary<string, string> items;

            static Dictionary<string, string> Items
            {
                get
                {
                    if (items == null)
                    {
                        items = new Dictionary<string, string>();
                        // An empty setting yields an empty dictionary; if a key repeats in the
                        // XML, the last item wins.
                        string xml = SolveTo.Properties.Settings.Default.OTCUIConfigSave;
                        if (!String.IsNullOrEmpty(xml))
                            foreach (XElement el in XElement.Parse(xml).Elements("item"))
                                items[(string)el.Attribute("key")] = el.Value;
                    }
                    return items;
                }
            }

            static void Save()
            {
                XElement root = new XElement("config");
                foreach (KeyValuePair<string, string> item in Items)
                    root.Add(new XElement("item", new XAttribute("key", item.Key), item.Value));
                // The XML is stored unindented, on one line.
                SolveTo.Properties.Settings.Default.OTCUIConfigSave = root.ToString(SaveOptions.DisableFormatting);
                SolveTo.Properties.Settings.Default.Save();
            }

            /// <summary>положение, размер и состояние окна; false - сохраненных нет</summary>
            public static bool GetFrmConfiguration(Form frm)
            {
                string value;
                if (!Items.TryGetValue("frm:" + frm.Name, out value))
                    return false;
                // The entry format is "X;Y;Width;Height;State", for example
                // "100;50;800;600;Maximized". A malformed entry makes the parse calls throw.
                string[] v = value.Split(';');
                frm.Bounds = new Rectangle(int.Parse(v[0]), int.Parse(v[1]), int.Parse(v[2]), int.Parse(v[3]));
                frm.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), v[4]);
                return true;
            }

            public static void SetFrmConfiguration(Form frm)
            {
                // For a maximized or minimized window, Bounds is its current on-screen rectangle,
                // so RestoreBounds is stored to keep the normal size. Minimized is stored as
                // Normal so that the window never reopens minimized.
                Rectangle r = frm.WindowState == FormWindowState.Normal ? frm.Bounds : frm.RestoreBounds;
                Items["frm:" + frm.Name] = String.Join(";", r.X, r.Y, r.Width, r.Height,
                    frm.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : frm.WindowState);
                Save();
            }

            /// <summary>колонки таблицы: имя, порядок, ширина, видимость</summary>
            public static void SetDgvConfiguration(string key, DataGridView dgv)
            {
                List<string> cols = new List<string>();
                foreach (DataGridViewColumn col in dgv.Columns)
                    cols.Add(String.Join(",", col.Name, col.DisplayIndex, col.Width, col.Visible));
                Items["dgv:" + key] = String.Join(";", cols.ToArray());
                Save();
            }

            public static bool GetDgvConfiguration(string key, DataGridView dgv)
            {
                string value;
                if (!Items.TryGetValue("dgv:" + key, out value))
                    return false;
                SortedList<int, DataGridViewColumn> order = new SortedList<int, DataGridViewColumn>();
                foreach (string s in value.Split(';'))
                {
                    string[] v = s.Split(',');
                    // Saved columns that the grid no longer has are ignored, and grid columns
                    // missing from the entry keep their current layout.
                    DataGridViewColumn col = dgv.Columns[v[0]];
                    if (col == null)
                        continue;
                    col.Width = int.Parse(v[2]);
                    col.Visible = bool.Parse(v[3]);
                    // If two saved columns share an index, the later one overwrites the earlier in
                    // the sorted list and only that one is repositioned.
                    order[int.Parse(v[1])] = col;
                }
                // порядок выставляется по возрастанию, чтобы сдвиги не путали уже выставленные колонки
                foreach (KeyValuePair<int, DataGridViewColumn> item in order)
                    if (item.Key < dgv.Columns.Count)
                        item.Value.DisplayIndex = item.Key;
                // Indexes at or above the column count are skipped. For example, saved entries
                // "B,0" and "A,1" set B to 0 first and then A to 1.
                return true;
            }

            /// <summary>сбросить все настройки окон и таблиц</summary>
            public static void ClearConfig()
            {
                // Removes every window and grid entry, and Save then writes an empty <config/>.
                Items.Clear();
                Save();
            }
        }
    }
}
