// Stand-in for ElveVoLib's ElveVoMessage (the maker's library, not available): message boxes
// under one title, and an error log beside the exe.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ElveVoLib
{
    public class ElveVoMessage
    {
        /// <summary>
        /// Answers a test queues for the next boxes: while one is queued, a Show method takes it
        /// instead of showing the box. Only tests fill it.
        /// </summary>
        public static readonly Queue<DialogResult> Answers = new Queue<DialogResult>();

        /// <summary>
        /// The text of the last box shown or answered.
        /// </summary>
        public static string LastText;

        private readonly string _title;

        public ElveVoMessage(string title)
        {
            _title = title;
        }

        /// <summary>
        /// Appends the error to ErrorLog.txt beside the exe and shows its message; with details,
        /// the messages of the inner exceptions too.
        /// </summary>
        public void ShowErrorMessageWithLog(Exception ex, bool details = false)
        {
            try
            {
                File.AppendAllText(Path.Combine(Application.StartupPath, "ErrorLog.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine + ex + Environment.NewLine + Environment.NewLine);
            }
            catch (Exception ex2) when (ex2 is IOException || ex2 is UnauthorizedAccessException)
            {
            }

            var text = ex.Message;
            for (var inner = ex.InnerException; details && inner != null; inner = inner.InnerException)
                text += Environment.NewLine + inner.Message;
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowErrorMessage(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowWarningMessage(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowHandMessage(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public void ShowOkMessage()
        {
            Show("Done", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public DialogResult ShowQuestionMessage(string text, MessageBoxButtons buttons = MessageBoxButtons.YesNo)
        {
            return Show(text, buttons, MessageBoxIcon.Question);
        }

        private DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            lock (Answers)
            {
                LastText = text;
                if (Answers.Count > 0) return Answers.Dequeue();
            }
            return MessageBox.Show(text, _title, buttons, icon);
        }
    }
}
