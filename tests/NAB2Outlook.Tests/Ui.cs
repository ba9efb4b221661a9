using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NAB2Outlook.Tests
{
    /// <summary>
    /// Acts as the user on the program's forms: reaches private members where a dialog can't be
    /// driven, and answers forms that open modally on any thread.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        internal static string RepoRoot
        {
            get
            {
                string directory = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(directory, "stubs")))
                {
                    directory = Path.GetDirectoryName(directory.TrimEnd('/'));
                }
                return directory;
            }
        }

        internal static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        internal static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, Private).SetValue(owner, value);
        }

        internal static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        /// <summary>
        /// Waits up to a minute for an open form that matches, pumping this thread's messages;
        /// null once stop() is true or the time is up.
        /// </summary>
        internal static Form WaitForForm(Func<Form, bool> match, Func<bool> stop = null)
        {
            for (DateTime until = DateTime.Now.AddMinutes(1); DateTime.Now < until && (stop == null || !stop()); Thread.Sleep(50))
            {
                Application.DoEvents();
                try
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form.Visible && match(form))
                        {
                            return form;
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Starts a user who waits for the form that a click is about to open modally and answers
        /// it on the form's own thread. If it never opens, every open form is closed so that the
        /// test goes on and fails.
        /// </summary>
        internal static Thread Answer(Func<Form, bool> match, Action<Form> answer)
        {
            Thread user = new Thread(() =>
            {
                Form form = WaitForForm(match);
                if (form != null)
                {
                    form.BeginInvoke(answer, form);
                    return;
                }
                foreach (Form open in Application.OpenForms)
                {
                    open.BeginInvoke(new Action(open.Close));
                }
            });
            user.Start();
            return user;
        }

        /// <summary>
        /// Clicks Convert twice, as a hurried user might, closes the message that the run shows on
        /// either thread, and waits until the run and its completion handler are over. Returns the
        /// message.
        /// </summary>
        internal static string Convert(FrmMain main)
        {
            BackgroundWorker worker = Get<BackgroundWorker>(main, "bgWrkContactConvert");
            bool completed = false;
            worker.RunWorkerCompleted += (sender, e) => completed = true;
            string message = null;
            Thread user = Answer(IsMessageBox, box =>
            {
                message = Get<string>(box, "msgbox_text");
                box.Close();
            });
            Button convert = Get<Button>(main, "ctlBtnConvert");
            convert.PerformClick();
            convert.PerformClick();
            WaitForForm(form => false, () => completed);
            user.Join();
            return message;
        }
    }

    /// <summary>
    /// The maker's server stand-in on the address that the program's settings name, and stubs/
    /// first on PATH so that the browser stand-in is the one started.
    /// </summary>
    public sealed class MakerServer : IDisposable
    {
        private readonly Process server;

        public MakerServer()
        {
            string stubs = Path.Combine(Ui.RepoRoot, "stubs");
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            int port = new Uri(ConfigurationManager.AppSettings["PrinoVex.Gadgets.Website"]).Port;
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "server.py") + "\" " + port) { UseShellExecute = false });
            for (int tries = 0; ; tries++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException) when (tries < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            server.Kill();
        }
    }
}
