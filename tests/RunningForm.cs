using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using CLMGRLib;
using IpPbxMPC;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// MainForm as Main builds it, shown on the UI thread, with its settings and log in a
    /// folder of its own and the line manager stand-in set up with two lines and three
    /// speed-dial keys, the first of them unnamed.
    /// </summary>
    public sealed class RunningForm : IDisposable
    {
        public const string Setup = "logon localhost alice\nlines 2\nspeeddial\nspeeddial Bob 201\nspeeddial Carol 202\n";
        public readonly string Home;
        public MainForm Form;

        public RunningForm(IpPbxMPCConfig config = null, string home = null)
        {
            Home = home ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            Environment.SetEnvironmentVariable("TEMP", Home);
            File.WriteAllText(Path.Combine(Home, "setup"), Setup);
            Environment.SetEnvironmentVariable("CLMGR_SETUP", Path.Combine(Home, "setup"));
            if (config != null)
            {
                Directory.CreateDirectory(Path.Combine(Home, "IpPbx"));
                using (StreamWriter w = new StreamWriter(Path.Combine(Home, "IpPbx", "IpPbxMPCConfig.xml")))
                    new XmlSerializer(typeof(IpPbxMPCConfig)).Serialize(w, config);
            }

            UIThread().Send(delegate
            {
                Form = new MainForm();
                Form.Show();
            }, null);
        }

        private static SynchronizationContext ui;

        /// <summary>
        /// One UI thread for all forms: under Mono the WindowsFormsSynchronizationContext serves
        /// the first UI thread only.
        /// </summary>
        public static SynchronizationContext UIThread()
        {
            if (ui == null)
            {
                ManualResetEvent started = new ManualResetEvent(false);
                Thread thread = new Thread(() =>
                {
                    new Control().CreateControl();
                    ui = SynchronizationContext.Current;
                    started.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                started.WaitOne();
            }
            return ui;
        }

        public object this[string field]
        {
            get { return UI(() => typeof(MainForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)); }
        }

        public IpPbxMPCConfig Config { get { return (IpPbxMPCConfig)this["Config"]; } }

        public string Text(string control)
        {
            return UI(() => { object c = this[control]; return c is StatusBarPanel ? ((StatusBarPanel)c).Text : ((Control)c).Text; });
        }

        public T UI<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void UI(Action a)
        {
            Form.Invoke(a);
        }

        /// <summary>
        /// Calls a handler of the form on its UI thread, as a click does.
        /// </summary>
        public void Click(string handler)
        {
            UI(() => typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, EventArgs.Empty }));
        }

        public void Check(string checkBox, bool check)
        {
            UI(() => ((CheckBox)this[checkBox]).Checked = check);
        }

        /// <summary>
        /// Gives the line manager stand-in a command and waits until the program has handled the
        /// notification it raises.
        /// </summary>
        public void LineManager(string command)
        {
            ((ClientLineMgrClass)this["clmgr"]).Command(command);
            Queue queue = (Queue)typeof(MainForm).GetField("CEQueue", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            for (int i = 0; i < 100 && queue.Count > 0; i++) Thread.Sleep(50);
            lock (queue.SyncRoot) { }
            UI(() => { });
            UI(() => { });
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) UI(() => Form.Close());
        }
    }
}
