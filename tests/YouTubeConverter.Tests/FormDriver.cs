using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using YouTupeConverter;

// The forms, the clipboard and Application.OpenForms are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace YouTubeConverter.Tests
{
    /// <summary>
    /// Opens the main form as Program does and drives its private controls as a user would.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        public readonly YouTupeConverter.YouTubeConverter Form = new YouTupeConverter.YouTubeConverter();

        public FormDriver()
        {
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(YouTupeConverter.YouTubeConverter)
                .GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public ListView Queue { get { return Get<ListView>("lstLinkcontainer"); } }

        public string[] QueuedLinks { get { return Queue.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray(); } }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        public void Paste(string text)
        {
            if (text == "")
                Clipboard.Clear();
            else
                Clipboard.SetText(text);
            Click("btnPaste");
        }

        public static string[] Items(ComboBox box)
        {
            return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
        }

        public void Dispose()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                open.Dispose();
        }
    }

    /// <summary>
    /// Answers the modal dialogs that come up while it lives, in order, from a timer: a MessageBox by
    /// its button, a save dialog by a file name ("" cancels it). Seen lists each message, or the file
    /// name that a save dialog offered.
    /// </summary>
    sealed class DialogAnswers : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        private readonly Queue<string> answers;
        private readonly Timer timer = new Timer { Interval = 100 };

        public DialogAnswers(params string[] answers)
        {
            this.answers = new Queue<string>(answers);
            timer.Tick += delegate { Answer(); };
            timer.Start();
        }

        private void Answer()
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialog == null || answers.Count == 0)
                return;
            string answer = answers.Dequeue();
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                Seen.Add((string)text.GetValue(dialog));
                Find<Button>(dialog, b => b.Text == answer).PerformClick();
                return;
            }
            ComboBox fileName = Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Seen.Add(fileName.Text);
            fileName.Text = answer;
            Find<Button>(dialog, b => b.Text == (answer == "" ? "Cancel" : "Save")).PerformClick();
        }

        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found != null && match(found))
                    return found;
                found = Find(child, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
