/*
 * Saves and restores window layout as a tree of states. Each state holds a form's type name,
 * bounds, window state and caller-supplied data, plus the states of its dependent windows. A main
 * form calls MakeFormState with its keeper, and each still-open registered window adds its own
 * state through IKeepedForm.GetState. SaveStateToBase64 turns the tree into a string with
 * BinaryFormatter, and LoadStateFromBase64 turns it back. ApplyBaseFormState then puts the bounds
 * and window state back on a form. The Data object and everything in the tree must be serializable
 * for the save to succeed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace TISSupport.FormKeeper
{
    /// <summary>
    /// Окно, состояние которого сохраняется между запусками (главное окно и зависимые от него окна).
    /// </summary>
    public interface IKeepedForm
    {
        KeepedFormState GetState();
        void SetState(KeepedFormState state);
    }

    /// <summary>
    /// Состояние окна: тип, положение, размер, вид, данные окна и состояния зависимых окон.
    /// </summary>
    [Serializable]
    public class KeepedFormState
    {
        public string FormType;
        public Rectangle Bounds;
        public FormWindowState WindowState;
        public object Data;
        public KeepedFormState[] DependFormsStates;
    }

    /// <summary>
    /// Хранитель зависимых окон: окна добавляются при открытии, в состояние попадают открытые.
    /// </summary>
    public class FormStateKeeper
    {
        /// <summary>
        /// AddForm fills this list without checking for duplicates. Closed windows are removed only
        /// when MakeFormState runs.
        /// </summary>
        private readonly List<IKeepedForm> forms = new List<IKeepedForm>();

        public void AddForm(IKeepedForm form)
        {
            forms.Add(form);
        }

        /// <summary>состояние окна с состояниями открытых окон хранителя (закрытые из него убираются)</summary>
        public static KeepedFormState MakeFormState(Form form, FormStateKeeper keeper, object data)
        {
            KeepedFormState state = new KeepedFormState();
            state.FormType = form.GetType().ToString();
            // A minimized window is saved as Normal, so a restored window never starts minimized.
            state.WindowState = form.WindowState == FormWindowState.Minimized ? FormWindowState.Normal : form.WindowState;
            // For a maximized or minimized window, Bounds is not the normal size, so RestoreBounds
            // is saved instead.
            state.Bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            state.Data = data;
            if (keeper != null)
            {
                // Every registered window is cast to Form, so each IKeepedForm passed to AddForm
                // must be a Form, or this cast throws.
                keeper.forms.RemoveAll(f => ((Form)f).IsDisposed);
                List<KeepedFormState> depend = new List<KeepedFormState>();
                foreach (IKeepedForm f in keeper.forms)
                    depend.Add(f.GetState());
                // With a null keeper, DependFormsStates stays null; with an empty keeper, it is an
                // empty array.
                state.DependFormsStates = depend.ToArray();
            }
            return state;
        }

        public static void ApplyBaseFormState(Form form, KeepedFormState state)
        {
            // Manual start position stops StartPosition from overriding the saved bounds. The form
            // is set to Normal before Bounds, so the bounds become the restore size, and a
            // Maximized state is applied last.
            form.StartPosition = FormStartPosition.Manual;
            form.WindowState = FormWindowState.Normal;
            form.Bounds = state.Bounds;
            form.WindowState = state.WindowState;
        }

        public static string SaveStateToBase64(KeepedFormState state)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, state);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static KeepedFormState LoadStateFromBase64(string baseData)
        {
            // A string that is not valid Base64 throws FormatException.
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(baseData)))
                return (KeepedFormState)new BinaryFormatter().Deserialize(ms);
        }
    }
}
