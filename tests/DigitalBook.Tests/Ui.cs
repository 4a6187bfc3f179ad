using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DigitalBook.Tests
{
    /// <summary>A message box or other window the program opened while a test ran it.</summary>
    public class Dialog
    {
        public string Caption;
        public string Text;
        public override string ToString() { return Caption + ": " + Text; }
    }

    /// <summary>What a run of a form showed, and the exception that ended it, if one did.</summary>
    public class UiRun
    {
        public List<Dialog> Dialogs = new List<Dialog>();
        public Exception Error;
    }

    /// <summary>
    /// Runs a form on its own UI thread the way Application.Run does, answers every other window it
    /// opens (message boxes first of all) by closing it, and hands back what they said.
    /// </summary>
    public static class Ui
    {
        public static UiRun Run(Func<Form> create, Action<Form> whileShown = null, Func<bool> ready = null)
        {
            var run = new UiRun();
            var dialogs = run.Dialogs;
            var thread = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (s, e) =>
                    {
                        dialogs.Add(new Dialog { Caption = "exception", Text = e.Exception.ToString() });
                    };
                    // As the programs' Main does: Mono's WCF client can deadlock on a thread with
                    // the WinForms synchronization context.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    Form main = create();
                    // One timer answers the dialogs, another acts on the shown form: a dialog that the
                    // action opens blocks the action's own timer, not the other one.
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    var action = new System.Windows.Forms.Timer { Interval = 100 };
                    DateTime end = DateTime.Now.AddMinutes(1);
                    var answering = new List<Form>();
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (f == main || !f.Visible || !f.Modal || answering.Contains(f))
                                continue;
                            Action<Form> answer = TakeAnswer(f);
                            if (answer != null)
                            {
                                // Outside this tick, so that the dialogs the answer opens are closed.
                                answering.Add(f);
                                f.BeginInvoke((Action)(() =>
                                {
                                    try { answer(f); }
                                    catch (Exception ex) { run.Error = ex; }
                                    answering.Remove(f);
                                }));
                                continue;
                            }
                            dialogs.Add(new Dialog { Caption = f.Text, Text = MessageText(f) });
                            f.Close();
                        }
                        if (DateTime.Now > end)
                            Application.ExitThread();
                    };
                    action.Tick += (s, e) =>
                    {
                        if (!main.Visible || (ready != null && !ready()))
                            return;
                        action.Stop();
                        whileShown(main);
                        main.Close();
                    };
                    timer.Start();
                    if (whileShown != null)
                        action.Start();
                    Application.Run(main);
                    timer.Dispose();
                    action.Dispose();
                }
                catch (Exception ex)
                {
                    run.Error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            answers.Clear();
            return run;
        }

        static readonly List<KeyValuePair<Type, Action<Form>>> answers = new List<KeyValuePair<Type, Action<Form>>>();

        /// <summary>
        /// The next dialog of type T that the running form opens is handed to act instead of being
        /// closed (act fills it in and presses its buttons). Answers not taken end with the run.
        /// </summary>
        public static void Answer<T>(Action<T> act) where T : Form
        {
            answers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        static Action<Form> TakeAnswer(Form f)
        {
            int i = answers.FindIndex(a => a.Key.IsInstanceOfType(f));
            if (i < 0)
                return null;
            Action<Form> act = answers[i].Value;
            answers.RemoveAt(i);
            return act;
        }

        // Mono's MessageBox is a form that keeps its text in a private field.
        public static string MessageText(Form f)
        {
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string)field.GetValue(f);
        }
    }
}
