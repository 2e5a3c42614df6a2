using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SimpleGarden;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleGarden.Tests
{
    /// <summary>
    /// Runs each test on one UI thread, starts the program as a new user, answers its dialogs and
    /// reaches the screens' own controls and handlers.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        static readonly string firstWebSite = GeneralModules.glbDefaultWebSite;
        static Exception answerError;

        /// <summary>The texts of the message boxes shown, in order; each is answered with MessageAnswer.</summary>
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult MessageAnswer = DialogResult.OK;

        static Ui()
        {
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { test(); } catch (Exception e) { error = e; }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                // Takes up the quit that Application.Exit leaves for the next message loop.
                Application.DoEvents();
                answers.Clear();
                MessageAnswer = DialogResult.OK;
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromSeconds(60))) throw new TimeoutException("The screens did not give the test back within a minute");
            error = error ?? answerError;
            answerError = null;
            if (error != null) ExceptionDispatchInfo.Capture(error is TargetInvocationException ? error.InnerException : error).Throw();
        }

        /// <summary>Answers the next dialog of type T with the given action, from inside its modal loop.</summary>
        public static void When<T>(Action<T> answer) where T : Form
        {
            answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(form => form is T, form => answer((T)form)));
        }

        /// <summary>
        /// Answers the next file or folder dialog as a user who picks that path and presses its OK
        /// button; with no path, as one who cancels it.
        /// </summary>
        public static void ChooseFile(string path)
        {
            answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(form => form.GetType().Name == "DialogForm", form =>
            {
                // As a user would, the dialog is left to show its folder first: Mono's file dialog
                // makes its thumbnails on another thread and hangs if it is closed meanwhile.
                for (DateTime until = DateTime.Now.AddSeconds(1); DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
                object dialog = Get<object>(form, "owner");
                if (path == null)
                {
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
                if (dialog is FolderBrowserDialog folderDialog)
                {
                    folderDialog.SelectedPath = path;
                    form.DialogResult = DialogResult.OK;
                    return;
                }
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Members).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }));
        }

        /// <summary>
        /// Runs on the UI thread's timer. A dialog's answer is posted to its own message loop, so
        /// that a dialog that it opens in turn is answered too.
        /// </summary>
        static void Answer()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Get<string>(form, "msgbox_text"));
                    form.DialogResult = MessageAnswer;
                    continue;
                }
                int index = answers.FindIndex(a => a.Key(form));
                if (index < 0) continue;
                Action<Form> answer = answers[index].Value;
                answers.RemoveAt(index);
                form.BeginInvoke((Action)(() =>
                {
                    try { answer(form); }
                    catch (Exception e) { answerError = answerError ?? e; form.Close(); }
                }));
            }
        }

        /// <summary>
        /// A new user's first start: no data folder, no settings but the registration keys given,
        /// then the main menu as Program.Main shows it.
        /// </summary>
        public static frmMenu Start(string regoKey = null, string accessKey = null)
        {
            try { DataBase.con.Close(); } catch { }
            if (Directory.Exists(DataBase.DataPath)) Directory.Delete(DataBase.DataPath, true);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Simple Applications", false);
            if (regoKey != null) GeneralModules.SaveSetting("SimpleGarden", "RegoKey", regoKey);
            if (accessKey != null) GeneralModules.SaveSetting("SimpleGarden", "AccessKey", accessKey);
            GeneralModules.glbPropertyId = "";
            GeneralModules.glbPropertyAddress = "";
            GeneralModules.glbDefaultFolder = "";
            GeneralModules.glbDefaultWebSite = firstWebSite;
            Messages.Clear();
            frmMenu menu = new frmMenu();
            menu.Show();
            return menu;
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, Members) == null) type = type.BaseType;
            return (T)type.GetField(name, Members).GetValue(owner);
        }

        /// <summary>Calls a screen's own handler; with no arguments it gets (null, EventArgs.Empty).</summary>
        public static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, Members).Invoke(owner, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
        }

        public static void Click(object owner, string button)
        {
            object control = Get<object>(owner, button);
            if (control is ToolStripItem item) item.PerformClick(); else ((Button)control).PerformClick();
        }

        public static void Type(object owner, string textBox, string text)
        {
            Get<TextBox>(owner, textBox).Text = text;
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (SQLiteCommand cmd = DataBase.con.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        public static long Count(string sql, params object[] values)
        {
            return Convert.ToInt64(Scalar(sql, values));
        }

        /// <summary>The user's picture folder, in the fresh HOME of this run.</summary>
        public static readonly string PictureFolder = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Pictures")).FullName;

        /// <summary>A picture of one colour, saved as a .jpg file in PictureFolder.</summary>
        public static string PictureFile(int width, int height, Color colour)
        {
            string file = Path.Combine(PictureFolder, Guid.NewGuid().ToString("N") + ".jpg");
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.Clear(colour);
                bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            return file;
        }

        public static byte[] PictureBytes(int width, int height)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new Bitmap(width, height).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        public static Image StoredPicture(string sql, params object[] values)
        {
            return Image.FromStream(new MemoryStream((byte[])Scalar(sql, values)));
        }
    }
}
