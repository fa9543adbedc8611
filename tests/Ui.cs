using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Drives modal dialogs and message boxes the way a user answers them: each modal form that
    /// opens is handed to the next answer in the queue; a message box's text is recorded.
    /// </summary>
    public static class Ui
    {
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        public static readonly List<string> Messages = new List<string>();
        static System.Windows.Forms.Timer timer;
        static Exception answerError;
        static Thread thread;
        static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Runs a test body on the one thread that owns every window, as the program's own UI
        /// thread does, and rethrows what it threw.
        /// </summary>
        public static void Run(Action body)
        {
            lock (work)
            {
                if (thread == null)
                {
                    thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                }
            }
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try { PrepareFolders(); answerError = null; body(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        error = answerError ?? error;
                        answers.Clear();
                        Messages.Clear();
                        foreach (Form f in new List<Form>(OpenForms()))
                            f.Close();
                        seen.Clear();
                        done.Set();
                    }
                });
                done.WaitOne();
            }
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Folders the program keeps beside its exe (under the test host, that host's folder),
        /// with no configurations left from an earlier test.
        /// </summary>
        public static void PrepareFolders()
        {
            foreach (string dir in new[] { "bush", "img", "routes" })
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, dir));
            foreach (string file in Directory.GetFiles(Path.Combine(Application.StartupPath, "bush")))
                File.Delete(file);
        }

        /// <summary>Types a file's path into Mono's file dialog and presses its Open button.</summary>
        public static Action<Form> PickFile(string path)
        {
            return f =>
            {
                object dialog = Field<object>(f, "owner");
                FieldInfo name = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
                ((ComboBox)name.GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
            };
        }

        public static void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 30 };
                timer.Tick += delegate { tick(); };
            }
            timer.Start();
        }

        /// <summary>Closes a message box (or any dialog) with the given result.</summary>
        public static Action<Form> Close(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        static void tick()
        {
            seen.RemoveWhere(f => !f.Visible);
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (!f.Modal || !f.Visible || seen.Contains(f))
                    continue;
                seen.Add(f);
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                    Messages.Add((string)text.GetValue(f));
                try
                {
                    if (answers.Count > 0)
                        answers.Dequeue()(f);
                    else
                        f.DialogResult = DialogResult.Cancel;
                }
                catch (Exception e)
                {
                    // A failed check inside a dialog closes it and fails the test afterwards.
                    answerError = answerError ?? e;
                    f.DialogResult = DialogResult.Cancel;
                }
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
