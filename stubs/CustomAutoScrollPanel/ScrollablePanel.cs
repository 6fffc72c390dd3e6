// Stand-in for the outside CustomAutoScrollPanel control used by 002_GUI's MainForm (pnlImage): a Panel that
// scrolls to a given position on request, takes focus, and lets a MouseWheel handler mark the wheel as handled.
using System.Drawing;
using System.Windows.Forms;

namespace CustomAutoScrollPanel
{
    public class ScrollablePanel : Panel
    {
        public int AutoScrollHorizontalMaximum { get; set; }
        public int AutoScrollHorizontalMinimum { get; set; }
        public int AutoScrollVerticalMaximum { get; set; }
        public int AutoScrollVerticalMinimum { get; set; }
        public int AutoScrollHPos { get; set; }
        public int AutoScrollVPos { get; set; }
        public bool EnableAutoScrollHorizontal { get; set; }
        public bool EnableAutoScrollVertical { get; set; }
        public bool VisibleAutoScrollHorizontal { get; set; }
        public bool VisibleAutoScrollVertical { get; set; }

        /// <summary>
        /// Raised before the panel scrolls, with HandledMouseEventArgs: a handler that sets Handled stops the scroll.
        /// </summary>
        public new event MouseEventHandler MouseWheel;

        public ScrollablePanel()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        public void performScrollHorizontal(ScrollEventType type)
        {
            AutoScrollHPos = Clamp(AutoScrollHPos, HorizontalScroll);
            AutoScrollPosition = new Point(AutoScrollHPos, -AutoScrollPosition.Y);
        }

        public void performScrollVertical(ScrollEventType type)
        {
            AutoScrollVPos = Clamp(AutoScrollVPos, VerticalScroll);
            AutoScrollPosition = new Point(-AutoScrollPosition.X, AutoScrollVPos);
        }

        private static int Clamp(int pos, ScrollProperties scroll)
        {
            int max = scroll.Maximum - scroll.LargeChange + 1;
            if (pos > max)
                pos = max;
            if (pos < scroll.Minimum)
                pos = scroll.Minimum;
            return pos;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HandledMouseEventArgs args = new HandledMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            if (MouseWheel != null)
                MouseWheel(this, args);
            if (!args.Handled)
                base.OnMouseWheel(e);
        }
    }
}
