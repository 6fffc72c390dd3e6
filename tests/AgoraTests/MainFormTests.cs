using System.Diagnostics;
using System.Linq;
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
            var listener = (DefaultTraceListener)Trace.Listeners[0];
            string logFileName = listener.LogFileName;
            MainForm form = new MainForm();
            try
            {
                form.Show();
                Application.DoEvents();

                Assert.Equal("<New Project>", form.Text);
            }
            finally
            {
                form.Close();
                foreach (var tb in Trace.Listeners.OfType<TextBoxTraceListener>().ToList())
                    Trace.Listeners.Remove(tb);
                listener.LogFileName = logFileName;
                listener.AssertUiEnabled = false;
            }
        }
    }
}
