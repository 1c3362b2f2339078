/*
 * Computes the performance figures of one compressor selection from operating inputs, refrigerant
 * properties from the dorefprop refprop wrapper and per-model coefficients read from an XML
 * product file. Callers set the S inputs (and J30, J31) through the properties and then call
 * getAllOutIndexs. That method clears the memo flags, adjusts S5, and runs each getJx step, which
 * computes its dependencies first and records an isJx flag so shared values are calculated only
 * once per run. isLimited then checks the result against the application envelope, temperature and
 * current limits, writing multilingual tips and zeroing outputs on a hard error. Finally the
 * outputs are unit-converted when iUnitOption is 1, and rounded.
 */
using System;
using System.Collections.Generic;

namespace SyneMex.Models
{
    public class SW5LCrew_Model
    {
        /// <summary>
        /// Forms the product node path in each XML lookup. Because it is fixed to "SW5LCrew", the
        /// comparisons with "SRCGScrew" and "SS5Crew" elsewhere in this class always take their
        /// default branch.
        /// </summary>
        private static string productType = "SW5LCrew";
        /// <summary>
        /// Created only by the path constructor. Every getJx that reads a product attribute, and
        /// isLimited, go through this reader, so an instance made with the parameterless
        /// constructor cannot run getAllOutIndexs.
        /// </summary>
        private SyneMex.Common.xmlFileReader xmlReader;
        private string strProduct = "/root/Products/" + productType;

        /// <summary>
        /// When 1, getAllOutIndexs converts selected outputs with GlobalConst.translateUnitOption
        /// after isLimited has run, so the limit checks always compare values in the calculation
        /// units.
        /// </summary>
        public int iUnitOption = 0;

        /// <summary>
        /// Set on each getAllOutIndexs call and copied into every refprop instance as its
        /// mainDirectory; getJx methods called before that get whatever value was stored last,
        /// initially null.
        /// </summary>
        private string refpropMainDic;

        /// <summary>
        /// Decimal places for most rounded outputs; iRound2 is used for pressures, efficiencies and
        /// the J80–J88 echoes.
        /// </summary>
        private int iRound = 1;
        private int iRound2 = 2;
        /// <summary>
        /// Set to 1 by isLimited only when a hard limit fails (envelope or discharge temperature);
        /// warnings alone leave it 0.
        /// </summary>
        public int kError = 0;

        /// <summary>
        /// Tips accumulate one line per triggered check and are cleared at the start of isLimited,
        /// so they describe only the latest run.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        /// <summary>
        /// Memo flags: 1 means the matching J value is already computed in this run.
        /// getAllOutIndexs resets them all to 0; a getJx called outside it returns the stale value
        /// when its flag is still 1.
        /// </summary>
        int isJ1 = 0;
        int isJ01 = 0;
        int isJ2 = 0;
        int isJ3 = 0;
        int isJ4 = 0;
        int isJ5 = 0;
        int isJ6 = 0;
        int isJ7 = 0;
        int isJ8 = 0;
        int isJ9 = 0;
        int isJ10 = 0;
        int isJ11 = 0;
        int isJ12 = 0;
        int isJ13 = 0;
        int isJ14 = 0;
        int isJ15 = 0;
        int isJ16 = 0;
        int isJ17 = 0;
        int isJ18 = 0;
        int isJ19 = 0;
        int isJ20 = 0;
        int isJ21 = 0;
        int isJ22 = 0;
        int isJ23 = 0;
        int isJ24 = 0;
        int isJ25 = 0;
        int isJ26 = 0;
        int isJ27 = 0;
        int isJ28 = 0;
        int isJ29 = 0;
        int isJ30 = 0;
        int isJ31 = 0;
        int isJ32 = 0;
        int isJ33 = 0;
        int isJ34 = 0;
        int isJ35 = 0;
        int isJ36 = 0;
        int isJ37 = 0;
        int isJ38 = 0;
        int isJ038 = 0;
        int isJ39 = 0;
        int isJ039 = 0;
        int isJ40 = 0;
        int isJ41 = 0;
        int isJ42 = 0;

        int isJ80 = 0;
        int isJ81 = 0;
        int isJ82 = 0;
        int isJ83 = 0;
        int isJ84 = 0;
        int isJ85 = 0;
        int isJ86 = 0;
        int isJ87 = 0;
        int isJ88 = 0;

        /// <summary>
        /// Flags for the remaining outputs; getAllOutIndexs resets them, but no getJx shown reads
        /// or sets them.
        /// </summary>
        int isJ1iso = 0;
        int isJetae = 0;
        int ist2c = 0;
        int isJk = 0;
        int isJ22_rated = 0;

        /// <summary>
        /// Operating inputs, read by the calculations as follows: s1 selects the product node, s13
        /// the refrigerant, s5 and s10 give the two saturation temperatures behind J3 and J4, s8 is
        /// added to s10, s6 subtracted from J10, s7 'Y' selects the two-stage branches, s14 and s15
        /// offset the injection temperatures, s16 and s17 set the discharge limit, s18 (50 or 60)
        /// and s19 scale the current, s20 == 1 enables the mean-pressure adjustment, s2 and s3 feed
        /// J13–J15 and the part-load factors, and s4, s9 and s11 are only echoed.
        /// </summary>
        public string S1
        {
            get { return s1; }
            set { s1 = value; }
        }
        public int S2
        {
            get { return s2; }
            set { s2 = value; }
        }
        public int S3
        {
            get { return s3; }
            set { s3 = value; }
        }
        public double S4
        {
            get { return s4; }
            set { s4 = value; }
        }
        public double S5
        {
            get { return s5; }
            set { s5 = value; }
        }
        public double S6
        {
            get { return s6; }
            set { s6 = value; }
        }
        public char S7
        {
            get { return s7; }
            set { s7 = value; }
        }
        public double S8
        {
            get { return s8; }
            set { s8 = value; }
        }
        public double S9
        {
            get { return s9; }
            set { s9 = value; }
        }
        public double S10
        {
            get { return s10; }
            set { s10 = value; }
        }
        public double S11
        {
            get { return s11; }
            set { s11 = value; }
        }
        public double S12
        {
            get { return s12; }
            set { s12 = value; }
        }
        public string S13
        {
            get { return s13; }
            set { s13 = value; }
        }
        public double S14
        {
            get { return s14; }
            set { s14 = value; }
        }
        public double S15
        {
            get { return s15; }
            set { s15 = value; }
        }
        public double S16
        {
            get { return s16; }
            set { s16 = value; }
        }
        public char S17
        {
            get { return s17; }
            set { s17 = value; }
        }
        public int S18
        {
            get { return s18; }
            set { s18 = value; }
        }
        public int S19
        {
            get { return s19; }
            set { s19 = value; }
        }
        public int S20
        {
            get { return s20; }
            set { s20 = value; }
        }
        /// <summary>
        /// Outputs filled by the getJx methods, except J30 and J31, which the caller must set
        /// because getJ30 and getJ31 only mark themselves done.
        /// </summary>
        public double J1
        {
            get { return j1; }
            set { j1 = value; }
        }
        public double J01
        {
            get { return j01; }
            set { j01 = value; }
        }
        public double J2
        {
            get { return j2; }
            set { j2 = value; }
        }
        public double J3
        {
            get { return j3; }
            set { j3 = value; }
        }
        public double J4
        {
            get { return j4; }
            set { j4 = value; }
        }
        public double J5
        {
            get { return j5; }
            set { j5 = value; }
        }
        public double J6
        {
            get { return j6; }
            set { j6 = value; }
        }
        public double J7
        {
            get { return j7; }
            set { j7 = value; }
        }
        public double J8
        {
            get { return j8; }
            set { j8 = value; }
        }
        public double J9
        {
            get { return j9; }
            set { j9 = value; }
        }
        public double J10
        {
            get { return j10; }
            set { j10 = value; }
        }
        public double J11
        {
            get { return j11; }
            set { j11 = value; }
        }
        public double J12
        {
            get { return j12; }
            set { j12 = value; }
        }
        public int J13
        {
            get { return j13; }
            set { j13 = value; }
        }
        public int J14
        {
            get { return j14; }
            set { j14 = value; }
        }
        public int J15
        {
            get { return j15; }
            set { j15 = value; }
        }
        public double J16
        {
            get { return j16; }
            set { j16 = value; }
        }
        public double J17
        {
            get { return j17; }
            set { j17 = value; }
        }
        public double J18
        {
            get { return j18; }
            set { j18 = value; }
        }
        public double J19
        {
            get { return j19; }
            set { j19 = value; }
        }
        public double J20
        {
            get { return j20; }
            set { j20 = value; }
        }
        public double J21
        {
            get { return j21; }
            set { j21 = value; }
        }
        public double J22
        {
            get { return j22; }
            set { j22 = value; }
        }
        public double J23
        {
            get { return j23; }
            set { j23 = value; }
        }
        public double J24
        {
            get { return j24; }
            set { j24 = value; }
        }
        public double J25
        {
            get { return j25; }
            set { j25 = value; }
        }
        public double J26
        {
            get { return j26; }
            set { j26 = value; }
        }
        public double J27
        {
            get { return j27; }
            set { j27 = value; }
        }
        public double J28
        {
            get { return j28; }
            set { j28 = value; }
        }
        public double J29
        {
            get { return j29; }
            set { j29 = value; }
        }
        public double J30
        {
            get { return j30; }
            set { j30 = value; }
        }
        public double J31
        {
            get { return j31; }
            set { j31 = value; }
        }
        public double J32
        {
            get { return j32; }
            set { j32 = value; }
        }
        public double J33
        {
            get { return j33; }
            set { j33 = value; }
        }
        public double J34
        {
            get { return j34; }
            set { j34 = value; }
        }
        public double J35
        {
            get { return j35; }
            set { j35 = value; }
        }
        public double J36
        {
            get { return j36; }
            set { j36 = value; }
        }
        public double J37
        {
            get { return j37; }
            set { j37 = value; }
        }
        /// <summary>
        /// Holds the last part-load capacity factor written by getJ038.
        /// </summary>
        public double J038
        {
            get { return j038; }
            set { j038 = value; }
        }
        public double J38
        {
            get { return j38; }
            set { j38 = value; }
        }
        /// <summary>
        /// getJ039 returns its efficiency factor through a local of the same name, so this property
        /// is not written by it.
        /// </summary>
        public double J039
        {
            get { return j039; }
            set { j039 = value; }
        }
        public double J39
        {
            get { return j39; }
            set { j39 = value; }
        }
        public double J40
        {
            get { return j40; }
            set { j40 = value; }
        }
        public double J41
        {
            get { return j41; }
            set { j41 = value; }
        }
        public double J42
        {
            get { return j42; }
            set { j42 = value; }
        }
        public double J80
        {
            get { return j80; }
            set { j80 = value; }
        }
        public double J81
        {
            get { return j81; }
            set { j81 = value; }
        }
        public double J82
        {
            get { return j82; }
            set { j82 = value; }
        }
        public double J83
        {
            get { return j83; }
            set { j83 = value; }
        }
        public double J84
        {
            get { return j84; }
            set { j84 = value; }
        }
        public double J85
        {
            get { return j85; }
            set { j85 = value; }
        }
        public double J86
        {
            get { return j86; }
            set { j86 = value; }
        }
        public double J87
        {
            get { return j87; }
            set { j87 = value; }
        }
        public double J88
        {
            get { return j88; }
            set { j88 = value; }
        }
        public double J1iso
        {
            get { return j1iso; }
            set { j1iso = value; }
        }
        public double Jetae
        {
            get { return jetae; }
            set { jetae = value; }
        }
        /// <summary>
        /// Backed by t2c1 because the property name t2c is taken.
        /// </summary>
        public double t2c
        {
            get { return t2c1; }
            set { t2c1 = value; }
        }
        public double Jetav
        {
            get { return jetav; }
            set { jetav = value; }
        }
        public double Jk
        {
            get { return jk; }
            set { jk = value; }
        }
        public double J22_rated
        {
            get { return j22_rated; }
            set { j22_rated = value; }
        }

        private string s1;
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
        private string s13;
        private double s14;
        private double s15;
        private double s16;
        private char s17;
        private int s18;
        private int s19;
        private int s20;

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
        private double j038;
        private double j38;
        private double j039;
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
        private double t2c1;
        private double jetav;
        private double jk;
        private double j22_rated;

        /// <summary>
        /// Leaves xmlReader null; only suitable when the instance is used as a plain value holder.
        /// </summary>
        public SW5LCrew_Model() { }

        /// <summary>
        /// Opens the product XML file once; all later attribute lookups reuse this reader. Any
        /// failure from xfInit is rethrown to the caller.
        /// </summary>
        public SW5LCrew_Model(string filePath)
        {
            try
            {
                xmlReader = new SyneMex.Common.xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a full calculation and returns 1. Order matters: flags are cleared, S5 is replaced
        /// by getS5Show, the core steps run, S5 and S10 are restored before the J80–J88 echoes and
        /// isLimited, then unit conversion and rounding are applied.
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {
            // Must be stored before any refprop call below, since each getJx copies it into its
            // own refprop instance.
            refpropMainDic = refpropMD;

            // Clearing every flag forces recomputation; without it a second call on the same
            // instance would return the first run's memoized results.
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
            isJ038 = 0;
            isJ39 = 0;
            isJ039 = 0;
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

            // Saves the inputs so the temporary S5 substitution below can be undone before the
            // echoes and the envelope check.
            double s5_ori = S5; double s10_ori = s10;
            // With productType fixed to "SW5LCrew", sse stays "SW5L".
            string sse = "SW5L"; if (productType == "SRCGScrew") sse = "SRC-G";
            // Builds a JSON-shaped text from every S input, J30 and J31 plus fixed request fields;
            // it is only printed to the console below and not read again by this method.
            string ssc = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"app_user;app_secret\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\""
                + s1 + "\",\"s2\":\"" + s2 + "\",\"s3\":\"" + s3 + "\",\"s4\":\"" + s4 + "\",\"s5\":\"" + s5 + "\",\"s6\":\"" + s6 + "\",\"s7\":\""
                + s7 + "\",\"s8\":\"" + s8 + "\",\"s9\":\"" + s9 + "\",\"s10\":\"" + s10 + "\",\"s11\":\"" + s11 + "\",\"s12\":\"" + s12 + "\",\"s13\":\""
                + s13 + "\",\"s14\":\"" + s14 + "\",\"s15\":\"" + s15 + "\",\"s16\":\"" + s16 + "\",\"s17\":\"" + s17 + "\",\"s18\":\""
                + s18 + "\",\"s19\":\"" + s19 + "\",\"s20\":\"" + s20 + "\",\"j30\":\"" + J30 + "\",\"j31\":\"" + J31
                + "\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\""
                + productType + "\",\"SELETEDSERIALCODE\":\"" + sse + "\"}";
            Console.WriteLine(ssc);

            // From here on every step sees the adjusted temperature; with s20 != 1 getS5Show
            // returns s5 unchanged.
            S5 = this.getS5Show();
            // Call order matters little because each getter pulls its own dependencies; e.g. getJ1
            // first triggers getJ3, getJ4, getJ6 (and through it J22, J24, J38), getJ8/J9, J32,
            // J39 and J40.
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

            // These extra outputs only apply to the two-stage case; J8, J9 and J32 are nonetheless
            // already computed, since getJ1 calls getJ8 and getJ9 unconditionally.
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

            // getJ038 and getJ039 ignore the memo flags and recompute each time; the calls here do
            // not change later results.
            getJ038();
            getJ039();
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();

            // Restoring before getJ81 and getJ85 makes those echoes report the caller's inputs,
            // and isLimited's envelope test uses the unadjusted s5.
            S5 = s5_ori;
            S10 = s10_ori;
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            // Runs before unit conversion and rounding, so its thresholds (100 for J2, 5 for the
            // pressure difference, 20 for J18) apply to the raw calculated values.
            isLimited();//限制计算

            // Each output is converted with a unit code; outputs sharing a code (for example J3,
            // J4, J19, J32, J80, J86) are converted the same way. Outputs not listed stay in
            // calculation units.
            if (iUnitOption == 1)
            {
                J5 = SyneMex.Common.GlobalConst.translateUnitOption(0, "2", J5);
                J12 = SyneMex.Common.GlobalConst.translateUnitOption(0, "2", J12);
                J18 = SyneMex.Common.GlobalConst.translateUnitOption(0, "0", J18);
                J22 = SyneMex.Common.GlobalConst.translateUnitOption(0, "4", J22);
                J2 = SyneMex.Common.GlobalConst.translateUnitOption(0, "0", J2);
                J24 = SyneMex.Common.GlobalConst.translateUnitOption(0, "4", J24);
                J6 = SyneMex.Common.GlobalConst.translateUnitOption(0, "5", J6);
                J26 = SyneMex.Common.GlobalConst.translateUnitOption(0, "3", J26);
                J27 = SyneMex.Common.GlobalConst.translateUnitOption(0, "3", J27);
                J28 = SyneMex.Common.GlobalConst.translateUnitOption(0, "3", J28);
                J01 = SyneMex.Common.GlobalConst.translateUnitOption(0, "0", J01);
                J29 = SyneMex.Common.GlobalConst.translateUnitOption(0, "2", J29);
                J8 = SyneMex.Common.GlobalConst.translateUnitOption(0, "0", J8);
                J9 = SyneMex.Common.GlobalConst.translateUnitOption(0, "5", J9);
                J37 = SyneMex.Common.GlobalConst.translateUnitOption(0, "2", J37);
                J19 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J19);
                J3 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J3);
                J4 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J4);
                J32 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J32);
                J30 = SyneMex.Common.GlobalConst.translateUnitOption(0, "7", J30);
                J31 = SyneMex.Common.GlobalConst.translateUnitOption(0, "6", J31);
                J17 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J17);
                J34 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J34);
                J35 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J35);
                J87 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J87);
                J88 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J88);
                J84 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J84);
                J83 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J83);
                J82 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J82);
                J80 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J80);
                J86 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J86);
                J81 = SyneMex.Common.GlobalConst.translateUnitOption(0, "0", J81);
                J85 = SyneMex.Common.GlobalConst.translateUnitOption(0, "0", J85);
            }

            // Math.Round with no mode uses banker's rounding, so 2.25 with one decimal becomes
            // 2.2, not 2.3.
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
            // J38 and J39 are stored as fractions and reported as percentages: e.g. J39 = 0.72345
            // becomes 72.345, rounded to 72.3.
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

            // The echoes and the last three outputs use two decimals.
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

            // Always returns 1; failures are reported through kError and the tip strings, not the
            // return value.
            return 1;
        }

        /// <summary>
        /// Rebuilds kError and the tips from the current outputs. The local error flag separates
        /// hard failures (envelope, discharge temperature), which zero the outputs at the end, from
        /// advisory tips, which are added only while no hard failure has been found.
        /// </summary>
        public void isLimited()
        {
            int error = 0; //error = 1则有问题，计算全部为0
            // Resetting here lets isLimited be called on its own after setting outputs.
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";

            //应用范围   
            List<SyneMex.Common.Vector> vectors = SyneMex.Common.GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            // A null vector list means no envelope is defined for this product and refrigerant,
            // and the envelope check is skipped.
            if (vectors != null)
            {
                SyneMex.Common.PolygonHelper polygonHelper = new SyneMex.Common.PolygonHelper(vectors);
                // The test point is (s10, s5), so the polygon vertices must be given in that
                // coordinate order.
                bool isIn = polygonHelper.insidePolygon(new SyneMex.Common.Vector(s10, s5));
                if (!isIn)
                {
                    error = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

            //排气温度
            if (J2 > 100)
            {
                // J2 is already capped by getJ2 to 80 (S17 == 'A') or to S16, so this can only
                // trigger when S17 is not 'A' and both S16 and J01 exceed 100.
                error = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }

            //压差小于5bar
            if (Math.Abs(J3 - J4) < 5)
            {
                // Only a tip; it does not set error. Example: J3 = 12.0 and J4 = 8.5 differ by
                // 3.5, which adds the forced-lubrication note.
                if (error == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }

            //供油温度低
            if (J18 < 20)
            {
                // Only a tip. J18 here is the raw value from getJ18 before any unit conversion.
                if (error == 0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            //限制电流
            try
            {
                // Reads the product's TechnicalData attributes and uses the first non-empty one
                // whose key contains "argum6" (or "argum7" for "SS5Crew") as the rated current
                // limit.
                Dictionary<string, string> a_list = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", s1, "TechnicalData", "Chinese");
                string attrValue = "";
                double value = 0.0;
                foreach (KeyValuePair<string, string> kvp in a_list)
                {
                    if (kvp.Value != "")
                    {
                        attrValue = kvp.Value;
                        // The break below ends the loop after the first matching attribute,
                        // whether or not its value parsed.
                        if ((kvp.Key.IndexOf("argum6") > -1 && productType != "SS5Crew")||(kvp.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            // Expects at least two ';'-separated parts, the second starting with a
                            // number followed by '['; a shorter value makes nameArr[1] throw,
                            // which the outer catch swallows.
                            string[] nameArr = attrValue.Split(';');
                            string v = nameArr[1];
                            string iStr = "";
                            try
                            {
                                // Takes the text before '[' and normalises it with
                                // translateToEurope before parsing; a missing '[' or bad number is
                                // caught below and the current check is silently skipped.
                                iStr = v.Substring(0, v.IndexOf("["));
                                iStr = SyneMex.Common.GlobalConst.translateToEurope(iStr);
                                value = double.Parse(iStr);
                                double i = value;
                                // Scales the limit the same way getJ42 scales J42. Example: value
                                // 120, S18 = 50, S19 = 380 gives round(120 × 400 / 380) = 126;
                                // with S18 = 60 the same inputs give round(126.3 × 1.1499) = 145.
                                // Unlike getJ42, any S18 other than 50 gets the 1.1499 factor.
                                if (S18 == 50)
                                    i = Math.Round(value * 400 / S19, 0);
                                else
                                    i = Math.Round(value * 400 / S19 * 1.1499, 0);
                                // J42 is compared before rounding and before any unit conversion.
                                if (J42 > i)
                                {
                                    if (error == 0)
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
                            catch (Exception)
                            {}
                            break;
                        }
                    }
                }
            }
            catch (Exception) { }

            // A hard failure zeroes most outputs so callers cannot use them; inputs echoes,
            // J13–J15, J17, J18, J30, J31, J34, J35 and J41 keep their values.
            if (error == 1)
            {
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
                // 76 rather than 0 so that a caller can tell an error result from a genuine zero.
                J10 = 76; //用76特殊标记报错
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
                J36 = 0;
                J37 = 0;
                J38 = 0;
                J39 = 0;
                J40 = 0;
                J42 = 0;
            }
        }

        #region getS5Show abort
        /// <summary>
        /// With s20 == 1 this replaces s5 by a dew temperature at the mean of the dew and bubble
        /// pressures at s5; otherwise it returns s5. Example: dew pressure 1.00 and bubble pressure
        /// 1.20 give p = 1.10, and Ts becomes the dew temperature at 1.10.
        /// </summary>
        private double getS5Show()
        {
            double Ts = s5;
            if (s20 == 1)
            {
                dorefprop._refprop refpropForm = new dorefprop.refprop();
                refpropForm.mainDirectory = refpropMainDic;
                string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
                double p1 = refpropForm.Pressure(mediaName, "Tvap", "SI", Ts + 273.15); //kpa
                double p2 = refpropForm.Pressure(mediaName, "Tliq", "SI", Ts + 273.15); //kpa
                // Temperatures go to refprop in kelvin (+273.15) and come back converted to
                // Celsius below.
                double p = (p1 + p2) / 2.0;
                Ts = refpropForm.Temperature(mediaName, "Pvap", "SI", p) - 273.15;
            }
            return Ts;
        }

        /// <summary>
        /// Same idea as getS5Show for s10, but the pressure is interpolated by enthalpy: it needs
        /// J3 and J10 for the condenser liquid enthalpy, so those are computed first.
        /// </summary>
        private double getS10Show()
        {
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            //======
            double Ts = s10;
            if (s20 == 1)
            {
                dorefprop._refprop refpropForm = new dorefprop.refprop();
                refpropForm.mainDirectory = refpropMainDic;
                string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);

                double p1 = refpropForm.Pressure(mediaName, "Tvap", "SI", Ts + 273.15); //kpa
                double p2 = refpropForm.Pressure(mediaName, "Tliq", "SI", Ts + 273.15); //kpa
                double h1 = refpropForm.Enthalpy(mediaName, "Tvap", "SI", Ts + 273.15); //kJ/kg
                double h2 = refpropForm.Enthalpy(mediaName, "Tliq", "SI", Ts + 273.15); //kJ/kg

                double h2i = 0.0;
                if (s6 == 0)
                    h2i = refpropForm.Enthalpy(mediaName, "Pliq", "SI", J3/10.0); //kJ/kg
                else if (s6 > 0)
                    h2i = refpropForm.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10.0); //kJ/kg过冷度

                // x lies between p1 and the mid-pressure: (h2i − h1)/(h2 − h1) is the liquid
                // fraction of the inlet state, multiplied by half the pressure gap. Example:
                // fraction 0.4, p1 = 1.0, p2 = 1.2 gives x = 1.04. h2 == h1 would divide by zero.
                double x = (h2i - h1) / (h2 - h1) * (p2 - p1) / 2.0 + p1;
                Ts = refpropForm.Temperature(mediaName, "Pvap", "SI", x) - 273.15;
            }

            return Ts;
        }
        #endregion

        /// <summary>
        /// Computes the shaft power J1 from enthalpy differences. The single-stage branch divides
        /// the isentropic rise by the efficiency J39. The two-stage branch compresses to J32, mixes
        /// in injected vapour J9, and compresses again to J3. Results are in enthalpy × per-hour
        /// flow / 3600.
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
            //======
            string attrValue = "";
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);

            double h1 = 0.0; double sh1 = 0.0; double h2i = 0.0; double h3 = 0.0; double h34 = 0.0; double h5 = 0.0; double h6 = 0.0; double p2 = 0.0;
            attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double krif = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            // s7 selects the branch: 'N' is single stage; every other value, not only 'Y', takes
            // the two-stage else branch.
            if (s7 == 'N')
            {
                if (s8 > 0)
                {
                    h1 = refpropForm.Enthalpy(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    sh1 = refpropForm.Entropy(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    p2 = refpropForm.Temperature(mediaName, "PS", "SI", J3 / 10, sh1); //完全绝热压缩的第二点
                    h2i = refpropForm.Enthalpy(mediaName, "TP", "SI", p2, J3 / 10);
                }
                else
                {
                    h1 = refpropForm.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);
                    sh1 = refpropForm.Entropy(mediaName, "Tvap", "SI", s10 + 273.15);
                    p2 = refpropForm.Temperature(mediaName, "PS", "SI", J3 / 10, sh1);
                    h2i = refpropForm.Enthalpy(mediaName, "TP", "SI", p2, J3 / 10);
                }

                // Example: h2i − h1 = 40, J6 = 900, J39 = 0.72 gives J1 = 40 × 900 / 0.72 / 3600 ≈
                // 13.9. A zero J39 yields an infinite result rather than an exception.
                J1 = (h2i - h1) * J6 / J39 / 3600;
            }
            else //俩俩加
            {
                if (s8 > 0)
                {
                    h1 = refpropForm.Enthalpy(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    sh1 = refpropForm.Entropy(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    h1 = refpropForm.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);
                    sh1 = refpropForm.Entropy(mediaName, "Tvap", "SI", s10 + 273.15);
                }

                // Isentropic enthalpy at the intermediate pressure J32 (stored ×10, hence /10),
                // starting from the suction entropy sh1.
                h34 = refpropForm.Enthalpy(mediaName, "PS", "SI", (J32 / 10.0), sh1); //SAC混合点
                // First-stage actual discharge enthalpy: the isentropic rise divided by the
                // efficiency J39.
                h5 = (h34 - h1) / (J39 + 0.0) + h1;

                if (s14 == 0) //中冷混合点3
                    h3 = refpropForm.Enthalpy(mediaName, "Tvap", "SI", J8 + 273.15); //Vap
                else if (s14 > 0)
                    h3 = refpropForm.Enthalpy(mediaName, "TP", "SI", J8 + s14 + 273.15, J32 / 10.0); //过热

                // Flow-weighted mix of injected vapour (J9 at h3) and first-stage gas (J6 at the
                // isentropic h34, not h5).
                h6 = (h3 * J9 + h34 * J6) / (J9 + J6);//排气口混合点

                // The local s15 shadows the field s15 only inside this block; it holds the entropy
                // of the mixed gas used for the second-stage isentropic step.
                double s15 = refpropForm.Entropy(mediaName, "PH", "SI", J32 / 10.0, h6);
                double h7i = refpropForm.Enthalpy(mediaName, "PS", "SI", J3 / 10.0, s15); //绝热压缩
                double h15 = (h7i - h6) / (J39 + 0.0) + h6; //有效

                // Sum of both stages: first stage with flow J6, second stage with the combined
                // flow J6 + J9.
                J1 = (h5 - h1) * J6 / 3600 + (h15 - h6) * (J6 + J9) / 3600;
            }

            isJ1 = 1;
            return 1;
        }

        /// <summary>
        /// Discharge temperature before capping. The single-stage branch uses the
        /// efficiency-corrected end enthalpy. The two-stage branch uses an energy balance:
        /// condenser liquid enthalpy plus (J1 + J5) per unit of total flow.
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1) return 1;
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);

            // Dependencies are pulled inside each branch because the two-stage branch needs J1, J5
            // and J9, and the single-stage one does not.
            if (s7 == 'N')
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();

                double h2i, h4i, s4i; h2i = 0.0; h4i = 0.0; s4i = 0.0;
                if (s8 > 0)
                {
                    h2i = refpropForm.Enthalpy(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10.0);
                    s4i = refpropForm.Entropy(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10.0);
                }
                else
                {
                    h2i = refpropForm.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);
                    s4i = refpropForm.Entropy(mediaName, "Tvap", "SI", s10 + 273.15);
                }

                h4i = refpropForm.Enthalpy(mediaName, "PS", "SI", J3 / 10.0, s4i); //绝热压缩到排气压力时的焓值
                // Example: h2i = 400, h4i = 440, J39 = 0.8 gives H23 = 450.
                double H23 = (h4i - h2i) / J39 + h2i;

                J01 = refpropForm.Temperature(mediaName, "PH", "SI", J3 / 10.0, H23) - 273.15;
            }
            else
            {
                // getJ1 does not call getJ01, so this ordering has no cycle.
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();
                //======
                double h2i = 0.0;
                if (s6 == 0) //== 过冷度
                    h2i = refpropForm.Enthalpy(mediaName, "Pliq", "SI", J3 / 10.0);
                else if (S6 > 0)
                    h2i = refpropForm.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10.0);

                // Example: J1 + J5 = 150, J6 + J9 = 1200, h2i = 250 gives 150 × 3600 / 1200 + 250
                // = 700.
                double HSSS = (J1 + J5) * 3600 / (J6 + J9) + h2i; //SSS混合点的焓值

                J01 = refpropForm.Temperature(mediaName, "PH", "SI", J3 / 10.0, HSSS) - 273.15;
            }
            isJ01 = 1;
            return 1;
        }

        /// <summary>
        /// Caps the discharge temperature: at 80 when S17 is 'A', otherwise at S16. Example: J01 =
        /// 92 and S17 = 'A' give J2 = 80; J01 = 75 gives 75.
        /// </summary>
        public int getJ2()
        {
            if (isJ2 == 1) return 1;
            if (isJ01 == 0) getJ01();
            J2 = J01;
            double limit_value = 80.0;
            if (S17 == 'A')
            {
                if (J01 >= limit_value) J2 = limit_value; else J2 = J01;
            }
            else
            {
                if (J01 >= S16) J2 = S16; else J2 = J01;
            }
            //======
            isJ2 = 1;
            return 1;
        }

        /// <summary>
        /// Stores the saturation pressure at s5 multiplied by 10; every refprop call below divides
        /// J3 by 10 to restore refprop's unit. Because getAllOutIndexs substitutes S5 first, J3
        /// follows the adjusted temperature.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1) return 1;
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double p1 = refpropForm.Pressure(mediaName, "Tvap", "SI", s5 + 273.15);
            J3 = p1 * 10;
            isJ3 = 1;
            return 1;
        }

        /// <summary>
        /// Same as getJ3 for s10, which is not adjusted, so J4 always follows the caller's s10.
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1) return 1;
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double p1 = refpropForm.Pressure(mediaName, "Tvap", "SI", s10 + 273.15);
            J4 = p1 * 10;
            isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// Refrigerating capacity: suction enthalpy (with s8 superheat) minus liquid enthalpy (with
        /// s6 subcooling) times J6, per 3600. In the two-stage case the liquid enthalpy is replaced
        /// as below.
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double h1 = 0.0;
            if (s8 > 0)
                h1 = refpropForm.Enthalpy(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10.0);
            else
                h1 = refpropForm.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);

            double h2i = 0.0;
            if (s6 > 0)
                h2i = refpropForm.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10.0);
            else
                h2i = refpropForm.Enthalpy(mediaName, "Pliq", "SI", J3 / 10.0);

            // With s7 == 'Y', the liquid state is taken at J8 + s15 at discharge pressure,
            // overriding the s6-based value above.
            if (s7 == 'Y') //如果有后冷
                h2i = refpropForm.Enthalpy(mediaName, "TP", "SI", (J8 + s15 + 273.15), J3 / 10.0); //考虑后冷的过热

            J5 = (h1 - h2i) * J6 / 3600.0;
            isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// Mass flow: swept volume times volumetric efficiency (J24) divided by the suction
        /// specific volume. Example: J24 = 300 and v1 = 0.05 give J6 = 6000.
        /// </summary>
        public int getJ6()
        {
            if (isJ6 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double v1 = 0.0;
            if (s8 > 0)
                v1 = refpropForm.Volume(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10.0);
            else
                v1 = refpropForm.Volume(mediaName, "Tvap", "SI", s10 + 273.15);

            J6 = J24 / v1;
            isJ6 = 1;
            return 1;
        }

        /// <summary>
        /// Ratio of capacity to power; if J1 is 0 the double division gives Infinity or NaN, not an
        /// exception.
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
        /// J8 has no formula of its own; it is written by getJ9, so this only makes sure that has
        /// run.
        /// </summary>
        public int getJ8()
        {
            if (isJ8 == 1) return 1;
            if (isJ9 == 0) getJ9();
            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// Finds the injection flow J9, the intermediate saturation temperature J8 and the pressure
        /// J32 by nested bisection. The outer loop halves the flow interval [0, J6] until it is no
        /// wider than 0.5. The inner loop halves the temperature interval between suction and
        /// condensing until it is within 0.1 K, giving the temperature where the energy balance
        /// holds. This call also sets J8 and J32.
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double h3 = 0.0;
            if (s6 > 0)
                h3 = refpropForm.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10.0);
            else
                h3 = refpropForm.Enthalpy(mediaName, "Pliq", "SI", J3 / 10.0);

            string attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double krif = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            // Despite its name, h4i is a pressure: J4 in refprop units times the product's "vi9"
            // factor, used below as the base pressure for p3i and dVap.
            double h4i = J4 / 10.0 * Math.Pow(krif, 1);
            attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double krif1 = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double sez = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            // If J6 is 0.5 or less the outer loop never runs. Then t1ex, h41 and h38 stay 0,
            // giving J8 = −273.15 and J9 = −J6.
            double G5 = 0.0; double sG5 = J6; double G = 0.0; double tLow = 0.0; double tHigh = 0.0; double tMid = 0.0; double hIn = 0.0; double p3 = 0.0; double h41 = 0.0; double h40 = 0.0; double h38 = 0.0; double h1 = 0.0;
            double d45 = 0.0; double dp = 0.0; double p3i = 0.0; double t2 = 0.0; double t1ex = 0.0;
            double dVap = 1 / refpropForm.Volume(mediaName, "Pvap", "SI", h4i); //压缩机出口的理论饱和密度
            //================
            while (Math.Abs(G5 - sG5) > 0.5)
            {
                // Midpoint guess for the injected flow; G5 is the lower bound and sG5 the upper.
                G = (G5 + sG5) / 2.0;
                tLow = s10 + 273.15;
                tHigh = s5 + 273.15;
                // Bisects the mixing temperature tMid. A negative balance (vapour plus liquid
                // enthalpy below the inlet enthalpy) means tMid is too low, so tLow moves up.
                while (Math.Abs(tLow - tHigh) > 0.1)
                {
                    hIn = h3 * (G + J6);
                    tMid = (tLow + tHigh) / 2.0;
                    p3 = refpropForm.Pressure(mediaName, "Tvap", "SI", tMid);
                    if (s14 == 0)
                        h41 = refpropForm.Enthalpy(mediaName, "Tvap", "SI", tMid);
                    else if (s14 > 0)
                        h41 = refpropForm.Enthalpy(mediaName, "TP", "SI", tMid + s14, p3); //过热
                    h40 = h41 * G;
                    h38 = refpropForm.Enthalpy(mediaName, "TP", "SI", tMid + s15, J3 / 10.0);
                    h1 = h38 * J6;
                    // The sign test assumes h40 + h1 − hIn rises with tMid between the two bounds;
                    // otherwise the loop still ends but at a bound.
                    if ((h40 + h1 - hIn) < 0)
                        tLow = tMid;
                    else
                        tHigh = tMid;
                }

                if (S14 == 0)
                    d45 = 1 / refpropForm.Volume(mediaName, "Tvap", "SI", tMid);
                else if (S14 > 0)
                    d45 = 1 / refpropForm.Volume(mediaName, "TP", "SI", tMid + S14, p3);
                // Extra pressure above the base pressure from the injected flow, using the
                // product's "krif" and "sez" attributes and the density ratio d45 / dVap.
                dp = krif1 * d45 * G / sez / dVap / 10.0;
                p3i = h4i + dp;
                t2 = refpropForm.Temperature(mediaName, "PH", "SI", J3 / 10.0, h38);
                t1ex = refpropForm.Temperature(mediaName, "Pvap", "SI", p3i);
                // If the outlet temperature t2 is less than S15 above the injection saturation
                // temperature t1ex, the flow guess is too high and becomes the new upper bound;
                // otherwise it becomes the new lower bound.
                if (t2 - t1ex - S15 < 0)
                    sG5 = G;
                else
                    G5 = G;
            }

            // Uses the values from the last bisection pass. h41 == h3 would divide by zero.
            J9 = (h3 - h38) * J6 / (h41 - h3);
            J8 = t1ex - 273.15;
            J32 = p3i * 10;
            isJ9 = 1;
            return 1;
        }

        /// <summary>
        /// Saturated liquid temperature at J3, in Celsius; the subcooled states elsewhere use J10 −
        /// s6.
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1) return 1;
            if (isJ3 == 0) getJ3();
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double v1 = refpropForm.Temperature(mediaName, "Pliq", "SI", J3 / 10.0);
            J10 = v1 - 273.15;
            isJ10 = 1;
            return 1;
        }

        /// <summary>
        /// Pressure ratio; the ×10 scaling cancels. J4 = 0 gives Infinity.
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
        /// J5 − J29 + J1: capacity plus power, minus the heat J29 removed above the discharge
        /// limit.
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
        /// J13 and J14 both copy s2; J14 is the speed used against 2960 in getJ22 and getJ42.
        /// </summary>
        public int getJ13()
        {
            if (isJ13 == 1) return 1;
            J13 = s2;
            //======
            isJ13 = 1;
            return 1;
        }

        public int getJ14()
        {
            if (isJ14 == 1) return 1;
            J14 = s2;
            //======
            isJ14 = 1;
            return 1;
        }

        public int getJ15()
        {
            if (isJ15 == 1) return 1;
            J15 = s3;
            //======
            isJ15 = 1;
            return 1;
        }

        /// <summary>
        /// Constant 100. getAllOutIndexs does not call getJ16, so J16 only changes when called
        /// directly or zeroed by isLimited.
        /// </summary>
        public int getJ16()
        {
            if (isJ16 == 1) return 1;
            if (isJ15 == 0) getJ15();
            J16 = 100;
            isJ16 = 1;
            return 1;
        }

        public int getJ17()
        {
            if (isJ17 == 1) return 1;
            J17 = s8 + s9;
            isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// Derives J18 from the capped discharge temperature minus J29 × 6·10^7 / (J30 × J31 ×
        /// J28). Example: J2 = 80, J29 = 10, J30 = 2000, J31 = 900, J28 = 30 give 6e8 / 5.4e7 ≈
        /// 11.1, so J18 ≈ 68.9. A zero J30, J31 or J28 gives an infinite result.
        /// </summary>
        public int getJ18()
        {
            if (isJ18 == 1) return 1;
            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            J18 = J2 - J29 * 6 * System.Math.Pow(10, 7) / (J30 * J31 * J28 * 1.0);
            // Writes back into the input s12, so after a run the S12 property holds this value,
            // not what the caller set.
            s12 = J18; //必须改喷油温度，这样才能出喷油温度所需热负荷
            //======
            isJ18 = 1;
            return 1;
        }

        /// <summary>
        /// Fixed offset of 1.5 below J3 in the ×10 pressure scale.
        /// </summary>
        public int getJ19()
        {
            if (isJ19 == 1) return 1;
            if (isJ3 == 0) getJ3();
            J19 = J3 - 1.5;
            //======
            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// J20 = (J3/J4)^(1/J40). Example: ratio 8 and J40 = 1.5 give 8^0.667 = 4.0.
        /// </summary>
        public int getJ20()
        {
            if (isJ20 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();
            J20 = System.Math.Pow(J3 / J4, 1.0 / J40);
            //======
            isJ20 = 1;
            return 1;
        }

        /// <summary>
        /// Two-level choice on J20: below 3.8 gives 3.2, otherwise 4.4; the example J20 = 4.0
        /// selects 4.4.
        /// </summary>
        public int getJ21()
        {
            if (isJ21 == 1) return 1;
            if (isJ20 == 0) getJ20();
            //======
            if (J20 < 3.8)
                J21 = 3.2;
            else
                J21 = 4.4;
            //======
            isJ21 = 1;
            return 1;
        }

        /// <summary>
        /// Swept volume at speed J14, scaled linearly from 2960. Example: J14 = 1480 gives half of
        /// "Vt". The ratio is computed in single precision (float literals) before widening to
        /// double.
        /// </summary>
        public int getJ22()
        {
            if (isJ22 == 1) return 1;
            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();
            //======
            string attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vt = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            J22 = vt * (J14 * 1.0f / 2960.0f);
            //======
            isJ22 = 1;
            return 1;
        }

        public int getJ23()
        {
            if (isJ23 == 1) return 1;
            if (isJ2 == 0) getJ2();
            //======
            J23 = J2;
            isJ23 = 1;
            return 1;
        }

        /// <summary>
        /// J22 × J38: swept volume times the volumetric efficiency from getJ38, feeding J6.
        /// </summary>
        public int getJ24()
        {
            if (isJ24 == 1) return 1;
            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();
            J24 = J22 * J38;
            //======
            isJ24 = 1;
            return 1;
        }

        public int getJ25()
        {
            if (isJ25 == 1) return 1;
            if (isJ6 == 0) getJ6();
            J25 = J6;
            //======
            isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// J26 and J27 are fixed at 0 and not called from getAllOutIndexs, so they keep their last
        /// value.
        /// </summary>
        public int getJ26()
        {
            if (isJ26 == 1) return 1;
            J26 = 0;
            //======
            isJ26 = 1;
            return 1;
        }

        public int getJ27()
        {
            if (isJ27 == 1) return 1;
            //======
            J27 = 0;
            isJ27 = 1;
            return 1;
        }

        /// <summary>
        /// J28 = k × √(J3 − J4) with k from the product's "k" attribute. Example: k = 10, J3 − J4 =
        /// 9 gives 30. J3 &lt; J4 gives NaN.
        /// </summary>
        public int getJ28()
        {
            if (isJ28 == 1) return 1;
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            string attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double k = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            J28 = k * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// Heat that must be removed to bring the discharge gas from J01 down to the cap (80 when
        /// S17 is 'A', otherwise S16). It is 0 when J01 is below the cap. Flow is J6 for S7 'N' and
        /// J6 + J9 otherwise.
        /// </summary>
        public int getJ29()
        {
            if (isJ29 == 1) return 1;
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            if (isJ01 == 0) getJ01(); //过压缩量高压比温度
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();
            double h10 = 0.0; double h14 = 0.0; double error = 80.0;
            // The local named error holds the 80-degree cap, the same value used by getJ2.
            if (S17 == 'A')
            {
                if (J01 >= error)
                {
                    h10 = refpropForm.Enthalpy(mediaName, "TP", "SI", J01 + 273.15, J3 / 10.0);
                    h14 = refpropForm.Enthalpy(mediaName, "TP", "SI", error + 273.15, J3 / 10.0);
                    if (S7 == 'N')
                        J29 = (h10 - h14) * J6 / 3600.0;
                    else
                        J29 = (h10 - h14) * (J6 + J9) / 3600.0;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= S16)
                {
                    h10 = refpropForm.Enthalpy(mediaName, "TP", "SI", J01 + 273.15, J3 / 10.0);
                    h14 = refpropForm.Enthalpy(mediaName, "TP", "SI", S16 + 273.15, J3 / 10.0);
                    if (S7 == 'N')
                        J29 = (h10 - h14) * J6 / 3600.0;
                    else
                        J29 = (h10 - h14) * (J6 + J9) / 3600.0;
                }
                else
                    J29 = 0;
            }
            isJ29 = 1;
            return 1;
        }

        /// <summary>
        /// J30 and J31 are caller-set inputs; these only mark them as available for getJ18.
        /// </summary>
        public int getJ30()
        {
            if (isJ30 == 1) return 1;
            //======
            isJ30 = 1;
            return 1;
        }

        public int getJ31()
        {
            if (isJ31 == 1) return 1;
            //======
            isJ31 = 1;
            return 1;
        }

        /// <summary>
        /// J32 is written by getJ9; this only ensures that has run.
        /// </summary>
        public int getJ32()
        {
            if (isJ32 == 1) return 1;
            //======
            if (isJ9 == 0) getJ9();
            isJ32 = 1;
            return 1;
        }

        /// <summary>
        /// J33 mirrors the injection saturation temperature J8 so it can be reported separately.
        /// </summary>
        public int getJ33()
        {
            if (isJ33 == 1) return 1;
            if (isJ8 == 0) getJ8();
            J33 = J8;
            //======
            isJ33 = 1;
            return 1;
        }

        public int getJ34()
        {
            if (isJ34 == 1) return 1;
            //======
            J34 = s14;
            isJ34 = 1;
            return 1;
        }

        public int getJ35()
        {
            if (isJ35 == 1) return 1;
            //======
            J35 = s15;
            isJ35 = 1;
            return 1;
        }

        public int getJ36()
        {
            if (isJ36 == 1) return 1;
            if (isJ9 == 0) getJ9();
            J36 = J9;
            //======
            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// Heat of the injected stream: J9 times the rise from condenser liquid (with s6
        /// subcooling) to injection vapour at J8 (with S14 superheat at J32), per 3600.
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double h1 = 0.0; double h2 = 0.0;

            if (s6 > 0) //== 过冷度
                h1 = refpropForm.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10.0);
            else
                h1 = refpropForm.Enthalpy(mediaName, "Pliq", "SI", J3 / 10.0);

            if (S14 > 0)  //过热
                h2 = refpropForm.Enthalpy(mediaName, "TP", "SI", J8 + S14 + 273.15, J32 / 10.0);
            else
                h2 = refpropForm.Enthalpy(mediaName, "Tvap", "SI", J8 + 273.15);

            J37 = J9 * (h2 - h1) / 3600.0;

            isJ37 = 1;
            return 1;
        }

        /// <summary>
        /// Part-load capacity factor from S3: 25 → 0.32, 50 → 0.44, 75 → 0.58, any other value → 1.
        /// It writes J038 on every call.
        /// </summary>
        public double getJ038()
        {
            J038 = 1;
            if (S3 == 25) J038 = 0.32;
            if (S3 == 50) J038 = 0.44;
            if (S3 == 75) J038 = 0.58;
            return J038;
        }

        /// <summary>
        /// Volumetric efficiency J38: the curve capacity at (s10, s5) divided by the theoretical
        /// capacity of the swept volume at fixed rating conditions, then scaled by J038 when S3 !=
        /// 100.
        /// </summary>
        public int getJ38()
        {
            if (isJ38 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();
            if (isJ038 == 0) getJ038();
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double Q1 = 0.0;
            string attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            // Capacity from the product's curve for this refrigerant ("<s13>_SPS_Q1"), evaluated
            // at s10 and s5; s5 here is the adjusted value.
            Q1 = SyneMex.Common.MathForSELNEZO.getSW5LQ1P1(attrValue, s10, s5);
            attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vt = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            // Rating state: suction at s10 + 10 K superheat, and liquid at J10 − 5 K, independent
            // of the s8 and s6 inputs.
            double v1 = refpropForm.Volume(mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10.0);
            double T_Q1 = vt / v1;
            double h1 = refpropForm.Enthalpy(mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10.0);
            double h2 = refpropForm.Enthalpy(mediaName, "TP", "SI", J10 - 5 + 273.15, J3 / 10.0);
            double G1 = T_Q1 / 3600.0 * (h1 - h2);
            // Example: Q1 = 90 and G1 = 100 give J38 = 0.9; with S3 = 50 it becomes 0.9 × 0.44 =
            // 0.396.
            J38 = Q1 / G1;
            if (S3 != 100)
                J38 *= J038;
            //======
            isJ38 = 1;
            return 1;
        }

        /// <summary>
        /// Part-load efficiency factor: 25 → 0.57, 50 → 0.62, 75 → 0.73, otherwise 1.0; only
        /// returned, recomputed on each call.
        /// </summary>
        public double getJ039()
        {
            double j039 = 1.0;
            if (S3 == 25) j039 = 0.57;
            if (S3 == 50) j039 = 0.62;
            if (S3 == 75) j039 = 0.73;
            return j039;
        }

        /// <summary>
        /// Isentropic efficiency J39: the isentropic power of the full-load flow at rating
        /// superheat divided by the curve power "&lt;s13&gt;_SPS_P1", then scaled by getJ039.
        /// </summary>
        public int getJ39()
        {
            if (isJ39 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double P1 = 0.0;
            string attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            P1 = SyneMex.Common.MathForSELNEZO.getSW5LQ1P1(attrValue, s10, s5);
            attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vt = double.Parse(SyneMex.Common.GlobalConst.checkDouble(attrValue));
            // This local S1 is an entropy and hides the string property S1 inside this method.
            double S1 = refpropForm.Entropy(mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10.0);
            double p1 = refpropForm.Temperature(mediaName, "PS", "SI", J3 / 10.0, S1);
            double h1 = refpropForm.Enthalpy(mediaName, "TP", "SI", p1, J3 / 10.0);
            double h2 = refpropForm.Enthalpy(mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10.0); 
            double v1 = refpropForm.Volume(mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10.0);//吸气口
            double T_P1 = vt / v1;// m3/h
            // Dividing by getJ038 undoes the part-load factor getJ38 applied, so T_Q1 uses the
            // full-load efficiency. Example: J38 = 0.396 with S3 = 50 returns 0.9.
            double T_Q1 = T_P1 * J38 / getJ038();
            double G1 = (h1 - h2) * T_Q1 / 3600.0;
            // Example: G1 = 70 and P1 = 100 give 0.7; with S3 = 75 it becomes 0.7 × 0.73 = 0.511.
            J39 = G1 / P1;
            J39 *= getJ039();
            isJ39 = 1;
            return 1;
        }

        /// <summary>
        /// Polytropic exponent from the isentropic outlet temperature: n = 1 / (1 − ln(t1/T1) /
        /// ln(J3/J4)). Example: t1/T1 = 1.3 and J3/J4 = 4 give 1 / (1 − 0.262/1.386) ≈ 1.23. J3 ==
        /// J4 divides by zero.
        /// </summary>
        public int getJ40()
        {
            if (isJ40 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            //======
            dorefprop._refprop refpropForm = new dorefprop.refprop();
            refpropForm.mainDirectory = refpropMainDic;
            string mediaName = SyneMex.Common.GlobalConst.getMediaName(s13);
            double s_s10k = 0.0;
            if (S8 == 0)
                s_s10k = refpropForm.Entropy(mediaName, "Tvap", "SI", s10 + 273.15);
            else if (S8 > 0)
                s_s10k = refpropForm.Entropy(mediaName, "TP", "SI", s10 + S8 + 273.15, J4 / 10.0);

            double t1 = refpropForm.Temperature(mediaName, "PS", "SI", J3 / 10.0, s_s10k);
            // T1 is s10 + S8 in kelvin, matching the entropy state chosen above; with S8 < 0 the
            // entropy stays 0.
            J40 = 1.0 / (1.0 - Math.Log(t1 / (s10 + S8 + 273.15), Math.E) / (Math.Log(J3 / J4, Math.E)));

            //======
            isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// J41 is the suction gas temperature, s10 plus the s8 superheat.
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1) return 1;
            J41 = s8 + s10;
            //======
            isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// Motor current: the power J1 scaled to 2960 from J14 is looked up in the "SC_J42" curve.
        /// The result is then scaled by 400/S19, with an extra 1.1499 for S18 = 60.
        /// </summary>
        public int getJ42()
        {
            if (isJ42 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();
            double P40 = 0.0;
            string attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            P40 = SyneMex.Common.MathForSELNEZO.getSW5LQ1P1(attrValue, s10, s5);
            // P40 ends up as J1 scaled to 2960: J1 = 50 and J14 = 1480 give 100.
            P40 = J1 * 2960.0 / J14; 
            attrValue = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = SyneMex.Common.MathForSELNEZO.getSPTJ41(attrValue, P40);
            // Only 50 and 60 are scaled; any other S18 leaves the curve value as is. Example: 100
            // with S18 = 50 and S19 = 380 gives ≈ 105.3.
            if (S18 == 50)
                J42 = J42 * 400 / S19;
            else if (S18 == 60)
                J42 = J42 * 400 / S19 * 1.1499;

            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// J80–J86 echo inputs. When already memoized they return 1.0 instead of the stored value,
        /// so callers should read the property, not the return value.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1) return 1.0;
            J80 = S4;
            isJ80 = 1;
            return J80;
        }

        public double getJ81()
        {
            if (isJ81 == 1) return 1.0;
            J81 = S5;
            isJ81 = 1;
            return J81;
        }

        public double getJ82()
        {
            if (isJ82 == 1) return 1.0;
            J82 = S6;
            isJ82 = 1;
            return J82;
        }

        public double getJ83()
        {
            if (isJ83 == 1) return 1.0;
            J83 = S8;
            isJ83 = 1;
            return J83;
        }

        public double getJ84()
        {
            if (isJ84 == 1) return 1.0;
            J84 = S9;
            isJ84 = 1;
            return J84;
        }

        public double getJ85()
        {
            if (isJ85 == 1) return 1.0;
            J85 = S10;
            isJ85 = 1;
            return J85;
        }

        public double getJ86()
        {
            if (isJ86 == 1) return 1.0;
            J86 = S11;
            isJ86 = 1;
            return J86;
        }

        /// <summary>
        /// J87 and J88 echo s14 and s15 and, unlike J80–J86, return 1 as a status.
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
    }
}
