using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace QuadeTra.EmployeeManage.Tests.Support
{
    /// <summary>
    /// Runs every test body on one long-lived UI thread (WinForms under Mono queues a window's
    /// messages on the thread that made it), pumps it while background workers finish, drives
    /// modal dialogs from a timer, and closes message boxes, recording their text.
    /// </summary>
    public static class Ui
    {
        private static Form marshal;
        private static readonly List<Timer> modalDrivers = new List<Timer>();
        private static readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private static Exception driverError;

        /// <summary>The stand-in workbench, signed in from the tests' App.config, as the program starts it.</summary>
        public static QuadeTra.Workbench.MainForm Workbench;

        /// <summary>Text of every message box closed since the last Clear.</summary>
        public static readonly List<string> Messages = new List<string>();

        public static void Run(Action body)
        {
            Start();
            Exception error = null;
            marshal.Invoke((MethodInvoker)delegate
            {
                Messages.Clear();
                answers.Clear();
                driverError = null;
                try
                {
                    body();
                    if (driverError != null)
                    {
                        throw driverError;
                    }
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                foreach (QuadeTra.Base.AbstractViewContent view in Workbench.Views.ToList())
                {
                    Workbench.CloseView(view);
                }
                modalDrivers.ForEach(t => t.Dispose());
                modalDrivers.Clear();
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != marshal && !(f is QuadeTra.Workbench.MainForm)).ToList())
                {
                    form.Dispose();
                }
            });
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>Clicks the workbench's menu item and returns the control of the view it opened.</summary>
        public static T Command<T>(string id) where T : Control
        {
            int before = Workbench.Views.Count;
            Workbench.MenuItem(id).PerformClick();
            WaitFor(() => Workbench.Views.Count > before, "the view of " + id);
            Pump(500);
            return (T)Workbench.Views[Workbench.Views.Count - 1].Control;
        }

        /// <summary>Pumps messages until the condition holds; fails after the timeout.</summary>
        public static void WaitFor(Func<bool> condition, string what, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Timed out waiting for " + what);
                }
                Pump(20);
            }
        }

        /// <summary>Pumps messages for about the given time.</summary>
        public static void Pump(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
            if (driverError != null)
            {
                Exception e = driverError;
                driverError = null;
                ExceptionDispatchInfo.Capture(e).Throw();
            }
        }

        /// <summary>The next message boxes are answered with these results (then Yes/OK).</summary>
        public static void Answer(params DialogResult[] results)
        {
            foreach (DialogResult r in results)
            {
                answers.Enqueue(r);
            }
        }

        /// <summary>When a form of type T opens (also modally), the driver gets it once.</summary>
        public static void OnOpen<T>(Action<T> driver) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed && f.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                Pump(100);
                try
                {
                    driver(form);
                }
                catch (Exception ex)
                {
                    driverError = ex;
                    form.Close();
                }
            };
            modalDrivers.Add(timer);
            timer.Start();
        }

        /// <summary>The open form of type T.</summary>
        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault(f => !f.IsDisposed);
        }

        /// <summary>A control of the form or user control by its field name.</summary>
        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Calls a non-public method of the module, as the designer-wired event would.</summary>
        public static object Call(object owner, string name, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(owner, args);
                    }
                    catch (TargetInvocationException ex)
                    {
                        ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    }
                }
            }
            throw new MissingMethodException(owner.GetType().Name, name);
        }

        /// <summary>Goes into a field, as a click does (its Enter handler runs), and types the text.</summary>
        public static void Type(Control control, string text)
        {
            control.Focus();
            Call(control, "OnEnter", EventArgs.Empty);
            control.Text = text;
        }

        /// <summary>Leaves a field (its Leave handler runs).</summary>
        public static void Leave(Control control)
        {
            Call(control, "OnLeave", EventArgs.Empty);
        }

        /// <summary>Presses Enter in a field, as the KeyPress handlers wired by the form see it.</summary>
        public static void Enter(Control control)
        {
            Call(control, "OnKeyPress", new KeyPressEventArgs('\r'));
            Pump(50);
        }

        private static void Start()
        {
            if (marshal != null)
            {
                return;
            }
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                marshal = new Form();
                marshal.CreateControl();
                IntPtr unused = marshal.Handle;
                Timer timer = new Timer { Interval = 40 };
                timer.Tick += (s, e) => Drive();
                timer.Start();
                QuadeTra.Workbench.SignIn.Run();
                Workbench = new QuadeTra.Workbench.MainForm();
                Workbench.Show();
                ready.Set();
                Application.Run();
            });
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                marshal.BeginInvoke((MethodInvoker)Application.ExitThread);
                thread.Join(5000);
            };
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        private static void Drive()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.IsDisposed || !form.Visible || form.GetType().FullName != "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    continue;
                }
                string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Messages.Add(text);
                MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                form.DialogResult = answers.Count > 0 ? answers.Dequeue()
                    : buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
            }
        }
    }
}
