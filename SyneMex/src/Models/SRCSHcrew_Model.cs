/*
 * Computes the performance of one compressor model at one operating point from user inputs,
 * refrigerant properties obtained through refprop, and model data read from an XML product file. A
 * caller sets the S inputs and iUnitOption, then calls getAllOutIndexs. That method clears the isJ
 * cache flags, replaces S5 and S10 with glide-corrected temperatures, and requests the outputs.
 * Most getJ methods compute their value once per run behind an isJ flag, and first call the getter
 * of every value they read, so dependencies resolve whatever order outputs are requested in. After
 * the inputs are restored, isLimited sets kError and the warning strings and may zero outputs. The
 * results are then converted to imperial units if asked, and rounded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using dorefprop;
using SyneMex.Common;

namespace SyneMex.Models
{
    public class SRCSHcrew_Model
    {
        /// <summary>
        /// Key for every XML lookup in this class. isLimited also compares it with "SS5Crew" to
        /// pick the attribute that holds the current limit.
        /// </summary>
        static string productType = "SRCSHcrew";
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Assigned only by the path constructor. Every product attribute, coefficient string,
        /// current limit and envelope polygon is read through it.
        /// </summary>
        private xmlFileReader xmlReader;

        //传递参数初始化；
        public int iUnitOption;          //公英制选项； 
        /// <summary>
        /// Decimal places for most outputs in the final rounding pass. iRound2 below is used for
        /// pressures, J7, J8, J33, J36, J40 to J42, the echoed inputs and the three reference
        /// values.
        /// </summary>
        private int iRound = 1;        //数字保留有效小数位数；
        private int iRound2 = 2;        //数字保留有效小数位数2；
        /// <summary>
        /// Stored at the start of getAllOutIndexs. Each getter creates a fresh refprop and points
        /// it here, so a getter called on its own before that keeps the field at its default.
        /// </summary>
        private string refpropMainDic;    //RefProp物性计算包主路径；

        //提示信息
        public string strTipsChinese;
        /// <summary>
        /// One message string per language. isLimited clears all six and appends the same warning
        /// to each one, ending with a newline.
        /// </summary>
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        //界面输入参数
        private string s1;
        /// <summary>
        /// S2 is copied into J13 and J14. J14 then drives the speed scaling of displacement in
        /// getJ22 and of power in getJ42.
        /// </summary>
        private int s2;
        /// <summary>
        /// S3 selects the part-load factors returned by getJ038 and getJ039, and is copied into
        /// J15.
        /// </summary>
        private int s3;
        private double s4;
        /// <summary>
        /// s5 is the temperature whose dew pressure gives J3. During getAllOutIndexs it temporarily
        /// holds the glide-corrected value.
        /// </summary>
        private double s5;
        /// <summary>
        /// When positive, liquid enthalpies are taken at J10 minus s6 at pressure J3. Otherwise
        /// saturated liquid at J3 is used, except where a getter tests for exactly 0.
        /// </summary>
        private double s6;
        /// <summary>
        /// getAllOutIndexs and getJ5 test for 'Y', while getJ1, getJ01 and getJ29 test for 'N', so
        /// only these two values give one consistent economizer path.
        /// </summary>
        private char s7;
        /// <summary>
        /// Added to s10 to form the suction temperature. A value above 0 switches suction states
        /// from saturated vapour to superheated vapour at J4.
        /// </summary>
        private double s8;
        /// <summary>
        /// s9 is read only when forming J17 and when echoed as J84.
        /// </summary>
        private double s9;
        /// <summary>
        /// Saturation temperature whose dew pressure gives J4. It is also the lower bound of the
        /// temperature bisection in getJ9.
        /// </summary>
        private double s10;
        private double s11;
        private double s12;
        /// <summary>
        /// Refrigerant code. getMediaName turns it into the fluid name for refprop, and it prefixes
        /// the coefficient keys such as "_SPS_Q1" and "_SPS_P1".
        /// </summary>
        private string s13;
        private double s14;
        /// <summary>
        /// Temperature margin: the economizer outlet liquid is taken s15 above the injection
        /// saturation temperature in getJ9 and getJ5.
        /// </summary>
        private double s15;
        /// <summary>
        /// Manual discharge set point, used by getJ2 and getJ29 whenever s17 is not 'A'.
        /// </summary>
        private double s16;
        /// <summary>
        /// 'A' selects the fixed automatic set point of 80 in getJ2 and getJ29. Any other value
        /// uses S16.
        /// </summary>
        private char s17;
        /// <summary>
        /// Supply frequency for current scaling. getJ42 handles 50 and 60 only, while isLimited
        /// treats every value other than 50 like 60.
        /// </summary>
        private int s18;
        /// <summary>
        /// Voltage used as a divisor in getJ42 and isLimited. A value of 0 gives an infinite
        /// current and limit.
        /// </summary>
        private int s19;
        /// <summary>
        /// When 1, getS5Show and getS10Show return glide-corrected temperatures. Any other value
        /// leaves S5 and S10 as entered.
        /// </summary>
        private int s20;

        //输出项参数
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
        /// <summary>
        /// j80 to j88 hold copies of inputs, taken after S5 and S10 are restored, so they travel
        /// with the results.
        /// </summary>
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
        private double t2Cut;
        private double jetav;
        private double j128;
        private double J22Rated;

        //计算状态参数
        private int isJ1 = 0;
        /// <summary>
        /// Cache flags: 0 means the matching output is not yet computed in this run, and 1 means it
        /// is final. A getter returns at once when its flag is 1.
        /// </summary>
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

        /// <summary>
        /// isLimited sets this to 1 only for the envelope or discharge-temperature violations. The
        /// softer warnings leave it at 0.
        /// </summary>
        public int kError { get; set; } //输入项报错选项；

        //1-界面输入参数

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
        /// <summary>
        /// Reads of S5 in the middle of getAllOutIndexs return the glide-corrected temperature, not
        /// the entered one.
        /// </summary>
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

        //2-输出项参数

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
        public double J38
        {
            get { return j38; }
            set { j38 = value; }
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

        //设计参考值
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
        public double t2c
        {
            get { return t2Cut; }
            set { t2Cut = value; }
        }
        public double Jetav
        {
            get { return jetav; }
            set { jetav = value; }
        }
        public double Jk
        {
            get { return j128; }
            set { j128 = value; }
        }
        public double J22_rated
        {
            get { return J22Rated; }
            set { J22Rated = value; }
        } 

        /// <summary>
        /// Leaves xmlReader unassigned, so getAllOutIndexs and the getters that read product data
        /// need an instance made with the path constructor.
        /// </summary>
        public SRCSHcrew_Model()
        {
        }

        /// <summary>
        /// Creates the XML reader and loads the product file at filePath. Any exception from
        /// loading is rethrown to the caller.
        /// </summary>
        public SRCSHcrew_Model(string filePath)
        {
            try
            {
                xmlReader = new xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception ee)
            {
                throw ee;
            }
        }

        //计算输出项；
        public int getAllOutIndexs(string refpropMD)
        {
            // Stored first, because every getter below builds its refprop object from
            // refpropMainDic.
            refpropMainDic = refpropMD;          //Refprop路径传递；

            //计算状态参数初始化
            isJ1 = 0;
            // All flags are cleared so values cached by an earlier run on this instance are
            // recomputed. Without this, a second call with new inputs would return the old
            // outputs.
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

            // The echo flags are cleared too, so J80 to J88 take this run's inputs.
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

            //按滑移温度修正冷凝温度和蒸发温度后计算
            double t1, t2;   //保存原始工况值；

            // t1 reads the property and t2 the field, which hold the same values. They are put
            // back after the outputs are computed.
            t1 = S5;
            t2 = s10;

            // S5 and S10 are swapped for their glide-corrected values before any output is
            // computed, and every getter below reads them. The original inputs are restored at 717
            // so that J80 to J88 and the range check use the values the user entered.
            S5 = getS5Show();
            // getS10Show leaves J3 and J10 cached from the corrected S5. S5 does not change again
            // before the restore, so every later getter reuses those values.
            S10 = getS10Show();
            // The call order only fixes which outputs are requested. Each getter pulls its own
            // dependencies, so getJ1 already fills J3, J4, J6, J8, J9, J24, J32, J38, J39 and J40
            // before it returns.
            getJ1();                        //压缩机理论输入功率
            getJ01();                       //压缩终点温度
            getJ2();                        //排气温度
            getJ3();                        //排气压力
            getJ4();                        //吸气压力
            getJ5();                        //制冷量
            getJ6();                        //吸气质量流量
            getJ7();                        //性能系数
            getJ10();                       //冷凝压力下饱和液体温度
            getJ11();                       //压比
            getJ12();                       //冷凝器换热量
            getJ13();                       //转速
            getJ14();                       //转速
            getJ15();                       //负荷档位
            getJ17();
            getJ18();                       //供油温度
            getJ19();                       //供油压力
            getJ20();                       //内部容积比
            getJ21();                       //参考内容积比
            getJ22();                       //理论排量
            getJ23();
            getJ24();                       //实际排量
            getJ25();                       //吸气质量流量
            getJ28();
            getJ29();                       //油冷却负荷
            getJ30();
            getJ31();

            // Economizer outputs are requested only when S7 is 'Y'. J8, J9 and J32 may still be
            // filled earlier, because getJ1 and getJ5 call getJ9 whatever S7 is.
            if (s7 == 'Y') //带补气
            {
                getJ8();                    //补气饱和温度
                getJ9();                    //补气质量流量

                getJ32();                   //补气压力
                getJ33();                   //补气温度
                getJ34();
                getJ35();
                getJ36();                   //补气质量流量
                getJ37();                   //补气换热量
            }

            // J38 and J39 are normally already cached by getJ6 and getJ1, so these calls return at
            // once.
            getJ38();                       //参考容积效率
            getJ39();                       //参考等熵效率
            getJ40();                       //参考等熵指数
            getJ41();                       //吸气温度
            // getJ42 turns the cached J1 into a current through the model's SC_J42 data. isLimited
            // later compares the result with the model's current limit.
            getJ42();                       //工作电流估算

            //恢复原始输入项；                
            S5 = t1;
            S10 = t2;

            // These copies are taken after the inputs are restored, so they echo the user's
            // original temperatures rather than the corrected ones.
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            // The limit check runs before unit conversion. Its thresholds (100 for discharge
            // temperature, 5 for pressure difference, 20 for oil temperature) therefore always
            // compare metric values: °C and bar.
            isLimited();      //判断是否超限；                                                  

            //英制单位转换
            if (iUnitOption == 1)
            {
                // Only the listed outputs are converted. Ratios and efficiencies such as J7, J11,
                // J20, J21, J38, J39 and J40 pass through unchanged.
                J5 = GlobalConst.translateUnitOption(0, "2", J5);
                J12 = GlobalConst.translateUnitOption(0, "2", J12);
                J18 = GlobalConst.translateUnitOption(0, "0", J18);
                J22 = GlobalConst.translateUnitOption(0, "4", J22);
                J2 = GlobalConst.translateUnitOption(0, "0", J2);
                J24 = GlobalConst.translateUnitOption(0, "4", J24);
                J6 = GlobalConst.translateUnitOption(0, "5", J6);
                J26 = GlobalConst.translateUnitOption(0, "3", J26);
                J27 = GlobalConst.translateUnitOption(0, "3", J27);
                J28 = GlobalConst.translateUnitOption(0, "3", J28);
                J29 = GlobalConst.translateUnitOption(0, "2", J29);
                J01 = GlobalConst.translateUnitOption(0, "0", J01);
                J8 = GlobalConst.translateUnitOption(0, "0", J8);
                J9 = GlobalConst.translateUnitOption(0, "5", J9);
                J37 = GlobalConst.translateUnitOption(0, "2", J37);
                J19 = GlobalConst.translateUnitOption(0, "101", J19);
                J3 = GlobalConst.translateUnitOption(0, "101", J3);
                J4 = GlobalConst.translateUnitOption(0, "101", J4);
                J32 = GlobalConst.translateUnitOption(0, "101", J32);
                J30 = GlobalConst.translateUnitOption(0, "7", J30);
                J31 = GlobalConst.translateUnitOption(0, "6", J31);
                J17 = GlobalConst.translateUnitOption(0, "8", J17);
                J34 = GlobalConst.translateUnitOption(0, "8", J34);
                J35 = GlobalConst.translateUnitOption(0, "8", J35);
                J87 = GlobalConst.translateUnitOption(0, "8", J87);
                J88 = GlobalConst.translateUnitOption(0, "8", J88);
                J84 = GlobalConst.translateUnitOption(0, "8", J84);
                J83 = GlobalConst.translateUnitOption(0, "8", J83);
                J82 = GlobalConst.translateUnitOption(0, "8", J82);
                J80 = GlobalConst.translateUnitOption(0, "101", J80);
                J86 = GlobalConst.translateUnitOption(0, "101", J86);
                J81 = GlobalConst.translateUnitOption(0, "0", J81);
                J85 = GlobalConst.translateUnitOption(0, "0", J85);
            }

            //保留有效小数位数
            J1 = Math.Round(J1, iRound);
            // Rounding is the last step, so converted values are rounded in their target units.
            // J10 and J16 keep full precision, and J13 to J15 are integers.
            J01 = Math.Round(J01, iRound);
            J11 = Math.Round(J11, iRound);
            J12 = Math.Round(J12, iRound);
            J17 = Math.Round(J17, iRound);
            J18 = Math.Round(J18, iRound);
            // J19, J3, J4 and J32 keep two places, as do J7, J8, J33, J36 and J40 to J42. Most
            // other outputs keep one.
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
            // J38 and J39 are kept as fractions during the calculation and turned into percentages
            // only here. For example, 0.823 becomes 82.3.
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

            // The three reference values are rounded to two places.
            t2Cut = Math.Round(t2Cut, iRound2);
            jetav = Math.Round(jetav, iRound2);
            jetae = Math.Round(jetae, iRound2);

            // The method always returns 1. Limit violations are reported only through kError and
            // the strTips strings.
            return 1;
        }

        //状态参数计算–检查应用限制条件； 
        public void isLimited()
        {
            //1-应用范围超限；
            int num_ss = 0;
            // All six language strings are cleared together so the messages stay parallel in every
            // language.
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            // If no envelope is found for this refrigerant and model, vector is null and the range
            // check is skipped without any warning.
            List<Vector> vector = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (vector != null)
            {
                // The polygon is built from the vertex list returned for this product type,
                // refrigerant code s13 and model s1.
                PolygonHelper ph = new PolygonHelper(vector);

                // The polygon point is (evaporating temperature, condensing temperature), using
                // the restored user inputs.
                bool vectorResult = ph.insidePolygon(new Vector(s10, s5));
                if (vectorResult == false)
                {
                    // num_ss at 1 marks a hard violation. Later warnings are then suppressed, and
                    // the performance outputs are zeroed at the end.
                    num_ss = 1;

                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

            //2-排气温度

            if (J2 > 100)
            {
                // getJ2 caps J2 at 80 in automatic mode, so this branch can fire only with a
                // manual S16 above 100 and J01 above 100.
                num_ss = 1;

                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }

            //3-判断压差
            if (Math.Abs(J3 - J4) < 5)
            {
                // Soft warning: it is added only when no hard violation was found, and it leaves
                // num_ss unchanged, so the outputs are kept. For example, J3 = 12 bar and J4 = 8
                // bar give a difference of 4 and trigger it.
                if (num_ss == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }

            //4-油温低
            if (J18 < 20)
            {
                // Same soft rule for an oil supply temperature below 20 °C. J18 is the capped
                // discharge temperature minus the temperature rise from oil cooling.
                if (num_ss == 0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            //5-工作电流是否超限
            try
            {
                // Looks up this model's TechnicalData attributes. Any exception in the lookup or
                // the loop is swallowed, so the current check is silently skipped.
                Dictionary<string, string> attrDict = xmlReader.getnodeAttrList(
                   "/root/Products/" + productType + "/Product", S1, "TechnicalData", "Chinese");
                string data = "";
                double d = 0;
                // Entries are visited in the dictionary's enumeration order, and empty values are
                // skipped. A key that merely contains "argum6" also matches.
                foreach (KeyValuePair<string, string> parms in attrDict)
                {
                    if (parms.Value != "")
                    {
                        data = parms.Value;
                        // The current limit sits in attribute argum6, or in argum7 for the product
                        // type "SS5Crew". For this class productType is fixed, so argum6 is used.
                        if (((parms.Key.IndexOf("argum6") > -1) && (productType != "SS5Crew")) ||
                           ((parms.Key.IndexOf("argum7") > -1) && (productType == "SS5Crew")))
                        {
                            // The value is expected to look like "x;number[unit]". The text
                            // between ';' and '[' is parsed after converting its decimal format. A
                            // malformed entry throws, the throw is caught, and the check is
                            // skipped.
                            string tmp = data.Split(';')[1];
                            string tmp2 = "";
                            double vv, currentLimit;
                            try
                            {
                                // For example, "a;120[A]" gives tmp = "120[A]" and tmp2 = "120"
                                // before translateToEurope. Without a '[' the Substring call
                                // throws, and the inner catch absorbs it.
                                tmp2 = tmp.Substring(0, tmp.IndexOf("["));
                                tmp2 = GlobalConst.translateToEurope(tmp2);
                                d = double.Parse(tmp2);
                                currentLimit = d;
                                vv = 400;
                                // Models whose name contains 785, 885 or 985 are rated at 380 V,
                                // and their limit stays unscaled at 380 V or 400 V. All other
                                // models are rated at 400 V and scaled to S19. For example, a 100
                                // A limit at 400 V becomes 105 A at S19 = 380.
                                if (S1.IndexOf("785") > -1 || S1.IndexOf("885") > -1 || S1.IndexOf("985") > -1)
                                {
                                    vv = 380;//785 885 985电压380V
                                    if (S18 == 50)
                                    {
                                        if (S19 == 380 || S19 == 400)
                                        {
                                            currentLimit = d;
                                        }
                                        else
                                        {
                                            // For example, d = 100 at S19 = 415 and 50 Hz gives
                                            // round(100 × 380 / 415) = 92.
                                            currentLimit = Math.Round(d * vv / S19, 0);
                                        }
                                    }
                                    else
                                    {
                                        // Any frequency other than 50 takes the 60 Hz branch: the
                                        // voltage-scaled limit is multiplied by 1.1499.
                                        currentLimit = Math.Round(d * vv / S19 * 1.1499, 0);
                                    }
                                }
                                else
                                {
                                    if (S18 == 50)
                                    {
                                        // For example, d = 100 at S19 = 440 gives round(40000 /
                                        // 440) = 91 at 50 Hz, or round(90.91 × 1.1499) = 105 at
                                        // other frequencies.
                                        currentLimit = Math.Round(d * 400 / S19, 0);
                                    }
                                    else
                                    {
                                        currentLimit = Math.Round(d * 400 / S19 * 1.1499, 0);
                                    }
                                }
                                // J42 has already been voltage-scaled in getJ42. An excess adds
                                // only a soft warning, without setting num_ss.
                                if (J42 > currentLimit)
                                {
                                    if (num_ss == 0)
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
                            {
                            }
                            // Only the first matching attribute is used.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            //超限时清零输出项

            if (num_ss == 1)
            {
                // After a hard violation the performance figures are cleared. J13 to J15, J17,
                // J18, J30, J31, J34, J35, J41 and the J80 to J88 echoes keep their values, and
                // J10 is set to 76.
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
                J36 = 0;
                J37 = 0;
                J38 = 0;
                J39 = 0;
                J40 = 0;
                J42 = 0;
            }

            // kError always ends equal to num_ss, so the assignment at 982 is superseded here.
            kError = num_ss;
        }

        //使用平均温度时，按露点与泡点的平均压力求冷凝温度；
        private double getS5Show()
        {
            // Returns S5 unchanged unless S20 is 1. Otherwise the dew and bubble pressures at S5
            // are averaged, and the dew temperature at that pressure is returned. For a pure fluid
            // both pressures match and the result equals S5.
            double ret = S5;
            if (S20 == 1)
            {
                refprop WrObj = new refprop();
                WrObj.mainDirectory = refpropMainDic;

                string mediaName = GlobalConst.getMediaName(S13);
                // Temperatures are in °C, so 273.15 converts to kelvin for refprop, and the result
                // is converted back.
                dynamic pressure1 = WrObj.Pressure(mediaName, "Tvap", "SI", (ret + 273.15));
                dynamic pressure2 = WrObj.Pressure(mediaName, "Tliq", "SI", (ret + 273.15));
                double avgPressure = (pressure1 + pressure2) / 2;
                ret = WrObj.Temperature(mediaName, "Pvap", "SI", avgPressure) - 273.15;
            }
            return ret;
        }

        //使用平均温度时，按蒸发器进口状态求蒸发温度；
        private double getS10Show()
        {
            // Caches J3 and J10 from the already corrected S5. This is why getS5Show has to run
            // first.
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            // ret starts from the current S10, which is still the entered value at this point.
            double ret = S10;
            if (S20 == 1)
            {
                refprop WrObj = new refprop();
                WrObj.mainDirectory = refpropMainDic;
                string mediaName = GlobalConst.getMediaName(S13);
                // The dew and bubble pressures and enthalpies at S10 bound the two-phase range
                // used by the interpolation below.
                dynamic pressure1 = WrObj.Pressure(mediaName, "Tvap", "SI", (ret + 273.15));
                dynamic pressure2 = WrObj.Pressure(mediaName, "Tliq", "SI", (ret + 273.15));
                dynamic enthalpy1 = WrObj.Enthalpy(mediaName, "Tvap", "SI", (ret + 273.15));
                dynamic enthalpy2 = WrObj.Enthalpy(mediaName, "Tliq", "SI", (ret + 273.15));
                dynamic enthalpy3 = 0;
                // When S6 is negative neither branch runs, enthalpy3 stays 0, and the
                // interpolation uses a zero liquid enthalpy.
                if (S6 == 0) enthalpy3 = WrObj.Enthalpy(mediaName, "Pliq", "SI", (J3 / 10));
                else if (S6 > 0) enthalpy3 = WrObj.Enthalpy(mediaName, "TP", "SI", J10 - S6 + 273.15, (J3 / 10));
                // Linear in enthalpy between the dew point (h1, p1) and the bubble point (h2, p2).
                // The result is p1 when enthalpy3 equals h1.
                dynamic avgPressure = (enthalpy1 - enthalpy3) / (enthalpy1 - enthalpy2) * (pressure2 - pressure1) / 2 + pressure1;
                // The factor one half makes avgPressure the mean of the dew pressure p1 and an
                // inlet pressure interpolated at enthalpy3. When enthalpy3 equals h2, this is the
                // plain dew-bubble average used in getS5Show.
                ret = WrObj.Temperature(mediaName, "Pvap", "SI", avgPressure) - 273.15;
            }
            return ret;
        }

        //性能参数
        #region 性能参数

        //1-压缩机理论输入功率
        public int getJ1()
        {
            // J1 is in kW: enthalpy differences from refprop in kJ/kg times mass flows in kg/h,
            // divided by 3600.
            if (isJ1 == 1) return 1;

            // J8 and J32 are filled by getJ9, which needs J6 and J10 first. getJ9 therefore runs
            // here whether or not an economizer is used.
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();

            string data = "";
            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;
            // The fluid name is rebuilt from S13 in every getter and passed to each property call.
            string mediaName = GlobalConst.getMediaName(S13);
            double h1 = 0, e1 = 0, t2 = 0, h2 = 0;
            // vi9 is read and parsed here but is not used later in this method.
            data = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(data));
            // Without an economizer, a single compression runs from suction at J4 to J3 along the
            // suction entropy e1.
            if (S7 == 'N') //无补气
            {
                // A superheat S8 above 0 puts suction at S10 + S8 and the suction pressure.
                // Otherwise suction is taken as saturated vapour at S10.
                if (S8 > 0)
                {
                    h1 = WrObj.Enthalpy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    e1 = WrObj.Entropy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    // t2 is the isentropic discharge temperature at J3, converted back to MPa, and
                    // h2 is the enthalpy there.
                    t2 = WrObj.Temperature(mediaName, "PS", "SI", J3 / 10, e1);
                    h2 = WrObj.Enthalpy(mediaName, "TP", "SI", t2, J3 / 10);
                }
                else
                {
                    h1 = WrObj.Enthalpy(mediaName, "Tvap", "SI", (S10 + 273.15));
                    e1 = WrObj.Entropy(mediaName, "Tvap", "SI", (S10 + 273.15));
                    t2 = WrObj.Temperature(mediaName, "PS", "SI", J3 / 10, e1);
                    h2 = WrObj.Enthalpy(mediaName, "TP", "SI", t2, J3 / 10);
                }
                // Isentropic work divided by isentropic efficiency. For example, a difference of
                // 50 kJ/kg at 3600 kg/h with J39 = 0.5 gives 100 kW.
                J1 = (h2 - h1) * J6 / J39 / 3600;
            }
            else //带补气
            {
                // With an economizer, the suction state is chosen as in the single-stage case, but
                // compression is split at the injection pressure J32.
                if (S8 > 0)
                {
                    h1 = WrObj.Enthalpy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    e1 = WrObj.Entropy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else
                {
                    h1 = WrObj.Enthalpy(mediaName, "Tvap", "SI", S10 + 273.15);
                    e1 = WrObj.Entropy(mediaName, "Tvap", "SI", S10 + 273.15);
                }

                //第一段压缩：吸气压力至补气压力
                h2 = WrObj.Enthalpy(mediaName, "PS", "SI", J32 / 10, e1);
                // For example, h1 = 400, isentropic h2 = 430 and J39 = 0.75 give h2Real = 400 + 30
                // / 0.75 = 440.
                double h2Real = (h2 - h1) / J39 + h1;

                double hInj = 0;
                // Injected vapour is saturated at J8, or superheated by S14 at J32. With a
                // negative S14, hInj stays 0.
                if (S14 == 0) hInj = WrObj.Enthalpy(mediaName, "Tvap", "SI", J8 + 273.15);
                else if (S14 > 0) hInj = WrObj.Enthalpy(mediaName, "TP", "SI", J8 + S14 + 273.15, J32 / 10);

                //补气混合后第二段压缩：补气压力至排气压力
                double hMix = (hInj * J9 + h2 * J6) / (J9 + J6);
                // hMix weights the injected vapour against the isentropic first-stage enthalpy h2.
                // For example, J6 = 900, J9 = 100, h2 = 430 and hInj = 410 give 428.
                double eMix = WrObj.Entropy(mediaName, "PH", "SI", J32 / 10, hMix);
                double h4 = WrObj.Enthalpy(mediaName, "PS", "SI", J3 / 10, eMix);
                double h4Real = (h4 - hMix) / J39 + hMix;
                // Total power adds stage one on J6 and stage two on J6 + J9. Efficiency enters
                // through h2Real and h4Real rather than through a final division by J39.
                J1 = (h2Real - h1) * J6 / 3600 + (h4Real - hMix) * (J6 + J9) / 3600;
            }
            isJ1 = 1;
            return 1;
        }

        //2-压缩终点温度
        public int getJ01()
        {
            if (isJ01 == 1) return 1;

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(S13);

            // Without an economizer, the compression end temperature comes from the
            // efficiency-corrected isentropic end enthalpy.
            if (s7 == 'N')//无补气
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();

                double h1 = 0, e1 = 0;
                if (S8 > 0)
                {
                    h1 = WrObj.Enthalpy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    e1 = WrObj.Entropy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else
                {
                    h1 = WrObj.Enthalpy(mediaName, "Tvap", "SI", S10 + 273.15);
                    e1 = WrObj.Entropy(mediaName, "Tvap", "SI", S10 + 273.15);
                }

                double h2 = WrObj.Enthalpy(mediaName, "PS", "SI", J3 / 10, e1);      //等熵压缩终点焓
                double h2Real = (h2 - h1) / J39 + h1;                                //实际压缩终点焓
                J01 = WrObj.Temperature(mediaName, "PH", "SI", J3 / 10, h2Real) - 273.15;
            }
            else
            {
                // With an economizer, the discharge enthalpy comes from an energy balance: power
                // plus capacity per unit of total flow J6 + J9, added to the condenser-outlet
                // liquid enthalpy.
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();

                double hLiq = 0;
                // hLiq stays 0 when S6 is negative.
                if (S6 == 0) hLiq = WrObj.Enthalpy(mediaName, "Pliq", "SI", J3 / 10);
                else if (S6 > 0) hLiq = WrObj.Enthalpy(mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);

                //能量平衡求排气焓
                double h2 = (J1 + J5) * 3600 / (J6 + J9) + hLiq;
                // For example, J1 = 100 kW, J5 = 300 kW and J6 + J9 = 7200 kg/h place h2 at 400 ×
                // 3600 / 7200 = 200 kJ/kg above hLiq.
                J01 = WrObj.Temperature(mediaName, "PH", "SI", J3 / 10, h2) - 273.15;
            }

            isJ01 = 1;
            return 1;
        }

        //3-排气温度
        public int getJ2()
        {
            // J2 is J01 capped at the set point. With S17 = 'A' and J01 = 95, J2 = 80. With S16 =
            // 90 and J01 = 85, J2 = 85.
            if (isJ2 == 1) return 1;
            if (isJ01 == 0) getJ01();

            // This first assignment is overwritten in both branches below.
            J2 = J01;
            double maxValue = 80;        //最高值不超过80；

            if (s17 == 'A') //自动计算
            {
                if (J01 >= maxValue) J2 = maxValue;
                else J2 = J01;
            }
            else
            {
                if (J01 >= S16) J2 = S16;
                else J2 = J01;
            }

            isJ2 = 1;
            return 1;
        }

        //4-排气压力
        public int getJ3()
        {
            // J3 is the dew pressure at S5, so with S20 = 1 it follows the corrected condensing
            // temperature.
            if (isJ3 == 1) return 1;

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            J3 = WrObj.Pressure(mediaName, "Tvap", "SI", S5 + 273.15);  //冷凝温度对应饱和气态下的绝对压力
            // REFPROP in SI returns MPa, and multiplying by 10 gives bar. All later REFPROP calls
            // divide J3 and J4 by 10 to go back to MPa.
            J3 *= 10; //bar

            isJ3 = 1;
            return 1;
        }

        //5-吸气压力
        public int getJ4()
        {
            // J4 is the dew pressure at S10, in bar. Every later property call divides it by 10.
            if (isJ4 == 1) return 1;

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            J4 = WrObj.Pressure(mediaName, "Tvap", "SI", S10 + 273.15);           //蒸发温度对应饱和气态下的绝对压力
            J4 *= 10;        //bar 

            isJ4 = 1;
            return 1;
        }

        //6-制冷量
        public int getJ5()
        {
            // Capacity in kW is the enthalpy rise from the liquid entering the evaporator to the
            // suction state, times J6 in kg/h divided by 3600.
            if (isJ5 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            // getJ8 forwards to getJ9, so the economizer bisection runs here even when S7 is 'N'.
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();
            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            double h, h2;
            h = 0;
            if (S8 > 0)
            {
                h = WrObj.Enthalpy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);//吸气状态焓
            }
            else
            {
                h = WrObj.Enthalpy(mediaName, "Tvap", "SI", S10 + 273.15);//吸气状态焓
            }

            h2 = 0;
            // Any S6 that is not positive takes saturated liquid at J3.
            if (S6 > 0)
            {
                h2 = WrObj.Enthalpy(mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10); //过冷液体焓
            }
            else
            {
                h2 = WrObj.Enthalpy(mediaName, "Pliq", "SI", J3 / 10);//饱和液体焓
            }

            // With an economizer the liquid leaves the economizer S15 above J8. This replaces the
            // condenser-outlet enthalpy chosen above.
            if (S7 == 'Y')
            {
                h2 = WrObj.Enthalpy(mediaName, "TP", "SI", J8 + S15 + 273.15, J3 / 10);  //经济器出口液体焓
            }

            // For example, h = 410, h2 = 250 and J6 = 3600 kg/h give J5 = 160 kW.
            J5 = (h - h2) * J6 / 3600;
            isJ5 = 1;
            return 1;
        }

        //7-吸气质量流量
        public int getJ6()
        {
            // Suction mass flow is the actual displacement J24 divided by the suction specific
            // volume. For example, J24 = 500 and c = 0.05 give 10000.
            if (isJ6 == 1) return 1;

            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            double c = 0;
            if (S8 > 0)
            {
                c = WrObj.Volume(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);     //吸气状态比容
            }
            else
            {
                c = WrObj.Volume(mediaName, "Tvap", "SI", S10 + 273.15);                 //蒸发温度下饱和气体比容
            }
            // The chain getJ6 to getJ24 to getJ38 never comes back to getJ6, so this dependency
            // order ends.
            J6 = J24 / c;

            isJ6 = 1;
            return 1;
        }

        //8-性能系数
        public int getJ7()
        {
            if (isJ7 == 1) return 1;

            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();
            // For example, J5 = 300 kW and J1 = 100 kW give a COP of 3. J1 = 0 gives infinity or
            // NaN.
            J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }

        //9-补气饱和温度（由getJ9计算）
        public int getJ8()
        {
            if (isJ8 == 1) return 1;

            // J8 is assigned inside getJ9. This getter only ensures getJ9 has run, then sets its
            // own flag.
            if (isJ9 == 0) getJ9();
            isJ8 = 1;
            return 1;
        }

        //10-补气质量流量、补气饱和温度、补气压力
        public int getJ9()
        {
            // Solves for the injection flow, injection saturation temperature and injection
            // pressure together, using two nested bisections on the refrigerant state.
            if (isJ9 == 1) return 1;

            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            double hLiq = 0;
            if (S6 > 0)
            {
                hLiq = WrObj.Enthalpy(mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);   //冷凝器出口过冷液体焓
            }
            else
            {
                hLiq = WrObj.Enthalpy(mediaName, "Pliq", "SI", J3 / 10);
            }

            // The base injection pressure is J4 scaled by the model value vi9. double.Parse throws
            // if the cleaned text is not a number.
            string data = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(data));
            // Raising to the power 1 leaves the base pressure equal to J4 times vi9, in MPa.
            double pInjBase = J4 / 10 * Math.Pow(vi9, 1);           //补气口基准压力
            // krif and sez come from the product data. sez and vBase are divisors in dp, so a zero
            // value makes the pressure rise infinite.
            data = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double krif = double.Parse(GlobalConst.checkDouble(data));
            data = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double sez = double.Parse(GlobalConst.checkDouble(data));

            // The outer bisection brackets the injection flow between 0 and the suction flow J6,
            // and stops once the bracket is within 0.5 kg/h.
            double mLow = 0, mHigh = J6, mInj = 0;
            double tLow = 0, tHigh = 0, hBalance = 0, tMid = 0, pMid = 0, hInj = 0, qInj = 0, qSuc = 0, hMix = 0;
            double vInj = 0, dp = 0, pInj = 0, tMix = 0, tInj = 0;
            double vBase = WrObj.Volume(mediaName, "Pvap", "SI", pInjBase);

            // If J6 is 0.5 kg/h or less, the loop does not run and J9 is computed from the initial
            // zero values.
            while (Math.Abs(mLow - mHigh) > 0.5)
            {   //二分法求补气质量流量
                mInj = (mLow + mHigh) / 2;
                // The inner bisection brackets the intermediate saturation temperature between the
                // evaporating and condensing temperatures in kelvin, to within 0.1 K.
                tLow = S10 + 273.15;
                tHigh = S5 + 273.15;
                while (Math.Abs(tLow - tHigh) > 0.1)
                {   //二分法求经济器中间温度
                    // The inner loop finds the temperature at which the injected vapour plus the
                    // economizer-outlet liquid carry the same enthalpy as the total liquid flow
                    // entering.
                    hBalance = hLiq * (mInj + J6);
                    tMid = (tLow + tHigh) / 2;
                    pMid = WrObj.Pressure(mediaName, "Tvap", "SI", tMid);
                    // With a negative S14, hInj and vInj stay 0, and tMid + S14 is never used.
                    if (S14 == 0) hInj = WrObj.Enthalpy(mediaName, "Tvap", "SI", tMid);
                    else if (S14 > 0) hInj = WrObj.Enthalpy(mediaName, "TP", "SI", tMid + S14, pMid);
                    qInj = hInj * mInj;
                    // This hMix is the economizer-outlet liquid at tMid + S15 and J3. It is not
                    // the mixing enthalpy of getJ1.
                    hMix = WrObj.Enthalpy(mediaName, "TP", "SI", tMid + S15, J3 / 10);     //经济器出口液体焓
                    qSuc = hMix * J6;
                    // If the outgoing enthalpy falls short of the incoming total, tMid is too low,
                    // so the lower bound moves up.
                    if (qInj + qSuc - hBalance < 0) tLow = tMid;
                    else tHigh = tMid;
                }
                if (S14 == 0) vInj = WrObj.Volume(mediaName, "Tvap", "SI", tMid);
                else if (S14 > 0) vInj = WrObj.Volume(mediaName, "TP", "SI", tMid + S14, pMid);
                // The pressure rise across the injection port grows with injected volume flow. It
                // is scaled by the model constants krif and sez against the base volume, and the
                // division by 10 puts it in MPa.
                dp = krif * vInj * mInj / sez / vBase / 10;
                // pInj is in MPa, and dp is the pressure rise from the injected volume flow.
                pInj = pInjBase + dp;
                tMix = WrObj.Temperature(mediaName, "PH", "SI", J3 / 10, hMix);
                tInj = WrObj.Temperature(mediaName, "Pvap", "SI", pInj);
                // The flow is raised until the liquid leaving the economizer is no longer S15
                // above the injection saturation temperature.
                if (tMix - tInj - S15 < 0) mHigh = mInj;
                else mLow = mInj;
            }

            // J9 is recomputed from the last enthalpies as a closed-form economizer balance, not
            // taken from mInj.
            J9 = (hLiq - hMix) * J6 / (hInj - hLiq);
            // For example, hLiq = 250, hMix = 200, hInj = 400 and J6 = 9000 give J9 = 50 × 9000 /
            // 150 = 3000. J8 and J32 take the last tInj and pInj, converted to °C and bar.
            J8 = tInj - 273.15;
            J32 = pInj * 10;

            isJ9 = 1;
            return 1;
        }

        //11-冷凝压力下饱和液体温度
        public int getJ10()
        {
            if (isJ10 == 1) return 1;

            if (isJ3 == 0) getJ3();
            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            // This is the bubble temperature at the condensing pressure. It equals S5 for a pure
            // fluid and lies below it for a glide blend, and subcooled liquid is taken S6 below
            // it.
            J10 = WrObj.Temperature(mediaName, "Pliq", "SI", J3 / 10) - 273.15;

            isJ10 = 1;
            return 1;
        }

        //12-压比
        public int getJ11()
        {
            if (isJ11 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            // For example, J3 = 12 bar and J4 = 3 bar give a pressure ratio of 4.
            J11 = J3 / J4;                //压比

            isJ11 = 1;
            return 1;
        }

        //13-冷凝器换热量
        public int getJ12()
        {
            if (isJ12 == 1) return 1;

            // For example, J5 = 300 kW, J1 = 100 kW and J29 = 20 kW give J12 = 380 kW.
            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();
            // Condenser load is the refrigerating capacity plus power, minus the heat removed by
            // the oil cooler.
            J12 = J5 - J29 + J1;         //冷凝器换热量＝制冷量－油冷却负荷＋压缩机理论输入功率
            isJ12 = 1;
            return 1;
        }

        //14-转速
        public int getJ13()
        {
            if (isJ13 == 1) return 1;

            // J13 and J14 both copy S2.
            J13 = S2;

            isJ13 = 1;
            return 1;
        }

        //15-转速
        public int getJ14()
        {
            if (isJ14 == 1) return 1;

            J14 = S2;

            isJ14 = 1;
            return 1;
        }

        //16-负荷档位
        public int getJ15()
        {
            if (isJ15 == 1) return 1;

            // J15 copies S3 without any check against the 25, 50 and 75 load steps.
            J15 = S3;

            isJ15 = 1;
            return 1;
        }

        //17
        public int getJ16()
        {
            if (isJ16 == 1) return 1;
            if (isJ15 == 0) getJ15();

            // J16 is fixed at 100, whatever J15 is.
            J16 = 100;
            isJ16 = 1;
            return 1;
        }

        //18
        public int getJ17()
        {
            if (isJ17 == 1) return 1;

            // J17 is the sum of S8 and S9 and needs no property call.
            J17 = S8 + S9;

            isJ17 = 1;
            return 1;
        }

        //19-供油温度
        public int getJ18()
        {
            if (isJ18 == 1) return 1;

            // For example, J2 = 80, J29 = 10 and J30 × J31 × J28 = 3 × 10^7 give J18 = 80 − 20 =
            // 60. J29 = 0 leaves J18 equal to J2.
            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            // The oil supply temperature is the capped discharge temperature minus the temperature
            // rise that oil flow J28 absorbs from load J29. J30 and J31 act as oil property
            // factors. Their getters assign nothing, so they keep whatever value they already had.
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28);

            isJ18 = 1;
            return 1;
        }

        //20-供油压力
        public int getJ19()
        {
            if (isJ19 == 1) return 1;

            // The oil supply pressure is the discharge pressure minus a fixed 1.5 bar. For
            // example, 12 bar gives 10.5.
            if (isJ3 == 0) getJ3();
            J19 = J3 - 1.5;

            isJ19 = 1;
            return 1;
        }

        //21-内部容积比
        public int getJ20()
        {
            if (isJ20 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();

            // The built-in volume ratio is the pressure ratio raised to 1/J40. For example, a
            // ratio of 4 with J40 = 1.2 gives about 3.17.
            J20 = Math.Pow(J3 / J4, 1 / J40);

            isJ20 = 1;
            return 1;
        }

        //22-参考内容积比
        public int getJ21()
        {
            if (isJ21 == 1) return 1;

            if (isJ20 == 0) getJ20();
            // The initial value 5 is always overwritten. Below 3.8 the reference ratio is 3.2,
            // otherwise it is 4.4.
            J21 = 5;
            if (J20 < 3.8) J21 = 3.2;
            else J21 = 4.4;

            isJ21 = 1;
            return 1;
        }

        //23-理论排量
        public int getJ22()
        {
            if (isJ22 == 1) return 1;

            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();

            // Vt is read per model. double.Parse throws if the text is not numeric, and nothing in
            // getAllOutIndexs catches it.
            string data = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");
            double vt = double.Parse(GlobalConst.checkDouble(data));

            // Vt is scaled linearly from 2960 rpm. For example, 1480 rpm gives half of Vt.
            J22 = vt * (J14 * 1.0f / 2960.0f);   //按转速折算

            isJ22 = 1;
            return 1;
        }

        //24
        public int getJ23()
        {
            if (isJ23 == 1) return 1;

            if (isJ2 == 0) getJ2();

            // J23 copies the capped discharge temperature J2.
            J23 = J2;
            isJ23 = 1;
            return 1;
        }

        //25-实际排量
        public int getJ24()
        {
            if (isJ24 == 1) return 1;
            // For example, a theoretical displacement of 500 with J38 = 0.9 gives J24 = 450.
            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();

            J24 = J22 * J38;              //理论排量 × 容积效率

            isJ24 = 1;
            return 1;
        }

        //26-吸气质量流量
        public int getJ25()
        {
            if (isJ25 == 1) return 1;

            if (isJ6 == 0) getJ6();

            // J25 copies the suction mass flow J6.
            J25 = J6;

            isJ25 = 1;
            return 1;
        }

        //27-产品工作电压
        public int getJ26()
        {
            if (isJ26 == 1) return 1;

            // J26 and J27 are always 0, and these getters are not called by getAllOutIndexs.
            J26 = 0;

            isJ26 = 1;
            return 1;
        }

        //28-频率
        public int getJ27()
        {
            if (isJ27 == 1) return 1;

            J27 = 0;

            isJ27 = 1;
            return 1;
        }

        //29-按压差计算
        public int getJ28()
        {
            if (isJ28 == 1) return 1;

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(S13);

            // kk is a per-model coefficient. For example, kk = 10 with J3 − J4 = 9 bar gives J28 =
            // 30.
            string k = xmlReader.getProductAttribute(productType + "/Product", S1, "k");
            double kk = double.Parse(GlobalConst.checkDouble(k));
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            // The oil flow goes with the square root of the pressure difference in bar. If J3 is
            // lower than J4, the result is NaN.
            J28 = kk * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }

        //30-油冷却负荷
        public int getJ29()
        {
            if (isJ29 == 1) return 1;

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);

            // J01 must be computed first, because the oil load depends on how far the uncapped
            // compression end temperature exceeds the set point.
            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();
            double a = 0;
            double c = 0;
            // k is the automatic discharge set point. It must match maxValue in getJ2, otherwise
            // the oil load and the reported discharge temperature would diverge.
            double k = 80;      //排气温度设定值

            if(s17 == 'A')
            {
                // The oil load is the enthalpy drop of the discharge gas from J01 to the set point
                // at J3, times the mass flow. For example, a − c = 20 kJ/kg and J6 = 7200 kg/h
                // give 40 kW.
                if (J01 >= k)  //排气温度设定值
                {
                    a = WrObj.Enthalpy(mediaName, "TP", "SI", J01 + 273.15, J3 / 10);
                    c = WrObj.Enthalpy(mediaName, "TP", "SI", k + 273.15, J3 / 10);

                    // With an economizer the whole mixed flow is cooled from J01 down to the set
                    // point.
                    if (S7 == 'N')  //无补气
                        J29 = (a - c) * J6 / 3600;
                    else
                        J29 = (a - c) * (J6 + J9) / 3600;  //带补气
                }
                else
                    J29 = 0;
            }
            else
            {
                // Manual mode uses S16 as the set point, the same cap getJ2 applies to J2.
                if (J01 >= S16)  //排气温度设定值
                {
                    a = WrObj.Enthalpy(mediaName, "TP", "SI", J01 + 273.15, J3 / 10);
                    c = WrObj.Enthalpy(mediaName, "TP", "SI", S16 + 273.15, J3 / 10);

                    if (S7 == 'N')  //无补气
                        J29 = (a - c) * J6 / 3600;
                    else
                        J29 = (a - c) * (J6 + J9) / 3600;  //带补气
                }
                else
                    J29 = 0;
            }

            isJ29 = 1;
            return 1;
        }

        //31
        public int getJ30()
        {
            if (isJ30 == 1) return 1;

            isJ30 = 1;
            return 1;
        }

        //32
        public int getJ31()
        {
            if (isJ31 == 1) return 1;

            isJ31 = 1;
            return 1;
        }

        //33-补气压力（由getJ9计算）
        public int getJ32()
        {
            if (isJ32 == 1) return 1;

            // J32, in bar, is assigned inside getJ9. This getter only ensures getJ9 has run.
            if (isJ9 == 0) getJ9();
            isJ32 = 1;
            return 1;
        }

        //34-补气温度
        public int getJ33()
        {
            if (isJ33 == 1) return 1;

            if (isJ8 == 0) getJ8();

            // J33 copies the injection saturation temperature J8.
            J33 = J8;

            isJ33 = 1;
            return 1;
        }

        //35
        public int getJ34()
        {
            if (isJ34 == 1) return 1;

            // J34 and J35 copy S14 and S15 unchanged.
            J34 = S14;

            isJ34 = 1;
            return 1;
        }

        //36
        public int getJ35()
        {
            if (isJ35 == 1) return 1;

            J35 = S15;

            isJ35 = 1;
            return 1;
        }

        //37-补气质量流量
        public int getJ36()
        {
            if (isJ36 == 1) return 1;

            if (isJ9 == 0) getJ9();

            // J36 copies the injection mass flow J9.
            J36 = J9;

            isJ36 = 1;
            return 1;
        }

        //38-补气换热量
        public int getJ37()
        {
            if (isJ37 == 1) return 1;

            // Economizer heat is the injection flow J9 times the enthalpy gain from
            // condenser-outlet liquid to injected vapour, in kW.
            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            double a = 0;
            double c;

            if (S6 > 0)
            {
                a = WrObj.Enthalpy(mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);             
            }
            else
            {
                a = WrObj.Enthalpy(mediaName, "Pliq", "SI", J3 / 10);              //过冷度＝0
            }

            c = 0;
            // Here any S14 that is not positive takes saturated vapour at J8.
            if (S14 > 0)
            {
                c = WrObj.Enthalpy(mediaName, "TP", "SI", J8 + S14 + 273.15, J32 / 10);           //补气状态焓  
            }
            else
            {
                c = WrObj.Enthalpy(mediaName, "Tvap", "SI", J8 + 273.15);           //补气饱和温度下的焓    
            }
            // For example, J9 = 3600 kg/h and c − a = 150 kJ/kg give J37 = 150 kW.
            J37 = J9 * (c - a) / 3600;

            isJ37 = 1;
            return 1;
        }

        //计算因子：参考容积效率
        public double getJ038()
        {
            // Scales the reference volumetric efficiency. Any S3 other than 25, 50 or 75,
            // including 100, gives the full-load factor 1.
            double z = 1;
            if (S3 == 25) z = 0.32;
            else if (S3 == 50) z = 0.44;
            else if (S3 == 75) z = 0.58;
            return z;
        }

        //参考容积效率
        public int getJ38()
        {
            if (isJ38 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();
            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            double a = 0;
            // The coefficient string is keyed by S13 plus "_SPS_Q1". getSW5LQ1P1 evaluates it at
            // S10 and S5, and its result a is used as the catalogue capacity in kW.
            string dblCoef = xmlReader.getProductAttribute(productType + "/Product", S1, S13 + "_SPS_Q1");
            a = MathForSELNEZO.getSW5LQ1P1(dblCoef, S10, S5);      //额定制冷量

            string data = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");
            double vt = double.Parse(GlobalConst.checkDouble(data));

            // Fixed reference state: suction 10 K above S10 at J4 and liquid 5 K below J10 at J3,
            // whatever S8 and S6 are.
            double v = WrObj.Volume(mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double p = vt / v; //kg/h
            double h1 = WrObj.Enthalpy(mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10); //kJ/kg
            double h2 = WrObj.Enthalpy(mediaName, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            double m = p / 3600 * (h1 - h2); //kW
            // For example, a = 90 kW and m = 100 kW give 0.9, which getJ038 then scales. At S3 =
            // 50 it becomes 0.396.
            J38 = a / m;
            J38 *= getJ038();

            isJ38 = 1;
            return 1;
        }

        //计算因子：参考等熵效率
        public double getJ039()
        {
            // Scales the reference isentropic efficiency. Any S3 other than 25, 50 or 75 gives 1.
            double z = 1;
            if (S3 == 25) z = 0.57;
            else if (S3 == 50) z = 0.62;
            else if (S3 == 75) z = 0.73;
            return z;
        }

        //参考等熵效率
        public int getJ39()
        {
            if (isJ39 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            double a = 0;

            // The "_SPS_P1" coefficients are evaluated at S10 and S5 and used as the catalogue
            // input power in kW.
            string dblCoef = xmlReader.getProductAttribute(productType + "/Product", S1, S13 + "_SPS_P1");
            a = MathForSELNEZO.getSW5LQ1P1(dblCoef, S10, S5);      //额定输入功率

            string data = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");  //额定排量

            double vt = double.Parse(GlobalConst.checkDouble(data));

            // Uses the same fixed 10 K superheat suction state as getJ38, so J38 and J39 share one
            // reference point.
            double e1 = WrObj.Entropy(mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double t2 = WrObj.Temperature(mediaName, "PS", "SI", J3 / 10, e1);
            double h2 = WrObj.Enthalpy(mediaName, "TP", "SI", t2, J3 / 10); //等熵压缩终点焓
            double h1 = WrObj.Enthalpy(mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10); //kJ/kg
            double v = WrObj.Volume(mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double p = vt / v;
            // J38 is divided by its load factor again, so the mass flow here reflects full load
            // before the efficiency factor is applied.
            double m = p * J38 / getJ038();
            // For example, power = 80 kW and a = 100 kW give 0.8. At S3 = 50 this becomes 0.8 ×
            // 0.62 = 0.496.
            double power = (h2 - h1) * m / 3600; //kW

            // The isentropic efficiency is the isentropic power divided by the catalogue input
            // power, times the part-load factor from getJ039.
            J39 = power / a;  
            J39 *= getJ039();

            isJ39 = 1;
            return 1;
        }

        //41-参考等熵指数
        public int getJ40()
        {
            if (isJ40 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();

            refprop WrObj = new refprop();
            WrObj.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(S13);
            double a = 0;
            // Suction entropy is taken at saturation when S8 is 0, or superheated at S10 + S8. A
            // negative S8 leaves a = 0.
            if (S8 == 0)
            {
                a = WrObj.Entropy(mediaName, "Tvap", "SI", S10 + 273.15);
            }
            else if (S8 > 0)
            {
                a = WrObj.Entropy(mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
            }
            double t1 = WrObj.Temperature(mediaName, "PS", "SI", J3 / 10, a);
            // Solves T2/T1 = (p2/p1)^((n−1)/n) for n. For example, a pressure ratio of 4 and a
            // temperature ratio of 1.26 give 1 / (1 − 0.2311 / 1.3863) ≈ 1.2.
            J40 = 1 / (1 - Math.Log(t1 / (S10 + S8 + 273.15)) / Math.Log(J3 / J4));

            isJ40 = 1;
            return 1;
        }

        //42-吸气温度
        public int getJ41()
        {
            if (isJ41 == 1) return 1;

            // The suction temperature is S10 plus S8, so during a run it uses the corrected S10.
            J41 = S8 + S10;

            isJ41 = 1;
            return 1;
        }

        //43-工作电流估算
        public int getJ42()
        {
            if (isJ42 == 1) return 1;

            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();

            double regularValue = 0;
            string data = xmlReader.getProductAttribute(productType + "/Product", S1, S13 + "_SPS_P1");
            // This catalogue power is overwritten on the next line, so the current is estimated
            // from J1 scaled to 2960 rpm.
            regularValue = MathForSELNEZO.getSW5LQ1P1(data, S10, S5);

            regularValue = J1 * 2960.0f / J14;  //折算到额定转速的功率
            // getSPTJ41 maps the rated-speed power regularValue to a current through the model's
            // SC_J42 data. For example, J1 = 50 kW at J14 = 1480 gives 100 kW.
            data = xmlReader.getProductAttribute(productType + "/Product", S1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(data, regularValue);

            // v is the base voltage the current is scaled from. For example, v = 400 and S19 = 380
            // turn 100 A into about 105.3 A at 50 Hz and about 121.0 A at 60 Hz.
            double v = 400;
            // For the 785, 885 and 985 models, the base voltage is S19 itself at 380 or 400 V, so
            // the 50 Hz factor becomes 1. At other voltages it is 380. All other models use 400.
            if (S1.IndexOf("785") > -1 || S1.IndexOf("885") > -1 || S1.IndexOf("985") > -1)
            {
                if (S19 == 380 || S19 == 400)
                {
                    v = S19;
                }
                else
                {
                    v = 380; //785 885 985电压380V
                }
            }

            // Frequencies other than 50 or 60 leave J42 without voltage scaling.
            if (S18 == 50) J42 = J42 * v / S19;
            else if (S18 == 60) J42 = J42 * v / S19 * 1.1499;

            isJ42 = 1;
            return 1;
        }
        #endregion

        #region 需要传递的参数
        /// <summary>
        /// Each echo getter copies one input into an output once per run. In imperial mode J82 to
        /// J84, J87 and J88 use the same conversion code as J17, J34 and J35.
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
