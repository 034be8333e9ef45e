/*
 * Gives the tests one STA thread that runs every test body, plus helpers that act on WinForms and
 * Infragistics controls the way a user does. Run queues a body to that thread after Start, which
 * points data access at the test database, seeds reference rows and initializes the program.
 * Afterwards it disposes every open form and rethrows any failure on the caller's thread.
 * Answering and Messages answer modal boxes from a timer that ticks inside their modal loop, and
 * Field and Raise reach non-public members by reflection. Test parallelization is turned off for
 * the assembly, so tests run one at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using RENRILIA.Base.AppControl;
using RENRILIA.Base.Common.SQLAccess;
using RENRILIA.Base.WinMain;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENRILIA.Tests
{
    /// <summary>Runs test bodies on one UI thread, on the database that db/setup.sh made (on the port tests/run.sh gives).</summary>
    public static class Ui
    {
        /// <summary>
        /// Work items for the UI thread; each Run adds one and waits for it to finish.
        /// </summary>
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        /// <summary>
        /// Set once the UI thread exists; it is read and written only under the queue lock.
        /// </summary>
        private static bool started;
        public static readonly string PrintFolder = Path.Combine(Path.GetTempPath(), "renrilia-print");

        public static void Run(Action body)
        {
            lock (queue)
            {
                if (!started)
                {
                    // The thread runs queued actions in order for the life of the process. STA is
                    // what WinForms controls and dialogs need, and as a background thread it does
                    // not keep the test process alive.
                    Thread thread = new Thread(() => { foreach (Action a in queue.GetConsumingEnumerable()) a(); });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    started = true;
                }
            }
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                queue.Add(() =>
                {
                    // A failure in Start or the body is kept, and forms are still disposed so the
                    // next test starts with none open. A disposal failure is kept only if nothing
                    // failed before it.
                    try
                    {
                        Start();
                        body();
                    }
                    catch (Exception ex) { error = ex; }
                    try
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            f.Dispose();
                    }
                    catch (Exception ex) { error = error ?? ex; }
                    done.Set();
                });
                // Blocks the test thread until the UI thread signals that the work item is done.
                done.WaitOne();
            }
            // The exception crossed threads, so its full ToString text, including the original
            // stack trace, becomes the new message.
            if (error != null)
                throw new Exception(error.ToString(), error);
        }

        /// <summary>The program's start, with test settings, and the reference rows the tests use.</summary>
        private static void Start()
        {
            // The port comes from RENRILIA_TEST_DB_PORT, or 3306 if that is unset.
            NameValueCollection settings = new NameValueCollection();
            settings["ConnectionString"] = "Server=127.0.0.1;Port=" + (Environment.GetEnvironmentVariable("RENRILIA_TEST_DB_PORT") ?? "3306") + ";Database=RENRILIACargo;User ID=renrilia;Password=renrilia;Character Set=utf8mb4;No Backslash Escapes=true";
            settings["OperatorID"] = "ADMIN";
            settings["BranchID"] = "VAN";
            settings["CompanyName"] = "RENRILIA";
            settings["PrintFolder"] = PrintFolder;
            DataAccess.ConnectionString = settings["ConnectionString"];
            // INSERT IGNORE skips rows whose keys already exist, so running Start before every
            // test leaves one copy of each reference row.
            foreach (string sql in new[] {
                "INSERT IGNORE INTO Port (PortID, PortName) VALUES ('SHA', '上海'), ('NGB', '宁波'), ('YVR', '温哥华')",
                "INSERT IGNORE INTO PackType (ID, DefCN) VALUES ('CTN', '纸箱'), ('PLT', '托盘')",
                "INSERT IGNORE INTO FeeType (ID, DefCN) VALUES ('OF', '海运费'), ('THC', '码头费')",
                "INSERT IGNORE INTO MoneyType (MoneyTypeID, MoneyTypeDefCN, IsSettle, ExchangeRate) VALUES ('USD', '美元', 1, 1.35), ('HKD', '港币', 0, 0.17)",
                "INSERT IGNORE INTO Coagent (CoagentID, CoagentShort, CoagentNameCN, CoagentNameEN, CoagentAddressEN, SLCode, IsShipper, IsConsignee, IsCarrier, IsTruck, IsWarehouse, IsCustomsBroker) VALUES "
                    + "('C1', 'ACME', '艾克米', 'ACME TRADING', '1 MAIN ST', NULL, 1, 1, 0, 0, 0, 0), "
                    + "('T1', 'FASTTRUCK', '快车', 'FAST TRUCKING', '2 ROAD', NULL, 0, 0, 0, 1, 0, 0), "
                    + "('W1', 'BONDWH', '保税仓', 'BOND WAREHOUSE', '3 DOCK RD', 'SL-77', 0, 0, 0, 0, 1, 0), "
                    + "('B1', 'BROKER', '报关行', 'GOOD BROKER', '4 LANE', NULL, 0, 0, 0, 0, 0, 1)",
                "INSERT IGNORE INTO CoagentContact (CoagentContactID, CoagentID, ContactName, ContactPhone, ContactFax, IsDefault) VALUES "
                    + "(1, 'C1', 'TOM', '555-1', '555-2', 0), (2, 'C1', 'ANN', '555-3', '555-4', 1), (3, 'T1', 'JOE', '666-1', '666-2', NULL), (4, 'W1', 'SUE', '777-1', '777-2', 1)" })
                DataAccess.Execute(sql);
            // AppStart.Init runs after seeding, with the same settings.
            AppStart.Init(settings);
        }

        public static T Field<T>(object owner, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared in a base class. The first match, nearest the actual type, wins; a
            // missing name throws.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new ArgumentException("no field " + name);
        }

        /// <summary>Calls a control's protected On... method, as Windows does for a user's action.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            // DeclaredOnly checks each class on its own, from the actual type upward, so the most
            // derived declaration is invoked with e as its only argument.
            for (Type t = control.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    m.Invoke(control, new object[] { e });
                    return;
                }
            }
            throw new ArgumentException("no method " + method);
        }

        /// <summary>A unique text for this run, so tests find their own rows.</summary>
        public static string Unique(string prefix)
        {
            // Appends the first 8 hex digits of a new GUID in upper case, so "TC" gives TC plus 8
            // characters.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        /// <summary>Raises a control's Click as a user's click does.</summary>
        public static void Click(Control control)
        {
            // OnClick is looked up on Control, but it is virtual, so overrides such as a button's
            // run too.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>The DataGridView a grid shows its rows in.</summary>
        public static DataGridView Rows(UltraGrid grid)
        {
            // Single throws unless the grid holds exactly one DataGridView child.
            return grid.Controls.OfType<DataGridView>().Single();
        }

        /// <summary>Picks text in a grid cell's drop-down and leaves the row, as a user does.</summary>
        public static void Pick(UltraGrid grid, int row, string key, string text)
        {
            DataGridView rows = Rows(grid);
            rows.CurrentCell = rows.Rows[row].Cells[key];
            // BeginEdit(true) creates the cell's editing control, here a ComboBox. For text that
            // is not in the list, FindStringExact gives -1 and nothing is selected. EndEdit
            // commits the value, and clearing CurrentCell leaves the row the way a user moving
            // away does.
            rows.BeginEdit(true);
            ComboBox box = (ComboBox)rows.EditingControl;
            box.SelectedIndex = box.FindStringExact(text);
            rows.EndEdit();
            rows.CurrentCell = null;
        }

        /// <summary>What a grid shows: a cell's text, or the footer below the rows.</summary>
        public static string Shown(UltraGrid grid, int row, string key)
        {
            // FormattedValue is the text shown, such as a fee name, not the stored id.
            return Convert.ToString(Rows(grid).Rows[row].Cells[key].FormattedValue);
        }

        public static string Footer(UltraGrid grid)
        {
            // The footer is the only Label in the grid's only Panel.
            return grid.Controls.OfType<Panel>().Single().Controls.OfType<Label>().Single().Text;
        }

        /// <summary>The 新增行 button in the bar below a grid's rows.</summary>
        public static Button AddRowButton(UltraGrid grid)
        {
            return grid.Controls.OfType<Panel>().Single().Controls.OfType<Button>().Single();
        }

        /// <summary>The text of the nearest label left of a box, on the same line, as a user reads it.</summary>
        public static string LabelBefore(Control box)
        {
            // Takes the labels left of the box whose vertical span overlaps it; ordering by Left
            // and taking the last gives the closest one. For a box at Left 120, labels at 10 and
            // 80 yield the one at 80. Throws if there is no such label.
            return box.Parent.Controls.OfType<Label>().Where(l => l.Left < box.Left && l.Top < box.Bottom && l.Bottom > box.Top).OrderBy(l => l.Left).Last().Text;
        }

        /// <summary>A click on a column's header, as a user's click sorts by it.</summary>
        public static void ClickHeader(UltraGrid grid, string key)
        {
            DataGridView rows = Rows(grid);
            // A column index with row -1 marks a header cell, and the mouse arguments describe a
            // single left click.
            Raise(rows, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(rows.Columns[key].Index, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        }

        /// <summary>Runs action; each message box or dialog it opens is answered by answer(form, text) (None: the answer closed it).</summary>
        public static List<string> Answering(Func<Form, string, DialogResult> answer, Action action)
        {
            List<string> seen = new List<string>();
            // A WinForms timer ticks on the UI thread, and a modal box's message loop keeps
            // pumping messages, so ticks run while action is blocked in ShowDialog or MessageBox.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Skips forms that were open before the call, non-modal forms and hidden ones.
                    // Setting DialogResult on a modal form closes it. If the answer is None and
                    // the form stays open, the next tick records and answers it again.
                    if (before.Contains(f) || !f.Modal || !f.Visible)
                        continue;
                    string text = MessageText(f);
                    seen.Add(text);
                    DialogResult result = answer(f, text);
                    if (result != DialogResult.None)
                        f.DialogResult = result;
                }
            };
            timer.Start();
            // The timer is stopped and disposed even if action throws.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Answers each question (text ending in ？) with confirm, each other box with OK; returns their texts.</summary>
        public static List<string> Messages(Action action, DialogResult confirm = DialogResult.Yes)
        {
            // A question is text ending in the full-width ？.
            return Answering((f, t) => t.EndsWith("？") ? confirm : DialogResult.OK, action);
        }

        private static string MessageText(Form form)
        {
            // Uses the first non-null, non-public string field whose name contains "text", which
            // is where message boxes keep their text. Otherwise it falls back to the form's title,
            // as for dialogs.
            foreach (FieldInfo f in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (f.FieldType == typeof(string) && f.GetValue(form) != null && f.Name.Contains("text"))
                    return (string)f.GetValue(form);
            return form.Text;
        }

        public static object Scalar(string sql, params object[] nameValues)
        {
            // nameValues alternates parameter names and values, for example "@id", id.
            return DataAccess.Scalar(sql, nameValues);
        }
    }
}
