using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// Drives the program's windows from a test: they run on one UI thread of the tests, as the
    /// program's windows run on its one UI thread (the drawing libraries under Mono are not safe
    /// across threads); the test reaches them through Invoke and clicks buttons through OnClick.
    /// </summary>
    internal static class Ui
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);
        private static readonly Control UiThread = StartUiThread();

        private static Control StartUiThread()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            StartSta(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            ready.Wait();
            return control;
        }

        /// <summary>Runs an action on the UI thread without waiting for it (it may open a dialog).</summary>
        public static void Run(Action action)
        {
            UiThread.BeginInvoke(action);
        }

        public static Thread StartSta(Action action)
        {
            var thread = new Thread(() => action());
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        /// <summary>Creates a window on the UI thread and waits until it is shown.</summary>
        public static T Show<T>(Func<T> create) where T : Form
        {
            T form = null;
            var shown = new ManualResetEventSlim();
            Run(() =>
            {
                form = create();
                form.Shown += (s, e) => shown.Set();
                form.Show();
            });
            Assert(shown.Wait(Timeout), "window not shown");
            return form;
        }

        /// <summary>Waits for an open window of type T (a dialog another call opened).</summary>
        public static T WaitForm<T>(Func<T, bool> match = null) where T : Form
        {
            var end = DateTime.Now + Timeout;
            while (DateTime.Now < end)
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form != null && form.IsHandleCreated)
                {
                    Thread.Sleep(200);
                    return form;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("no " + typeof(T).Name + " window");
        }

        public static void On(Control control, Action action)
        {
            control.Invoke(action);
        }

        public static TResult On<TResult>(Control control, Func<TResult> func)
        {
            return (TResult)control.Invoke(func);
        }

        /// <summary>Clicks a control as the user does; a click that opens a dialog does not wait for it.</summary>
        public static void Click(Control control)
        {
            control.BeginInvoke((Action)(() => OnClick(control)));
            Thread.Sleep(100);
        }

        /// <summary>Clicks a control and waits for what the click does.</summary>
        public static void Press(Control control)
        {
            control.Invoke((Action)(() => OnClick(control)));
        }

        private static void OnClick(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Waits for the message box, clicks its button and returns its message.</summary>
        public static string Answer(string button = "OkBtn")
        {
            var box = WaitForm<ShowMessage>();
            string text = On(box, () => Field<Label>(box, "textBoxMessage").Text);
            Click(Field<XuImageButton>(box, button));
            WaitUntil(() => box.IsDisposed || !box.Visible, "message box not closed");
            return text;
        }

        public static void Close(Form form)
        {
            if (!form.IsDisposed)
            {
                form.Invoke((Action)form.Close);
            }
        }

        public static void WaitUntil(Func<bool> condition, string what)
        {
            Assert(SpinWait.SpinUntil(condition, Timeout), what);
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new TimeoutException(message);
            }
        }
    }
}
