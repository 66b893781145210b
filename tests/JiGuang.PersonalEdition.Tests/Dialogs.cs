using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace JiGuang.PersonalEdition.Tests
{
    /// <summary>
    /// Answers the modal windows a user action opens, from inside their modal loop: message
    /// boxes are recorded and answered, and each dialog of a registered type is handed once to
    /// its handler (which fills it in and clicks its buttons, as a user would).
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        private readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        private string fileName;
        private readonly HashSet<Form> handled = new HashSet<Form>();
        private readonly Timer timer = new Timer { Interval = 30 };

        public Dialogs()
        {
            timer.Tick += delegate { Tick(); };
            timer.Start();
        }

        /// <summary>Hands the next dialog of type T to the handler.</summary>
        public Dialogs On<T>(Action<T> handler) where T : Form
        {
            handlers[typeof(T)] = form => handler((T)form);
            return this;
        }

        /// <summary>Chooses this file in the next open or save file dialog.</summary>
        public Dialogs OnFile(string path)
        {
            fileName = path;
            return this;
        }

        private void Tick()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    if (!handled.Add(form)) continue;
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.DialogResult = Answer;
                }
                else if (form.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm" && fileName != null && form.Visible && handled.Add(form))
                {
                    // Mono's file dialog: type the name into its file-name box and press Open
                    ComboBox name = form.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button open = form.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save");
                    string file = fileName;
                    form.BeginInvoke((MethodInvoker)delegate { name.Text = file; open.PerformClick(); });
                }
                else if (handlers.ContainsKey(form.GetType()) && form.Visible && handled.Add(form))
                {
                    // run from the message loop, not inside this tick, so that the timer keeps
                    // answering the windows the handler opens
                    Action<Form> handler = handlers[form.GetType()];
                    Form target = form;
                    form.BeginInvoke((MethodInvoker)delegate { handler(target); });
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>Clicks a button (or any control) by its field name.</summary>
        public static void Click(Control owner, string name)
        {
            ((Button)Field(owner, name)).PerformClick();
        }

        /// <summary>Clicks a menu or tool strip item, raising its strip's ItemClicked as a mouse click does.</summary>
        public static void ClickItem(Control owner, string name)
        {
            ToolStripItem item = (ToolStripItem)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        /// <summary>A control of the owner by its field name (the designer's field).</summary>
        public static Control Field(Control owner, string name)
        {
            return (Control)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Types into a box: sets its text and raises KeyUp, as a keystroke does.</summary>
        public static void Type(Control owner, string name, string text)
        {
            Control box = Field(owner, name);
            box.Text = text;
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>Clicks a check box or radio button.</summary>
        public static void Check(Control owner, string name, bool value)
        {
            ButtonBase box = (ButtonBase)Field(owner, name);
            bool isChecked = box is CheckBox ? ((CheckBox)box).Checked : ((RadioButton)box).Checked;
            if (isChecked != value) box.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>Selects the grid row whose cell in the column holds the text.</summary>
        public static void SelectRow(DataGridView grid, string column, string text)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].Value) == text);
            grid.ClearSelection();
            grid.CurrentCell = row.Cells[column];
            row.Selected = true;
        }

        /// <summary>Lets the message loop run.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }
    }
}
