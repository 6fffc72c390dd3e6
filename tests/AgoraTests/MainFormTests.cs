/*
 * Drives the real main window. One test checks the title of a fresh project. The other feeds the
 * window an unreadable project file through its private background-work path, then checks that an
 * error window appears and that the menu comes back. Both restore the process-wide trace state the
 * form changes, so later tests in the same run are not affected.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GUI;
using Xunit;

namespace AgoraTests
{
    public class MainFormTests
    {
        [Fact]
        public void TheProgramStarts_WithANewProject()
        {
            // The default trace listener is shared by the whole process, so its log file name is
            // saved here and put back afterwards.
            var listener = (DefaultTraceListener)Trace.Listeners[0];
            string logFileName = listener.LogFileName;
            MainForm form = new MainForm();
            try
            {
                form.Show();
                // Runs the queued window messages so the form's load and title update happen
                // before the assertion.
                Application.DoEvents();

                Assert.Equal("<New Project>", form.Text);
            }
            finally
            {
                form.Close();
                // Copied to a list first, since removing from Trace.Listeners while enumerating it
                // would throw.
                foreach (var tb in Trace.Listeners.OfType<TextBoxTraceListener>().ToList())
                    Trace.Listeners.Remove(tb);
                listener.LogFileName = logFileName;
                // Switched off so that a failing assertion later in the run does not open a modal
                // dialog that would block the tests.
                listener.AssertUiEnabled = false;
            }
        }

        [Fact]
        public void AProjectFileThatCannotBeRead_ShowsItsError()
        {
            var listener = (DefaultTraceListener)Trace.Listeners[0];
            string logFileName = listener.LogFileName;
            string filename = Path.GetTempFileName();
            File.WriteAllText(filename, "not a project");
            MainForm form = new MainForm();
            string shown = null;
            Form[] open = null;
            // Closes the message box, whose modal loop runs the timer.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            // Every form not in the snapshot is a window raised by the open attempt; its title is
            // kept as proof that it was shown.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(open).ToList())
                {
                    shown = f.Text;
                    f.Close();
                }
            };
            try
            {
                form.Show();
                Application.DoEvents();
                // The snapshot is taken before the timer starts, because until then open is null
                // and Except would throw.
                open = Application.OpenForms.Cast<Form>().ToArray();
                timer.Start();

                // File > Open Project once its dialog returns the file.
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // Binds the form's private open handler as the work delegate and starts it on the
                // form's background path with the file name as its argument, as the menu command
                // does.
                var work = (DoWorkEventHandler)System.Delegate.CreateDelegate(typeof(DoWorkEventHandler), form, typeof(MainForm).GetMethod("Background_ProjectOpen", flags));
                typeof(MainForm).GetMethod("Background_WorkStart", flags).Invoke(form, new object[] { work, filename });
                var menuBar = (Control)typeof(MainForm).GetField("menuBar", flags).GetValue(form);
                // The menu bar is enabled again once the background work has ended. Messages are
                // pumped for up to 500 × 10 ms, about five seconds, so the timer can fire and
                // close the message box in the meantime.
                for (int i = 0; i < 500 && !menuBar.Enabled; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                Assert.True(menuBar.Enabled);
                Assert.NotNull(shown);
            }
            finally
            {
                // Stopped first so that no further tick runs while the form is being closed.
                timer.Stop();
                form.Close();
                File.Delete(filename);
                foreach (var tb in Trace.Listeners.OfType<TextBoxTraceListener>().ToList())
                    Trace.Listeners.Remove(tb);
                listener.LogFileName = logFileName;
                listener.AssertUiEnabled = false;
            }
        }
    }
}
