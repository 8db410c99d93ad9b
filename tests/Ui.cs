using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Drives the program's forms as a user would, under Xvfb. DotNetBar items show as ToolStrip items and are
    /// clicked by the item's Name. Forms that open modally (ShowDialog, message boxes) are handed in order to the
    /// handlers given to Expect, from a timer that ticks inside the modal loop (a handler may open a further
    /// dialog, whose handler comes next); a modal form with no handler left is closed and reported by Dispose. Tests that use forms share BaseForm.conn: put them in [Collection("UI")].
    /// </summary>
    public sealed class Ui : IDisposable
    {
        private readonly Queue<Action<Form>> handlers = new Queue<Action<Form>>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly List<string> faults = new List<string>();
        private readonly Timer timer = new Timer { Interval = 50 };

        public Ui()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>The next modal form to open goes to handler (it types, clicks, presses a button).</summary>
        public void Expect(Action<Form> handler) { handlers.Enqueue(handler); }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || !seen.Add(f)) continue;
                Action<Form> handler = handlers.Count == 0 ? null : handlers.Dequeue();
                // Run from the form's own loop, so the timer ticks on for a dialog the handler opens.
                Form form = f;
                f.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        if (handler == null) throw new Exception("not expected");
                        handler(form);
                    }
                    catch (Exception ex)
                    {
                        faults.Add(form.GetType().Name + " \"" + form.Text + "\": " + ex.Message);
                        form.DialogResult = DialogResult.Cancel;
                    }
                });
            }
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Assert.Empty(faults);
            Assert.Empty(handlers);
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Type(Control root, string name, string text) { Find<Control>(root, name).Text = text; }

        /// <summary>Clicks a button, or a toolbar/menu item, by name.</summary>
        public static void Click(Control root, string name)
        {
            Control[] found = root.Controls.Find(name, true);
            if (found.Length == 1 && found[0] is Button) { ((Button)found[0]).PerformClick(); return; }
            Items(root).Single(i => i.Name == name).PerformClick();
        }

        /// <summary>Presses the button of a dialog or message box that answers with result.</summary>
        public static void Press(Form f, DialogResult result)
        {
            Button b = All(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == result);
            if (b != null) b.PerformClick(); else f.DialogResult = result;
        }

        /// <summary>A click on a grid cell, as the mouse gives it (the CellClick handlers run).</summary>
        public static void ClickCell(DataGridView grid, int column, int row) { RaiseCell(grid, "OnCellClick", column, row); }

        /// <summary>A double-click on a grid cell, as the mouse gives it (the CellDoubleClick handlers run).</summary>
        public static void DoubleClickCell(DataGridView grid, int column, int row) { RaiseCell(grid, "OnCellDoubleClick", column, row); }

        private static void RaiseCell(DataGridView grid, string method, int column, int row)
        {
            typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// Enters a grid cell as a user does: makes it current, begins the edit, picks the item (a combo
        /// cell) or types the text, and ends the edit.
        /// </summary>
        public static void Enter(DataGridView grid, string column, int row, string text)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            ComboBox combo = grid.EditingControl as ComboBox;
            if (combo != null) combo.SelectedItem = text; else grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        public static IEnumerable<ToolStripItem> Items(Control root)
        {
            foreach (ToolStrip s in All(root).OfType<ToolStrip>())
                foreach (ToolStripItem i in Tree(s.Items)) yield return i;
        }

        private static IEnumerable<ToolStripItem> Tree(ToolStripItemCollection items)
        {
            foreach (ToolStripItem i in items)
            {
                yield return i;
                ToolStripDropDownItem d = i as ToolStripDropDownItem;
                if (d != null) foreach (ToolStripItem c in Tree(d.DropDownItems)) yield return c;
            }
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
