using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RenneTro.ProcessOrganizer.Tests.Support
{
    /// <summary>
    /// Answers the modal windows a screen opens while a test drives it. A Windows Forms timer runs
    /// inside the modal loop, finds each new open window and hands it to the test's answer. A
    /// message box is recorded (caption and text) and closed with the answer's result, OK by
    /// default.
    /// </summary>
    public sealed class ModalAnswers : IDisposable
    {
        private readonly Func<Form, DialogResult?> _answer;
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        private readonly Timer _timer = new Timer { Interval = 100 };

        public ModalAnswers(Func<Form, DialogResult?> answer = null)
        {
            _answer = answer ?? (form => null);
            foreach (Form form in Application.OpenForms) _handled.Add(form);
            _timer.Tick += (sender, e) => AnswerOpenForms();
            _timer.Start();
        }

        /// <summary>Each message box seen: "caption: text".</summary>
        public List<string> Messages { get; } = new List<string>();

        public static string MessageText(Form messageBox)
        {
            return messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(messageBox) as string;
        }

        private void AnswerOpenForms()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !_handled.Add(form)) continue;
                var isMessageBox = form.GetType().Name == "MessageBoxForm";
                if (isMessageBox) Messages.Add(form.Text + ": " + MessageText(form));
                var result = _answer(form);
                if (result != null) form.DialogResult = result.Value;
                else if (isMessageBox) form.DialogResult = DialogResult.OK;
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}
