/*
 * Computes a product's output values J1–J88 from the input values S1–S20. It combines per-model
 * attributes and curves read from an XML product file through xmlReader with fluid-property calls
 * to refprop for the fluid named by s13. getAllOutIndexs is the entry point: it clears every isJ
 * flag, swaps S5 and S10 for adjusted values, calls the getJ methods, restores S5 and S10, runs
 * isLimited, then converts units and rounds. Each getJ method is cached by its isJ flag and first
 * calls the getJ methods it depends on, so within one run results can be requested in any order.
 * isLimited fills the multilingual tip strings and kError, and zeroes most results when a hard
 * limit is hit.
 */
using System;
using System.Collections.Generic;
using dorefprop;
using SyneMex.Common;

namespace SyneMex.Models
{
    public class C134SLcrew_Model
    {
        /// <summary>
        /// Set only by the path constructor and read by every product-attribute, curve and limit
        /// lookup, so it must be initialised before any calculation runs.
        /// </summary>
        private xmlFileReader xmlReader;

        #region
        /// <summary>
        /// Static, so every instance builds its product node paths ("C134SLcrew/Product") and its
        /// limit-polygon lookup from the same value.
        /// </summary>
        private static string productType = "C134SLcrew";
        private String strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Decimal places used in the final rounding: iRound (1) for most results and iRound2 (2)
        /// for the pressure, ratio and current-style values listed at the end of getAllOutIndexs.
        /// </summary>
        private int iRound = 1;
        private int iRound2 = 2;
        /// <summary>
        /// Set to 1 by isLimited when a hard limit is exceeded and reset to 0 at the start of every
        /// isLimited call, so it reflects only the latest run.
        /// </summary>
        public int kError = 0;
        public int iUnitOption = 0;//0-国际, 1-英制
        /// <summary>
        /// Copied from the getAllOutIndexs argument and assigned to the mainDirectory of every
        /// refprop instance created here; a getJ method called directly before any getAllOutIndexs
        /// call sees its default value.
        /// </summary>
        private String refpropMainDic;
        /// <summary>
        /// Cache flags, one per result: 0 means not yet computed in this run, 1 means the matching
        /// J value is current and its getJ method returns at once. Only getAllOutIndexs resets
        /// them, so after inputs change, a direct getJ call returns the cached value.
        /// </summary>
        private int isJ1 = 0;
        private int isJ01 = 0;
        private int isJ2 = 0;
        private int isJ3 = 0;
        private int isJ4 = 0;
        private int isJ5 = 0;
        private int isJ6 = 0;
        private int isJ7 = 0;
        private int isJ8 = 0;
        private int isJ9 = 0;
        private int isJ10 = 0;
        private int isJ11 = 0;
        private int isJ12 = 0;
        private int isJ13 = 0;
        private int isJ14 = 0;
        private int isJ15 = 0;
        private int isJ16 = 0;
        private int isJ17 = 0;
        private int isJ18 = 0;
        private int isJ19 = 0;
        private int isJ20 = 0;
        private int isJ21 = 0;
        private int isJ22 = 0;
        private int isJ23 = 0;
        private int isJ24 = 0;
        private int isJ25 = 0;
        private int isJ26 = 0;
        private int isJ27 = 0;
        private int isJ28 = 0;
        private int isJ29 = 0;
        private int isJ30 = 0;
        private int isJ31 = 0;
        private int isJ32 = 0;
        private int isJ33 = 0;
        private int isJ34 = 0;
        private int isJ35 = 0;
        private int isJ36 = 0;
        private int isJ37 = 0;
        private int isJ38 = 0;
        private int isJ39 = 0;
        private int isJ40 = 0;
        private int isJ41 = 0;
        private int isJ42 = 0;
        private int isJ80 = 0;
        private int isJ81 = 0;
        private int isJ82 = 0;
        private int isJ83 = 0;
        private int isJ84 = 0;
        private int isJ85 = 0;
        private int isJ86 = 0;
        private int isJ87 = 0;
        private int isJ88 = 0;
        private int isJ1iso = 0;
        private int isJetae = 0;
        private int ist2c = 0;
        private int isJk = 0;
        private int isJ22_rated = 0;
        #endregion

        #region
        //tips
        public string strTipsChinese = "";
        /// <summary>
        /// The six tip strings are cleared and refilled together by isLimited; each message
        /// appended ends with a newline, so several tips can stack in one string.
        /// </summary>
        public string strTipsEnglish = "";
        public string strTipsArabic = "";
        public string strTipsKorean = "";
        public string strTipsItaly = "";
        public string strTipsRussia = "";
        //S1-S20
        private string s1 = "";
        private int s2;
        private int s3;
        private double s4;
        private double s5;
        private double s6;
        private char s7;
        private double s8;
        private double s9;
        private double s10;
        private double s11;
        private double s12;
        private string s13 = "";
        private double s14;
        private double s15;
        private double s16;
        private char s17;
        private int s18;
        private int s19;
        private int s20;
        /// <summary>
        /// Inputs as the calculation reads them: s1 selects the product node and is searched for
        /// "240", "270" and "300"; s13 names the fluid and prefixes curve attribute names; s7 ==
        /// 'Y' enables the second flow path; s17 == 'A' fixes the clamp temperature at 80,
        /// otherwise s16 is used; s20 == 1 switches to the adjusted S5 and S10.
        /// </summary>
        public string S1 { get => s1; set => s1 = value; }
        public int S2 { get => s2; set => s2 = value; }
        public int S3 { get => s3; set => s3 = value; }
        public double S4 { get => s4; set => s4 = value; }
        public double S5 { get => s5; set => s5 = value; }
        public double S6 { get => s6; set => s6 = value; }
        public char S7 { get => s7; set => s7 = value; }
        public double S8 { get => s8; set => s8 = value; }
        public double S9 { get => s9; set => s9 = value; }
        public double S10 { get => s10; set => s10 = value; }
        public double S11 { get => s11; set => s11 = value; }
        public double S12 { get => s12; set => s12 = value; }
        public string S13 { get => s13; set => s13 = value; }
        public double S14 { get => s14; set => s14 = value; }
        public double S15 { get => s15; set => s15 = value; }
        public double S16 { get => s16; set => s16 = value; }
        public char S17 { get => s17; set => s17 = value; }
        public int S18 { get => s18; set => s18 = value; }
        public int S19 { get => s19; set => s19 = value; }
        public int S20 { get => s20; set => s20 = value; }
        //J1-J42
        private double j1;
        private double j01;
        private double j2;
        private double j3;
        private double j4;
        private double j5;
        private double j6;
        private double j7;
        private double j8;
        private double j9;
        private double j10;
        private double j11;
        private double j12;
        private int j13;
        private int j14;
        private int j15;
        private double j16;
        private double j17;
        private double j18;
        private double j19;
        private double j20;
        private double j21;
        private double j22;
        private double j23;
        private double j24;
        private double j25;
        private double j26;
        private double j27;
        private double j28;
        private double j29;
        private double j30;
        private double j31;
        private double j32;
        private double j33;
        private double j34;
        private double j35;
        private double j36;
        private double j37;
        private double j38;
        private double j39;
        private double j40;
        private double j41;
        private double j42;
        private double j80;
        private double j81;
        private double j82;
        private double j83;
        private double j84;
        private double j85;
        private double j86;
        private double j87;
        private double j88;
        private double j1iso;
        private double jetae;
        private double jt2c;
        private double jetav;
        private double jk;
        private double j22_rated;
        /// <summary>
        /// Outputs stay in the refprop-based internal units while being computed; getAllOutIndexs
        /// converts them when iUnitOption is 1 and rounds them only at the very end. J13–J15 are
        /// ints copied from int inputs.
        /// </summary>
        public double J1 { get => j1; set => j1 = value; }
        public double J01 { get => j01; set => j01 = value; }
        public double J2 { get => j2; set => j2 = value; }
        public double J3 { get => j3; set => j3 = value; }
        public double J4 { get => j4; set => j4 = value; }
        public double J5 { get => j5; set => j5 = value; }
        public double J6 { get => j6; set => j6 = value; }
        public double J7 { get => j7; set => j7 = value; }
        public double J8 { get => j8; set => j8 = value; }
        public double J9 { get => j9; set => j9 = value; }
        public double J10 { get => j10; set => j10 = value; }
        public double J11 { get => j11; set => j11 = value; }
        public double J12 { get => j12; set => j12 = value; }
        public int J13 { get => j13; set => j13 = value; }
        public int J14 { get => j14; set => j14 = value; }
        public int J15 { get => j15; set => j15 = value; }
        public double J16 { get => j16; set => j16 = value; }
        public double J17 { get => j17; set => j17 = value; }
        public double J18 { get => j18; set => j18 = value; }
        public double J19 { get => j19; set => j19 = value; }
        public double J20 { get => j20; set => j20 = value; }
        public double J21 { get => j21; set => j21 = value; }
        public double J22 { get => j22; set => j22 = value; }
        public double J23 { get => j23; set => j23 = value; }
        public double J24 { get => j24; set => j24 = value; }
        public double J25 { get => j25; set => j25 = value; }
        public double J26 { get => j26; set => j26 = value; }
        public double J27 { get => j27; set => j27 = value; }
        public double J28 { get => j28; set => j28 = value; }
        public double J29 { get => j29; set => j29 = value; }
        public double J30 { get => j30; set => j30 = value; }
        public double J31 { get => j31; set => j31 = value; }
        public double J32 { get => j32; set => j32 = value; }
        public double J33 { get => j33; set => j33 = value; }
        public double J34 { get => j34; set => j34 = value; }
        public double J35 { get => j35; set => j35 = value; }
        public double J36 { get => j36; set => j36 = value; }
        public double J37 { get => j37; set => j37 = value; }
        public double J38 { get => j38; set => j38 = value; }
        public double J39 { get => j39; set => j39 = value; }
        public double J40 { get => j40; set => j40 = value; }
        public double J41 { get => j41; set => j41 = value; }
        public double J42 { get => j42; set => j42 = value; }

        public double J80 { get => j80; set => j80 = value; }
        public double J81 { get => j81; set => j81 = value; }
        public double J82 { get => j82; set => j82 = value; }
        public double J83 { get => j83; set => j83 = value; }
        public double J84 { get => j84; set => j84 = value; }
        public double J85 { get => j85; set => j85 = value; }
        public double J86 { get => j86; set => j86 = value; }
        public double J87 { get => j87; set => j87 = value; }
        public double J88 { get => j88; set => j88 = value; }

        public double J1iso { get => j1iso; set => j1iso = value; }
        public double Jetae { get => jetae; set => jetae = value; }
        public double t2c { get => jt2c; set => jt2c = value; }
        public double Jetav { get => jetav; set => jetav = value; }
        public double Jk { get => jk; set => jk = value; }
        public double J22_rated { get => j22_rated; set => j22_rated = value; }
        #endregion

        /// <summary>
        /// Leaves xmlReader null, so getAllOutIndexs and every getJ that reads product attributes
        /// throw NullReferenceException unless the path constructor is used.
        /// </summary>
        public C134SLcrew_Model()
        {

        }

        /// <summary>
        /// Loads the product XML file once; every later attribute lookup reuses this reader, and
        /// any failure while loading propagates to the caller.
        /// </summary>
        public C134SLcrew_Model(String filePath)
        {
            try
            {
                xmlReader = new xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Runs one full calculation. Resetting every isJ flag first is what makes the cached getJ
        /// methods recompute with the current inputs. The method always returns 1; errors are
        /// reported through kError and the tip strings, not through the return value.
        /// </summary>
        public int getAllOutIndexs(String refpropMD)
        {
            refpropMainDic = refpropMD;
            isJ1 = 0;
            isJ01 = 0;
            isJ2 = 0;
            isJ3 = 0;
            isJ4 = 0;
            isJ5 = 0;
            isJ6 = 0;
            isJ7 = 0;
            isJ8 = 0;
            isJ9 = 0;
            isJ10 = 0;
            isJ11 = 0;
            isJ12 = 0;
            isJ13 = 0;
            isJ14 = 0;
            isJ15 = 0;
            isJ16 = 0;
            isJ17 = 0;
            isJ18 = 0;
            isJ19 = 0;
            isJ20 = 0;
            isJ21 = 0;
            isJ22 = 0;
            isJ23 = 0;
            isJ24 = 0;
            isJ25 = 0;
            isJ26 = 0;
            isJ27 = 0;
            isJ28 = 0;
            isJ29 = 0;
            isJ30 = 0;
            isJ31 = 0;
            isJ32 = 0;
            isJ33 = 0;
            isJ34 = 0;
            isJ35 = 0;
            isJ36 = 0;
            isJ37 = 0;
            isJ38 = 0;
            isJ39 = 0;
            isJ40 = 0;
            isJ41 = 0;
            isJ42 = 0;
            isJ80 = 0;
            isJ81 = 0;
            isJ82 = 0;
            isJ83 = 0;
            isJ84 = 0;
            isJ85 = 0;
            isJ86 = 0;
            isJ87 = 0;
            isJ88 = 0;
            isJ1iso = 0;
            isJetae = 0;
            ist2c = 0;
            isJk = 0;
            isJ22_rated = 0;


            // The caller's S5 and S10 are saved so the adjusted values are used only for the
            // thermodynamic results and are put back before the values that echo the inputs.
            double _s5, _s10;
            Boolean isOK = true;
            _s5 = this.S5;
            _s10 = this.s10;
            // S5 must be replaced before getS10Show runs, because getS10Show calls getJ3 and
            // getJ10, and getJ3 reads s5; J3 and J10 are therefore cached from the adjusted S5 for
            // the whole run.
            this.S5 = getS5Show();
            this.S10 = getS10Show();
            // Dependencies are resolved on demand, so this order only decides which value triggers
            // which; for example, getJ1 already pulls in J3, J4, J6, J8, J9, J32, J39 and J40.
            getJ1();
            getJ01();
            getJ2();
            getJ3();
            getJ4();
            getJ5();
            getJ6();
            getJ7();
            getJ10();
            getJ11();
            getJ12();
            getJ13();
            getJ14();
            getJ15();
            getJ17();
            getJ18();
            getJ19();
            getJ20();
            getJ21();
            getJ22();
            getJ23();
            getJ24();
            getJ25();
            getJ28();
            getJ29();
            getJ30();
            getJ31();
            // When s7 is not 'Y', J33–J37 are not recomputed and keep whatever values they held
            // before. J8, J9 and J32 are still computed because getJ1, getJ5 and getJ29 request
            // them.
            if (s7 == 'Y')
            {
                getJ8();
                getJ9();
                getJ32();
                getJ33();
                getJ34();
                getJ35();
                getJ36();
                getJ37();
            }
            getJ38();
            getJ39();
            getJ40();
            getJ42();
            // Restored before getJ41, getJ80–getJ88 and isLimited, so those read the caller's
            // original S5 and S10 rather than the adjusted ones.
            this.S5 = _s5;
            this.S10 = _s10;
            getJ41();
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            // Runs before unit conversion and rounding, so its thresholds (J2 > 100, J18 < 20, J3
            // − J4 < 5, the J42 current limit) compare internal-unit, unrounded values.
            isLimited();
            // Converts the listed results when iUnitOption is 1, using
            // GlobalConst.translateUnitOption with a numeric code string for each quantity group.
            // Values sharing a code go through the same conversion. Conversion happens before
            // rounding, so the rounding applies to the displayed unit.
            if (iUnitOption == 1) {
                J5= GlobalConst.translateUnitOption(0, "2", J5);
                J12 = GlobalConst.translateUnitOption(0, "2", J12);
                J18 = GlobalConst.translateUnitOption(0, "0", J18);
                J22= GlobalConst.translateUnitOption(0, "4", J22);
                J2= GlobalConst.translateUnitOption(0, "0", J2);
                J24= GlobalConst.translateUnitOption(0, "4", J24);
                J6= GlobalConst.translateUnitOption(0, "5", J6);
                J26= GlobalConst.translateUnitOption(0, "3", J26);
                J27 = GlobalConst.translateUnitOption(0, "3", J27);
                J28= GlobalConst.translateUnitOption(0, "3", J28);
                J29= GlobalConst.translateUnitOption(0, "2", J29);
                J01= GlobalConst.translateUnitOption(0, "0", J01);
                J8= GlobalConst.translateUnitOption(0, "0", J8);
                J9= GlobalConst.translateUnitOption(0, "5", J9);
                J37 = GlobalConst.translateUnitOption(0, "2", J37);
                J19= GlobalConst.translateUnitOption(0, "101", J19);
                J3= GlobalConst.translateUnitOption(0, "101", J3);
                J4= GlobalConst.translateUnitOption(0, "101", J4);
                J32= GlobalConst.translateUnitOption(0, "101", J32);
                J30= GlobalConst.translateUnitOption(0, "7", J30);
                J31= GlobalConst.translateUnitOption(0, "6", J31);
                J17= GlobalConst.translateUnitOption(0, "8", J17);
                J34= GlobalConst.translateUnitOption(0, "8", J34);
                J35= GlobalConst.translateUnitOption(0, "8", J35);
                J87= GlobalConst.translateUnitOption(0, "8", J87);
                J88= GlobalConst.translateUnitOption(0, "8", J88);
                J84 = GlobalConst.translateUnitOption(0, "8", J84);
                J83= GlobalConst.translateUnitOption(0, "8", J83);
                J82= GlobalConst.translateUnitOption(0, "8", J82);
                J80= GlobalConst.translateUnitOption(0, "101", J80);
                J86= GlobalConst.translateUnitOption(0, "101", J86);
                J81= GlobalConst.translateUnitOption(0, "0", J81);
                J85= GlobalConst.translateUnitOption(0, "0", J85);
            }


            // Rounding is the last step, so any value zeroed by isLimited stays 0. Example: J1 =
            // 12.347 with iRound 1 becomes 12.3, and J3 = 15.2468 with iRound2 becomes 15.25.
            J1 = Math.Round(J1, iRound);
            J01 = Math.Round(J01, iRound);
            J11 = Math.Round(J11, iRound);
            J12 = Math.Round(J12, iRound);
            J17 = Math.Round(J17, iRound);
            J18 = Math.Round(J18, iRound);
            J19 = Math.Round(J19, iRound2);
            J2 = Math.Round(J2, iRound);
            J20 = Math.Round(J20, iRound);
            J21 = Math.Round(J21, iRound);
            J22 = Math.Round(J22, iRound);
            J23 = Math.Round(J23, iRound);
            J24 = Math.Round(J24, iRound);
            J25 = Math.Round(J25, iRound);
            J26 = Math.Round(J26, iRound);
            J27 = Math.Round(J27, iRound);
            J28 = Math.Round(J28, iRound);
            J29 = Math.Round(J29, iRound);
            J3 = Math.Round(J3, iRound2);
            J30 = Math.Round(J30, iRound);
            J31 = Math.Round(J31, iRound);
            J32 = Math.Round(J32, iRound2);
            J33 = Math.Round(J33, iRound2);
            J34 = Math.Round(J34, iRound);
            J35 = Math.Round(J35, iRound);
            J36 = Math.Round(J36, iRound2);
            J37 = Math.Round(J37, iRound);
            // J38 and J39 are ratios internally and are multiplied by 100 here before rounding, so
            // J38 = 0.7346 is returned as 73.5.
            J38 = Math.Round(J38 * 100, iRound);
            J39 = Math.Round(J39 * 100, iRound);
            J4 = Math.Round(J4, iRound2);
            J40 = Math.Round(J40, iRound2);
            J41 = Math.Round(J41, iRound2);
            J42 = Math.Round(J42, iRound2);
            J5 = Math.Round(J5, iRound);
            J6 = Math.Round(J6, iRound);
            J7 = Math.Round(J7, iRound2);
            J8 = Math.Round(J8, iRound2);
            J9 = Math.Round(J9, iRound);
            J80 = Math.Round(J80, iRound2);
            J81 = Math.Round(J81, iRound2);
            J82 = Math.Round(J82, iRound2);
            J83 = Math.Round(J83, iRound2);
            J84 = Math.Round(J84, iRound2);
            J85 = Math.Round(J85, iRound2);
            J86 = Math.Round(J86, iRound2);
            J87 = Math.Round(J87, iRound2);
            J88 = Math.Round(J88, iRound2);
            t2c = Math.Round(t2c, iRound2);
            Jetav = Math.Round(Jetav, iRound2);
            Jetae = Math.Round(Jetae, iRound2);

            return 1;
        }

        #region 极限与QC
        /// <summary>
        /// Rebuilds kError and every tip string from scratch. Hard errors (outside the limit
        /// polygon, J2 above 100) set isError. The softer warnings are appended only when no hard
        /// error was found earlier, because each checks isError == 0 at the point it runs.
        /// </summary>
        public void isLimited()
        {
            int isError = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            // Looks up the operating-limit polygon for this product, fluid s13 and model s1; a
            // null result skips the polygon check entirely instead of failing it.
            List<Vector> vector = GlobalConst.getVector(this.xmlReader, productType, "Chinese", this.s13, this.s1);
            if (vector != null)
            {
                PolygonHelper polygon = new PolygonHelper(vector);
                // The point tested has s10 as its first coordinate and s5 as its second, matching
                // how the polygon vectors are built by GlobalConst.getVector.
                Boolean isInside = polygon.insidePolygon(new Vector(this.s10, this.s5));
                if (!isInside)
                {
                    isError = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

            // J2 is the clamped result from getJ2, so when s17 is 'A' it can never exceed 80 and
            // this check cannot fire; it can fire only when s16 is above 100.
            if (J2 > 100)
            {
                isError = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";

            }

            // Uses the absolute difference, so the warning appears whenever J3 and J4 are within 5
            // of each other in either order; the tip text describes this as a 5 bar differential.
            if (Math.Abs(J3 - J4) < 5)
            {
                if (isError == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }

            if (J18 < 20)//供油温度过低，需调整设定排气温度
            {
                if (isError == 0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            /**电流判断*/
            try
            {
                // Reads the TechnicalData attributes of the model s1 to find the rated current
                // used for the limit. Any exception here, including a missing node, is swallowed,
                // so the current check is skipped and no tip is added.
                Dictionary<String, String> dic = this.xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", this.S1, "TechnicalData", "Chinese");
                String text = "";
                double ww = 0;
                foreach (KeyValuePair<String, String> kp in dic)
                {
                    if (kp.Value != "")
                    {
                        text = kp.Value;
                        // productType is the constant "C134SLcrew", so only keys containing
                        // "argum6" match here; the loop stops at the first matching key with a
                        // non-empty value.
                        if (kp.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || kp.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        {
                            // The value is expected as ';'-separated fields, with the second field
                            // holding a number followed by '['. GlobalConst.translateToEurope is
                            // applied before double.Parse. A malformed value raises inside the
                            // inner try and is ignored, and the break still ends the search.
                            String strAH = text.Split(';')[1];
                            String strAH2 = "";
                            try
                            {
                                strAH2 = strAH.Substring(0, strAH.IndexOf("["));
                                strAH2 = GlobalConst.translateToEurope(strAH2);
                                ww = double.Parse(strAH2);
                                double maxCurrent = ww;
                                // The limit is the rated figure ww rescaled from a reference
                                // voltage to the supply voltage S19, with a 1.1499 factor for any
                                // S18 other than 50. Example: model without "240"/"270"/"300", ww
                                // = 100, S19 = 380: at S18 = 50 the limit is round(100·400/380) =
                                // 105; at S18 = 60 it is round(105.26·1.1499) = 121.
                                double ratedVoltage = 400;
                                if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1)
                                {
                                    ratedVoltage = 380;
                                    if (S18 == 50)
                                    {
                                        // For the "240"/"270"/"300" models at S18 = 50, a supply
                                        // of 380 or 400 keeps ww unchanged; any other S19 rescales
                                        // from 380. At S18 other than 50, the 380 rescale and the
                                        // 1.1499 factor always apply.
                                        if (S19 == 380 || S19 == 400) maxCurrent = ww;
                                        else
                                        {
                                            maxCurrent = Math.Round(ww * ratedVoltage / S19, 0);
                                        }
                                    }
                                    else
                                    {
                                        maxCurrent = Math.Round(ww * ratedVoltage / S19 * 1.1499, 0);
                                    }
                                }
                                else
                                {
                                    if (S18 == 50)
                                    {
                                        maxCurrent = Math.Round(ww * 400 / S19, 0);
                                    }
                                    else
                                    {
                                        maxCurrent = Math.Round(ww * 400 / S19 * 1.1499, 0);
                                    }
                                }

                                // J42 is compared before unit conversion and rounding. This
                                // warning, like the other soft warnings, is suppressed when a hard
                                // error has already been found.
                                if (J42 > maxCurrent)
                                {
                                    if (isError == 0)
                                    {
                                        strTipsEnglish += "Exceeding the maximum operating current, not recommended for use.\n";
                                        strTipsChinese += "超过最大工作电流，不推荐使用;\n";
                                        strTipsArabic += "تجاوز الحد الأقصى الحالي ، لا ينصح\n";
                                        strTipsKorean += "최대 작동 전류 초과, 권장하지 않음;\n";
                                        strTipsItaly += "Superare la corrente di funzionamento massima, non raccomandato per l'uso;\n";
                                        strTipsRussia += "Превышение максимального рабочего тока, не рекомендуется использовать;\n";
                                    }
                                }
                            }
                            catch (Exception) { }
                            // Leaves the loop after the first matching key whether or not its
                            // value parsed, so later argum6 entries are never tried.
                            break;
                        }
                    }

                }
            }
            catch (Exception) { }

            // On a hard error the numeric results are zeroed so they cannot be read as valid, and
            // kError is set. J10 is set to 76 instead of 0, and kError is reset to 0 at the start
            // of each check.
            if (isError == 1)
            {
                // J13–J15, J17, J18, J30, J31, J41 and J80–J88 are not reset here and still go
                // through unit conversion and rounding afterwards.
                kError = 1;
                J01 = 0;
                J1 = 0;
                J2 = 0;
                J3 = 0;
                J4 = 0;
                J5 = 0;
                J6 = 0;
                J7 = 0;
                J8 = 0;
                J9 = 0;
                J10 = 76;
                J11 = 0;
                J12 = 0;
                J16 = 0;
                J19 = 0;
                J20 = 0;
                J21 = 0;
                J22 = 0;
                J23 = 0;
                J24 = 0;
                J25 = 0;
                J26 = 0;
                J27 = 0;
                J28 = 0;
                J29 = 0;
                J32 = 0;
                J33 = 0;
                J34 = 0;
                J35 = 0;
                J36 = 0;
                J37 = 0;
                J38 = 0;
                J39 = 0;
                J40 = 0;
                J42 = 0;
            }

        }
        #endregion

        /// <summary>
        /// Returns s5 unchanged unless s20 is 1. In that case it takes the mean of the refprop
        /// "Tvap" and "Tliq" pressures at s5 and converts that mean back to a temperature with the
        /// "Pvap" lookup. Example: pressures 3.0 and 3.4 give pp = 3.2, and the result is the
        /// "Pvap" temperature at 3.2, in °C.
        /// </summary>
        private double getS5Show()
        {
            double result = this.s5;
            if (this.s20 == 1)
            {
                refprop traobj = new refprop();
                traobj.mainDirectory = this.refpropMainDic;
                String mediaName_Local = GlobalConst.getMediaName(this.s13);
                double dj1 = traobj.Pressure(mediaName_Local, "Tvap", "SI", result + 273.15);
                double dj2 = traobj.Pressure(mediaName_Local, "Tliq", "SI", result + 273.15);
                double pp = (dj1 + dj2) / 2;
                result = traobj.Temperature(mediaName_Local, "Pvap", "SI", pp) - 273.15;
            }
            return result;
        }


        /// <summary>
        /// Calls getJ3 and getJ10 first because the s20 == 1 branch needs J3 and J10. Since
        /// getAllOutIndexs has already replaced S5, both are cached from the adjusted S5.
        /// </summary>
        private double getS10Show()
        {
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            double result = this.s10;
            if (this.s20 == 1)
            {
                refprop traobj = new refprop();
                traobj.mainDirectory = this.refpropMainDic;
                String mediaName_Local = GlobalConst.getMediaName(this.s13);
                double dj1 = traobj.Pressure(mediaName_Local, "Tvap", "SI", result + 273.15);
                double dj2 = traobj.Pressure(mediaName_Local, "Tliq", "SI", result + 273.15);
                double dj3 = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", result + 273.15);
                double dj4 = traobj.Enthalpy(mediaName_Local, "Tliq", "SI", result + 273.15);
                double dj5 = 0;
                // dj5 is the enthalpy of the liquid entering: saturated liquid at J3 when s6 is 0,
                // or liquid at J10 − s6 when s6 is positive. A negative s6 leaves dj5 at 0.
                if (s6 == 0) dj5 = traobj.Enthalpy(mediaName_Local, "Pliq", "SI", J3 / 10);
                else if (s6 > 0) dj5 = traobj.Enthalpy(mediaName_Local, "TP", "SI", J10 - s6 + 273.15, J3 / 10);

                // Interpolates a pressure from dj1 toward the midpoint of dj1 and dj2, weighted by
                // the enthalpy fraction (dj3 − dj4)/(dj3 − dj5). Example: a fraction of 0.8 gives
                // dj1 + 0.4·(dj2 − dj1). That pressure is then turned back into a "Pvap"
                // temperature in °C.
                double dj0 = (dj3 - dj4) / (dj3 - dj5) * (dj2 - dj1) / 2 + dj1;
                result = traobj.Temperature(mediaName_Local, "Pvap", "SI", dj0) - 273.15;
            }
            return result;
        }



        #region
        /// <summary>
        /// Computes J1 from enthalpy differences times flow divided by 3600. Its dependencies
        /// include J39 and J40, which in turn pull in J6, J38, J22 and J24, so the first call can
        /// trigger most of the refprop work in the class.
        /// </summary>
        public int getJ1()
        {
            if (isJ1 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();
            String s = "";
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);

            #region 定义变量
            double h3in = 0.0;
            double _s3in = 0.0;
            double t3_is = 0.0;
            double h3_is = 0.0;
            double h3_set = 0.0;
            double h3in_set = 0.0;
            double h6 = 0.0;
            double Ws = 0.0;
            double h3_set_mix = 0.0;
            double _s4_mix = 0.0;
            double _s3_mix = 0.0;
            double h3in_set_mix = 0.0;
            double h3_is_mix = 0.0;
            #endregion
            // vi9 is a per-model attribute used only by the s7 != 'N' branch here, through Ws.
            s = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(s));
            // For s7 == 'N' there is one compression from J4 to J3. The inlet state is at s10 + s8
            // and J4 when s8 is positive, otherwise saturated vapour at s10; the isentropic outlet
            // is found at J3 with the inlet entropy.
            if (s7 == 'N')
            {
                if (s8 > 0)
                {
                    h3in = traobj.Enthalpy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    _s3in = traobj.Entropy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    t3_is = traobj.Temperature(mediaName_Local, "PS", "SI", J3 / 10, _s3in);//查询温度值
                    h3_is = traobj.Enthalpy(mediaName_Local, "TP", "SI", t3_is, J3 / 10);//查询焓值
                }
                else
                {
                    h3in = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
                    _s3in = traobj.Entropy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
                    t3_is = traobj.Temperature(mediaName_Local, "PS", "SI", J3 / 10, _s3in);//查询温度值
                    h3_is = traobj.Enthalpy(mediaName_Local, "TP", "SI", t3_is, J3 / 10);//查询焓值
                }
                // The isentropic enthalpy rise times J6, divided by the J39 ratio and by 3600. J1
                // therefore grows as J39 falls, and a zero J39 gives an infinite result.
                J1 = (h3_is - h3in) * J6 / J39 / 3600;
            }
            else
            {//FOC
                if (s8 > 0)
                {
                    h3in = traobj.Enthalpy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    _s3in = traobj.Entropy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    h3in = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
                    _s3in = traobj.Entropy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
                }

                Ws = J4 * Math.Pow(vi9, J40);
                // First stage: isentropic enthalpy at the intermediate level J32 with the inlet
                // entropy, then the actual enthalpy after dividing the rise by J39.
                h3_set = traobj.Enthalpy(mediaName_Local, "PS", "SI", J32 / 10, _s3in);
                h3in_set = (h3_set - h3in) / (J39 + 0) + h3in;
                if (s14 == 0)
                {
                    h6 = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", J8 + 273.15);
                }
                else if (s14 > 0)
                {
                    h6 = traobj.Enthalpy(mediaName_Local, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                }
                // The second-stage inlet is an enthalpy-weighted mix of the J9 stream (enthalpy
                // h6) and the J6 stream (enthalpy h3_set). Example: J6 = 900, J9 = 100 gives
                // h3_set_mix = 0.1·h6 + 0.9·h3_set.
                h3_set_mix = (h6 * J9 + h3_set * J6) / (J9 + J6);
                _s4_mix = (J32 * J9 + Ws * J6) / (J6 + J9) / 10;
                _s3_mix = traobj.Entropy(mediaName_Local, "PH", "SI", J32 / 10, h3_set_mix);
                h3in_set_mix = traobj.Enthalpy(mediaName_Local, "PS", "SI", J3 / 10, _s3_mix);
                h3_is_mix = (h3in_set_mix - h3_set_mix) / (J39 + 0) + h3_set_mix;
                // Total is the first-stage work on J6 plus the second-stage work on J6 + J9, from
                // the mix at J32 up to J3 with the same J39 correction.
                J1 = (h3in_set - h3in) * J6 / 3600 + (h3_is_mix - h3_set_mix) * (J6 + J9) / 3600;

            }
            isJ1 = 1;
            return 1;
        }


        /// <summary>
        /// Computes J01 as a temperature at J3, in °C. For s7 == 'N' it repeats getJ1's
        /// single-stage inlet and J39 correction and converts the actual outlet enthalpy to a
        /// temperature.
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1) return 1;
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            if (s7 == 'N')
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();
                double _h3in = 0.0;
                double _s3in = 0.0;
                if (s8 > 0)
                {
                    _h3in = traobj.Enthalpy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    _s3in = traobj.Entropy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    _h3in = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
                    _s3in = traobj.Entropy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
                }
                double _h3is = 0.0;
                // Dividing the isentropic enthalpy rise by J39 gives the actual outlet enthalpy;
                // J39 must be nonzero for a finite result.
                _h3is = traobj.Enthalpy(mediaName_Local, "PS", "SI", J3 / 10, _s3in);
                double _h3_is = (_h3is - _h3in) / J39 + _h3in;

                J01 = traobj.Temperature(mediaName_Local, "PH", "SI", J3 / 10, _h3_is) - 273.15;
            }
            else
            {
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();
                double h68bar = 0.0;
                if (s6 == 0)
                {
                    h68bar = traobj.Enthalpy(mediaName_Local, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    h68bar = traobj.Enthalpy(mediaName_Local, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }
                // For s7 != 'N' the outlet enthalpy comes from an energy balance instead: (J1 +
                // J5)·3600 shared over J6 + J9, added to the liquid enthalpy h68bar. When s6 is
                // negative, h68bar stays 0.
                double h3_is_mix = (J1 + J5) * 3600 / (J6 + J9) + h68bar;
                J01 = traobj.Temperature(mediaName_Local, "PH", "SI", J3 / 10, h3_is_mix) - 273.15;
            }
            isJ01 = 1;
            return 1;
        }


        /// <summary>
        /// Clamps J01 to a ceiling: 80 when s17 is 'A', otherwise s16. Example: J01 = 95 gives J2 =
        /// 80 with 'A', or J2 = 90 with s16 = 90; J01 = 70 passes through unchanged.
        /// </summary>
        public int getJ2()
        {
            if (isJ2 == 1) return 1;
            if (isJ01 == 0) getJ01();
            J2 = J01;
            double bhu = 80;
            if (s17 == 'A')
            {
                if (J01 >= bhu)
                    J2 = bhu;
                else
                    J2 = J01;
            }
            else
            {
                if (J01 >= s16)
                    J2 = s16;
                else
                    J2 = J01;
            }
            isJ2 = 1;
            return 1;
        }
        /// <summary>
        /// Computes J3 as ten times the refprop "Tvap" pressure at s5; every refprop call divides
        /// J3 by 10 to get back to refprop units.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1) return 1;
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double p = traobj.Pressure(mediaName_Local, "Tvap", "SI", s5 + 273.15);
            // The ×10 scaling is why all later property calls pass J3 / 10 and J4 / 10, and why
            // the 5 in isLimited and the 1.5 in getJ19 are in these scaled units.
            J3 = p * 10;
            isJ3 = 1;
            return 1;
        }
        /// <summary>
        /// Same as getJ3, but at s10. Within a run s10 has already been replaced by getS10Show's
        /// result.
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1) return 1;
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double p = traobj.Pressure(mediaName_Local, "Tvap", "SI", s10 + 273.15);
            J4 = p * 10;
            isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// Computes J5 as (inlet enthalpy − outgoing liquid enthalpy)·J6/3600. It always requests
        /// J8, which runs the getJ9 iteration, even though J8 is used only when s7 is 'Y'.
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double h3_is = 0;
            if (s8 > 0)
            {
                h3_is = traobj.Enthalpy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                h3_is = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
            }
            double pay_load = 0;
            // The liquid reference is at J10 − s6 when s6 is positive, otherwise saturated liquid
            // at J3; the s7 == 'Y' case below replaces it.
            if (s6 > 0)
            {
                pay_load = traobj.Enthalpy(mediaName_Local, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                pay_load = traobj.Enthalpy(mediaName_Local, "Pliq", "SI", J3 / 10);
            }

            // With s7 == 'Y', the liquid reference is taken at J8 + s15 and pressure J3,
            // overriding the s6-based value.
            if (s7 == 'Y')
            {
                pay_load = traobj.Enthalpy(mediaName_Local, "TP", "SI", J8 + s15 + 273.15, J3 / 10);
            }
            J5 = (h3_is - pay_load) * J6 / 3600;
            isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// Computes J6 = J24 divided by the specific volume at the J4 inlet state. It depends on
        /// getJ24, which depends on getJ22 and getJ38, so it needs the Vt attribute and the s13 +
        /// "_SPS_Q1" curve.
        /// </summary>
        public int getJ6()
        {
            if (isJ6 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double nv0 = 0;
            if (s8 > 0)
            {
                nv0 = traobj.Volume(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                nv0 = traobj.Volume(mediaName_Local, "Tvap", "SI", s10 + 273.15);
            }
            // Example: J24 = 120 and nv0 = 0.08 give J6 = 1500. A zero volume from refprop would
            // make J6 infinite.
            J6 = J24 / nv0;
            isJ6 = 1;
            return 1;
        }



        /// <summary>
        /// Plain ratio of J5 to J1; J1 = 0 gives infinity or NaN, which would then be rounded and
        /// returned.
        /// </summary>
        public int getJ7()
        {
            if (isJ7 == 1) return 1;
            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();
            J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }
        /// <summary>
        /// Only ensures getJ9 has run; J8 itself is assigned inside getJ9.
        /// </summary>
        public int getJ8()
        {
            if (isJ8 == 1) return 1;
            if (isJ9 == 0) getJ9();
            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// Finds J9, J8 and J32 with nested bisection. The outer loop searches the second flow
        /// between 0 and J6; the inner loop searches a temperature between s10 and s5, in kelvin.
        /// Example: J6 = 1000 and a 50 K gap need about 11 outer and 9 inner halvings, roughly 99
        /// inner passes with several refprop calls each.
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double h9 = 0.0;
            if (s6 > 0)
            {
                h9 = traobj.Enthalpy(mediaName_Local, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                h9 = traobj.Enthalpy(mediaName_Local, "Pliq", "SI", J3 / 10);
            }
            String s = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(s));
            // The starting pressure is J4 (scaled back) times vi9; the exponent 1 leaves vi9
            // unchanged.
            double pInj0 = J4 / 10 * Math.Pow(vi9, 1);
            s = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double krif = double.Parse(GlobalConst.checkDouble(s));
            s = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double sez = double.Parse(GlobalConst.checkDouble(s));
            double flowLow = 0;
            double flowHigh = J6;
            double flowInj = 0;
            double tHigh = 0;
            double tLow = 0;
            double hTotal = 0;
            double tMid = 0;
            double pMid = 0;
            double hInj = 0;
            double qInj = 0;
            double qMain = 0;
            double hMain = 0;
            double rhoInj = 0;
            double dpInj = 0;
            double rhoInj0 = 0;
            double pInj = 0;
            double tMain = 0;
            double tInj = 0;
            rhoInj0 = 1 / traobj.Volume(mediaName_Local, "Pvap", "SI", pInj0);
            // Stops once the flow bracket is 0.5 wide or less. If J6 is 0.5 or less the loop never
            // runs, so hMain, hInj and tInj stay 0 and J8 becomes −273.15.
            while (Math.Abs(flowLow - flowHigh) > 0.5)
            {
                flowInj = (flowLow + flowHigh) / 2;
                tHigh = s10 + 273.15;
                tLow = s5 + 273.15;
                // Stops when the temperature bracket is within 0.1 K; Math.Abs makes this
                // independent of whether s10 or s5 is larger.
                while (Math.Abs(tHigh - tLow) > 0.1)
                {
                    // Energy balance at the trial temperature: the liquid enthalpy h9 carried by
                    // both flows is compared with the enthalpies of the two streams leaving at
                    // tMid, tMid + s14 and tMid + s15.
                    hTotal = h9 * (flowInj + J6);
                    tMid = (tHigh + tLow) / 2;
                    pMid = traobj.Pressure(mediaName_Local, "Tvap", "SI", tMid);
                    if (s14 == 0)
                    {
                        hInj = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", tMid);
                    }
                    else if (s14 > 0)
                    {
                        hInj = traobj.Enthalpy(mediaName_Local, "TP", "SI", tMid + s14, pMid);
                    }
                    qInj = hInj * flowInj;
                    hMain = traobj.Enthalpy(mediaName_Local, "TP", "SI", tMid + s15, J3 / 10);
                    qMain = hMain * J6;
                    // If the leaving streams hold less enthalpy than hTotal, tHigh moves to tMid,
                    // otherwise tLow does, so the bracket closes on the balancing temperature.
                    if (qInj + qMain - hTotal < 0) tHigh = tMid;
                    else tLow = tMid;
                }
                if (S14 == 0)
                {
                    rhoInj = 1 / traobj.Volume(mediaName_Local, "Tvap", "SI", tMid);
                }
                else if (S14 > 0)
                {
                    rhoInj = 1 / traobj.Volume(mediaName_Local, "TP", "SI", tMid + s14, pMid);
                }
                // The pressure rise grows linearly with flowInj and the density ratio
                // rhoInj/rhoInj0, scaled by krif/sez and divided by 10, then added to pInj0 to
                // give pInj.
                dpInj = krif * rhoInj * flowInj / sez / rhoInj0 / 10;
                pInj = pInj0 + dpInj;
                tMain = traobj.Temperature(mediaName_Local, "PH", "SI", J3 / 10, hMain);
                tInj = traobj.Temperature(mediaName_Local, "Pvap", "SI", pInj);
                // While tMain − tInj falls short of S15, the flow bracket moves down; otherwise it
                // moves up, so the search settles on the flow where the temperature gap equals
                // S15.
                if (tMain - tInj - S15 < 0) flowHigh = flowInj;
                else flowLow = flowInj;
            }
            // J9 comes from the enthalpy balance using the last iteration's hMain and hInj; J8 and
            // J32 are the last tInj in °C and pInj scaled ×10, the same scaling as J3.
            J9 = (h9 - hMain) * J6 / (hInj - h9);
            J8 = tInj - 273.15;
            J32 = pInj * 10;
            isJ9 = 1;
            return 1;
        }

        /// <summary>
        /// Computes J10 as the saturated-liquid temperature at the J3 pressure, in °C.
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1) return 1;
            if (isJ3 == 0) getJ3();
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            J10 = traobj.Temperature(mediaName_Local, "Pliq", "SI", J3 / 10) - 273.15;
            isJ10 = 1;
            return 1;
        }


        /// <summary>
        /// Ratio of the two scaled pressures, so the ×10 factor cancels. Example: J3 = 16, J4 = 4
        /// gives 4.
        /// </summary>
        public int getJ11()
        {
            if (isJ11 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }

        /// <summary>
        /// Example: J5 = 100, J29 = 5, J1 = 30 gives J12 = 125.
        /// </summary>
        public int getJ12()
        {
            if (isJ12 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();
            J12 = J5 - J29 + J1;
            isJ12 = 1;
            return 1;
        }

        /// <summary>
        /// J13 and J14 both copy s2. J14 is the divisor in getJ42 and the multiplier in getJ22, so
        /// s2 = 0 makes getJ42 divide by zero.
        /// </summary>
        public int getJ13()
        {
            if (isJ13 == 1) return 1;
            J13 = s2;
            isJ13 = 1;
            return 1;
        }

        public int getJ14()
        {
            if (isJ14 == 1) return 1;
            J14 = s2;
            isJ14 = 1;
            return 1;
        }

        public int getJ15()
        {
            if (isJ15 == 1) return 1;
            J15 = s3;
            isJ15 = 1;
            return 1;
        }

        /// <summary>
        /// Always sets J16 to 100; getAllOutIndexs never calls this method, but isLimited still
        /// zeroes J16 on a hard error.
        /// </summary>
        public int getJ16()
        {
            if (isJ16 == 1) return 1;
            if (isJ15 == 0) getJ15();
            J16 = 100;
            isJ16 = 1;
            return 1;
        }

        /// <summary>
        /// Sum of s8 and s9. The result is unaffected by the S5/S10 swap and is converted with unit
        /// code "8".
        /// </summary>
        public int getJ17()
        {
            if (isJ17 == 1) return 1;
            J17 = s8 + s9;
            isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// Subtracts J29·6×10^7/(J30·J31·J28) from J2. J30 and J31 are not computed in this class;
        /// they hold whatever was assigned through their properties, and if either is 0 the result
        /// is infinite or NaN.
        /// </summary>
        public int getJ18()
        {
            if (isJ18 == 1) return 1;
            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();
            double temp = 80;
            if (s17 == 'A')
            {
                if (J1 > temp)
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                else
                    J18 = 45;
            }
            else
            {
                if (J1 > s16)
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                else
                    J18 = 45;
            }
            // This assignment comes after the s17 branches, so it sets the value J18 keeps and the
            // 45 fallback is replaced. Example: J2 = 80, J29 = 2, J30·J31·J28 = 6×10^6 gives J18 =
            // 80 − 20 = 60.
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
            isJ18 = 1;
            return 1;
        }

        /// <summary>
        /// Example: J3 = 15.2 gives J19 = 13.7, in the same ×10 scaling as J3.
        /// </summary>
        public int getJ19()
        {
            if (isJ19 == 1) return 1;
            if (isJ3 == 0) getJ3();
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// Raises the pressure ratio to 1/J40. Example: J3/J4 = 4 and J40 = 1.1066 give 4^0.9037 ≈
        /// 3.50.
        /// </summary>
        public int getJ20()
        {
            if (isJ20 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();
            J20 = Math.Pow(J3 / J4, 1 / J40);
            isJ20 = 1;
            return 1;
        }

        /// <summary>
        /// Chooses 3.2 below 3.8 and 4.4 otherwise; the initial 5 is always overwritten. Example:
        /// J20 = 3.50 gives 3.2.
        /// </summary>
        public int getJ21()
        {
            if (isJ21 == 1) return 1;
            if (isJ20 == 0) getJ20();
            J21 = 5;
            if (J20 < 3.8)
                J21 = 3.2;
            else
                J21 = 4.4;
            isJ21 = 1;
            return 1;
        }

        /// <summary>
        /// Scales the model's Vt attribute by J14/2960. The division is done in single precision
        /// and then widened. Example: Vt = 100, J14 = 3550 gives about 119.93; J14 = 2960 gives
        /// exactly Vt.
        /// </summary>
        public int getJ22()
        {
            if (isJ22 == 1) return 1;
            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();
            double vt = 0;
            String s = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
           
            vt = double.Parse(GlobalConst.checkDouble(s));
            // It requests J20 but does not use it, so calling it also computes J40.
            J22 = vt * (J14 * 1.0f / 2960.0f);
            isJ22 = 1;
            return 1;
        }

        public int getJ23()
        {
            if (isJ23 == 1) return 1;
            if (isJ2 == 0) getJ2();
            J23 = J2;
            isJ23 = 1;
            return 1;
        }

        /// <summary>
        /// Product of J22 and the J38 ratio (before J38 is scaled to percent); it feeds getJ6 and
        /// through it most other results.
        /// </summary>
        public int getJ24()
        {
            if (isJ24 == 1) return 1;
            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();
            J24 = J22 * J38;
            isJ24 = 1;
            return 1;
        }

        public int getJ25()
        {
            if (isJ25 == 1) return 1;
            if (isJ6 == 0) getJ6();
            J25 = J6;
            isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// Always 0; getAllOutIndexs does not call getJ26 or getJ27, so J26 and J27 keep their
        /// earlier values and are still converted and rounded.
        /// </summary>
        public int getJ26()
        {
            if (isJ26 == 1) return 1;
            J26 = 0;
            isJ26 = 1;
            return 1;
        }

        public int getJ27()
        {
            if (isJ27 == 1) return 1;
            J27 = 0;
            isJ27 = 1;
            return 1;
        }

        /// <summary>
        /// Multiplies the model attribute k by the square root of the scaled pressure difference.
        /// Example: k = 2, J3 = 20, J4 = 4 gives 8. If J3 is less than J4, the result is NaN.
        /// </summary>
        public int getJ28()
        {
            if (isJ28 == 1) return 1;
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double k = 0;
            String s = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            k = double.Parse(GlobalConst.checkDouble(s));
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            // J28 appears in the denominator of getJ18, so a zero difference (J3 == J4) makes J18
            // infinite or NaN.
            J28 = k * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// Enthalpy removed by bringing the outlet from J01 down to the clamp temperature (80 or
        /// s16) at J3, times flow divided by 3600. It is 0 when J01 is below the clamp, and the
        /// flow is J6 for S7 == 'N' and J6 + J9 otherwise.
        /// </summary>
        public int getJ29()
        {
            if (isJ29 == 1) return 1;
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();
            double h4 = 0.0;
            double h5 = 0.0;
            double bhu = 80;

            // The same clamp rule as getJ2, so J29 is nonzero exactly when getJ2 replaced J01 by
            // the ceiling or J01 equals it.
            if (s17 == 'A')
            {
                if (J01 >= bhu)
                {
                    h4 = traobj.Enthalpy(mediaName_Local, "TP", "SI", J01 + 273.15, J3 / 10);
                    h5 = traobj.Enthalpy(mediaName_Local, "TP", "SI", bhu + 273.15, J3 / 10);
                    if (S7 == 'N') J29 = (h4 - h5) * J6 / 3600;
                    else J29 = (h4 - h5) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= s16)
                {
                    h4 = traobj.Enthalpy(mediaName_Local, "TP", "SI", J01 + 273.15, J3 / 10);
                    h5 = traobj.Enthalpy(mediaName_Local, "TP", "SI", s16 + 273.15, J3 / 10);
                    if (S7 == 'N') J29 = (h4 - h5) * J6 / 3600;
                    else J29 = (h4 - h5) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            isJ29 = 1;
            return 1;
        }

        /// <summary>
        /// Only marks J30 as done; J30 and J31 keep the values set from outside through their
        /// properties.
        /// </summary>
        public int getJ30()
        {
            if (isJ30 == 1) return 1;
            isJ30 = 1;
            return 1;
        }

        public int getJ31()
        {
            if (isJ31 == 1) return 1;
            isJ31 = 1;
            return 1;
        }

        /// <summary>
        /// Only ensures getJ9 has run; J32 is written inside getJ9 as pInj times 10.
        /// </summary>
        public int getJ32()
        {
            if (isJ32 == 1) return 1;
            if (isJ9 == 0) getJ9();
            isJ32 = 1;
            return 1;
        }

        public int getJ33()
        {
            if (isJ33 == 1) return 1;
            if (isJ8 == 0) getJ8();
            J33 = J8;
            isJ33 = 1;
            return 1;
        }

        /// <summary>
        /// J34, J35, J87 and J88 echo s14 and s15, the temperature offsets getJ9 and getJ37 add to
        /// the stream temperatures.
        /// </summary>
        public int getJ34()
        {
            if (isJ34 == 1) return 1;
            J34 = s14;
            isJ34 = 1;
            return 1;
        }

        public int getJ35()
        {
            if (isJ35 == 1) return 1;
            J35 = s15;
            isJ35 = 1;
            return 1;
        }

        public int getJ36()
        {
            if (isJ36 == 1) return 1;
            if (isJ9 == 0) getJ9();
            J36 = J9;
            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// Heat carried by the J9 stream: J9·(stream enthalpy − liquid enthalpy h9)/3600. The
        /// stream state is at J8 + s14 and J32 when s14 is positive, otherwise saturated vapour at
        /// J8.
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double h9 = 0.0;
            double pay_load2 = 0.0;
            if (s6 > 0)
            {
                h9 = traobj.Enthalpy(mediaName_Local, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                h9 = traobj.Enthalpy(mediaName_Local, "Pliq", "SI", J3 / 10);
            }
            if (s14 > 0)
            {
                pay_load2 = traobj.Enthalpy(mediaName_Local, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            }
            else
            {
                pay_load2 = traobj.Enthalpy(mediaName_Local, "Tvap", "SI", J8 + 273.15);
            }

            // Example: J9 = 360 and an enthalpy gap of 200 give J37 = 20.
            J37 = J9 * (pay_load2 - h9) / 3600;
            isJ37 = 1;
            return 1;
        }


        /// <summary>
        /// Maps s3 to a factor: 25 → 0.32, 50 → 0.44, 75 → 0.58, any other value → 1. getJ38
        /// multiplies by it and getJ39 divides it back out.
        /// </summary>
        public double getJ038()
        {
            double reslut = 1;
            if (s3 == 25) reslut = 0.32;
            else if (s3 == 50) reslut = 0.44;
            else if (s3 == 75) reslut = 0.58;
            return reslut;
        }
        /// <summary>
        /// Computes J38 as the curve value qq from s13 + "_SPS_Q1" at (s10, s5), divided by an
        /// ideal figure, then multiplied by getJ038. The ideal figure uses fixed offsets, inlet at
        /// s10 + 10 and liquid at J10 − 5, rather than s8 or s6.
        /// </summary>
        public int getJ38()
        {
            if (isJ38 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double qq = 0;
            String s = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            // getSW5LQ1P1 evaluates the attribute string s at s10 and s5; the same call is used
            // with the "_SPS_P1" curve in getJ39.
            qq = MathForSELNEZO.getSW5LQ1P1(s, s10, s5);
            s = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vt = 0;
            vt = double.Parse(GlobalConst.checkDouble(s));

            double p = traobj.Volume(mediaName_Local, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double x = vt / p;//m3/h
            // The ideal figure is (Vt / specific volume)/3600 times the enthalpy difference
            // between the inlet state and the liquid state.
            double fenmu = traobj.Enthalpy(mediaName_Local, "TP", "SI", s10 + 10 + 273.15, J4 / 10) - traobj.Enthalpy(mediaName_Local, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            double j = x / 3600.0 * fenmu;
            // Example: qq = 50 and j = 80 give 0.625; at s3 = 50 this becomes 0.275, later shown
            // as 27.5 after the ×100 step.
            J38 = qq / j;
            J38 *= getJ038();
            isJ38 = 1;
            return 1;
        }
        /// <summary>
        /// Same s3 lookup as getJ038 with 25 → 0.57, 50 → 0.62, 75 → 0.73 and 1 otherwise, applied
        /// to J39.
        /// </summary>
        public double getJ039()
        {
            double reslut = 1;
            if (s3 == 25) reslut = 0.57;
            else if (s3 == 50) reslut = 0.62;
            else if (s3 == 75) reslut = 0.73;

            return reslut;
        }

        /// <summary>
        /// Computes J39 as the isentropic figure for the fixed inlet at s10 + 10 divided by the
        /// "_SPS_P1" curve value qq, then multiplied by getJ039. J39 divides the enthalpy rise in
        /// getJ1 and getJ01, so it must be nonzero.
        /// </summary>
        public int getJ39()
        {
            if (isJ39 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            double qq = 0;
            String s = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            qq = MathForSELNEZO.getSW5LQ1P1(s, s10, s5);
            s = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vt = 0;
            vt = double.Parse(GlobalConst.checkDouble(s));
            double s_in = traobj.Entropy(mediaName_Local, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double t_is = traobj.Temperature(mediaName_Local, "PS", "SI", J3 / 10, s_in);
            double h_is = traobj.Enthalpy(mediaName_Local, "TP", "SI", t_is, J3 / 10);
            double h_in = traobj.Enthalpy(mediaName_Local, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double p = traobj.Volume(mediaName_Local, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double x = vt / p;//m3/h
            // Dividing J38 by getJ038 removes the s3 factor already applied in getJ38, so x1 uses
            // the plain curve-based ratio.
            double x1 = x * J38 / getJ038();
            double j1 = (h_is - h_in) * x1 / 3600;
            // Example: j1 = 40 and qq = 50 give 0.8; at s3 = 75 this becomes 0.584, later shown as
            // 58.4.
            J39 = j1 / qq;

            J39 *= getJ039();
            isJ39 = 1;
            return 1;
        }

        /// <summary>
        /// Finds the exponent J40 from the isentropic outlet temperature. The inlet entropy is
        /// taken as saturated at s10 when S8 is 0, or at s10 + s8 when S8 is positive; a negative
        /// S8 leaves aq at 0.
        /// </summary>
        public int getJ40()
        {
            if (isJ40 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            double aq = 0;
            refprop traobj = new refprop();
            traobj.mainDirectory = this.refpropMainDic;
            String mediaName_Local = GlobalConst.getMediaName(this.s13);
            if (S8 == 0)
                aq = traobj.Entropy(mediaName_Local, "Tvap", "SI", s10 + 273.15);
            else if (S8 > 0)
                aq = traobj.Entropy(mediaName_Local, "TP", "SI", s10 + s8 + 273.15, J4 / 10);

            double pay = traobj.Temperature(mediaName_Local, "PS", "SI", J3 / 10, aq);
            // J40 = 1/(1 − ln(Tout/Tin)/ln(J3/J4)). Example: Tin = 280 K, Tout = 320 K, ratio 4
            // gives 1/(1 − 0.1335/1.3863) ≈ 1.107. J3 == J4 makes the log ratio divide by zero.
            J40 = 1 / (1 - (Math.Log(pay / (this.s10 + this.S8 + 273.15)) / Math.Log(J3 / J4)));
            isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// Runs after S5 and S10 are restored, so it uses the caller's s10, not the adjusted one.
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1) return 1;
            J41 = s10 + s8;
            isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// Converts J1 to the 2960 basis (J1·2960/J14, the inverse of getJ22's factor), reads the
        /// result from the "SC_J42" curve, and then rescales for supply voltage S19 and S18.
        /// Example: J1 = 50, J14 = 1480 gives qq = 100.
        /// </summary>
        public int getJ42()
        {
            if (isJ42 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();
            double qq = 0;
            String s = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            qq = MathForSELNEZO.getSW5LQ1P1(s, s10, s5);
            // This value replaces the curve result from the previous line, so only J1, J14 and the
            // SC_J42 curve decide J42.
            qq = (J1 * 2960) / J14;
            s = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(s, qq);
            double ratedVoltage = 400;
            // For the "240"/"270"/"300" models, a supply of 380 or 400 is used as the reference
            // itself, giving a factor of 1; other supplies use 380. Example: S19 = 415 at S18 = 50
            // gives J42·380/415.
            if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1) { if (S19 == 380 || S19 == 400) ratedVoltage = S19; else ratedVoltage = 380; }
            // S18 values other than 50 and 60 leave the curve value unscaled.
            if (S18 == 50) J42 = J42 * ratedVoltage / S19;
            else if (S18 == 60) J42 = J42 * ratedVoltage / S19 * 1.1499;

            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// J80–J86 echo S4, S5, S6, S8, S9, S10 and S11. Because they run after S5 and S10 are
        /// restored, J81 and J85 show the caller's inputs.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1) return 1;
            J80 = S4;
            isJ80 = 1;
            return J80;
        }

        public double getJ81()
        {
            if (isJ81 == 1) return 1;
            J81 = S5;
            isJ81 = 1;
            return J81;
        }

        public double getJ82()
        {
            if (isJ82 == 1) return 1;
            J82 = S6;
            isJ82 = 1;
            return J82;
        }

        public double getJ83()
        {
            if (isJ83 == 1) return 1;
            J83 = S8;
            isJ83 = 1;
            return J83;
        }

        public double getJ84()
        {

            if (isJ84 == 1) return 1;
            J84 = S9;
            isJ84 = 1;
            return J84;
        }

        public double getJ85()
        {
            if (isJ85 == 1) return 1;
            J85 = S10;
            isJ85 = 1;
            return J85;
        }

        public double getJ86()
        {
            if (isJ86 == 1) return 1;
            J86 = S11;
            isJ86 = 1;
            return J86;
        }

        /// <summary>
        /// J87 and J88 repeat s14 and s15 like J34 and J35, and are likewise converted with unit
        /// code "8" and rounded to two decimals.
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1) return 1;
            J87 = s14;
            isJ87 = 1;
            return 1;
        }

        public int getJ88()
        {
            if (isJ88 == 1) return 1;
            J88 = s15;
            isJ88 = 1;
            return 1;
        }
        #endregion
    }
}
