// MyControls.DelayTextBox: the search box that the parts' designer code places. Written here from
// its callers: a TextBox whose TextChanged comes Delay ms after the last keystroke.
using System;
using System.Windows.Forms;

namespace MyControls
{
    public class DelayTextBox : TextBox
    {
        public enum DELAYTYPE { Both }

        private readonly Timer delayTimer = new Timer();

        public DelayTextBox()
        {
            delayTimer.Interval = 50;
            delayTimer.Tick += (s, e) => { delayTimer.Stop(); base.OnTextChanged(EventArgs.Empty); };
        }

        /// <summary>Milliseconds after the last keystroke before TextChanged is raised.</summary>
        public int Delay { get { return delayTimer.Interval; } set { delayTimer.Interval = Math.Max(1, value); } }

        public DELAYTYPE DelayType { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            delayTimer.Stop();
            delayTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) delayTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
