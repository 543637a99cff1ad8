using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolneVan.Tests
{
    /// <summary>
    /// Runs every test's forms on one long-lived UI thread, as the program runs them on its own.
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { test(); }
                    catch (Exception e) { error = e; }
                    finally
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null) throw new Exception(error.Message, error);
        }

        public static string Settings
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Evvidex Soccer Scoreboard"); }
        }

        /// <summary>Starts the control panel as the program does; a fresh settings folder unless keep.</summary>
        public static FormSc3 Start(bool keep = false)
        {
            if (!keep && Directory.Exists(Settings)) Directory.Delete(Settings, true);
            FormSc3 f = new FormSc3();
            f.Show();
            Pump(100);
            return f;
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        public static void Set(object form, string name, object value)
        {
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(form, value);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>Raises the control's Click as a mouse click does, so the designer's wiring is used.</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        public static void Click(object form, string name)
        {
            Click(Get<Control>(form, name));
        }

        /// <summary>A key pressed and released on the form.</summary>
        public static void Key(Form f, Keys key)
        {
            Call(f, "OnKeyDown", new KeyEventArgs(key));
            Call(f, "OnKeyUp", new KeyEventArgs(key));
        }

        /// <summary>A character typed into the box over what it holds, as the keyboard sends it.</summary>
        public static void Type(TextBox box, char c)
        {
            box.SelectAll();
            Call(box, "WndProc", Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));
        }

        /// <summary>Whether the control shows once the operator opens the tabs it stands on.</summary>
        public static bool Shown(Control c)
        {
            for (Control p = c; p != null; p = p.Parent)
            {
                TabPage page = p as TabPage;
                if (page != null) ((TabControl)page.Parent).SelectedTab = page;
            }
            return c.Visible;
        }

        /// <summary>Whether the form fills the screen, as full screen does.</summary>
        public static bool FullScreen(Form f)
        {
            Pump(300);
            return f.FormBorderStyle == FormBorderStyle.None && f.Bounds == Screen.FromControl(f).Bounds;
        }

        /// <summary>Whether the form is the small 300x300 window (less the frame it draws).</summary>
        public static bool Small(Form f)
        {
            Pump(300);
            return f.Width > 280 && f.Width <= 300 && f.Height > 260 && f.Height <= 300;
        }

        public static void Raise(Control c, string name, EventArgs e = null)
        {
            Call(c, name, e ?? EventArgs.Empty);
        }

        /// <summary>Chooses a file in a dialog: what opens it is answered, then the file is
        /// accepted as the dialog's OK button accepts it; returns the messages shown then.</summary>
        public static List<string> Choose(FileDialog dialog, string file, DialogResult answer, Action open)
        {
            Answer(answer, open);
            dialog.FileName = file;
            return Answer(DialogResult.OK, () => Call(dialog, "OnFileOk", new System.ComponentModel.CancelEventArgs()));
        }

        public static global::Ini.IniFile SettingsIni()
        {
            return new global::Ini.IniFile(Path.Combine(Settings, "settings.ini"));
        }

        /// <summary>A picture file made for the test, in one plain colour.</summary>
        public static string Picture(System.Drawing.Color colour)
        {
            string file = Path.Combine(Path.GetTempPath(), "solnevan-" + colour.Name + ".png");
            using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(8, 8))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b)) g.Clear(colour);
                b.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        public static int Pixel(System.Drawing.Image image)
        {
            return ((System.Drawing.Bitmap)image).GetPixel(1, 1).ToArgb() & 0xFFFFFF;
        }

        public static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            do { Application.DoEvents(); Thread.Sleep(10); } while (DateTime.Now < end);
        }

        /// <summary>
        /// Runs the action and answers each modal window it opens (message boxes and dialogs) with
        /// the given result; returns the texts those windows showed.
        /// </summary>
        public static List<string> Answer(DialogResult result, Action action)
        {
            List<string> shown = new List<string>();
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.DialogResult = result;
                }
            };
            t.Start();
            try { action(); }
            finally { t.Dispose(); }
            return shown;
        }
    }
}
