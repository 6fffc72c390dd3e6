using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace GUI
{
  /**
   * @class TextBoxTraceListener
   * Redirect out Debug.write in a form textbox
   */
  public class TextBoxTraceListener : TraceListener
  {
    private TextBox _target;
    private StringSendDelegate _invokeWrite;

    public TextBoxTraceListener(TextBox tb)
    {
      _target = tb;
      _invokeWrite = new StringSendDelegate(SendString);
    }


    /// <summary>
    /// Invoke runs the write on the thread that owns the text box and blocks the caller until it is
    /// done. The box's handle must already exist.
    /// </summary>
    public override void Write(string message)
    {
      if (this._target != null)
        _target.Invoke(_invokeWrite, new object[] {message});
    }

    public override void WriteLine(string message)
    {
      if (this._target != null)
        _target.Invoke(_invokeWrite, new object[] {message + Environment.NewLine});
    }

    private delegate void StringSendDelegate(string msg);

    private void SendString(string msg)
    {
      // Esta no se ejecuta en l hilo del botn, si no en el principal, con lo cual
      // no peta

      if (this._target != null)
      {
        // Text accumulates without limit, and the selection then moves to the last character so
        // that ScrollToCaret shows the newest output.
        _target.Text += msg;
        //Set the cursor in the end of the text
        _target.SelectionStart = Math.Max(0, _target.Text.Length - 1);
        _target.SelectionLength = 1;

        _target.ScrollToCaret();
      }
    }
  }
}
