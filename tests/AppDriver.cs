using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Application_Configurator;
using Xunit;

// The program's window is one per process: its tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the real frmMain under Xvfb: presses its controls, calls its members and answers the
    /// dialogs its jobs open, in the order the test expects them.
    /// </summary>
    public sealed class AppDriver : IDisposable
    {
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly List<Form> busy = new List<Form>();

        /// <summary>The program's window.</summary>
        public readonly frmMain Form;

        /// <summary>The data root folder (setting ProbeConfigDataDir), a fresh temp folder.</summary>
        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "AppDriver" + Guid.NewGuid().ToString("N"));

        /// <summary>Dialogs that opened with no answer left for them.</summary>
        public readonly List<string> Unexpected = new List<string>();

        public AppDriver()
        {
            Directory.CreateDirectory(DataDir);
            Settings["ProbeConfigDataDir"] = DataDir;
            // Mono's file dialogs open on the folder used last, which an earlier test has deleted.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, new object[] { "FileDialog", "LastFolder", DataDir });
            Form = new frmMain();
            Form.Show();
            Application.DoEvents();
            timer.Tick += OnTick;
            timer.Start();
        }

        /// <summary>The program's user settings.</summary>
        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return (System.Configuration.ApplicationSettingsBase)typeof(frmMain).Assembly.GetType("Application_Configurator.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>A field of the window.</summary>
        public T Get<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        /// <summary>Calls a method of the window.</summary>
        public object Call(string name, params object[] args)
        {
            try
            {
                return typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(Form, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Presses a button of the window.</summary>
        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Moves the wizard to a page.</summary>
        public void Page(int index)
        {
            Get<DevComponents.DotNetBar.Wizard>("wizardConfig").SelectedPageIndex = index;
            Application.DoEvents();
        }

        /// <summary>Queues the answers to the next dialogs, in order.</summary>
        public AppDriver Answer(params Action<Form>[] next)
        {
            foreach (Action<Form> a in next)
            {
                answers.Enqueue(a);
            }
            return this;
        }

        /// <summary>Answers the number of queued answers not used yet.</summary>
        public int Pending
        {
            get { return answers.Count; }
        }

        /// <summary>Presses the dialog button with this text (OK, Open, Save, Yes, No, Cancel).</summary>
        public static Action<Form> Press(string text)
        {
            return f => FindButton(f, text).PerformClick();
        }

        /// <summary>Types a path into a file dialog and accepts it.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                foreach (Control c in f.Controls)
                {
                    if (c is ComboBox cb && cb.DropDownStyle == ComboBoxStyle.DropDown && cb.GetType() == typeof(ComboBox))
                    {
                        cb.Text = path;
                    }
                }
                (FindButton(f, "Open") ?? FindButton(f, "Save")).PerformClick();
            };
        }

        /// <summary>Chooses a folder in a folder dialog and accepts it.</summary>
        public static Action<Form> Folder(string path)
        {
            return f =>
            {
                ((FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).SelectedPath = path;
                FindButton(f, "OK").PerformClick();
            };
        }

        private static Button FindButton(Control parent, string text)
        {
            foreach (Control c in parent.Controls)
            {
                Button b = c as Button ?? FindButton(c, text);
                if (b != null && b.Visible && b.Text.Replace("&", string.Empty) == text)
                {
                    return b;
                }
            }
            return null;
        }

        private void OnTick(object sender, EventArgs e)
        {
            // The newest open dialog is answered; one being answered may open another in turn.
            Form f = null;
            foreach (Form open in Application.OpenForms)
            {
                if (open != Form && open.Visible && open.Modal && !busy.Contains(open))
                {
                    f = open;
                }
            }
            if (f == null)
            {
                return;
            }
            // Answered outside the tick, so the timer keeps ticking in the dialogs the answer opens.
            busy.Add(f);
            Form.BeginInvoke(new Action(() => AnswerDialog(f)));
        }

        private void AnswerDialog(Form f)
        {
            try
            {
                if (answers.Count > 0)
                {
                    answers.Dequeue()(f);
                }
                else
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Unexpected.Add(f.Text + ": " + (text != null ? text.GetValue(f) : f.GetType().Name));
                    (FindButton(f, "Cancel") ?? FindButton(f, "OK") ?? FindButton(f, "No")).PerformClick();
                }
            }
            finally
            {
                busy.Remove(f);
            }
        }

        public void Dispose()
        {
            timer.Stop();
            typeof(frmMain).GetField("_bDirty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, false);
            Form.Close();
            Form.Dispose();
            Directory.Delete(DataDir, true);
        }
    }
}
