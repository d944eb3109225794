using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OESLibrary;
using OperateExamSystem;
using Xunit.Sdk;

[assembly: OperateExamSystem.Tests.DisposeWindows]

namespace OperateExamSystem.Tests
{
    /// <summary>
    /// Disposes the windows and dialogs a test left behind while Mono's UI still stands; left to
    /// the finalizers, an owned form's Dispose fails as the test domain unloads.
    /// </summary>
    public class DisposeWindowsAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Concat(Ui.Seen).ToList()) f.Dispose();
            Ui.Seen.Clear();
        }
    }

    /// <summary>
    /// The tests run against the SQL Server stand-in named in the output folder's appconfig.ini;
    /// each test works in an exam id of its own, so their rows never meet.
    /// </summary>
    public static class Db
    {
        static int counter;

        static Db()
        {
            // DbObject reads appconfig.ini from the current directory, as the program does.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>Sets FrmMethod's current exam to a new id, account 001, and returns the id.</summary>
        public static string NewExam()
        {
            string eid = string.Format("T{0:00000000}{1:000}", DateTime.Now.Ticks / 10000 % 100000000, ++counter % 1000);
            FrmMethod._CurrentExamID = eid;
            FrmMethod._CurrentAccountID = "001";
            FrmMethod._CurrentUserName = "考生一";
            FrmMethod._OperDate = DateTime.Today;
            return eid;
        }

        public static object Scalar(string sql, params object[] values)
        {
            return DbObject.ExecScalar(sql, values.Select((v, i) => new System.Data.SqlClient.SqlParameter("@p" + i, v)).ToArray());
        }

        public static int Count(string table, string where = "1=1")
        {
            return Convert.ToInt32(Scalar(string.Format("select count(*) from {0} where c_eid=@p0 and {1}", table, where), FrmMethod._CurrentExamID));
        }
    }

    /// <summary>
    /// Drives the windows as a user would: shows them, sets their controls and clicks their
    /// buttons; modal dialogs opened meanwhile are handed to the test, message boxes answered.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        internal static readonly HashSet<Form> Seen = new HashSet<Form>();
        static readonly Type MessageBoxForm = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);

        /// <summary>Runs act; each modal form it opens goes to the next of onDialog in turn.</summary>
        public static void Run(Action act, params Action<Form>[] onDialog)
        {
            var pending = new Queue<Action<Form>>(onDialog);
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType() == MessageBoxForm)
                    {
                        Messages.Add((string)MessageBoxForm.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = Answer;
                    }
                    else if (f.Modal && Seen.Add(f))
                    {
                        try
                        {
                            if (pending.Count == 0) throw new InvalidOperationException("unexpected dialog " + f.GetType().Name);
                            Action<Form> handle = pending.Dequeue();
                            // Mono doesn't re-enter a busy timer: a fresh one answers what the handler opens.
                            Run(() => handle(f));
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            f.Close();
                        }
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw failure;
        }

        /// <summary>Shows a window and lets its Load run.</summary>
        public static T Show<T>(T frm) where T : Form
        {
            Run(() => { frm.Show(); Application.DoEvents(); });
            return frm;
        }

        /// <summary>A control or other field of a window, by its designer name.</summary>
        public static T Get<T>(object frm, string name)
        {
            for (Type t = frm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (fi != null) return (T)fi.GetValue(frm);
            }
            throw new ArgumentException(name);
        }

        /// <summary>Clicks a Button or ToolStripItem of the window, answering what it opens.</summary>
        public static void Click(object frm, string name, params Action<Form>[] onDialog)
        {
            object c = Get<object>(frm, name);
            Run(() =>
            {
                if (c is ToolStripItem) ((ToolStripItem)c).PerformClick();
                else ((Button)c).PerformClick();
            }, onDialog);
            Application.DoEvents();
        }

        /// <summary>Calls a window's own event handler (e.g. dgv_CellDoubleClick), answering what it opens.</summary>
        public static void Call(object frm, string method, object[] args, params Action<Form>[] onDialog)
        {
            MethodInfo mi = null;
            for (Type t = frm.GetType(); mi == null && t != null; t = t.BaseType)
                mi = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            Run(() => mi.Invoke(frm, args), onDialog);
            Application.DoEvents();
        }

        public static void SetText(object frm, string name, string text)
        {
            Get<Control>(frm, name).Text = text;
        }
    }
}
