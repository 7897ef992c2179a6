/*
 * Runs a long task on a background thread while a modal progress dialog sits over a parent form.
 * RunWorkerAsync stops any earlier run. The worker thread then asks the UI thread to open the
 * dialog and polls until the dialog's handle exists. The DoWork handler runs on the worker thread
 * and updates the dialog through DoWorkEventArgs. After it returns, RunWorkerCompleted is raised
 * on the parent form's thread with the Retinfo and ReturnObj the handler set.
 */
using System;
using System.Windows.Forms;
using GarleRo.SYBEDOR.ALL.ABase;
using System.Security.Permissions;



namespace GarleRo.SYBEDOR.ALL.PST.ABase
{
    public class ProgressBarProtectWorker
    {

        public class RunWorkerCompletedEventArgs : EventArgs
        {
            public RunWorkerCompletedEventArgs(Retinfo retinfo, Object returnObj)
            {
                this.Retinfo = retinfo;
                this.ReturnObj = returnObj;
            }

            public Retinfo Retinfo
            {
                get;
                private set;
            }

            public Object ReturnObj
            {
                get;
                private set;
            }
        }

        /// <summary>
        /// Passed to DoWork handlers, which set Retinfo and ReturnObj here. After a normal return
        /// the dialog stays open unless the handler called CloseForm.
        /// </summary>
        public class DoWorkEventArgs : EventArgs
        {
            Form _ParentForm;
            ProgressBarDialogForm _ProgressBarDialogForm;

            public DoWorkEventArgs(Form parentForm, ProgressBarDialogForm form)
            {
                this._ParentForm = parentForm;
                this._ProgressBarDialogForm = form;
                // Binds the dialog's methods to private delegate types so they can be handed to
                // Control.Invoke, which takes a Delegate.
                this._RenewalUi = _ProgressBarDialogForm.RenewalUi;
                this._ShowInfo = _ProgressBarDialogForm.ShowInfo;
                this._CloseForm = _ProgressBarDialogForm.CloseForm;
            }

            private delegate void RenewalUiHandle(ProgressBarStyle style);
            private RenewalUiHandle _RenewalUi;

            private delegate void ShowInfoHandle(int sumCount, int currentCount, string title, string text);
            private ShowInfoHandle _ShowInfo;

            private delegate void CloseFormHandle();
            private CloseFormHandle _CloseForm;

            public Retinfo Retinfo{get;set;}

            public Object ReturnObj { get; set; }

            public void RenewalUi(ProgressBarStyle style)
            {
                try
                {
                    // Invoke blocks the worker until the UI thread has applied the update, and any
                    // exception, such as one from a disposed dialog, is swallowed.
                    _ParentForm.Invoke(_RenewalUi, new object[] { style });
                }
                catch
                {
                }
            }

            public void ShowInfo(int sumCount, int currentCount, string title, string text)
            {
                try
                {
                    _ParentForm.Invoke(_ShowInfo, sumCount, currentCount, title, text);
                    Application.DoEvents();
                }
                catch
                {
                }
            }

            public void CloseForm()
            {
                try
                {
                    _ParentForm.Invoke(_CloseForm);
                }
                catch
                {
                }
            }


        }

        public delegate void RunWorkerCompletedEventHandler(object sender, RunWorkerCompletedEventArgs e);
        public delegate void DoWorkEventHandler(object sender, DoWorkEventArgs e);


        System.Windows.Forms.Form _ParentForm;

        System.Threading.Thread _Thread;
        ProgressBarDialogForm _ProcessForm;

        public void RunWorkerAsync(System.Windows.Forms.Form parentForm)
        {
            try
            {
                // Stops any earlier run and closes its dialog before starting a new one, ignoring
                // failures.
                if (_Thread != null) _Thread.Abort();
                if (_ProcessForm != null && !_ProcessForm.IsDisposed)
                {
                    _ProcessForm.Close();
                    _ProcessForm = null;
                }
            }
            catch { ;}

            _ParentForm = parentForm;

            _Thread = new System.Threading.Thread(ThreadFun);
            _Thread.IsBackground = true;
            _Thread.Start();

        }

        private delegate void RunWorkerCompletedMethodInvoker(Retinfo retinfo, Object returnObj);
        private void PerformRunWorkerCompleted(Retinfo retinfo, Object returnObj)
        {
            // Control.Invoke needs a concrete delegate type, so the lambda is typed as
            // RunWorkerCompletedMethodInvoker. The call blocks until the handlers finish on the UI
            // thread.
            RunWorkerCompletedMethodInvoker instance = (r, o) =>
                {
                    OnRunWorkerCompleted(new RunWorkerCompletedEventArgs(r, o));
                };
            _ParentForm.Invoke(instance, retinfo, returnObj);
        }

        public event RunWorkerCompletedEventHandler RunWorkerCompleted;
        protected virtual void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            if (RunWorkerCompleted != null) RunWorkerCompleted(this, e);
        }
        public event DoWorkEventHandler DoWork;
        protected virtual void OnDoWork(DoWorkEventArgs e)
        {
            if (DoWork != null) DoWork(this, e);
        }



        private void ShowProcessBarForm()
        {
            try
            {
                _ProcessForm.Close();
                _ProcessForm = null;
            }
            catch { }

            _ProcessForm = new ProgressBarDialogForm();
            // ShowDialog runs a modal loop until the dialog closes, and then the using block
            // disposes it. _ProcessForm still points at the disposed form, which RunWorkerAsync
            // detects through IsDisposed.
            using (ProgressBarDialogForm shown = _ProcessForm) shown.ShowDialog(this._ParentForm);
            Application.DoEvents();
        }


        private void ThreadFun()
        {
            MethodInvoker mi = new MethodInvoker(ShowProcessBarForm);
            // BeginInvoke returns at once; a blocking Invoke would hold this thread until the
            // modal dialog closed.
            _ParentForm.BeginInvoke(mi);
            // Polls every 50 ms until the dialog and its handle exist, because Invoke on a form
            // without a handle fails.
            do
            {
                System.Threading.Thread.Sleep(50);
                Application.DoEvents();
            } while (_ProcessForm == null || !_ProcessForm.IsHandleCreated);
            // The dialog serves as the Invoke target as well, so every UI update runs on the
            // dialog's thread.
            DoWorkEventArgs e = new DoWorkEventArgs(_ProcessForm, _ProcessForm);

            // A failing handler ends the run like any other: the dialog closes and the completed
            // event carries the error.
            try { OnDoWork(e); }
            catch (Exception exception) { e.Retinfo = new Retinfo { Message = exception.Message }; e.CloseForm(); }

            // Also runs after a failure. Retinfo is null if the handler never set it.
            PerformRunWorkerCompleted(e.Retinfo, e.ReturnObj);

        }

    }
}
