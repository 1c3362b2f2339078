/*
 * Shows a modal input dialog and drives it from a WinForms timer whose ticks run inside the
 * dialog's message loop. The timer reads the dialog's prompt and title, then enters text that
 * fails the pattern and text that passes it.
 */
using System.Linq;
using System.Windows.Forms;
using PelmeRia.IO;
using Xunit;

namespace PelmeRia.Tests
{
    public class InputBoxTests
    {
        [Fact]
        public void InputBoxShowsThePromptAndAcceptsOnlyTextMatchingThePattern()
        {
            string prompt = null, title = null;
            bool keptOpenOnMismatch = false;
            int ticks = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                // Drives the dialog from inside its modal loop, as a user would; gives up after 5 s.
                timer.Tick += delegate
                {
                    var box = Application.OpenForms.OfType<InputBox>().FirstOrDefault();
                    // After 50 ticks of 100 ms, about 5 s, the timer stops and closes any dialog
                    // so that Show returns and the test fails instead of hanging.
                    if (++ticks > 50)
                    {
                        timer.Stop();
                        if (box != null) box.Close();
                        return;
                    }
                    if (box == null || !box.Visible)
                        return;
                    timer.Stop();
                    prompt = box.Description;
                    title = box.Text;
                    box.Data = "abc";
                    box.AcceptButton.PerformClick();
                    // "abc" fails ^\d+$, so the dialog must stay visible with no result set.
                    keptOpenOnMismatch = box.Visible && box.DialogResult == DialogResult.None;
                    box.Data = "123";
                    box.AcceptButton.PerformClick();
                };
                timer.Start();
                // The title is passed third and the pattern last; "123" is the text accepted on
                // the second click.
                string result = InputBox.Show("请输入数量", null, "数量", @"^\d+$");
                Assert.Equal("请输入数量", prompt);
                Assert.Equal("数量", title);
                Assert.True(keptOpenOnMismatch);
                Assert.Equal("123", result);
            }
        }
    }
}
