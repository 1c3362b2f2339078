/*
 * Builds the C134Screw model twice from the same fixed inputs, once per unit option, and checks
 * that option 1 gives each result converted from its option-0 value, within 0.2%.
 */
using System;
using System.IO;
using SyneMex.Common;
using SyneMex.Models;
using Xunit;

namespace SyneMex.Tests
{
    public class ModelTests
    {
        private static C134Screw_Model Run(int unitOption)
        {
            GlobalConst.isEnglish();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            C134Screw_Model m = new C134Screw_Model(Path.Combine(dir, "SyneMex.xml"));
            // Only iUnitOption differs between the two runs, so any change in the results comes
            // from the unit conversion.
            m.S1 = "C134-S110"; m.S2 = 2950; m.S3 = 100; m.S4 = 0; m.S5 = 40; m.S6 = 0; m.S7 = 'N'; m.S8 = 0; m.S9 = 0;
            m.S10 = -10; m.S11 = 0; m.S12 = 45; m.S13 = "R134a"; m.S14 = 0; m.S15 = 0; m.S16 = 80; m.S17 = 'A';
            m.S18 = 50; m.S19 = 400; m.S20 = 0; m.J30 = 2019.5; m.J31 = 910;
            m.iUnitOption = unitOption;
            m.getAllOutIndexs(dir);
            return m;
        }

        private static void Near(double expected, double actual)
        {
            // The tolerance is 0.2% of the expected magnitude, so an expected 100 accepts
            // 99.8..100.2; Abs keeps the range the right way round for negative values.
            Assert.InRange(actual, expected - Math.Abs(expected) * 0.002, expected + Math.Abs(expected) * 0.002);
        }

        [Fact]
        public void UnitOptionOneGivesUsUnits()
        {
            C134Screw_Model si = Run(0), us = Run(1);
            Assert.Equal(0, us.kError);
            // J3 goes from bar to psi, J2 from °C to °F, J5 from power to Btu/h through
            // 3600/1054.35, and J6 from kg to lb; J1 must not change.
            Near(si.J3 / 0.0689476, us.J3);
            Near(si.J2 * 1.8 + 32, us.J2);
            Near(si.J5 * 3600 / 1054.35, us.J5);
            Near(si.J6 / 0.454, us.J6);
            Assert.Equal(si.J1, us.J1);
        }
    }
}
