/*
 * Computes one compressor rating from inputs a caller stores in the S properties. The caller then
 * calls getAllOutIndexs with a refprop directory and reads the J properties, kError and the six
 * strTips messages. Each getJ method builds one output from the inputs, from product attributes
 * read through xmlReader and from refprop fluid properties; it first calls the getters it depends
 * on and then sets its isJ flag, so repeat calls in the same run return at once. getAllOutIndexs
 * clears the flags, swaps adjusted values into S5 and S10, runs the getters, restores the inputs
 * and calls isLimited. isLimited writes warnings and zeroes the results when a hard limit is
 * crossed; getAllOutIndexs then converts units and rounds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// 压缩机性能数据存储实体类
    /// </summary>
    public class SRCSZLcrew_Model
    {
        /// <summary>
        /// Forms part of every product lookup: "SRCSZLcrew/Product" for getProductAttribute and,
        /// through strProduct, "/root/Products/SRCSZLcrew/Product" for the technical data read in
        /// isLimited; it is also passed to GlobalConst.getVector.
        /// </summary>
        private static string productType = "SRCSZLcrew";

        /// <summary>
        /// Left null by the default constructor. getAllOutIndexs then reaches getProductAttribute
        /// calls on it (getJ22, getJ38 and others) and those throw NullReferenceException, so a run
        /// needs the file-path constructor.
        /// </summary>
        private xmlFileReader xmlReader;

        //名称+ i 代表输入参数，名称+o代表输出参数，定义全局变量
        #region 压缩机基本参数
        //型号
        public string strTipsChinese;
        /// <summary>
        /// isLimited clears these six per-language strings together and appends the same warning to
        /// each one, so they always hold matching lists in the same order.
        /// </summary>
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;
        private string s1;
        /// <summary>
        /// Selects the product in every attribute lookup. getJ42 and isLimited also change their
        /// current scaling when this text contains "785", "885" or "985".
        /// </summary>
        public string S1
        {
            set { s1 = value; }
            get { return s1; }
        }
        //频率
        private int s2;
        /// <summary>
        /// Copied unchanged into both J13 and J14; J14 then scales J22 and J42.
        /// </summary>
        public int S2
        {
            set { s2 = value; }
            get { return s2; }
        }
        //应用 AC/DC
        private int s3;
        /// <summary>
        /// Feeds J15 and selects the factors in getJ038 and getJ039. Only 25, 50 and 75 change
        /// those factors; any other value leaves them at 1.
        /// </summary>
        public int S3
        {
            set { s3 = value; }
            get { return s3; }
        }
        //冷凝温度
        private double s4;
        /// <summary>
        /// Used in no calculation here; getJ80 echoes it into J80.
        /// </summary>
        public double S4
        {
            set { s4 = value; }
            get { return s4; }
        }
        //蒸发温度
        private double s5;
        /// <summary>
        /// getJ3 takes the Tvap pressure at this temperature as J3, and getJ9 uses it as the upper
        /// bound of its temperature search. During a run getAllOutIndexs swaps in getS5Show's value
        /// and restores the caller's value before the limit check.
        /// </summary>
        public double S5
        {
            set { s5 = value; }
            get { return s5; }
        }
        //过冷度
        private double s6;
        /// <summary>
        /// When positive, liquid enthalpies at J3 are taken at J10 - S6; when zero, the Pliq state
        /// at J3 is used. In getJ01 and getS10Show a negative value matches neither branch and
        /// leaves that enthalpy at 0.
        /// </summary>
        public double S6
        {
            set { s6 = value; }
            get { return s6; }
        }
        //是否带经济器
        private char s7;
        /// <summary>
        /// getJ1, getJ01 and getJ29 test for 'N' and send any other character to the economizer
        /// formulas. getJ5 and getAllOutIndexs test for 'Y', so a value such as 'y' takes the
        /// economizer path in some getters and not in others.
        /// </summary>
        public char S7
        {
            set { s7 = value; }
            get { return s7; }
        }
        //吸气过热度
        private double s8;
        /// <summary>
        /// When positive, the suction state is taken at s10 + S8 and J4; when zero, the Tvap state
        /// at s10 is used. getJ40 leaves its entropy at 0 for negative values, and getJ38 and
        /// getJ39 ignore this value and use a fixed 10 K instead.
        /// </summary>
        public double S8
        {
            set { s8 = value; }
            get { return s8; }
        }
        //回气过热度
        private double s9;
        /// <summary>
        /// Used only in the sum J17 = S8 + S9 and echoed into J84.
        /// </summary>
        public double S9
        {
            set { s9 = value; }
            get { return s9; }
        }
        //露点温度
        private double s10;
        /// <summary>
        /// getJ4 takes the Tvap pressure at this temperature as J4, and getJ9 uses it as the lower
        /// bound of its temperature search. Like S5, it is swapped for getS10Show's value during a
        /// run.
        /// </summary>
        public double S10
        {
            set { s10 = value; }
            get { return s10; }
        }
        //经济器露点温度
        private double s11;
        /// <summary>
        /// Only echoed into J86.
        /// </summary>
        public double S11
        {
            set { s11 = value; }
            get { return s11; }
        }
        //压缩机比例
        private double s12;
        public double S12
        {
            get { return s12; }
            set { s12 = value; }
        }
        //冷媒
        private string s13;
        /// <summary>
        /// GlobalConst.getMediaName turns this into the fluid name for every refprop call. It is
        /// also the prefix of the "_SPS_Q1" and "_SPS_P1" attribute names, so each model needs
        /// those attributes for each fluid.
        /// </summary>
        public string S13
        {
            get { return s13; }
            set { s13 = value; }
        }
        //电机效率
        private double s14;
        /// <summary>
        /// Added to the injection saturation temperature to give the injected vapor state in getJ9,
        /// getJ1 and getJ37; zero means the Tvap state itself. In getJ1 and getJ9 a negative value
        /// matches neither branch. It is also echoed into J34 and J87.
        /// </summary>
        public double S14
        {
            get { return s14; }
            set { s14 = value; }
        }
        //电机热损失
        private double s15;
        /// <summary>
        /// Offset above the injection saturation temperature at which getJ9 and getJ5 evaluate the
        /// liquid leaving the economizer. getJ9's flow bisection also uses it as the required
        /// temperature margin. It is echoed into J35 and J88.
        /// </summary>
        public double S15
        {
            get { return s15; }
            set { s15 = value; }
        }
        //排气温度限制
        private double s16;
        /// <summary>
        /// getJ2 and getJ29 use this as the discharge temperature limit unless S17 is 'A'; in that
        /// case both use a fixed 80 instead.
        /// </summary>
        public double S16
        {
            get { return s16; }
            set { s16 = value; }
        }
        //R744、R744A 超临界工况选择
        private char s17;
        public char S17
        {
            get { return s17; }
            set { s17 = value; }
        }
        //额定频率
        private int s18;
        /// <summary>
        /// getJ42 scales its current for 50 and for 60, and applies no frequency scaling for any
        /// other value. isLimited only singles out 50 and multiplies every other value by 1.1499.
        /// </summary>
        public int S18
        {
            get { return s18; }
            set { s18 = value; }
        }
        //额定电压
        private int s19;
        /// <summary>
        /// Divides the current scaling in getJ42 and isLimited, so a zero gives an infinite or NaN
        /// current.
        /// </summary>
        public int S19
        {
            get { return s19; }
            set { s19 = value; }
        }
        //超除模式
        private int s20;
        /// <summary>
        /// The value 1 makes getS5Show and getS10Show replace S5 and S10 with pressure-averaged
        /// temperatures; any other value keeps them as given.
        /// </summary>
        public int S20
        {
            get { return s20; }
            set { s20 = value; }
        }
        #endregion

        //所有的输出参数
        #region 所有输出参数
        double j1;
        /// <summary>
        /// Each J value is assigned by its matching getJ method. getAllOutIndexs converts and
        /// rounds many of them only at the very end, so values read between getter calls are
        /// unrounded and in SI units.
        /// </summary>
        public Double J1
        {
            get { return j1; }
            set { j1 = value; }
        }
        double j01;
        public Double J01
        {
            get { return j01; }
            set { j01 = value; }
        }
        double j2;
        public Double J2
        {
            get { return j2; }
            set { j2 = value; }
        }
        double j3;
        public Double J3
        {
            get { return j3; }
            set { j3 = value; }
        }
        double j4;
        public Double J4
        {
            get { return j4; }
            set { j4 = value; }
        }
        double j5;
        public Double J5
        {
            get { return j5; }
            set { j5 = value; }
        }
        double j6;
        public Double J6
        {
            get { return j6; }
            set { j6 = value; }
        }
        double j7;
        public Double J7
        {
            get { return j7; }
            set { j7 = value; }
        }
        double j8;
        public Double J8
        {
            get { return j8; }
            set { j8 = value; }
        }
        double j9;
        public Double J9
        {
            get { return j9; }
            set { j9 = value; }
        }
        double j10;
        public Double J10
        {
            get { return j10; }
            set { j10 = value; }
        }
        double j11;
        public Double J11
        {
            get { return j11; }
            set { j11 = value; }
        }
        double j12;
        public Double J12
        {
            get { return j12; }
            set { j12 = value; }
        }
        int j13;
        public int J13
        {
            get { return j13; }
            set { j13 = value; }
        }
        int j14;
        public int J14
        {
            get { return j14; }
            set { j14 = value; }
        }
        int j15;
        public int J15
        {
            get { return j15; }
            set { j15 = value; }
        }
        double j16;
        public Double J16
        {
            get { return j16; }
            set { j16 = value; }
        }
        double j17;
        public Double J17
        {
            get { return j17; }
            set { j17 = value; }
        }
        double j18;
        public Double J18
        {
            get { return j18; }
            set { j18 = value; }
        }
        double j19;
        public Double J19
        {
            get { return j19; }
            set { j19 = value; }
        }
        double j20;
        public Double J20
        {
            get { return j20; }
            set { j20 = value; }
        }
        string j21;
        public string J21
        {
            get { return j21; }
            set { j21 = value; }
        }
        double j22;
        public Double J22
        {
            get { return j22; }
            set { j22 = value; }
        }
        double j23;
        public Double J23
        {
            get { return j23; }
            set { j23 = value; }
        }
        double j24;
        public Double J24
        {
            get { return j24; }
            set { j24 = value; }
        }
        double j25;
        public Double J25
        {
            get { return j25; }
            set { j25 = value; }
        }
        double j26;
        public Double J26
        {
            get { return j26; }
            set { j26 = value; }
        }
        double j27;
        public Double J27
        {
            get { return j27; }
            set { j27 = value; }
        }
        double j28;
        public Double J28
        {
            get { return j28; }
            set { j28 = value; }
        }
        double j29;
        public Double J29
        {
            get { return j29; }
            set { j29 = value; }
        }
        double j30;
        public Double J30
        {
            get { return j30; }
            set { j30 = value; }
        }
        double j31;
        public Double J31
        {
            get { return j31; }
            set { j31 = value; }
        }
        double j32;
        public Double J32
        {
            get { return j32; }
            set { j32 = value; }
        }
        double j33;
        public Double J33
        {
            get { return j33; }
            set { j33 = value; }
        }
        double j34;
        public Double J34
        {
            get { return j34; }
            set { j34 = value; }
        }
        double j35;
        public Double J35
        {
            get { return j35; }
            set { j35 = value; }
        }
        double j36;
        public Double J36
        {
            get { return j36; }
            set { j36 = value; }
        }
        double j37;
        public Double J37
        {
            get { return j37; }
            set { j37 = value; }
        }
        double j38;
        public Double J38
        {
            get { return j38; }
            set { j38 = value; }
        }
        double j39;
        public Double J39
        {
            get { return j39; }
            set { j39 = value; }
        }
        double j40;
        public Double J40
        {
            get { return j40; }
            set { j40 = value; }
        }
        double j41;
        public Double J41
        {
            get { return j41; }
            set { j41 = value; }
        }
        double j42;
        public Double J42
        {
            get { return j42; }
            set { j42 = value; }
        }

        /// <summary>
        /// J80 to J88 are copies of inputs, written after getAllOutIndexs has restored S5 and S10,
        /// so they report what the caller entered.
        /// </summary>
        double j80;
        public Double J80
        {
            get { return j80; }
            set { j80 = value; }
        }
        double j81;
        public Double J81
        {
            get { return j81; }
            set { j81 = value; }
        }
        double j82;
        public Double J82
        {
            get { return j82; }
            set { j82 = value; }
        }
        double j83;
        public Double J83
        {
            get { return j83; }
            set { j83 = value; }
        }
        double j84;
        public Double J84
        {
            get { return j84; }
            set { j84 = value; }
        }
        double j85;
        public Double J85
        {
            get { return j85; }
            set { j85 = value; }
        }
        double j86;
        public Double J86
        {
            get { return j86; }
            set { j86 = value; }
        }
        double j87;
        public Double J87
        {
            get { return j87; }
            set { j87 = value; }
        }
        double j88;
        public Double J88
        {
            get { return j88; }
            set { j88 = value; }
        }
        /// <summary>
        /// No getter here assigns these. getAllOutIndexs rounds t2c, Jetav and Jetae to two
        /// decimals and leaves the others as a caller set them.
        /// </summary>
        double j1iso;
        public Double J1iso
        {
            get { return j1iso; }
            set { j1iso = value; }
        }
        double jetae;
        public Double Jetae
        {
            get { return jetae; }
            set { jetae = value; }
        }
        double t2cValue;
        public Double t2c
        {
            get { return t2cValue; }
            set { t2cValue = value; }
        }
        double jetav;
        public Double Jetav
        {
            get { return jetav; }
            set { jetav = value; }
        }

        double jk;
        public Double Jk
        {
            get { return jk; }
            set { jk = value; }
        }
        double j22Rated;
        public Double J22_rated
        {
            get { return j22Rated; }
            set { j22Rated = value; }
        }
        #endregion

        /// <summary>
        /// Only the value 1 triggers the conversion block in getAllOutIndexs; any other value
        /// leaves outputs in SI units.
        /// </summary>
        public int iUnitOption;//0代表国际单位制，1代表英制


        //工业用压缩机报错提示。0：正常
        public int kError = 0;
        /// <summary>
        /// Set from the argument of getAllOutIndexs and copied into each new refprop instance's
        /// mainDirectory. A getter called directly before any run therefore uses an unset
        /// directory.
        /// </summary>
        private string refpropMainDic;
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// iRound gives one decimal for most outputs; iRound2 gives two decimals for pressures,
        /// ratios and the echoed inputs.
        /// </summary>
        private int iRound = 1;
        private int iRound2 = 2;

        //判断是否被赋值过
        private int isJ1 = 0;
        /// <summary>
        /// A flag of 1 means the matching output is already computed for this run. getAllOutIndexs
        /// resets them all to 0; the flags for J3, J4, J38 and J40 are declared beside their
        /// getters.
        /// </summary>
        private int isJ01 = 0;
        private int isJ2 = 0;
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
        private int isJ39 = 0;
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

        //默认构造函数
        public SRCSZLcrew_Model()
        { }

        /// <summary>
        /// Loads the product XML into xmlReader. Any exception from xfInit is rethrown, so no
        /// half-initialised instance is returned.
        /// </summary>
        public SRCSZLcrew_Model(String filePath)
        {
            try
            {
                xmlReader = new xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch(Exception err)
            {
                throw err;
            }
            
        }

        ///主要算法更新
        /// <summary>
        /// 4-23-2018
        /// 生产外部调用接口，生成所有的输出
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {
            // This must be stored before any getter runs, because each getter builds a refprop
            // instance from it.
            refpropMainDic = refpropMD;
            // Without this reset, every getter would return its cached value from the previous
            // run, even after the inputs change.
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

            // The caller's S5 and S10 are saved here and restored after J42. This way the derived
            // outputs use the adjusted temperatures while isLimited and the J80–J88 echoes see the
            // originals.
            double temp1,temp2;
            temp1 = S5;
            temp2 = s10;
            // S5 must be replaced before getS10Show runs. getS10Show calls getJ3 and getJ10, which
            // cache J3 and J10 from the current s5; reversing the order would cache pressures for
            // the unadjusted S5.
            S5=getS5Show();
            S10=getS10Show();
            // The order of these calls mostly does not matter, because each getter pulls its own
            // dependencies. For example, getJ1 already triggers getJ3, getJ4, getJ6 (and through
            // it getJ22, getJ24, getJ38), getJ8, getJ9, getJ32, getJ39 and getJ40.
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
            // getJ8, getJ9 and getJ32 have already run through getJ1 and getJ5 whatever s7 holds.
            // This block adds J33 to J37, which are not assigned in a run where s7 is not 'Y'.
            if (s7=='Y')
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
            // J38 to J42 were mostly cached while the adjusted S5 and S10 were in place, so these
            // calls return those values before the inputs are restored.
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();
            //这里是为了动态获取J38，J39，而给S5，S10加的额外代码
            S5 = temp1;
            S10 = temp2;

            // Runs after the restore, so J81 and J85 hold the caller's S5 and S10, not the
            // adjusted ones.
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            // isLimited runs before unit conversion and rounding, so its thresholds (J2 > 100, J18
            // < 20, J3 - J4 < 5) compare SI values. When it zeroes outputs, the zeros pass through
            // conversion and rounding.
            isLimited();


            //单位转化
            if (iUnitOption == 1)
            {
                // The second argument selects a conversion kind defined in GlobalConst; outputs of
                // the same physical kind share a code. Conversion happens before rounding, so the
                // rounded digits apply to the imperial values.
                J5=GlobalConst.translateUnitOption(0, "2",J5);
                J12 = GlobalConst.translateUnitOption(0, "2",J12);
                J18 = GlobalConst.translateUnitOption(0, "0",J18);
                J22 = GlobalConst.translateUnitOption(0, "4",J22);
                J2 = GlobalConst.translateUnitOption(0, "0",J2);
                J24 = GlobalConst.translateUnitOption(0, "4",J24);
                J6 = GlobalConst.translateUnitOption(0, "5",J6);
                J26 = GlobalConst.translateUnitOption(0, "3",J26);
                J27 = GlobalConst.translateUnitOption(0, "3",J27);
                J28 = GlobalConst.translateUnitOption(0, "3",J28);
                J29 = GlobalConst.translateUnitOption(0, "2",J29);
                J01 = GlobalConst.translateUnitOption(0, "0",J01);
                J8 = GlobalConst.translateUnitOption(0, "0",J8);
                J9 = GlobalConst.translateUnitOption(0, "5",J9);
                J37 = GlobalConst.translateUnitOption(0, "2",J37);
                J19 = GlobalConst.translateUnitOption(0, "101",J19);
                J3 = GlobalConst.translateUnitOption(0, "101",J3);
                J4 = GlobalConst.translateUnitOption(0, "101",J4);
                J32 = GlobalConst.translateUnitOption(0, "101",J32);
                J30 = GlobalConst.translateUnitOption(0, "7",J30);
                J31 = GlobalConst.translateUnitOption(0, "6",J31);
                J17 = GlobalConst.translateUnitOption(0, "8",J17);
                J34 = GlobalConst.translateUnitOption(0, "8",J34);
                J35 = GlobalConst.translateUnitOption(0, "8",J35);
                J87 = GlobalConst.translateUnitOption(0, "8",J87);
                J88 = GlobalConst.translateUnitOption(0, "8",J88);
                J84 = GlobalConst.translateUnitOption(0, "8",J84);
                J83 = GlobalConst.translateUnitOption(0, "8",J83);
                J82 = GlobalConst.translateUnitOption(0, "8",J82);
                J80 = GlobalConst.translateUnitOption(0, "101",J80);
                J86 = GlobalConst.translateUnitOption(0, "101",J86);
                J81 = GlobalConst.translateUnitOption(0, "0",J81);
                J85 = GlobalConst.translateUnitOption(0, "0",J85);
            }
            //保留小数
            J1 = Math.Round(J1, iRound); ;
            // J38 and J39 below are multiplied by 100 before rounding, so after a run they hold
            // percentages. For example, a ratio of 0.8734 becomes 87.3.
            J01 = Math.Round(J01, iRound); ;

            J11 = Math.Round(J11, iRound); ;
            J12 = Math.Round(J12, iRound); ;

            J17 = Math.Round(J17, iRound); ;
            J18 = Math.Round(J18, iRound); ;
            J19 = Math.Round(J19, iRound2); ;

            J2 = Math.Round(J2, iRound); ;
            J20 = Math.Round(J20, iRound); ;

            J22 = Math.Round(J22, iRound); ;
            J23 = Math.Round(J23, iRound); ;
            J24 = Math.Round(J24, iRound); ;
            J25 = Math.Round(J25, iRound); ;
            J26 = Math.Round(J26, iRound); ;
            J27 = Math.Round(J27, iRound); ;
            J28 = Math.Round(J28, iRound); ;
            J29 = Math.Round(J29, iRound); ;

            J3 = Math.Round(J3, iRound2); ;
            J30 = Math.Round(J30, iRound); ;
            J31 = Math.Round(J31, iRound); ;
            J32 = Math.Round(J32, iRound2); ;
            J33 = Math.Round(J33, iRound2); ;
            J34 = Math.Round(J34, iRound); ;
            J35 = Math.Round(J35, iRound); ;
            J36 = Math.Round(J36, iRound2); ;
            J37 = Math.Round(J37, iRound); ;
            J38 = Math.Round(J38*100, iRound); ;
            J39 = Math.Round(J39*100, iRound); ;
            J4 = Math.Round(J4, iRound2); ;
            J40 = Math.Round(J40, iRound2); ;
            J41 = Math.Round(J41, iRound2); ;
            J42 = Math.Round(J42, iRound2); ;
            J5 = Math.Round(J5, iRound); ;

            J6 = Math.Round(J6, iRound); ;
            J7 = Math.Round(J7, iRound2); ;
            J8 = Math.Round(J8, iRound2); ;
            J9 = Math.Round(J9, iRound);

            J80 = Math.Round(J80, iRound2); ;
            J81 = Math.Round(J81, iRound2); ;
            J82 = Math.Round(J82, iRound2); ;
            J83 = Math.Round(J83, iRound2); ;
            J84 = Math.Round(J84, iRound2); ;
            J85 = Math.Round(J85, iRound2); ;
            J86 = Math.Round(J86, iRound2); ;
            J87 = Math.Round(J87, iRound2); ;
            J88 = Math.Round(J88, iRound2); ;
            t2c = Math.Round(t2c, iRound2); ;
            Jetav = Math.Round(Jetav, iRound2); ;
            Jetae = Math.Round(Jetae, iRound2); ;



            // Always returns 1. Failures show up as exceptions from refprop or xmlReader, or as
            // kError and the warning texts.
            return 1;
        }

        /// <summary>
        /// 判断新输出的值是否超出限制条件
        /// </summary>
        /// <returns></returns>
        public void isLimited()
        {
            // Set to 1 only by the envelope check and the discharge temperature check. The later
            // checks add warnings only while it is 0 and never set it, so a hard limit hides them.
            int flag = 0;
            // Clearing kError and the messages keeps warnings from a previous run from carrying
            // over into this one.
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean= "";
            strTipsItaly = "";
            strTipsRussia = "";
            //应用范围超出限制
            List<Vector>  list= GlobalConst.getVector(xmlReader, productType, "Chinese", s13,s1);
            // A null list from GlobalConst.getVector skips the envelope check entirely, so the run
            // is not flagged on that ground.
            if (list != null)
            {
                // The point is built with s10 as the first coordinate and s5 as the second; the
                // caller's values are back in place at this stage. If insidePolygon returns false,
                // the run is flagged as out of range.
                PolygonHelper ph = new PolygonHelper(list);
                Boolean isIn=ph.insidePolygon(new Vector(s10,s5));
                if (isIn== false)
                {
                    flag = 1;
                    strTipsEnglish += "Excessive application range" + ";\n";
                    strTipsChinese += "应用范围超出限制" + ";\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود" + ";\n";
                    strTipsKorean += "응용범위 초과" + ";\n";
                    strTipsItaly += "Limite ambito applicazione superato" + ";\n";
                    strTipsRussia += "Диапазон применения превышает предел" + ";\n";
                    
                }
            }
            // J2 here is the clamped discharge temperature from getJ2. Unless s16 or the fixed 80
            // for 'A' is above 100, this test can only trip when the clamp allows more than 100.
            if (J2 > 100)
            {
                flag = 1;
                strTipsEnglish += "Excessive discharge temperature." + "\n";
                strTipsChinese += "排气温度超限" + ";\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود" + ";\n";
                strTipsKorean += "배기온도 초과" + ";\n";
                strTipsItaly += "Limite temperatura scarico superato" + ";\n";
                strTipsRussia += "температура нагнетания выше предела" + "; \n";
            }
            // J3 and J4 are the pressures scaled by 10, the scale the 5 bar message refers to. The
            // warning is added only when neither hard limit was hit.
            if (Math.Abs(J3-J4)<5)
            {
                if (flag==0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar." + "\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑" + ";\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري" + ";\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다" + ";\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata" + ";\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка" + ";\n";
                }
            }
            //供油温度过低，需调整设定排气温度
            if (J18 < 20)
            {
                // J18 from getJ18 below 20 adds this warning only, without flagging the run.
                if (flag==0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly." + "\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度" + ";\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة" + ";\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다." + ";\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata" + ";\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа." + "; \n";
                }
                
            }

            //最大工作电流的限制
            try
            {
                // Reads all TechnicalData attributes of model S1. Any exception here or in the
                // loop is swallowed, so a missing or malformed entry silently skips the current
                // check.
                Dictionary<String, String> dict = xmlReader.getnodeAttrList(strProduct + "/Product", S1, "TechnicalData", "Chinese");
                string data = "";
                double angular = 0;
                // Only the first non-empty attribute whose key contains "argum6" is used, because
                // productType is never "SS5Crew" here; the break after it ends the loop.
                foreach (KeyValuePair<String, String> tmp in dict)
                {
                    if (tmp.Value != "")
                    {
                        data = tmp.Value;
                        if (tmp.Key.IndexOf("argum6") > -1 && productType!= "SS5Crew"||
                            tmp.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        {
                            // The limit text is the second ';'-separated field, cut before its "["
                            // and passed through GlobalConst.translateToEurope before
                            // Double.Parse. A field without "[" or a parse failure is caught by
                            // the inner catch, and no current warning is produced.
                            string valueX = data.Split(';')[1];
                            string value = "";
                            try
                            {
                                value = valueX.Substring(0, valueX.IndexOf("["));
                                value = GlobalConst.translateToEurope(value);
                                angular = Double.Parse(value);

                                // Worked example for a model without 785/885/985: angular 100, S18
                                // 50, S19 460 gives round(100 × 400 / 460) = 87. With S18 60 and
                                // the same numbers, the result is round(100 × 400 / 460 × 1.1499)
                                // = 100.
                                double tempV=400;
                                double tvalue=0;
                                // Models containing 785, 885 or 985 use 380 as the base. At S18 50
                                // with S19 of 380 or 400 the limit is taken as read; any other S19
                                // rescales it by 380 / S19.
                                if (s1.IndexOf("785") > -1 || s1.IndexOf("885") > -1 || s1.IndexOf("985") > -1)
                                {
                                    tempV = 380;
                                    if (S18 == 50)//是工频的情况
                                    {
                                        if (S19 == 380 || S19 == 400)
                                        {
                                            tvalue=angular;
                                        }
                                        else
                                        {
                                            tvalue=Math.Round(angular * tempV / S19, 0);
                                        }
                                    }else//变频的情况
                                    {
                                        tvalue = Math.Round(angular * tempV / S19*1.1499, 0);
                                    }
                                }
                                else
                                {
                                    if (S18 == 50)//是工频的情况
                                    {
                                        tvalue = Math.Round(angular * 400 / S19, 0);
                                    }
                                    else//变频的情况
                                    {
                                        tvalue = Math.Round(angular * 400 / S19 * 1.1499, 0);
                                    }
                                }
                                // J42 is still unconverted here, so it is compared in the same
                                // units as the technical data limit.
                                if (J42 > tvalue)
                                {
                                    if (flag == 0)
                                    {
                                        strTipsEnglish += "Exceeding the maximum operating current, not recommended for use." + "\n";
                                        strTipsChinese += "超过最大工作电流，不推荐使用" + ";\n";
                                        strTipsArabic += "تجاوز الحد الأقصى الحالي ، لا ينصح" + "\n";
                                        strTipsKorean += "최대 작동 전류 초과, 권장하지 않음" + ";\n";
                                        strTipsItaly += "Superare la corrente di funzionamento massima, non raccomandato per l'uso" + ";\n";
                                        strTipsRussia += "Превышение максимального рабочего тока, не рекомендуется использовать" + ";\n";
                                    }
                                }
                            }
                            catch (System.Exception err)
                            {
                                
                            }

                            // Leaves the loop after the first matching key, even when its value
                            // failed to parse.
                            break;
                        }
                    }
                    
                }
            }
            catch (System.Exception err)
            {
               
            }
            // When flag is set, results are reset to fixed values (mostly 0, with J10 = 76 and J21
            // = "L"), and kError is set to 1.
            if (flag == 1)
            {
                // On a hard limit most outputs are zeroed, J10 is forced to 76 and J21 to "L".
                // J13, J14, J15, J17, J18, J30, J31, J34, J35, J41 and the J80–J88 echoes keep
                // their computed values.
                kError = 1;
                J01 = 0D;
                J1 = 0D;
                J2 = 0D;
                J3 = 0D;
                J4 = 0D;
                J5 = 0D;
                J6 =0D;
                J7 = 0D;
                J8 = 0D;
                J9 = 0D;
                J10 = 76D;
                J11 = 0D;
                J12 = 0D;
                J16 = 0D;
                J19 = 0D;
                J20 = 0D;
                J21 = "L";
                J22 = 0D;
                J23 = 0D;
                J24 = 0D;
                J25 = 0D;
                J26 = 0D;
                J27 = 0D;
                J28 = 0D;
                J29 = 0D;
                J32 = 0D;
                J33 = 0D;
                J36 = 0D;
                J37 = 0D;
                J38 = 0D;
                J39 = 0D;
                J40 = 0D;
                J42 = 0D;
            }
        }

        //展示蒸发温度和除湿的值
        private double getS5Show()
        {
            // Unless s20 is 1, S5 is returned unchanged.
            double dd = s5;
            if (s20 == 1)
            {
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string refrigerant = GlobalConst.getMediaName(s13);
                // b and c are the Tvap and Tliq pressures at S5; their mean is converted back into
                // a Tvap temperature in °C. For a fluid whose two pressures match, the value comes
                // back unchanged.
                double b = rp.Pressure(refrigerant, "Tvap", "SI", dd + 273.15);
                double c= rp.Pressure(refrigerant, "Tliq", "SI", dd + 273.15);
                double pressure = (b+c)/2;

                dd = rp.Temperature(refrigerant, "Pvap", "SI", pressure) - 273.15;
            }
            return dd;
        }

        //获得实际的S10
        private double getS10Show()
        {
            //Refprop 的特殊使用方式
            if (isJ3 == 0) getJ3();
            // J3 and J10 are needed for the liquid enthalpy below. Because S5 has already been
            // swapped, they are cached from the adjusted S5 and reused by the rest of the run.
            if (isJ10 == 0) getJ10();
            double dd = s10;
            // Unless s20 is 1, S10 is returned unchanged.
            if (s20 == 1)
            {
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string refrigerant = GlobalConst.getMediaName(s13);
                double b = rp.Pressure(refrigerant, "Tvap", "SI", dd + 273.15);
                double c = rp.Pressure(refrigerant, "Tliq", "SI", dd + 273.15);

                double hc= rp.Enthalpy(refrigerant, "Tvap", "SI", dd + 273.15);
                double hy = rp.Enthalpy(refrigerant, "Tliq", "SI", dd + 273.15);
                double hyc = 0;
                // hyc is the liquid enthalpy at J3, subcooled by s6 when s6 is positive. A
                // negative s6 leaves hyc at 0.
                if (s6 == 0)
                {
                    hyc = rp.Enthalpy(refrigerant, "Pliq", "SI", J3 / 10);
                }else if(s6>0)
                {
                    hyc = rp.Enthalpy(refrigerant, "TP", "SI", J10-s6+273.15, J3 / 10);
                }

                // The pressure moves from b toward c by half the gap, scaled by the enthalpy
                // fraction. Example: when hyc equals hy the fraction is 1 and pp = b + (c - b) /
                // 2, the same midpoint getS5Show uses; when hyc equals hc, pp = b.
                double pp = (hc - hyc) / (hc - hy) * (c - b) / 2 + b;

                // The result is converted back to °C and replaces S10 for the rest of the run.
                dd = rp.Temperature(refrigerant, "Pvap", "SI", pp) - 273.15;
            }
            return dd;
        }

        /// <summary>
        /// 返回J1 Cooling Capacity (W)
        /// 制冷量 冷却液型计算公式
        ///(((1)-(0))*(6))/(39.0)/3600
        ///在这个界面的params最后一项可以获得
        /// </summary>
        /// <returns></returns>
        public int getJ1()
        {
            // A cached J1 is returned at once. The dependencies below must be ready because both
            // branches read J3, J4, J6, J39 and, with the economizer, J8, J9 and J32.
            if (isJ1 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();
            string val = "";
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            double h1 = 0;//吸气焓值
            double entropy1 = 0;//吸气熵值
            double entropy2 = 0;
            double pressure = 0;
            double h2 = 0;
            val = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            var vi9 = Double.Parse(GlobalConst.checkDouble(val));
            // Without the economizer, h1 is the suction enthalpy and h2 the enthalpy at J3 for the
            // suction entropy, and J1 = (h2 − h1) × J6 / J39 / 3600. J39 therefore divides the
            // ideal enthalpy rise, and J6 is multiplied by it and divided by 3600.
            if (s7 == 'N')
            {
                //计算制冷量
                if (s8 > 0.0)
                {
                    h1 = rp.Enthalpy(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    entropy1 = rp.Entropy(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    entropy2 = entropy1;
                    var  temepfreeze = "PS";//2019-09-26cooligprop的改变修改为PS
                    // This call returns a temperature for pressure J3 and the suction entropy,
                    // even though it is stored in a variable named pressure. That temperature is
                    // then used as the T input to the next Enthalpy call.
                    pressure = rp.Temperature(refrigerant, temepfreeze, "SI", J3 / 10, entropy2);
                    h2 = rp.Enthalpy(refrigerant, "TP", "SI", pressure, J3 / 10);
                }
                else
                {
                    h1 = rp.Enthalpy(refrigerant, "Tvap", "SI", s10 + 273.15);
                    entropy1 = rp.Entropy(refrigerant, "Tvap", "SI", s10 + 273.15);
                    entropy2 = entropy1;
                    var temepfreeze = "PS";
                    pressure = rp.Temperature(refrigerant, temepfreeze, "SI", J3 / 10, entropy2);
                    h2 = rp.Enthalpy(refrigerant, "TP", "SI", pressure, J3 / 10);
                }
                //计算制冷量
                J1 = (h2 - h1) * J6 / J39 / 3600;
            }
            else
            {
                //计算制冷量
                if (s8 > 0.0)
                {
                    h1 = rp.Enthalpy(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    entropy1 = rp.Entropy(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    h1 = rp.Enthalpy(refrigerant, "Tvap", "SI", s10 + 273.15);
                    entropy1 = rp.Entropy(refrigerant, "Tvap", "SI", s10 + 273.15);
                }

                //压缩至中间压力
                double hMidIs = rp.Enthalpy(refrigerant, "PS", "SI", J32 / 10, entropy1);
                // First stage: the ideal rise from suction to the intermediate pressure J32 is
                // divided by J39 to give the actual intermediate enthalpy.
                double hMid = (hMidIs - h1) / J39 + h1;

                //补气焓值
                double hEco = 0;
                // The injected stream is taken as Tvap vapor at J8 when s14 is 0, or superheated
                // by s14 at J32 when positive. A negative s14 leaves hEco at 0.
                if (s14 == 0)
                {
                    hEco = rp.Enthalpy(refrigerant, "Tvap", "SI", J8 + 273.15);
                }
                else if (s14 > 0)
                {
                    hEco = rp.Enthalpy(refrigerant, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                }

                //补气与主路混合后压缩至排气压力
                double hMix = (hEco * J9 + hMidIs * J6) / (J9 + J6);
                // Mixing uses the ideal intermediate enthalpy hMidIs, weighted by the flows J6 and
                // J9. Its entropy at J32 then sets the ideal discharge enthalpy at J3, and J39 is
                // applied again to get hDis.
                double sMix = rp.Entropy(refrigerant, "PH", "SI", J32 / 10, hMix);
                double hDisIs = rp.Enthalpy(refrigerant, "PS", "SI", J3 / 10, sMix);
                double hDis = (hDisIs - hMix) / J39 + hMix;
                // The sum of both stages: the first-stage rise times J6, plus the second-stage
                // rise times the combined flow J6 + J9, each divided by 3600.
                J1 = (hMid - h1) * J6 / 3600 + (hDis - hMix) * (J6 + J9) / 3600;
            }
            isJ1 = 1;
            return 1;
        }

        public int getJ01()
        {
            // Without the economizer, the discharge temperature comes from the actual compression
            // enthalpy. With it, the temperature comes from an energy balance that needs J1 and J5
            // first.
            if (isJ01 == 1) return 1;
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            // Any s7 other than 'N' takes the energy balance branch below.
            if (s7 == 'N')
            {
                //计算排气温度
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();

                double h1 = 0;
                double entropy1 = 0;
                if (s8 > 0.0)
                {
                    h1 = rp.Enthalpy(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    entropy1 = rp.Entropy(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    h1 = rp.Enthalpy(refrigerant, "Tvap", "SI", s10 + 273.15);
                    entropy1 = rp.Entropy(refrigerant, "Tvap", "SI", s10 + 273.15);
                }

                // h2 = h1 + (h2s − h1) / J39, the same efficiency form getJ1 uses. The temperature
                // at J3 and h2 is returned in °C.
                double h2s = rp.Enthalpy(refrigerant, "PS", "SI", J3 / 10, entropy1);
                double h2 = (h2s - h1) / J39 + h1;
                J01 = rp.Temperature(refrigerant, "PH", "SI", J3 / 10, h2) - 273.15;
            }
            else
            {
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();
                //计算输入功
                double h2 = 0;
                // Here h2 is the liquid enthalpy at J3 (subcooled by s6 when positive), not a
                // discharge value; a negative s6 leaves it at 0.
                if (s6 == 0)
                {
                    h2 = rp.Enthalpy(refrigerant, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    h2 = rp.Enthalpy(refrigerant, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }

                // The discharge enthalpy is the liquid enthalpy plus (J1 + J5) × 3600 spread over
                // the total flow J6 + J9. The temperature at J3 and that enthalpy, in °C, becomes
                // J01.
                var h1 = (J1 + J5) * 3600 / (J6 + J9) + h2;
                var temepfreeze = "PH";
                J01 = rp.Temperature(refrigerant, temepfreeze, "SI", J3 / 10, h1) - 273.15;
            }

            isJ01 = 1;
            return 1;
        }

        public int getJ2()
        {
            if (isJ2 == 1) return 1;
            if (isJ01 == 0) getJ01();
            J2 = J01;
            // J2 is J01 capped at the limit: 80 when s17 is 'A', otherwise s16. Example: s16 = 90
            // and J01 = 97.3 give J2 = 90, and getJ29 then reports the heat for the 7.3 K drop.
            double tempsomg = 80;
            if (s17 == 'A')
            {
                if (J01 >= tempsomg)
                {
                    J2 = tempsomg;
                }
                else
                {
                    J2 = J01;
                }
            }
            else
            {
                if (J01 >= s16)
                {
                    J2 = s16;
                }
                else
                {
                    J2 = J01;
                }
            }
            isJ2 = 1;
            return 1;
        }

        int isJ3 = 0;//判断是否被赋值过
        /// <summary>
        /// Pressure is scaled by 10 for display and the 5 bar check. Every refprop call that takes
        /// J3 divides it by 10 again.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1) return 1;
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            double presure = rp.Pressure(refrigerant, "Tvap", "SI", s5 + 273.15);
            J3 = presure * 10;
            isJ3 = 1;
            return 1;
        }
        int isJ4 = 0;//判断是否被赋值过
        /// <summary>
        /// Same scaling as getJ3, but taken from s10; J3 / J4 then forms the ratio used in J11, J20
        /// and J40.
        /// </summary>
        public int getJ4()
        {//Refprop计算公式
            if (isJ4 == 1) return 1;
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            var presure = rp.Pressure(refrigerant, "Tvap", "SI", s10 + 273.15);
            J4 = presure * 10;

            isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// J5 = (suction enthalpy − liquid enthalpy) × J6 / 3600. Without the economizer the liquid
        /// is at J3 with s6 subcooling.
        /// </summary>
        public int getJ5()//Refprop计算公式
        {
            if (isJ5 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);

            double t19 = 0;
            // The suction state matches getJ1: superheated by s8 at J4, or the Tvap state at s10
            // when s8 is not positive.
            if (s8 > 0.0)
            {
                t19 = rp.Enthalpy(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                t19 = rp.Enthalpy(refrigerant, "Tvap", "SI", s10 + 273.15);
            }
            var t20 = 0.0;
            // For s6 of zero or below, the Pliq state at J3 is used.
            if (s6 > 0.0)
            {
                t20 = rp.Enthalpy(refrigerant, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                t20 = rp.Enthalpy(refrigerant, "Pliq", "SI", J3 / 10);
            }
            // With the economizer the liquid enthalpy is replaced by the liquid leaving it, at J8
            // + s15 and J3. This is why getJ8 is requested above even when s7 is not 'Y'.
            if (s7 == 'Y')
            {
                //带经济器时取经济器出口液体焓值
                t20 = rp.Enthalpy(refrigerant, "TP", "SI", J8 + s15 + 273.15, J3 / 10);
            }
            // J5 is the numerator of J7 and is added into J12.
            J5 = (t19 - t20) * J6 / 3600;
            isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// J6 = J24 divided by the suction specific volume, so it inherits the J22 × J38 scaling.
        /// J1, J5, J9 and J29 all scale with it.
        /// </summary>
        public int getJ6()//Refprop计算公式
        {
            if (isJ6 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);

            double t17 = 0;
            if (s8 > 0.0)
            {
                t17 = rp.Volume(refrigerant, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                t17 = rp.Volume(refrigerant, "Tvap", "SI", s10 + 273.15);
            }
            // A zero J24 makes every flow-based output zero, and getJ9's bisection never runs.
            J6 = J24 / t17;
            isJ6 = 1;
            return 1;
        }

        public int getJ7()
        {
            if (isJ7 == 1) return 1;
            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();

            // If J1 is 0, double division gives an infinity or NaN and no exception.
            J7 = J5 / J1;
            isJ7 = 1;
            return 1;

        }
        ///检验完毕，不用变动
        /// <summary>
        /// 冷媒回路过热度 Return gas superheat
        /// </summary>
        /// <returns></returns>
        public int getJ8()
        {
            // J8 is assigned inside getJ9, so this getter only makes sure getJ9 has run.
            if (isJ8 == 1) return 1;

            if (isJ9 == 0) getJ9();

            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// 经济器补气量，同时得到补气饱和温度J8和补气压力J32
        /// </summary>
        /// <returns></returns>
        public int getJ9()
        {
            // Requires J3, J4, J6, J10 and J40. It assigns J9, J8 and J32 together, which is why
            // getJ8 and getJ32 only call it.
            if (isJ9 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            double t19 = 0;
            string val;
            // t19 here is the liquid enthalpy entering the economizer at J3, subcooled by s6 when
            // positive.
            if (s6 > 0)
            {
                t19 = rp.Enthalpy(refrigerant, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                t19 = rp.Enthalpy(refrigerant, "Pliq", "SI", J3 / 10);
            }

            // current = J4 / 10 × vi9; Math.Pow(vi9, 1) is vi9 itself. It is the base pressure to
            // which the injection pressure drop is added.
            val = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            var vi9 = Double.Parse(GlobalConst.checkDouble(val));
            var current = J4 / 10 * Math.Pow(vi9, 1);
            val = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            var krif = Double.Parse(GlobalConst.checkDouble(val));
            val = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            var sez = Double.Parse(GlobalConst.checkDouble(val));

            // The outer search bisects the injection flow between 0 and J6 until the bracket is at
            // most 0.5 wide. If J6 is 0.5 or less the loop never runs, hLiq, hInj and tInj stay 0,
            // and the results are J9 = −J6 and J8 = −273.15.
            double flowLow = 0;
            double flowHigh = J6;
            double flowMid = 0;
            double tLow = 0;
            double tHigh = 0;
            double heatIn = 0;
            double tMid = 0;
            double pSat = 0;
            double hInj = 0;
            double heatInj = 0;
            double heatLiq = 0;
            double hLiq = 0;
            double rhoInj = 0;
            double dp = 0;
            double pInj = 0;
            double tLiq = 0;
            double tInj = 0;
            // The reference density is computed once, from the Pvap state at the base pressure,
            // and is reused for every trial flow.
            double rhoMid = 1 / rp.Volume(refrigerant, "Pvap", "SI", current);

            //二分法求补气量
            while (Math.Abs(flowLow - flowHigh) > 0.5)
            {
                // For each trial flow, the inner loop bisects a saturation temperature between s10
                // and s5 (in kelvin) until the bracket is at most 0.1 K wide.
                flowMid = (flowLow + flowHigh) / 2;
                tLow = s10 + 273.15;
                tHigh = s5 + 273.15;
                //二分法求经济器热平衡对应的饱和温度
                while (Math.Abs(tLow - tHigh) > 0.1)
                {
                    // Energy balance: the inlet liquid enthalpy times the total flow is compared
                    // with the injected vapor plus the outgoing liquid. A negative surplus raises
                    // the lower temperature bound, otherwise the upper bound drops.
                    heatIn = t19 * (flowMid + J6);
                    tMid = (tLow + tHigh) / 2;
                    pSat = rp.Pressure(refrigerant, "Tvap", "SI", tMid);
                    if (s14 == 0)
                    {
                        hInj = rp.Enthalpy(refrigerant, "Tvap", "SI", tMid);
                    }
                    else if (s14 > 0)
                    {
                        hInj = rp.Enthalpy(refrigerant, "TP", "SI", tMid + s14, pSat);
                    }
                    heatInj = hInj * flowMid;
                    hLiq = rp.Enthalpy(refrigerant, "TP", "SI", tMid + s15, J3 / 10);
                    heatLiq = hLiq * J6;
                    // The outgoing liquid is taken at tMid + s15 and J3, and the injected vapor at
                    // tMid, superheated by s14 at pSat when s14 is positive.
                    if (heatInj + heatLiq - heatIn < 0)
                    {
                        tLow = tMid;
                    }
                    else
                    {
                        tHigh = tMid;
                    }
                }
                if (S14 == 0)
                {
                    rhoInj = 1 / rp.Volume(refrigerant, "Tvap", "SI", tMid);
                }
                else if (S14 > 0)
                {
                    rhoInj = 1 / rp.Volume(refrigerant, "TP", "SI", tMid + s14, pSat);
                }
                // The pressure drop grows with krif, the injected density and the trial flow, and
                // shrinks with sez and the reference density. The trailing /10 keeps it on
                // refprop's scale, the same as current.
                dp = krif * rhoInj * flowMid / sez / rhoMid / 10;
                pInj = current + dp;
                tLiq = rp.Temperature(refrigerant, "PH", "SI", J3 / 10, hLiq);
                tInj = rp.Temperature(refrigerant, "Pvap", "SI", pInj);
                // If the liquid temperature does not exceed the injection saturation temperature
                // by at least S15, the flow is too high and the upper bound drops; otherwise the
                // lower bound rises.
                if (tLiq - tInj - S15 < 0)
                {
                    flowHigh = flowMid;
                }
                else
                {
                    flowLow = flowMid;
                }
            }
            // The final flow is recomputed from the energy balance with the last hLiq and hInj,
            // not taken from the bisection midpoint. If hInj equals t19, the division gives an
            // infinity.
            J9 = (t19 - hLiq) * J6 / (hInj - t19);
            // J8 is given in °C, and J32 uses the same ×10 scale as J3 and J4.
            J8 = tInj - 273.15;
            J32 = pInj * 10;
            isJ9 = 1;
            return 1;
        }

        /// <summary>
        /// J10 is the Pliq temperature at J3, in °C. Subcooled liquid states elsewhere are taken at
        /// J10 − s6.
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1) return 1;
            if (isJ3 == 0) getJ3();
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            J10 = rp.Temperature(refrigerant, "Pliq", "SI", J3/10) - 273.15;
            isJ10 = 1;
            return 1;
        }

        public int getJ11()
        {
            if (isJ11 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            // The ratio of the two scaled pressures; the ×10 factors cancel.
            J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }

        public int getJ12()
        {
            if (isJ12 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();

            // J12 = J5 + J1 − J29: the heat removed at the discharge limit is subtracted from the
            // sum.
            J12 = J5 - J29 + J1;

            isJ12 = 1;
            return 1;
        }

        /// <summary>
        /// J13 and J14 are both copies of S2.
        /// </summary>
        public int getJ13()
        {
            if (isJ13 == 1) return 1;
            J13 = S2;
            isJ13 = 1;
            return 1;
        }

        public int getJ14()
        {
            if (isJ14 == 1) return 1;
            J14 = S2;
            isJ14 = 1;
            return 1;
        }

        public int getJ15()
        {
            if (isJ15 == 1) return 1;
            J15 = S3;
            isJ15 = 1;
            return 1;
        }

        /// <summary>
        /// Not called from getAllOutIndexs; in a run J16 is only written by isLimited.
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
        /// Sum of the two superheat inputs, for display.
        /// </summary>
        public int getJ17()
        {
            if (isJ17 == 1) return 1;
            J17 = S8 + S9;
            isJ17 = 1;
            return 1;
        }

        //供油温度
        public int getJ18()
        {
            // J18 = J2 − J29 × 6×10⁷ / (J30 × J31 × J28). getJ30 and getJ31 only set their flags,
            // so J30 and J31 hold whatever a caller assigned. A zero in any of the three gives an
            // infinity or NaN.
            if (isJ18 == 1) return 1;
            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
            isJ18 = 1;
            return 1;
        }
        public int getJ19()
        {
            if (isJ19 == 1) return 1;
            if (isJ3 == 0) getJ3();
            // The scaled high-side pressure minus 1.5, in the same ×10 scale as J3.
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }
        /// <summary>
        /// J20 = (J3 / J4)^(1 / J40). With J40's formula this works out to (J3 / J4) × T1 / t2,
        /// where T1 is the suction temperature in kelvin and t2 the ideal discharge temperature
        /// from getJ40.
        /// </summary>
        public int getJ20()//Refprop计算公式
        {
            if (isJ20 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();
            J20 = Math.Pow((J3 / J4), 1 / J40);
            isJ20 = 1;
            return 1;

        }

        /// <summary>
        /// Only marks J21 as done without assigning it. If it runs first in a run, a later getJ21
        /// returns without classifying.
        /// </summary>
        public int getJ21_V1()
        {
            if (isJ21 == 1) return 1;

            isJ21 = 1;
            return 1;
        }

        public int getJ21()
        {
            if (isJ21 == 1) return 1;
            if (isJ20 == 0) getJ20();
            J21 = "L";
            // Classification by J20: below 3.2 gives "H", 4.4 or more gives "L", and values in
            // between give "L、H". Example: J20 = 3.8 gives "L、H".
            if (J20 < 3.2)
            {
                J21 = "H";
            }
            else if (J20 >= 4.4)
            {
                J21 = "L";
            }
            else
            {
                J21 = "L、H";
            }
            isJ21 = 1;
            return 1;
        }

        public int getJ22()
        {
            if (isJ22 == 1) return 1;
            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();
            var val = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            var Vt = Double.Parse(GlobalConst.checkDouble(val));
            // J22 = Vt × J14 / 2960. Example: Vt = 100 gives 100 at J14 = 2960 and 50 at J14 =
            // 1480.
            J22 = Vt * (J14 * 1f / 2960f);
            isJ22 = 1;
            return 1;

        }

        /// <summary>
        /// J23 is the clamped discharge temperature J2, computed again only through the cache.
        /// </summary>
        public int getJ23()
        {
            if (isJ23 == 1) return 1;
            if (isJ2 == 0) getJ2();
            J23 = J2;
            isJ23 = 1;
            return 1;
        }

        public int getJ24()//2. Calculation formula  方法中最主要的计算公式
        {
            if (isJ24 == 1) return 1;
            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();
            // The base volume J22 times the ratio J38 from getJ38, which includes the S3 factor.
            // getJ6 divides this by the suction specific volume to get J6.
            J24 = J22 * J38;
            isJ24 = 1;
            return 1;
        }

        /// <summary>
        /// J25 repeats the flow J6.
        /// </summary>
        public int getJ25()
        {
            if (isJ25 == 1) return 1;
            if (isJ6 == 0) getJ6();
            J25 = J6;
            isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// J26 and J27 are fixed at 0.
        /// </summary>
        public int getJ26()//完成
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
        /// J28 = k × √(J3 − J4), with k read from the product attributes. If J3 is below J4,
        /// Math.Sqrt returns NaN, which carries into J18.
        /// </summary>
        public int getJ28()
        {
            if (isJ28 == 1) return 1;
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            var val = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            var k = Double.Parse(GlobalConst.checkDouble(val));
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            J28 = k * Math.Sqrt((J3 - J4));
            isJ28 = 1;
            return 1;

        }

        //s16 temperature limit getJ2
        public int getJ29()
        {
            // Needs J01 and the flows J6 and J9 because it reports the heat removed between the
            // unclamped discharge temperature and the limit.
            if (isJ29 == 1) return 1;
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();
            double t1 = 0;
            double t17 = 0;
            double tempsome = 80;
            // The limit is 80 when s17 is 'A', otherwise s16. Below the limit J29 is 0. At or
            // above it, the enthalpy drop at J3 between J01 and the limit is multiplied by J6, or
            // by J6 + J9 when S7 is not 'N', and divided by 3600.
            if (s17 == 'A')
            {
                if (J01 >= tempsome)
                {
                    t1 = rp.Enthalpy(refrigerant, "TP", "SI", J01 + 273.15, J3 / 10);
                    t17 = rp.Enthalpy(refrigerant, "TP", "SI", tempsome + 273.15, J3 / 10);
                    if (S7 == 'N')
                    {
                        J29 = (t1 - t17) * J6 / 3600;
                    }
                    else
                    {
                        J29 = (t1 - t17) * (J6 + J9) / 3600;
                    }
                }
                else
                {
                    J29 = 0;
                }
            }
            else
            {
                if (J01 >= s16)
                {
                    t1 = rp.Enthalpy(refrigerant, "TP", "SI", J01 + 273.15, J3 / 10);
                    t17 = rp.Enthalpy(refrigerant, "TP", "SI", s16 + 273.15, J3 / 10);
                    if (S7 == 'N')
                    {
                        J29 = (t1 - t17) * J6 / 3600;
                    }
                    else
                    {
                        J29 = (t1 - t17) * (J6 + J9) / 3600;
                    }
                }
                else
                {
                    J29 = 0;
                }
            }

            isJ29 = 1;
            return 1;
        }

        /// <summary>
        /// getJ30 and getJ31 only set their flags; J30 and J31 keep the values a caller assigned
        /// through the properties.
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
        /// J32 is assigned in getJ9; this only makes sure that has run.
        /// </summary>
        public int getJ32()
        {
            if (isJ32 == 1) return 1;
            if (isJ9 == 0) getJ9();
            isJ32 = 1;
            return 1;

        }

        /// <summary>
        /// J33 to J36 are copies: J8, S14, S15 and J9.
        /// </summary>
        public int getJ33()
        {
            if (isJ33 == 1) return 1;
            if (isJ8 == 0) getJ8();
            J33 = J8;
            isJ33 = 1;
            return 1;
        }

        public int getJ34()
        {
            if (isJ34 == 1) return 1;
            J34 = S14;
            isJ34 = 1;
            return 1;

        }

        public int getJ35()
        {
            if (isJ35 == 1) return 1;
            J35 = S15;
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
        /// J37 = J9 × (injected vapor enthalpy − subcooled liquid enthalpy) / 3600. The vapor is at
        /// J8, superheated by s14 at J32 when s14 is positive, and the liquid at J3.
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            //计算过冷状态下制冷剂单位焓值
            double t17 = 0;
            double t19;
            //计算制冷剂过冷状态下的焓值
            if (s6 > 0)
            {
                t17 = rp.Enthalpy(refrigerant, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                t17 = rp.Enthalpy(refrigerant, "Pliq", "SI", J3 / 10);
            }

            //计算制冷剂过热状态对应的焓值
            t19 = 0;
            if (s14 > 0.0)
            {
                t19 = rp.Enthalpy(refrigerant, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            }
            else
            {
                t19 = rp.Enthalpy(refrigerant, "Tvap", "SI", J8 + 273.15);
            }
            //计算补气量
            J37 = J9 * (t19 - t17) / 3600;
            isJ37 = 1;
            return 1;

        }


        /// <summary>
        /// Declared beside its getter; getAllOutIndexs resets it with the other flags.
        /// </summary>
        private int isJ38 = 0;//是否计算过
        public double getJ038()
        {
            // Factor by S3: 25 gives 0.32, 50 gives 0.44, 75 gives 0.58, and anything else 1.
            // getJ38 multiplies by it, and getJ39 divides it out again.
            double rt = 1;
            if (s3 == 25)
            {
                rt = 0.32;
            }
            else if (s3 == 50)
            {
                rt = 0.44;
            }
            else if (s3 == 75)
            {
                rt = 0.58;
            }

            return rt;
        }

        public int getJ38()
        {

            if (isJ38 == 1) return 1;
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ10 == 0)
                getJ10();
            string val;
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            // The attribute is named after the fluid, for example S13 + "_SPS_Q1". Its text and
            // (s10, s5) go to MathForSELNEZO.getSW5LQ1P1, and the result is the numerator of the
            // ratio.
            val = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            double tempSum = MathForSELNEZO.getSW5LQ1P1(val, s10, s5);
            val = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = Double.Parse(GlobalConst.checkDouble(val));
            //吸气过热10K时的比容和焓值
            double t17 = rp.Volume(refrigerant, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double massFlow = Vt / t17;
            double t19 = rp.Enthalpy(refrigerant, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            //过冷5K时的液体焓值
            double t20 = rp.Enthalpy(refrigerant, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            // The reference value uses the same form as J5: flow / 3600 × enthalpy difference.
            double capacity = massFlow / 3600 * (t19 - t20);
            J38 = tempSum / capacity;
            // Example: with s3 = 50 and a base ratio of 0.9, J38 becomes 0.396. getAllOutIndexs
            // later shows it as 39.6.
            J38 *= getJ038();
            isJ38 = 1;
            return 1;
        }

        /// <summary>
        /// 按S3取J39的修正系数
        /// </summary>
        /// <returns></returns>
        public double getJ039()
        {
            // Factor by S3: 25 gives 0.57, 50 gives 0.62, 75 gives 0.73, and anything else 1.
            double rt = 1;
            if (s3 == 25)
            {
                rt = 0.57;
            }
            else if (s3 == 50)
            {
                rt = 0.62;
            }
            else if (s3 == 75)
            {
                rt = 0.73;
            }

            return rt;
        }

        /// <summary>
        /// J39 divides the ideal enthalpy rise in getJ1 and getJ01, so a smaller J39 raises J1 and
        /// the discharge temperature.
        /// </summary>
        public int getJ39()//Refprop公式
        {
            if (isJ39 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            string s;
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            // The "_SPS_P1" attribute for this fluid, evaluated at (s10, s5), becomes the
            // denominator of the ratio.
            s = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            double tempSum = MathForSELNEZO.getSW5LQ1P1(s, s10, s5);
            s = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = Double.Parse(GlobalConst.checkDouble(s));
            // The ideal discharge state comes from the suction entropy at s10 + 10 K and J4
            // carried to J3; h2 − h1 is the ideal enthalpy rise.
            double t1 = rp.Entropy(refrigerant, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double t2 = rp.Temperature(refrigerant, "PS", "SI", J3 / 10, t1);
            double h2 = rp.Enthalpy(refrigerant, "TP", "SI", t2, J3 / 10);
            double h1 = rp.Enthalpy(refrigerant, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double t17 = rp.Volume(refrigerant, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double massFlow = Vt / t17;
            // Dividing by getJ038 removes the S3 factor from J38, so the reference flow uses the
            // unscaled ratio.
            double t18 = massFlow * J38 / getJ038();
            double t3 = ((h2 - h1) * t18) / 3600;
            // The ideal power (h2 − h1) × flow / 3600 divided by the attribute value, then scaled
            // by getJ039.
            J39 = t3 / tempSum;
            J39 *= getJ039();
            isJ39 = 1;
            return 1;
        }

        private int isJ40 = 0;//是否计算过
        public int getJ40()//Refprop公式
        {
            if (isJ40 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string refrigerant = GlobalConst.getMediaName(s13);
            double t1 = 0;
            // When s8 is 0 the Tvap entropy at s10 is used; when it is positive, the state at s10
            // + s8 and J4 is used. A negative s8 leaves t1 at 0.
            if (s8 == 0)
            {
                t1 = rp.Entropy(refrigerant, "Tvap", "SI", S10 + 273.15);
            }
            else if (s8 > 0)
            {
                t1 = rp.Entropy(refrigerant, "TP", "SI", S10 + s8 + 273.15, J4/10);
            }
            // t2 is the temperature at J3 for the suction entropy, the ideal discharge
            // temperature.
            double t2 = rp.Temperature(refrigerant, "PS", "SI", J3/10, t1);
            // J40 = 1 / (1 − ln(t2 / T1) / ln(J3 / J4)), with T1 = S10 + s8 + 273.15. Example: t2
            // / T1 = 1.2 and J3 / J4 = 4 give 1 / (1 − 0.1823 / 1.3863) ≈ 1.151.
            J40 = 1 / (1D - Math.Log(t2 / (S10 + s8 + 273.15))/ Math.Log(J3 / J4));
            isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// The suction temperature s10 + s8, without the adjustment getJ40 makes for s8 ≤ 0.
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1) return 1;
            J41 = this.s8 + s10;
            isJ41 = 1;
            return 1;
        }

        public int getJ42()
        {
            if (isJ42 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();
            //spsQ1，spsP1，SPTj41，J41值代入计算公式，用作额定工况电流验证数据
            double tempSum = 0;
            string val;
            val = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            tempSum = MathForSELNEZO.getSW5LQ1P1(val, s10, s5);
            //这里的算法修改为英制使用功率为额定工况下的功率
            tempSum = J1 * 2960 / J14;
            val = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            //关联HPS默认参数列表可拿到值SC_J42 回归列表2024-01-24：mathForSELNEZO。getSPTJ41
            J42 = MathForSELNEZO.getSPTJ41(val, tempSum);
            // The base is 400. For models containing 785, 885 or 985 it is S19 when S19 is 380 or
            // 400, and 380 otherwise.
            var tempOrg = 400.0;
            if (s1.IndexOf("785") > -1 || s1.IndexOf("885") > -1 || s1.IndexOf("985") > -1)
            {
                if (s19 == 380 || s19 == 400)
                {
                    tempOrg = s19;
                }
                else
                {
                    tempOrg = 380;
                }
            }

            // At S18 50 the current is scaled by base / S19. At S18 60 the result is also
            // multiplied by 1.1499. Any other S18 leaves the current unscaled.
            if (s18 == 50)//是工频的情况
            {
                J42 = J42 * tempOrg / s19;
            }
            else if (s18 == 60)//变频的情况
            {
                J42 = J42 * tempOrg / s19 * 1.1499;
            }
            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// J80 to J86 return their value on the first call in a run, but 1 on any later call in the
        /// same run. getAllOutIndexs ignores the return values.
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
        /// J87 and J88 copy S14 and S15; both are converted in imperial mode.
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1) return 1;
            J87 = S14;
            isJ87 = 1;
            return 1;
        }

        public int getJ88()
        {
            if (isJ88 == 1) return 1;
            J88 = S15;
            isJ88 = 1;
            return 1;
        }
    }
}
