using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Browser.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread with a message loop, closes the message boxes
    /// they show (keeping their texts) and starts the program on a fresh data folder.
    /// </summary>
    public static class C_Test_Ui
    {
        private static Control host;
        private static readonly List<string> messages = new List<string>();
        private static readonly HashSet<Form> closed = new HashSet<Form>();

        // When set, login dialogs are closed too and counted.
        public static bool Close_login_forms;
        public static int Login_forms_closed;

        // Started on first use; a static constructor would deadlock with the thread it waits for.
        private static void Start_Ui_Thread()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    host = new Control();
                    host.CreateControl();
                    IntPtr handle = host.Handle;
                    System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
                    closer.Interval = 100;
                    closer.Tick += (s, e) => Close_Message_Boxes();
                    closer.Start();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                ready.Set();
                if (failure == null)
                    Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (failure != null)
                throw new InvalidOperationException("the UI thread did not start", failure);
        }

        public static T Run<T>(Func<T> function)
        {
            lock (messages)
            {
                if (host == null)
                    Start_Ui_Thread();
            }
            return (T)host.Invoke(function);
        }

        public static void Run(Action action)
        {
            Run<object>(() => { action(); return null; });
        }

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public static void Wait(Func<bool> condition, string what, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!Run(condition))
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    Assert.Fail("timed out waiting for " + what + "; messages: " + string.Join(" | ", Messages()));
                Thread.Sleep(50);
            }
        }

        /// <summary>Texts of the message boxes closed so far.</summary>
        public static List<string> Messages()
        {
            lock (messages)
                return new List<string>(messages);
        }

        public static void Clear_Messages()
        {
            lock (messages)
                messages.Clear();
        }

        public static void Wait_Message(string text, int milliseconds = 10000)
        {
            Wait(() => Messages().Contains(text), "message \"" + text + "\"", milliseconds);
        }

        private static void Close_Message_Boxes()
        {
            List<Form> open = new List<Form>();
            foreach (Form form in Application.OpenForms)
                open.Add(form);
            foreach (Form form in open)
            {
                if (Close_login_forms && form is Login_form && !closed.Contains(form))
                {
                    closed.Add(form);
                    Login_forms_closed++;
                    form.BeginInvoke(new Action(form.Close));
                }
                if (form.GetType().Name != "MessageBoxForm" || closed.Contains(form))
                    continue;
                closed.Add(form);
                string text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                lock (messages)
                    messages.Add(text);
                // No is the answer to a question (the update offer); other boxes just close.
                form.BeginInvoke(new Action(() => form.DialogResult = DialogResult.No));
            }
        }

        /// <summary>Calls a private handler of a form, as its event would.</summary>
        public static void Handler(object form, string name, object argument)
        {
            Run(() => form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, argument }));
        }

        public static void Key(Main_form form, string handler, Keys key)
        {
            Handler(form, handler, new KeyEventArgs(key));
        }

        /// <summary>
        /// Starts the program as Program.Main does, on a fresh data folder; the first login
        /// dialog is left to the test that checks it.
        /// </summary>
        public static Main_form Start_Program(Action<string> prepare_data_folder = null)
        {
            string config = Path.Combine(Path.GetTempPath(), "pvz_test_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            if (prepare_data_folder != null)
                prepare_data_folder(Data_Path());
            Clear_Messages();
            return Run(() =>
            {
                Main_form form = new Main_form();
                form.C_GUI_Mainform.First_login_form = false;
                form.Show();
                return form;
            });
        }

        public static string Data_Path()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Vendor_App", "PVZ_data");
        }

        /// <summary>
        /// Starts the program and puts it in the state a login leaves (Login_form.Login_user):
        /// no licence file is read.
        /// </summary>
        public static Main_form Start_Behind_Login(int protection)
        {
            Main_form form = Start_Program();
            Run(() =>
            {
                form.C_Files_Mainform.Check_last_version = false;
                form.C_Login_Mainform.Correct_login = true;
                form.C_Login_Mainform.Change_UID(protection);
                form.C_Login_Mainform.After_Correct_Login();
            });
            return form;
        }

        public static void Stop_Program(Main_form form)
        {
            Run(() =>
            {
                form.C_DF1_DL_Mainform.ACK_Timer.Stop();
                form.Close();
                form.Dispose();
            });
            Clear_Messages();
            Directory.Delete(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), true);
        }
    }

    /// <summary>
    /// The unit's line: a socat pty pair whose program end is Port, as /dev/ttyUSB0 is in the
    /// README's start command.
    /// </summary>
    public class C_Line : IDisposable
    {
        public const string Port = "/dev/ttyUSB7";
        public readonly string Unit_end = Path.Combine(Path.GetTempPath(), "pvz_unit_" + Guid.NewGuid().ToString("N"));
        private Process socat;

        public C_Line()
        {
            this.socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + this.Unit_end) { UseShellExecute = false });
            Stopwatch watch = Stopwatch.StartNew();
            while (!(File.Exists(Port) && File.Exists(this.Unit_end)) && watch.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
        }

        private readonly List<byte> received = new List<byte>();

        /// <summary>Collects what the program sends to the unit's end.</summary>
        public void Listen()
        {
            FileStream unit = new FileStream(this.Unit_end, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            Thread reader = new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                int count;
                try
                {
                    while ((count = unit.Read(buffer, 0, buffer.Length)) > 0)
                        lock (this.received)
                            for (int i = 0; i < count; i++)
                                this.received.Add(buffer[i]);
                }
                catch (IOException)
                {
                }
            });
            reader.IsBackground = true;
            reader.Start();
        }

        public byte[] Received()
        {
            lock (this.received)
                return this.received.ToArray();
        }

        public void Dispose()
        {
            if (!this.socat.HasExited)
                this.socat.Kill();
            this.socat.WaitForExit();
            File.Delete(Port);
            File.Delete(this.Unit_end);
        }
    }
}
