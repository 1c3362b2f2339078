/*
 * Drives the main form through its controls as a user would. Open picks a product type, Calculate
 * writes the two temperature entries into the visible panel and clicks the button, and results are
 * read back from that panel's J fields, which are found by reflection. The tests check results
 * against plausible ranges, the tips text for errors, the extra S7Name results, unit switching,
 * the product and refrigerant lists, key filtering and the warnings raised on leaving a box.
 * Parallel runs are switched off for the whole assembly, so forms and GlobalConst calls from two
 * tests never overlap.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyneMex.Common;
using SyneMex.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyneMex.Tests
{
    public class MainFormTests
    {
        /// <summary>Saturation pressures in bar at −10 °C and 40 °C (published tables).</summary>
        private static readonly Dictionary<string, double[]> Pressures = new Dictionary<string, double[]> {
            { "R134a", new[] { 2.01, 10.17 } }, { "R22", new[] { 3.55, 15.34 } },
            { "R404A", new[] { 4.34, 18.2 } }, { "R717", new[] { 2.91, 15.55 } } };

        /// <summary>
        /// Gives the theory one case for each product type listed in MainForm.ProductTypes.
        /// </summary>
        public static IEnumerable<object[]> Types()
        {
            return MainForm.ProductTypes.Select(t => new object[] { t });
        }

        private static MainForm Open(string type)
        {
            GlobalConst.isEnglish();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The form reads SyneMex.xml from the test output folder, so that file has to sit
            // beside the test assembly.
            MainForm form = new MainForm(Path.Combine(dir, "SyneMex.xml"), dir);
            form.Show();
            form.cbType.SelectedItem = type;
            return form;
        }

        private static Control Box(MainForm form, string name)
        {
            // Tab 0 maps to the OS panel and any other tab to the OT panel, and the field name
            // gets the matching prefix, so "J5" becomes OSScrewJ5 or OTScrewJ5. GetField with only
            // a name finds public fields, so these controls must stay public fields.
            UserControl panel = form.tabPanels.SelectedIndex == 0 ? (UserControl)form.osPanel : form.otPanel;
            string prefix = form.tabPanels.SelectedIndex == 0 ? "OSScrew" : "OTScrew";
            return (Control)panel.GetType().GetField(prefix + name).GetValue(panel);
        }

        private static double J(MainForm form, int i)
        {
            // double.Parse throws on an empty box, so this helper only suits results that a
            // calculation has filled.
            return double.Parse(Box(form, "J" + i).Text);
        }

        private static void Calculate(MainForm form, string s10, string s5)
        {
            Box(form, "S10").Text = s10;
            Box(form, "S5").Text = s5;
            // PerformClick raises Click synchronously, so the results and tips are in place when
            // it returns.
            form.btnCalculate.PerformClick();
        }

        [Theory]
        [MemberData(nameof(Types))]
        public void EveryTypeComputesOnEachPanel(string type)
        {
            using (MainForm form = Open(type))
            {
                foreach (int tab in new[] { 0, 1 })
                {
                    form.tabPanels.SelectedIndex = tab;
                    // S10 and S5 take -10 and 40, the temperatures the Pressures table is for, so
                    // J4 and J3 are held within 10% of the low and high pressures. For R134a, J4
                    // must lie in 1.809..2.211.
                    Calculate(form, "-10", "40");
                    Assert.StartsWith("kError = 0", form.tbTips.Text);
                    double[] p = Pressures[form.osPanel.OSScrewS13.Text];
                    Assert.InRange(J(form, 4), p[0] * 0.9, p[0] * 1.1);
                    Assert.InRange(J(form, 3), p[1] * 0.9, p[1] * 1.1);
                    Assert.InRange(J(form, 2), 40, 180);
                    Assert.True(J(form, 1) > 0 && J(form, 5) > 0 && J(form, 6) > 0);
                    Assert.InRange(J(form, 7), 2, 5);
                }
            }
        }

        [Fact]
        public void OutOfEnvelopeIsRefusedAndResultsZeroed()
        {
            using (MainForm form = Open("C134Screw"))
            {
                // An S5 of 75 is refused with kError 1, and J1 and J5 read 0 rather than being
                // left blank.
                Calculate(form, "-10", "75");
                Assert.StartsWith("kError = 1", form.tbTips.Text);
                Assert.Contains("Excessive application range", form.tbTips.Text);
                Assert.Equal(0, J(form, 1));
                Assert.Equal(0, J(form, 5));
            }
        }

        [Fact]
        public void EconomizerAddsInjectionAndCapacity()
        {
            using (MainForm form = Open("C134Screw"))
            {
                Calculate(form, "-10", "40");
                double plain = J(form, 5);
                Assert.False(form.osPanel.OSScrewS14.Visible);
                // Checking S7Name shows S14 and J9 at once, before any new calculation.
                form.osPanel.OSScrewS7Name.Checked = true;
                Assert.True(form.osPanel.OSScrewS14.Visible && form.osPanel.OSScrewJ9.Visible);
                Calculate(form, "-10", "40");
                Assert.StartsWith("kError = 0", form.tbTips.Text);
                // J8 must lie between the two entered temperatures, and J5 must exceed the value
                // from the run without S7Name.
                Assert.InRange(J(form, 8), -10, 40);
                Assert.True(J(form, 9) > 0);
                Assert.True(J(form, 5) > plain);
            }
        }

        [Fact]
        public void EnglishUnitsConvertResultsAndRelabelThem()
        {
            using (MainForm form = Open("SRCScrew"))
            {
                Calculate(form, "-10", "40");
                double metric = J(form, 2);
                // Index 1 switches the unit set, and a new calculation is needed. A J2 of 90 must
                // then read 194 within ±0.1, and the labels change with it.
                form.cbUnit.SelectedIndex = 1;
                Calculate(form, "-10", "40");
                Assert.InRange(J(form, 2), metric * 9 / 5 + 32 - 0.1, metric * 9 / 5 + 32 + 0.1);
                Assert.Equal("℉", Box(form, "J2Unit").Text);
                // The J3 label must match what GlobalConst.getUnitOption returns for option 1 and
                // the code "101".
                Assert.Equal(GlobalConst.getUnitOption(1, "101"), Box(form, "J3Unit").Text);
            }
            using (MainForm form = Open("SBcrew"))
            {
                // The same conversion is checked on J8, which only exists with S7Name checked.
                form.osPanel.OSScrewS7Name.Checked = true;
                Calculate(form, "-10", "40");
                double metric = J(form, 8);
                form.cbUnit.SelectedIndex = 1;
                Calculate(form, "-10", "40");
                Assert.InRange(J(form, 8), metric * 9 / 5 + 32 - 0.1, metric * 9 / 5 + 32 + 0.1);
            }
        }

        [Fact]
        public void ProductTypeLeadsToItsProductsAndRefrigerants()
        {
            using (MainForm form = Open("SBcrew"))
            {
                // Choosing SBcrew fills the product list and both panels' refrigerant lists, each
                // in the order shown.
                Assert.Equal(new object[] { "SBC-160", "SBC-16E" }, form.cbProduct.Items.Cast<object>());
                Assert.Equal(new object[] { "R717", "R22" }, form.osPanel.OSScrewS13.Items.Cast<object>());
                Assert.Equal(new object[] { "R717", "R22" }, form.otPanel.OTScrewS13.Items.Cast<object>());
                // a product ending in "E" computes on the data of its "0" model
                Calculate(form, "-10", "40");
                string rated = Box(form, "J5").Text;
                form.cbProduct.SelectedItem = "SBC-16E";
                Calculate(form, "-10", "40");
                // J5 is compared as text, so any difference in the formatted result fails the
                // test.
                Assert.Equal(rated, Box(form, "J5").Text);
            }
        }

        [Fact]
        public void BadEntriesAreReportedNotComputed()
        {
            using (MainForm form = Open("C134Screw"))
            {
                // An S2 of 1000 lies outside the range named in the tips. J1 stays empty here,
                // unlike the zeros that a refused S5 leaves.
                form.osPanel.OSScrewS2.Text = "1000";
                Calculate(form, "-10", "40");
                Assert.Contains("1800－4800", form.tbTips.Text);
                Assert.Equal("", form.osPanel.OSScrewJ1.Text);
                form.osPanel.OSScrewS2.Text = "2950";
                form.osPanel.OSScrewS3.Text = "5";
                Calculate(form, "-10", "40");
                Assert.Contains("10－100", form.tbTips.Text);
                form.osPanel.OSScrewS3.Text = "100";
                // S10 entries that are empty or not a number, such as -1-0, are reported with the
                // field name leading the tips text and are not computed.
                Calculate(form, "", "40");
                Assert.StartsWith("S10: 必须输入数值", form.tbTips.Text);
                Calculate(form, "-1-0", "40");
                Assert.StartsWith("S10: -1-0 不是数值", form.tbTips.Text);
            }
        }

        [Fact]
        public void PanelsTakeOnlyNumericKeysShowInputsAboveTheDiagramAndLeaveRefrigerantsToTheForm()
        {
            using (MainForm form = Open("C134Screw"))
            {
                foreach (TextBox box in new[] { form.osPanel.OSScrewS5, form.otPanel.OTScrewS10 })
                {
                    // Each key goes through OnKeyPress: digits, the point, the minus sign and
                    // backspace pass, while the letter, the space and the comma are marked handled
                    // and dropped.
                    Assert.Equal("7.-\b", new string("7.-\bx ,".Where(c => Typed(box, c)).ToArray()));
                }
                GroupBox group = form.osPanel.menuType1Groupbox01;
                // The diagram must have the last child index in its group box, which puts it at
                // the back of the z-order so the input boxes draw above it.
                Assert.Equal(group.Controls.Count - 1, group.Controls.GetChildIndex(form.osPanel.picBaseMap1));
            }
            using (ucOTScrew fresh = new ucOTScrew())
            {
                // A panel built on its own starts with no refrigerants, because filling S13 is the
                // form's job.
                Assert.Empty(fresh.OTScrewS13.Items);
            }
        }

        [Fact]
        public void PanelWarnsWhenLeavingAnOutOfRangeSpeedOrLoad()
        {
            using (MainForm form = Open("C134Screw"))
            {
                // 2950 in S2 leaves without raising any form, while 1000 in S2 or 120 in S3 raise
                // at least one.
                Assert.Equal(0, Leave(form.osPanel.OSScrewS2, "2950"));
                Assert.NotEqual(0, Leave(form.osPanel.OSScrewS2, "1000"));
                Assert.NotEqual(0, Leave(form.osPanel.OSScrewS3, "120"));
            }
        }

        /// <summary>Types text and leaves the box; counts the message boxes it raised (each closed at once).</summary>
        private static int Leave(TextBox box, string text)
        {
            // Every form other than the owner is collected, so a form seen on several ticks is
            // counted once.
            HashSet<Form> shown = new HashSet<Form>();
            Form owner = box.FindForm();
            // A Windows Forms Timer ticks on this thread, so Tick can run inside a modal dialog's
            // message loop while OnLeave is still blocked, and close what it finds.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != owner).ToList())
                    {
                        shown.Add(f);
                        f.Close();
                    }
                };
                timer.Start();
                box.Text = text;
                // OnLeave is protected, so it is invoked through reflection to raise Leave without
                // moving focus.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            }
            return shown.Count;
        }

        private static bool Typed(TextBox box, char c)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(c);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            // A handler that rejects a key sets Handled, so a key counts as typed only when
            // Handled stays false.
            return !e.Handled;
        }
    }
}
