using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace GarleRo.Tests
{
    /// <summary>
    /// Plays the user while a test runs modal forms: a timer on the UI thread answers every message
    /// box (recording its text) and hands every other newly opened form to the test's handler, which
    /// runs after the tick (BeginInvoke), so that it may itself open modal boxes. A form counts as opened
    /// once its Load and Shown handlers have returned (Mono's Form.shown_raised), as a person sees it: a
    /// Load handler that pumps messages (Application.DoEvents) would otherwise run the tick mid-way.
    /// </summary>
    public sealed class UiDriver : IDisposable
    {
        readonly Timer _Timer = new Timer { Interval = 50 };
        readonly HashSet<Form> _Seen = new HashSet<Form>();
        readonly Action<Form> _OnForm;
        public readonly List<string> Messages = new List<string>();

        public UiDriver(Action<Form> onForm = null)
        {
            foreach (Form open in Application.OpenForms) _Seen.Add(open);
            _OnForm = onForm;
            _Timer.Tick += Tick;
            _Timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(EachOpenForm()))
            {
                if (!form.Visible || !form.IsHandleCreated || !Field<bool>(form, "shown_raised") || _Seen.Contains(form)) continue;
                _Seen.Add(form);
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    form.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                }
                else if (_OnForm != null)
                {
                    form.BeginInvoke(_OnForm, form);
                }
            }
        }

        public static IEnumerable<Form> EachOpenForm()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = null;
            for (Type type = owner.GetType(); field == null && type != null; type = type.BaseType) field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return (T)field.GetValue(owner);
        }

        /// <summary>Types a path into Mono's open or save file dialog (the form a FileDialog shows) and confirms it.</summary>
        public static bool ChooseFile(Form form, string path)
        {
            if (form.GetType().FullName != "System.Windows.Forms.CommonDialog+DialogForm") return false;
            FileDialog dialog = Field<CommonDialog>(form, "owner") as FileDialog;
            if (dialog == null) return false;
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
            return true;
        }

        static readonly System.Collections.Concurrent.BlockingCollection<Action> UiWork = new System.Collections.Concurrent.BlockingCollection<Action>();
        static System.Threading.Thread UiThread;

        /// <summary>
        /// Runs the action on the tests' one UI thread (Windows Forms under Mono wants a single UI thread, as the
        /// program has) and rethrows its failure.
        /// </summary>
        public static void Run(Action action)
        {
            lock (UiWork)
            {
                if (UiThread == null)
                {
                    UiThread = new System.Threading.Thread(() => { foreach (Action work in UiWork.GetConsumingEnumerable()) work(); });
                    UiThread.IsBackground = true;
                    UiThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    UiThread.Start();
                }
            }
            Exception failure = null;
            using (System.Threading.ManualResetEventSlim finished = new System.Threading.ManualResetEventSlim())
            {
                UiWork.Add(() =>
                {
                    Settle();
                    try { action(); }
                    catch (Exception exp) { failure = exp; }
                    finally { finished.Set(); }
                });
                finished.Wait();
            }
            if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Lets the window system's pending events (about forms closed just before) arrive and be handled, so that
        /// none of them reaches the next modal form.
        /// </summary>
        public static void Settle()
        {
            for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Pumps this thread's messages until the condition holds (at most 60 s).</summary>
        public static void PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            _Timer.Stop();
            _Timer.Dispose();
        }
    }
}
