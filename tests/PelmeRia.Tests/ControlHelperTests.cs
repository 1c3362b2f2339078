/*
 * Drives ControlHelper on real WinForms controls: writing to a text box and a label from a worker
 * thread, filtering combos as their text changes, showing a hint while a box is empty, and
 * remembering control values across forms through a data file. Results that come through the
 * message loop or a timer are awaited with Ui.Wait, not read at once. The last test calls the
 * private save from two threads at the same time to check that it copes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PelmeRia.Util;
using Xunit;

namespace PelmeRia.Tests
{
    public class ControlHelperTests
    {
        [Fact]
        public void ControlHelperWritesFromAWorkerSearchesACombosAndShowsADescription()
        {
            using (var form = new Form())
            {
                var log = new TextBox { Multiline = true };
                var label = new Label();
                var combo = new ComboBox();
                var fruit = new ComboBox();
                var hint = new TextBox();
                var other = new TextBox();
                form.Controls.AddRange(new Control[] { log, label, combo, fruit, hint, other });
                // Showing the form creates the window handles, which the calls from the worker
                // thread need to reach the UI thread.
                form.Show();

                var worker = new Thread(() =>
                {
                    log.Write("first", true, false);
                    log.Write("second", true, false);
                    label.SetText("done");
                });
                worker.Start();
                Assert.True(Ui.Wait(() => !worker.IsAlive));
                // The two writes are joined by CRLF, with no trailing line break.
                Assert.Equal("first\r\nsecond", log.Text);
                Assert.Equal("done", label.Text);

                combo.RegistSearchableCombo(new[] { "Banana", "apricot", "Apple" });
                combo.Text = "ap";
                // Banana holds no "ap" and drops out, while matching ignores case, so both apricot
                // and Apple stay, with Apple first.
                Assert.Equal(new object[] { "Apple", "apricot" }, combo.Items.Cast<object>());
                // The value is the first item left after filtering.
                Assert.Equal("Apple", combo.GetSearchableComboValue<string>());
                // A name that starts with the text comes before one that only holds it.
                fruit.RegistSearchableCombo(new[] { "Grape", "Pear" });
                fruit.Text = "p";
                Assert.Equal(new object[] { "Pear", "Grape" }, fruit.Items.Cast<object>());
                Assert.Equal("Pear", fruit.GetSearchableComboValue<string>());

                hint.RegistDescriptionText("请输入名称");
                Assert.Equal("请输入名称", hint.Text);
                form.ActiveControl = hint;
                // Focusing the box clears the hint, and leaving it while empty puts the hint back.
                Assert.True(Ui.Wait(() => hint.Text == string.Empty));
                form.ActiveControl = other;
                Assert.True(Ui.Wait(() => hint.Text == "请输入名称"));
            }
        }

        [Fact]
        public void RememberedTextComesBackWhenTheControlIsMadeAgain()
        {
            // The Guid keeps the value unique, so a file saved by an earlier run cannot pass the
            // check.
            string value = "alice " + Guid.NewGuid();
            using (var form = new Form { Name = "RememberForm" })
            {
                var box = new TextBox { Name = "txtUser" };
                form.Controls.Add(box);
                box.RegistRememberText();
                box.Text = value;
            }
            using (var form = new Form { Name = "RememberForm" })
            {
                // The form and control names match the first pair, and this match is what brings
                // the text back into a new control.
                var box = new TextBox { Name = "txtUser" };
                form.Controls.Add(box);
                box.RegistRememberText();
                Assert.Equal(value, box.Text);
            }

            // A second later the records are saved for the next session.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "autoRememberTextFile.dat");
            // Only a record that holds the value and has Controls set counts as saved.
            Assert.True(Ui.Wait(() => Saved(file).Any(r => r.Text == value && r.Controls != null)));
        }

        [Fact]
        public void RememberedValuesSaveFromTwoTimersAtOnceAndANumberComesBack()
        {
            // Each control kind queues its own save, so two saves can run at once.
            var save = typeof(ControlHelper).GetMethod("SaveAutoRememberTextFile", BindingFlags.NonPublic | BindingFlags.Static);
            new TextBox().HasRegistedRememberText(); // loads the records
            Exception error = null;
            // Each thread runs fifty saves, and an exception from either one is kept in error.
            ThreadStart saves = () => { try { for (int i = 0; i < 50; i++) save.Invoke(null, null); } catch (Exception e) { error = e; } };
            var other = new Thread(saves);
            other.Start();
            saves();
            other.Join();
            Assert.Null(error);

            // The first run sets 42, and the second, on a fresh form with the same names, expects
            // it back.
            for (int run = 0; run < 2; run++)
                using (var form = new Form { Name = "RememberForm" })
                {
                    var number = new NumericUpDown { Name = "numCount" };
                    form.Controls.Add(number);
                    number.RegistRememberText();
                    if (run == 0) number.Value = 42;
                    else Assert.Equal(42, number.Value);
                }
        }

        /// <summary>
        /// Reads the saved file as a dictionary of records keyed by int and returns the records.
        /// </summary>
        static IEnumerable<ControlHelper.AutoRememberText> Saved(string file)
        {
            try
            {
                // Shared for writing, so this read never stands in the save's way.
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                using (var memory = new MemoryStream())
                {
                    stream.CopyTo(memory);
                    return ((Dictionary<int, ControlHelper.AutoRememberText>)SerializeHelper.DeSerialize(memory.ToArray())).Values;
                }
            }
            catch (Exception)
            {
                // Missing yet, or read while the save rewrites it.
                return new ControlHelper.AutoRememberText[0];
            }
        }
    }
}
