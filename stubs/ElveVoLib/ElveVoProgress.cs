// Stand-in for ElveVoLib's ElveVoProgress (the maker's library, not available): a small moving
// progress window shown on its own thread while the caller's thread works.
using System.Threading;
using System.Windows.Forms;

namespace ElveVoLib
{
    public class ElveVoProgress
    {
        private Form _form;
        private Thread _thread;

        public void StartProgress()
        {
            if (_thread != null) return;
            var shown = new ManualResetEvent(false);
            _thread = new Thread(() =>
            {
                try
                {
                    Run(shown);
                }
                catch (System.Exception)
                {
                    // Without a display the work goes on with no window.
                }
                shown.Set();
            }) { IsBackground = true };
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            shown.WaitOne(5000);
        }

        private void Run(ManualResetEvent shown)
        {
            var form = new Form
            {
                ClientSize = new System.Drawing.Size(300, 40),
                Text = "Please wait...",
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                ControlBox = false,
                ShowInTaskbar = false,
                TopMost = true
            };
            // Moved by a timer, as Mono draws no marquee animation.
            var bar = new ProgressBar { Dock = DockStyle.Fill };
            form.Controls.Add(bar);
            var timer = new System.Windows.Forms.Timer { Interval = 100, Enabled = true };
            timer.Tick += (s, e) => bar.Value = (bar.Value + 5) % 101;
            form.Shown += (s, e) => shown.Set();
            _form = form;
            Application.Run(form);
        }

        /// <summary>
        /// Closes the window; does nothing when it is not shown.
        /// </summary>
        public void StopProgress()
        {
            var form = _form;
            var thread = _thread;
            _form = null;
            _thread = null;
            if (form == null) return;
            try
            {
                form.Invoke((MethodInvoker)form.Close);
            }
            catch (System.InvalidOperationException)
            {
            }
            thread.Join(5000);
        }
    }
}
