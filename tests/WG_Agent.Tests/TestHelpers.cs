/*
 * Shared test support: ClientTest gives each test a new temporary working folder with a record and
 * a server file, opens Form1 on demand and reaches private fields and methods by reflection.
 * Dialogs answers modal boxes from a timer on the UI thread and records what each box showed.
 * Tests run one at a time because the working folder and Form1.Is_Updating are shared by the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WG_Agent.Tests
{
    // Each test runs in a new working folder holding the record and the stand-in's server file.
    public abstract class ClientTest : IDisposable
    {
        /// <summary>
        /// Saved so that Dispose can restore the process working folder before deleting Dir.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// The GUID keeps every test's folder distinct.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "wg_agent_" + Guid.NewGuid().ToString("N"));
        protected Form1 Form;
        protected Account_StatusCtrl Ctrl;

        protected ClientTest()
        {
            Directory.CreateDirectory(Dir);
            // The program opens its files by relative name, so changing the working folder points
            // it at this test's copies.
            Environment.CurrentDirectory = Dir;
            // The flag is static, so a value left by an earlier test is reset here.
            Form1.Is_Updating = false;
            // Two PACs, 20001 and 20003; only 20001 is listed in the server file, giving one
            // connected row and one disconnected row.
            File.WriteAllText("AccountSetting.xml", "<PortID_List><PAC PortID=\"20001\" Name=\"Line-A\" Description=\"oven\" />"
                + "<PAC PortID=\"20003\" Name=\"Line-C\" Description=\"\" /></PortID_List>");
            Server("20001 1 5.76");
        }

        public void Dispose()
        {
            // An open PAC tab is closed through its close mark first, so the page's own closing
            // steps run before the form is closed.
            if (Ctrl != null && !Ctrl.IsDisposed && Tabs.TabPages.Count > 1) CloseTab();
            if (Form != null) Form.Close();
            Environment.CurrentDirectory = oldDir;
            // The recursive delete also removes any type folder a test created under Dir.
            Directory.Delete(Dir, true);
        }

        protected static void Server(string lines)
        {
            // Each call replaces the whole file; lines are separated by \n, and a final newline is
            // added.
            File.WriteAllText("WG-Communication-Server.txt", lines + "\n");
        }

        // The program's start: Program.Main's window
        protected void Start()
        {
            // Show raises Load, whose handler the designer wires, so the form is in its running
            // state before a test calls any handler.
            Form = new Form1();
            Form.Show();
            Ctrl = Get<Account_StatusCtrl>(Form, "account_StatusCtrl1");
        }

        protected static T Get<T>(object target, string field)
        {
            // Searches only the runtime type's own fields; an unknown name makes GetField return
            // null, and the GetValue call then throws, failing the test.
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        protected static object Call(object target, string method, params object[] args)
        {
            // GetMethod throws for an overloaded name and returns null for an unknown one;
            // exceptions from the called method arrive wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        protected DataGridView Grid { get { return Get<DataGridView>(Ctrl, "AgentIDGridView"); } }
        protected TabControl Tabs { get { return Get<TabControl>(Ctrl, "AccountTabCtrl"); } }

        /// <summary>
        /// The empty new-row line a DataGridView shows when AllowUserToAddRows is set is not
        /// counted.
        /// </summary>
        protected int PACRows { get { return Grid.Rows.Count - (Grid.AllowUserToAddRows ? 1 : 0); } }

        protected string Cell(int row, int col)
        {
            // Convert.ToString turns a null cell value into an empty string, so an unset
            // description compares equal to "".
            return Convert.ToString(Grid.Rows[row].Cells[col].Value);
        }

        protected static string Record()
        {
            return File.ReadAllText("AccountSetting.xml");
        }

        // Runs the message loop, as the program does, until done() or 15 s
        protected static void Pump(Func<bool> done)
        {
            // The 15 s limit bounds the wait; the final assert fails the test if done() never
            // became true.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done());
        }

        // Double-clicks the row, as a person opens a PAC's tab; returns the tab's page
        protected Account_Page OpenTab(int row)
        {
            // The handler receives plain EventArgs with no position, so the row is chosen by
            // setting CurrentCell first.
            Grid.CurrentCell = Grid.Rows[row].Cells[0];
            Call(Ctrl, "AgentIDGridView_DoubleClick", this, EventArgs.Empty);
            // The page is read from a field named page on the second tab page, so that tab page's
            // type must hold such a field.
            return Get<Account_Page>(Tabs.TabPages[1], "page");
        }

        // Mouse-down on the close mark of the tab's header
        protected void CloseTab()
        {
            // 10 px left of the header's right edge and 8 px down hits the close mark; JobTests
            // shows that 5 px from the left edge does not.
            Rectangle r = Tabs.GetTabRect(1);
            Call(Ctrl, "AccountTabCtrl_MouseDown", Tabs, new MouseEventArgs(MouseButtons.Left, 1, r.Right - 10, r.Top + 8, 0));
        }
    }

    // Answers the modal boxes that open, in turn, as a person would: types the text (if any) and presses the button.
    public sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so it still fires while a modal box runs
        /// its own message loop.
        /// </summary>
        private readonly Timer timer = new Timer();
        /// <summary>
        /// Each entry pairs optional text to type with the button result to press.
        /// </summary>
        private readonly Queue<KeyValuePair<string, DialogResult>> answers = new Queue<KeyValuePair<string, DialogResult>>();
        public readonly List<string> Seen = new List<string>();

        /// <summary>
        /// A string applies to the next DialogResult step only; for example ("abc", OK, OK) types
        /// abc and presses OK in the first box, then presses OK in the second box without typing.
        /// </summary>
        public Dialogs(params object[] steps)
        {
            string text = null;
            foreach (object step in steps)
            {
                if (step is string) { text = (string)step; continue; }
                answers.Enqueue(new KeyValuePair<string, DialogResult>(text, (DialogResult)step));
                text = null;
            }
            timer.Interval = 50;
            timer.Tick += Answer;
            timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (!f.Modal || !f.Visible) continue;
                // a box that no step expects is cancelled, so that the test fails instead of waiting
                KeyValuePair<string, DialogResult> a = answers.Count > 0 ? answers.Dequeue() : new KeyValuePair<string, DialogResult>(null, DialogResult.Cancel);
                // msgbox_text is read when the box's class has that field, so Seen holds
                // title|message; other boxes add their title and an empty message.
                FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Seen.Add(f.Text + "|" + (message != null ? message.GetValue(f) : ""));
                Button press = null;
                foreach (Control c in f.Controls)
                {
                    if (c is TextBox && a.Key != null) c.Text = a.Key;
                    // Every TextBox gets the text, and the last button whose DialogResult matches
                    // is pressed; with no such button, the result is set on the form directly.
                    if (c is Button && ((Button)c).DialogResult == a.Value) press = (Button)c;
                }
                if (press != null) press.PerformClick(); else f.DialogResult = a.Value;
                // Only one box is answered per tick, in the order OpenForms lists them.
                return;
            }
        }

        public void Dispose()
        {
            // Disposing the timer stops the ticks; any answers still queued are dropped.
            timer.Dispose();
        }
    }
}
