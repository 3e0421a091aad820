using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using EVLALIO.GalviVan;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the real Main form: runs a test body on an STA thread, calls the form's private
    /// handlers, reads its private fields, and answers the dialogs it opens.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Runs as the test assembly loads, before the first request of whichever test class the runner takes first:
        /// the runner's own config is in force, not the program's connection limit, and the tests open many forms.
        /// </summary>
        [ModuleInitializer]
        internal static void RaiseConnectionLimit()
        {
            ServicePointManager.DefaultConnectionLimit = 1000;
        }

        /// <summary>
        /// Runs the body on a new STA thread, so the timers of an earlier test's forms stay behind
        /// with their thread. Mono posts every BeginInvoke through one hidden control made on the
        /// first UI thread of the process; it is pointed at a control of this thread first.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    Control poster = new Control();
                    poster.CreateControl();
                    typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, poster);
                    body();
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { return info.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>Runs the form's start-up (Main_Load) as showing it would, without the device polling.</summary>
        public static void Load(Main main)
        {
            Click(main, "Main_Load");
            StopPolling(main);
        }

        /// <summary>Ends the device polling that Main_Load starts, as Main_FormClosing does.</summary>
        public static void StopPolling(Main main)
        {
            PropertyInfo running = typeof(Main).GetProperty("IsContainSKPRunning", BindingFlags.Instance | BindingFlags.NonPublic);
            Thread poll = (Thread)typeof(Main).GetProperty("readDiskThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            while (poll != null && poll.IsAlive && !(bool)running.GetValue(main))
                Thread.Sleep(1);
            running.SetValue(main, false);
            if (poll != null)
            {
                poll.Abort();
                poll.Join();
            }
        }

        /// <summary>Runs the body on a new Main that has run its start-up (<see cref="Load"/>), with a <see cref="Dialogs"/> active.</summary>
        public static void WithMain(Action<Main, Dialogs> body)
        {
            Run(() =>
            {
                using (Main main = new Main())
                using (Dialogs dialogs = new Dialogs(main))
                {
                    Load(main);
                    body(main, dialogs);
                }
            });
        }

        /// <summary>
        /// Plugs the device in, starts Main with its device polling (Main_Load, not <see cref="Load"/>), runs the body,
        /// then pulls the device out and stops the polling.
        /// </summary>
        public static void WithDevice(string[] device, Action<Main, Dialogs> body)
        {
            Run(() =>
            {
                Device.Plug(device);
                Main main = new Main();
                Dialogs dialogs = new Dialogs(main);
                try
                {
                    IntPtr handle = main.Handle; // the polling thread reaches the labels through BeginInvoke
                    Click(main, "Main_Load");
                    body(main, dialogs);
                }
                finally
                {
                    Device.Unplug();
                    StopPolling(main);
                    dialogs.Dispose();
                    main.Dispose();
                }
            });
        }

        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>The named control anywhere below the parent.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>The name of Main's selected tab.</summary>
        public static string Tab(Main main)
        {
            return Get<TabControl>(main, "MainTabControl").SelectedTab.Name;
        }

        /// <summary>Pumps until the condition holds (at most 15 s).</summary>
        public static void Until(Func<bool> condition)
        {
            for (DateTime end = DateTime.Now.AddSeconds(15); !condition() && DateTime.Now < end; ) Pump(50);
        }

        /// <summary>Pumps the message loop for the given time.</summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>The running portal stand-in (reached through http_proxy) and its test calls.</summary>
    public static class Portal
    {
        public static string Get(string pathAndQuery)
        {
            using (WebClient client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return client.DownloadString("http://www.portal.example" + pathAndQuery);
        }
    }

    /// <summary>Plugs a stand-in tax device in (the TAXDEVICE file) or pulls it out.</summary>
    public static class Device
    {
        public static string Plug(params string[] lines)
        {
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllLines(file, lines);
            Environment.SetEnvironmentVariable("TAXDEVICE", file);
            return file;
        }

        /// <summary>Plugs a tax-control disk of the company in and lets the program read it (J7's path); the caller pulls it out.</summary>
        public static void Read(Main main, string name, string taxNo)
        {
            Plug("kind=skp", "nsrmc=" + name, "nsrsbh=" + taxNo, "skpbh=661234567890", "swjgmc=国家税务总局成都市税务局", "password=88888888");
            Ui.Call(main, "GetSKPBaseInfo");
        }

        public static void Unplug()
        {
            Environment.SetEnvironmentVariable("TAXDEVICE", null);
        }
    }

    /// <summary>
    /// Closes every other form that opens while it is active (forms already open are left alone), recording its type and message
    /// (MsgBox's msgStr, the text of Mono's MessageBox form, else the title), and answering with the result that <see cref="Answer"/> chooses.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        private readonly HashSet<Form> seen = new HashSet<Form>();
        public readonly List<string> Shown = new List<string>();
        public Func<Form, DialogResult> Answer = f => DialogResult.Cancel;

        public Dialogs(params Form[] keep)
        {
            foreach (Form f in keep) seen.Add(f);
            foreach (Form f in Application.OpenForms) seen.Add(f);
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(form) || !form.Visible) continue;
                    seen.Add(form);
                    MsgBox box = form as MsgBox;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Shown.Add(form.GetType().Name + ":" + (box != null ? box.msgStr : text != null ? (string)text.GetValue(form) : form.Text));
                    DialogResult result = Answer(form);
                    if (form.Modal) form.DialogResult = result;
                    else form.Close();
                }
            };
            timer.Start();
        }

        public string Text
        {
            get { return string.Join("\n", Shown); }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's mark of a module initializer, which net48 lacks.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
