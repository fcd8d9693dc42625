using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Daldevel.QuickIT.Forms;
using Daldevel.QuickIT.Managers;

namespace Daldevel.QuickIT.Tests
{
    /// <summary>
    /// The program as its start builds it, one for the whole test run as in the program, and the
    /// means to drive it: pumping its messages, reading its controls, answering its dialogs.
    /// </summary>
    internal static class TestApp
    {
        private static bool fStarted;

        /// <summary>
        /// Program.Main's steps short of the message loop, which the tests pump themselves. The
        /// tips dialog is turned off, since it is modal.
        /// </summary>
        public static FrmMain Start()
        {
            if (!fStarted)
            {
                Core.LoadOptions();
                Core.Options.ShowTips = false;
                Core.HotKeyManager.RegisterHotKeys();
                Core.FrmMain.Show();
                fStarted = true;
            }

            Pump();
            return Core.FrmMain;
        }

        public static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// A private field of the object or of one of its base classes.
        /// </summary>
        public static T Field<T>(object aObject, string aName)
        {
            for (Type lType = aObject.GetType(); lType != null; lType = lType.BaseType)
            {
                FieldInfo lField = lType.GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (lField != null)
                    return (T)lField.GetValue(aObject);
            }

            throw new MissingFieldException(aObject.GetType().Name, aName);
        }

        /// <summary>
        /// Calls a private method, as an event of the program would.
        /// </summary>
        public static object Call(object aObject, string aName, params object[] aArguments)
        {
            for (Type lType = aObject.GetType(); lType != null; lType = lType.BaseType)
            {
                MethodInfo lMethod = lType.GetMethod(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (lMethod != null)
                    return lMethod.Invoke(aObject, aArguments);
            }

            throw new MissingMethodException(aObject.GetType().Name, aName);
        }

        /// <summary>
        /// Runs aAction, which opens modal dialogs; each dialog that opens goes to the next
        /// answer, which fills it and closes it. Returns the titles of the dialogs seen. An answer
        /// that throws closes its dialog and every later one, and its exception reaches the caller.
        /// </summary>
        public static string[] AnswerDialogs(Action aAction, params Action<Form>[] aAnswers)
        {
            var lSeen = new System.Collections.Generic.List<string>();
            Exception lFailure = null;
            var lTimer = new System.Windows.Forms.Timer();
            lTimer.Interval = 50;
            lTimer.Tick += delegate
            {
                Form lDialog = Form.ActiveForm;

                foreach (Form lForm in Application.OpenForms)
                {
                    if (lForm.Modal && lForm.Visible)
                        lDialog = lForm;
                }

                if (lDialog == null || !lDialog.Modal)
                    return;

                if (lFailure != null)
                {
                    lDialog.Close();
                    return;
                }

                if (lSeen.Count >= aAnswers.Length)
                    return;

                // The answer runs from the message queue, not inside this tick, so a dialog it
                // opens in turn is answered too.
                lSeen.Add(lDialog.GetType().Name + ": " + lDialog.Text);
                Action<Form> lAnswer = aAnswers[lSeen.Count - 1];
                lDialog.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        lAnswer(lDialog);
                    }
                    catch (Exception lException)
                    {
                        lFailure = lException;
                        lDialog.Close();
                    }
                });
            };
            lTimer.Start();

            try
            {
                aAction();
            }
            finally
            {
                lTimer.Stop();
                lTimer.Dispose();
            }

            if (lFailure != null)
                ExceptionDispatchInfo.Capture(lFailure).Throw();

            return lSeen.ToArray();
        }

        /// <summary>
        /// The folder that holds stubs/ and build/.
        /// </summary>
        public static string RepositoryRoot
        {
            get
            {
                string lDirectory = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(lDirectory, "stubs")))
                    lDirectory = Path.GetDirectoryName(lDirectory);
                return lDirectory;
            }
        }

        /// <summary>
        /// Starts the web stand-in on the port of the tests' App.config, answering aVersion as
        /// the latest version; dispose it to stop it.
        /// </summary>
        public static Process StartWebStub(string aVersion)
        {
            string lVersionFile = Path.GetTempFileName();
            File.WriteAllText(lVersionFile, aVersion);

            var lInfo = new ProcessStartInfo("python3", string.Format("\"{0}\" --port 8766 --version-file \"{1}\"", Path.Combine(RepositoryRoot, "stubs/web/server.py"), lVersionFile));
            lInfo.UseShellExecute = false;
            lInfo.RedirectStandardOutput = true;
            Process lServer = Process.Start(lInfo);
            lServer.StandardOutput.ReadLine();
            return lServer;
        }
    }
}
