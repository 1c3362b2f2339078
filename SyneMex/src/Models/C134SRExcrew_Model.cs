/*
 * Computes the operating performance of one compressor model for a chosen refrigerant from the
 * S1–S20 inputs, using refprop fluid properties and per-model coefficients read from an XML
 * product file. getAllOutIndexs is the entry point. It clears the isJ cache flags and may swap the
 * condensing and evaporating temperatures for glide-adjusted values. It then calls the getJ
 * getters; before computing, each getter calls any getter it depends on whose flag is still 0,
 * then stores its result in a J field and sets its own flag. After restoring the original
 * temperatures it copies selected inputs into J80–J88, runs isLimited to check the application
 * envelope and build the warning texts, converts to imperial units when asked, and rounds. All
 * calculation state lives in instance fields, so the results of a run stay in place until the next
 * getAllOutIndexs resets the flags and recomputes.
 */
using SyneMex.Common;
using System;
using System.Collections.Generic;

namespace SyneMex.Models
{
    public class C134SRExcrew_Model
    {
        /// <summary>
        /// Every XML lookup builds its node path from this value. isLimited also compares it with
        /// "SS5Crew" to choose which TechnicalData attribute holds the current limit.
        /// </summary>
        private static string productType = "C134SRExcrew";
        string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Only the path constructor sets this reader. Every getter that reads product attributes
        /// (vi9, krif, sez, Vt, k, the _SPS_ maps, SC_J42) and the checks in isLimited call through
        /// it, so an instance built with the parameterless constructor cannot run those
        /// calculations.
        /// </summary>
        xmlFileReader xmlReader;
        /// <summary>
        /// These are the decimal places used in the final rounding of getAllOutIndexs: iRound (1)
        /// for most results and iRound2 (2) for the ones listed with it there, such as J3, J4, J7
        /// and J80–J88.
        /// </summary>
        int iRound = 1;
        int iRound2 = 2;
        /// <summary>
        /// isLimited sets this to 1 when the operating point is outside the envelope or J2 exceeds
        /// 100. Otherwise it stays 0; the softer warnings never change it.
        /// </summary>
        public int kError = 0;


        public int iUnitOption = 0;                //0 为标准单位 1为英制单位 
        private string s1;                          //压缩机型号
        private int s2;                             //频率
        private int s3;                             //运行负载
        private double s4;                          //过冷度
        private double s5;                          //冷凝温度
        private double s6;                          //过冷末期温差
        private char s7;                            //是否有补气 N/Y
        private double s8;                          //过热度
        private double s9;                          //管道损失
        private double s10;                         //蒸发温度
        private double s11;                          //管道系数
        private double s12;                         //换热器热端温差
        private string s13;                         //制冷剂
        private double s14;                         //补气路过热度
        private double s15;                         //压缩机排气到冷凝器的过热度
        private double s16;                         //一次补气情况下的冷凝器出口温度
        private char s17;                           //一次补气法：A级补气还是B级补气
        private int s18;                            //电源频率Hz
        private int s19;                            //电源电压V
        private int s20;                            //补气路是否有效
        /// <summary>
        /// These fields hold the calculation results behind the J properties of the same name. Each
        /// is written by its getJ getter, and most of those getters are guarded by the isJ flag of
        /// the same number below.
        /// </summary>
        private double j1, j01, j2, j3, j4, j5, j6, j7, j8, j9, j10, j11, j12;
        private int j13, j14, j15;
        private double j16, j17, j18, j19, j20, j21, j22, j23, j24, j25, j26, j27, j28, j29, j30, j31, j32, j33, j34, j35, j36, j37, j38, j39, j40, j41, j42;
        private double j80, j81, j82, j83, j84, j85, j86, j87, j88;
        /// <summary>
        /// These back J1iso, Jetae, t2c, Jetav, Jk and J22_rated. Of these, getAllOutIndexs only
        /// rounds t2c, Jetav and Jetae.
        /// </summary>
        private double j1iso, jetae, jt2c, jetav, jk, j22Rated;

        #region 缓存值
        /// <summary>
        /// A flag is 1 once its getter has stored a result in the current run. While the flag is
        /// set, the getter returns at once, so every dependency is evaluated once per run.
        /// getAllOutIndexs puts all flags back to 0 before it calculates.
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


        public C134SRExcrew_Model()
        {

        }
        //传递xml
        public C134SRExcrew_Model(String filePath)
        {
            // The product XML is loaded once here. A failure in xfInit is rethrown, so
            // construction either succeeds with a loaded reader or fails outright.
            try
            {
                xmlReader = new xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region 输入
        /// <summary>
        /// 型号
        /// </summary>
        public string S1
        {
            // S1 is the model key for every getProductAttribute call, for the envelope lookup and
            // for the TechnicalData lookup in isLimited.
            get
            {
                return s1;
            }
            set
            {
                s1 = value;
            }
        }
        /// <summary>
        /// 频率
        /// </summary>
        public int S2
        {
            get
            {
                return s2;
            }
            set
            {
                s2 = value;
            }
        }
        /// <summary>
        /// 负载
        /// </summary>
        public int S3
        {
            get
            {
                return s3;
            }
            set
            {
                s3 = value;
            }
        }
        /// <summary>
        /// 过冷度
        /// </summary>
        public double S4
        {
            get
            {
                return s4;
            }
            set
            {
                s4 = value;
            }
        }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        public double S5
        {
            get
            {
                return s5;
            }
            set
            {
                s5 = value;
            }
        }
        /// <summary>
        /// 过冷度(末端)
        /// </summary>
        public double S6
        {
            get
            {
                return s6;
            }
            set
            {
                s6 = value;
            }
        }
        /// <summary>
        /// 是否喷气
        /// </summary>
        public char S7
        {
            // The comparison is case-sensitive and uses two different tests. getAllOutIndexs and
            // getJ5 treat only 'Y' as injection, while getJ1, getJ01 and getJ29 take the injection
            // path for anything other than 'N'.
            get
            {
                return s7;
            }
            set
            {
                s7 = value;
            }
        }
        /// <summary>
        /// 过热度
        /// </summary>
        public double S8
        {
            get
            {
                return s8;
            }
            set
            {
                s8 = value;
            }
        }
        /// <summary>
        /// 回气管温升
        /// </summary>
        public double S9
        {
            get
            {
                return s9;
            }
            set
            {
                s9 = value;
            }
        }
        /// <summary>
        /// 蒸发温度
        /// </summary>
        public double S10
        {
            get
            {
                return s10;
            }
            set
            {
                s10 = value;
            }
        }
        /// <summary>
        /// 压缩机排气过热度
        /// </summary>
        public double S11
        {
            get
            {
                return s11;
            }
            set
            {
                s11 = value;
            }
        }
        /// <summary>
        /// 车上天干
        /// </summary>
        public double S12
        {
            get
            {
                return s12;
            }
            set
            {
                s12 = value;
            }
        }
        /// <summary>
        /// 制冷剂
        /// </summary>
        public String S13
        {
            // GlobalConst.getMediaName maps this to the fluid name handed to refprop. The same
            // value is also prefixed to "_SPS_Q1" and "_SPS_P1" to find the model's capacity and
            // power coefficient attributes.
            get
            {
                return s13;
            }
            set
            {
                s13 = value;
            }
        }
        /// <summary>
        /// 补气路过热度
        /// </summary>
        public double S14
        {
            get
            {
                return s14;
            }
            set
            {
                s14 = value;
            }
        }
        /// <summary>
        /// getJ9 and getJ5 add S15 as a temperature offset to the injection saturation temperature
        /// to get the liquid leaving the injection heat exchanger. getJ9 also requires that liquid
        /// to end up S15 warmer than the injection saturation temperature.
        /// </summary>
        public double S15
        {
            get
            {
                return s15;
            }
            set
            {
                s15 = value;
            }
        }
        /// <summary>
        /// 车上温度
        /// </summary>
        public double S16
        {
            get
            {
                return s16;
            }
            set
            {
                s16 = value;
            }
        }
        /// <summary>
        /// 补气气路供气方式
        /// </summary>
        public char S17
        {
            // The value 'A' caps the discharge temperature used by getJ2 and getJ29 at a fixed 80;
            // any other character caps it at s16 instead.
            get
            {
                return s17;
            }
            set
            {
                s17 = value;
            }
        }
        /// <summary>
        /// 频率
        /// </summary>
        public int S18
        {
            // getJ42 scales the current for 400 V when this is 50, and with an extra 1.1499 when
            // it is 60. isLimited applies the 1.1499 factor for every value other than 50.
            get
            {
                return s18;
            }
            set
            {
                s18 = value;
            }
        }
        /// <summary>
        /// 电压
        /// </summary>
        public int S19
        {
            get
            {
                return s19;
            }
            set
            {
                s19 = value;
            }
        }
        /// <summary>
        /// 是否根据环温算比焓值
        /// </summary>
        public int S20
        {
            // A value of 1 makes getAllOutIndexs replace s5 and s10 with the glide-adjusted
            // temperatures from getS5Show and getS10Show for the duration of the thermodynamic
            // getters. Any other value leaves them unchanged.
            get
            {
                return s20;
            }
            set
            {
                s20 = value;
            }
        }

        #endregion

        #region 输出
        /// <summary>
        /// The getters read these properties while computing, so values are in metric units and
        /// unrounded until getAllOutIndexs converts and rounds them at the end.
        /// </summary>
        public double J1
        {
            get => j1;
            set => j1 = value;
        }
        public double J01
        {
            get => j01;
            set => j01 = value;
        }
        public double J2
        {
            get => j2;
            set => j2 = value;
        }
        public double J3
        {
            get => j3;
            set => j3 = value;
        }
        public double J4
        {
            get => j4;
            set => j4 = value;
        }
        public double J5
        {
            get => j5;
            set => j5 = value;
        }
        public double J6
        {
            get => j6;
            set => j6 = value;
        }
        public double J7
        {
            get => j7;
            set => j7 = value;
        }
        public double J8
        {
            get => j8;
            set => j8 = value;
        }
        public double J9
        {
            get => j9;
            set => j9 = value;
        }
        public double J10
        {
            get => j10;
            set => j10 = value;
        }
        public double J11
        {
            get => j11;
            set => j11 = value;
        }
        public double J12
        {
            get => j12;
            set => j12 = value;
        }
        public int J13
        {
            get => j13;
            set => j13 = value;
        }
        public int J14
        {
            get => j14;
            set => j14 = value;
        }
        public int J15
        {
            get => j15;
            set => j15 = value;
        }
        public double J16
        {
            get => j16;
            set => j16 = value;
        }
        public double J17
        {
            get => j17;
            set => j17 = value;
        }
        public double J18
        {
            get => j18;
            set => j18 = value;
        }
        public double J19
        {
            get => j19;
            set => j19 = value;
        }
        public double J20
        {
            get => j20;
            set => j20 = value;
        }
        public double J21
        {
            get => j21;
            set => j21 = value;
        }
        public double J22
        {
            get => j22;
            set => j22 = value;
        }
        public double J23
        {
            get => j23;
            set => j23 = value;
        }
        public double J24
        {
            get => j24;
            set => j24 = value;
        }
        public double J25
        {
            get => j25;
            set => j25 = value;
        }
        public double J26
        {
            get => j26;
            set => j26 = value;
        }
        public double J27
        {
            get => j27;
            set => j27 = value;
        }
        public double J28
        {
            get => j28;
            set => j28 = value;
        }
        public double J29
        {
            get => j29;
            set => j29 = value;
        }
        public double J30
        {
            get => j30;
            set => j30 = value;
        }
        public double J31
        {
            get => j31;
            set => j31 = value;
        }
        public double J32
        {
            get => j32;
            set => j32 = value;
        }
        public double J33
        {
            get => j33;
            set => j33 = value;
        }
        public double J34
        {
            get => j34;
            set => j34 = value;
        }
        public double J35
        {
            get => j35;
            set => j35 = value;
        }
        public double J36
        {
            get => j36;
            set => j36 = value;
        }
        public double J37
        {
            get => j37;
            set => j37 = value;
        }
        public double J38
        {
            get => j38;
            set => j38 = value;
        }
        public double J39
        {
            get => j39;
            set => j39 = value;
        }
        public double J40
        {
            get => j40;
            set => j40 = value;
        }
        public double J41
        {
            get => j41;
            set => j41 = value;
        }
        public double J42
        {
            get => j42;
            set => j42 = value;
        }

        public double J80
        {
            get => j80;
            set => j80 = value;
        }
        public double J81
        {
            get => j81;
            set => j81 = value;
        }
        public double J82
        {
            get => j82;
            set => j82 = value;
        }
        public double J83
        {
            get => j83;
            set => j83 = value;
        }
        public double J84
        {
            get => j84;
            set => j84 = value;
        }
        public double J85
        {
            get => j85;
            set => j85 = value;
        }
        public double J86
        {
            get => j86;
            set => j86 = value;
        }
        public double J87
        {
            get => j87;
            set => j87 = value;
        }
        public double J88
        {
            get => j88;
            set => j88 = value;
        }


        public double J1iso
        {
            get => j1iso;
            set => j1iso = value;
        }
        public double Jetae
        {
            get => jetae;
            set => jetae = value;
        }
        public double t2c
        {
            get => jt2c;
            set => jt2c = value;
        }
        public double Jetav
        {
            get => jetav;
            set => jetav = value;
        }
        public double Jk
        {
            get => jk;
            set => jk = value;
        }
        public double J22_rated
        {
            get => j22Rated;
            set => j22Rated = value;
        }


        /// <summary>
        /// Each field holds the same warnings in one language, each message ending in a newline.
        /// isLimited clears and refills all of them on every call.
        /// </summary>
        public string strTipsChinese = "";
        public string strTipsEnglish = "";
        public string strTipsArabic = "";
        public string strTipsKorean = "";
        public string strTipsItaly = "";
        public string strTipsRussia = "";
        /// <summary>
        /// Only getAllOutIndexs sets this. Every refprop instance a getter creates receives it as
        /// mainDirectory, so getters called on their own see whatever the last run stored.
        /// </summary>
        private string refpropMainDic;

        #endregion

        #region function
        //获取计算结果
        public int getAllOutIndexs(String refpropMD)
        {
            // This is the entry point for one calculation and returns 1 whenever it completes.
            // Limit breaches and warnings are reported through kError and the strTips fields, not
            // through the return value.
            refpropMainDic = refpropMD;

            #region 缓存值充值

            // Every flag must go back to 0; otherwise the getters would return the previous run's
            // results after the inputs had changed.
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
            #endregion

            // The caller's condensing and evaporating temperatures are saved here so they can be
            // restored after the thermodynamic getters have run on the adjusted values.
            double a1, b1;
            a1 = S5;
            b1 = s10;
            // The order here matters. getS10Show calls getJ3 and getJ10, which read s5 and cache
            // their results, so J3 and J10 for the whole run are based on the already adjusted
            // condensing temperature.
            S5 = getS5Show();
            S10 = getS10Show();
            #region   方法执行
            // This list only fixes which result is requested first, because each getter pulls its
            // own dependencies through the flags. For example, getJ1 alone already computes J3,
            // J4, J6, J8, J9, J32, J39 and J40.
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
            // getJ1 has already computed J8, J9 and J32 whatever s7 is. This block adds the
            // injection-only outputs J33–J37, which are not recomputed in a run where s7 is not
            // 'Y'.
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
            getJ41();
            getJ42();
            //为获取5内部中间值 显示值额外添加方法
            S5 = a1;
            S10 = b1;
            // J80–J88 copy inputs after the restore, so J81 and J85 show the caller's own
            // condensing and evaporating temperatures rather than the adjusted ones. isLimited,
            // called next, likewise tests the envelope with the original s10 and s5.
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            //最后处理应用范围
            isLimited();
            #endregion


            #region 数据修正  按单位制
            // Conversion happens after isLimited, so the J2 > 100, J18 < 20, pressure-difference
            // and current checks all work on metric values. The string argument selects the
            // conversion inside GlobalConst, and results that share a code are converted the same
            // way.
            if (iUnitOption == 1)
            {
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
            #endregion

            #region 按产品保留有效位处理
            // Math.Round uses banker's rounding by default, so an exact midpoint goes to the even
            // digit. For example, 2.25 rounded to one decimal gives 2.2, not 2.3.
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
            // J38 and J39 are fractions until this point. Scaling by 100 turns them into
            // percentages, so 0.7234 becomes 72.3.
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

            #endregion

            return 1;
        }
        public void isLimited()
        {
            // A local error of 1 marks a hard breach. Once it is set, the later
            // pressure-difference, oil-temperature and current warnings are not added. All tips
            // are cleared first so that repeated calls do not pile up text.
            int error = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            // getVector returns the envelope polygon for this refrigerant and model, or null, in
            // which case the envelope test is skipped. The point tested is (s10, s5), evaporating
            // temperature on x and condensing temperature on y.
            List<Vector> vts = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (vts != null)
            {
                PolygonHelper p = new PolygonHelper(vts);
                bool inner = p.insidePolygon(new Vector(s10, s5));
                if (!inner)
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
            // J2 is the capped discharge temperature from getJ2, still in the metric units here,
            // so any value above 100 counts as a hard breach.
            if (J2 > 100)
            {
                error = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }
            // J3 and J4 are ten times the refprop pressures, which is the scale the message calls
            // bar. For example, 12.0 and 8.0 differ by 4, so the forced-lubrication note is added
            // as long as no hard breach was found.
            if (Math.Abs(J3 - J4) < 5)
            {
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
            // J18 is the result of getJ18. Below 20 it adds only a soft warning, and only when no
            // hard breach was found.
            if (J18 < 20)
            {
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

            //判断最大运行电流
            try
            {
                // This reads every TechnicalData attribute of model S1 as key/value pairs. Any
                // exception from the lookup, or from a value with fewer than two ';' fields, lands
                // in the outer catch, so a missing entry simply skips the current check.
                Dictionary<string, string> aitDic = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", S1, "TechnicalData", "Chinese");
                string temStr = "";
                double maxMod = 0.0;
                foreach (KeyValuePair<string, string> aitDicKeyValue in aitDic)
                {
                    if (aitDicKeyValue.Value != "")
                    {
                        temStr = aitDicKeyValue.Value;
                        // With productType as initialised ("C134SRExcrew"), only keys containing
                        // "argum6" can match here.
                        if (aitDicKeyValue.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || aitDicKeyValue.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        {
                            string[] tempArray;
                            string temStr2;
                            string temStr3;
                            tempArray = temStr.Split(';');
                            temStr2 = tempArray[1];
                            temStr3 = "";
                            try
                            {
                                // The number is taken from the second ';' field up to its '['. It
                                // passes through translateToEurope before double.Parse, and if
                                // there is no '[' then Substring throws and the inner catch skips
                                // the comparison.
                                temStr3 = temStr2.Substring(0, temStr2.IndexOf("["));
                                temStr3 = GlobalConst.translateToEurope(temStr3);
                                maxMod = double.Parse(temStr3);
                                double caclulateMod = maxMod;
                                // The limit is scaled to the supply voltage and rounded to a whole
                                // number. For example, a limit of 100 at 380 V gives 100×400/380 =
                                // 105.26 → 105 at 50 Hz, and 105.26×1.1499 = 121.04 → 121 at any
                                // other frequency.
                                if (S18 == 50)
                                {
                                    caclulateMod = Math.Round(maxMod * 400 / S19, 0);
                                }
                                else
                                {
                                    caclulateMod = Math.Round(maxMod * 400 / S19 * 1.1499, 0);
                                }
                                if (J42 > caclulateMod)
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
                            {

                            }
                            // The loop stops after the first matching key, whether or not its
                            // value parsed.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            #region 报错时动态赋值
            // On a hard error the results are zeroed so the caller cannot show invalid performance
            // data. J10 is set to a fixed 76 instead of 0. kError is set here and cleared at the
            // start of each check.
            if (error == 1)
            {
                // J13–J15, J17, J18, J30, J31, J41 and J80–J88 are not in this list and keep their
                // computed values. The later rounding step turns the zeroed J38 and J39 into 0
                // percent.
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
            #endregion
        }
        #region   单独获取计算值的方法
        /// <summary>
        /// This returns s5 unchanged unless s20 is 1. Otherwise it averages the dew and bubble
        /// pressures at s5 and returns the dew temperature at that mean pressure: dew 1.00 and
        /// bubble 1.20 give the dew temperature at 1.10. For a fluid whose two pressures coincide,
        /// s5 comes back as it was.
        /// </summary>
        private double getS5Show()
        {

            double temReturn = s5;
            if (s20 == 1)
            {
                dorefprop.refprop rc = new dorefprop.refprop();
                rc.mainDirectory = refpropMainDic;
                String tempMC = GlobalConst.getMediaName(s13);
                double pressureJudgement = rc.Pressure(tempMC, "Tvap", "SI", temReturn + 273.15);
                double bubble = rc.Pressure(tempMC, "Tliq", "SI", temReturn + 273.15);
                double temJudge = (pressureJudgement + bubble) / 2;
                temReturn = rc.Temperature(tempMC, "Pvap", "SI", temJudge) - 273.15;
            }
            return temReturn;
        }
        /// <summary>
        /// J3 and J10 are computed here even when s20 is not 1, and their cached values are reused
        /// by the main run. When s20 is 1, the result is the dew temperature at a pressure placed
        /// between the dew and bubble pressures at s10.
        /// </summary>
        private double getS10Show()
        {
            if (isJ3 == 0)
                getJ3();
            if (isJ10 == 0)
                getJ10();
            double temReturn = s10;
            if (s20 == 1)
            {
                dorefprop.refprop rc = new dorefprop.refprop();
                rc.mainDirectory = refpropMainDic;
                String tempMC = GlobalConst.getMediaName(s13);
                double tvapd = rc.Pressure(tempMC, "Tvap", "SI", temReturn + 273.15);//tvap
                double tliqd = rc.Pressure(tempMC, "Tliq", "SI", temReturn + 273.15);//tliq
                double hvapd = rc.Enthalpy(tempMC, "Tvap", "SI", temReturn + 273.15);//hvap
                //饱和液体比焓
                double hlpd = rc.Enthalpy(tempMC, "Tliq", "SI", temReturn + 273.15);
                double htlpd = 0.0;
                // An S6 of 0 takes saturated liquid at J3, and a positive S6 takes liquid s6 below
                // the bubble temperature J10. A negative S6 leaves htlpd at 0.
                if (S6 == 0)
                {
                    htlpd = rc.Enthalpy(tempMC, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    htlpd = rc.Enthalpy(tempMC, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }

                // Despite its name, htttl is a pressure. The share (hvapd − htlpd)/(hvapd − hlpd)
                // of half the bubble-dew pressure gap is added to the dew pressure; with a share
                // of 0.8 and a gap of 0.20 that is the dew pressure plus 0.08. The result is then
                // turned back into a dew temperature.
                double htttl = (hvapd - htlpd) / (hvapd - hlpd) * (tliqd - tvapd) / 2 + tvapd;
                temReturn = rc.Temperature(tempMC, "Pvap", "SI", htttl) - 273.15;
            }
            return temReturn;
        }
        #endregion
        #region   定义计算值的方法
        /// <summary>
        /// J1 is the compressor power. It first makes sure J3, J4, J6, J8, J9, J32, J39 and J40 are
        /// available; the injection results are computed even when s7 is 'N', because getJ8 and
        /// getJ32 both run getJ9.
        /// </summary>
        public int getJ1()
        {
            if (isJ1 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ6 == 0)
                getJ6();
            if (isJ8 == 0)
                getJ8();
            if (isJ9 == 0)
                getJ9();
            if (isJ32 == 0)
                getJ32();
            if (isJ39 == 0)
                getJ39();
            if (isJ40 == 0)
                getJ40();
            string temStr = "";
            dorefprop.refprop rc = new dorefprop.refprop();
            rc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            double j5HVap = 0, j4Entropy = 0, j3Temperature = 0, j1G = 0, j39KRIF = 0, j10r_lambda = 0, j9 = 0, j37HVap = 0,
                j10AverF = 0, j1k = 0, j34 = 0, j1AverF = 0, j38vi9;

            // vi9 is read from the model's XML attribute. GlobalConst.checkDouble prepares the
            // text before double.Parse, and only the injection branch below uses the value.
            temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            j38vi9 = double.Parse(GlobalConst.checkDouble(temStr));

            if (s7 == 'N')
            {
                // A positive s8 takes the superheated suction state at J4; otherwise saturated
                // vapour at s10 is used, so a negative s8 behaves like zero. The discharge state
                // follows the suction entropy up to J3.
                if (s8 > 0)
                {
                    j5HVap = rc.Enthalpy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    j4Entropy = rc.Entropy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    j3Temperature = rc.Temperature(tempMC, "PS", "SI", J3 / 10, j4Entropy);
                    j1G = rc.Enthalpy(tempMC, "TP", "SI", j3Temperature, J3 / 10);
                }
                else
                {
                    j5HVap = rc.Enthalpy(tempMC, "Tvap", "SI", s10 + 273.15);
                    j4Entropy = rc.Entropy(tempMC, "Tvap", "SI", s10 + 273.15);
                    j3Temperature = rc.Temperature(tempMC, "PS", "SI", J3 / 10, j4Entropy);
                    j1G = rc.Enthalpy(tempMC, "TP", "SI", j3Temperature, J3 / 10);
                }

                // Power is the isentropic enthalpy rise times the mass flow J6, divided by the
                // efficiency J39 and by 3600. For example, a rise of 40 with J6 at 2700 and J39 at
                // 0.75 gives 40×2700/0.75/3600 = 40.
                J1 = (j1G - j5HVap) * J6 / J39 / 3600;
            }
            //以下为补气情况下
            else
            {
                if (s8 > 0)
                {
                    j5HVap = rc.Enthalpy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    j4Entropy = rc.Entropy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    j5HVap = rc.Enthalpy(tempMC, "Tvap", "SI", s10 + 273.15);
                    j4Entropy = rc.Entropy(tempMC, "Tvap", "SI", s10 + 273.15);
                }
                j37HVap = J4 * Math.Pow(j38vi9, J40);
                // Despite its name, j39KRIF holds the isentropic enthalpy at the injection
                // pressure J32 along the suction entropy, not the krif attribute that getJ9 reads.
                j39KRIF = rc.Enthalpy(tempMC, "PS", "SI", J32 / 10, j4Entropy);
                // This is the first-stage actual enthalpy: the isentropic rise divided by J39,
                // plus the suction enthalpy.
                j10r_lambda = (j39KRIF - j5HVap) / (J39 + 0) + j5HVap;

                // This is the injection gas enthalpy at J8, saturated when s14 is 0 and
                // superheated by s14 at J32 when s14 is positive. A negative s14 leaves j9 at 0.
                if (s14 == 0)
                {
                    j9 = rc.Enthalpy(tempMC, "Tvap", "SI", J8 + 273.15);
                }
                else if (s14 > 0)
                {
                    j9 = rc.Enthalpy(tempMC, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                }
                // The injection gas (flow J9) is mixed with the isentropic first-stage gas (flow
                // J6) by mass. For example, 100 at 400 and 900 at 420 mix to (40000 + 378000)/1000
                // = 418.
                j10AverF = (j9 * J9 + j39KRIF * J6) / (J9 + J6);

                j1k = rc.Entropy(tempMC, "PH", "SI", J32 / 10, j10AverF);

                j34 = rc.Enthalpy(tempMC, "PS", "SI", J3 / 10, j1k);

                j1AverF = (j34 - j10AverF) / (J39 + 0) + j10AverF;

                // The total is the first stage on flow J6 plus the second stage, from the mixed
                // state to J3, on flow J6 + J9, both divided by 3600.
                J1 = (j10r_lambda - j5HVap) * J6 / 3600 + (j1AverF - j10AverF) * (J6 + J9) / 3600;
            }
            isJ1 = 1;
            return 1;
        }
        /// <summary>
        /// J01 is the discharge temperature in °C. Without injection it comes from the actual
        /// compression enthalpy; with injection it comes from an energy balance over the total
        /// flow.
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1)
            {
                return 1;
            }
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            //不喷气压缩机
            if (s7 == 'N')
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                if (isJ39 == 0)
                    getJ39();
                double J10_H = 0.0, J10_S = 0.0;
                if (s8 > 0)
                {
                    J10_H = rpc.Enthalpy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    J10_S = rpc.Entropy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    J10_H = rpc.Enthalpy(tempMC, "Tvap", "SI", s10 + 273.15);
                    J10_S = rpc.Entropy(tempMC, "Tvap", "SI", s10 + 273.15);
                }
                double J10_L = rpc.Enthalpy(tempMC, "PS", "SI", J3 / 10, J10_S);
                // The actual discharge enthalpy is the isentropic rise to J3 divided by J39, plus
                // the suction enthalpy. refprop then converts it to a temperature at J3.
                double j1HActual = (J10_L - J10_H) / J39 + J10_H;

                J01 = rpc.Temperature(tempMC, "PH", "SI", J3 / 10, j1HActual) - 273.15;
            }
            //喷气
            else
            {
                if (isJ1 == 0)
                    getJ1();
                if (isJ3 == 0)
                    getJ3();
                if (isJ5 == 0)
                    getJ5();
                if (isJ6 == 0)
                    getJ6();
                if (isJ9 == 0)
                    getJ9();
                if (isJ10 == 0)
                    getJ10();

                double j10HmixInput = 0;
                // An S6 of 0 uses saturated liquid at J3 and a positive S6 uses liquid subcooled
                // by s6. A negative S6 leaves the liquid enthalpy at 0.
                if (S6 == 0)
                {
                    j10HmixInput = rpc.Enthalpy(tempMC, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    j10HmixInput = rpc.Enthalpy(tempMC, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }
                // Cooling J5 plus power J1 is spread over the total flow J6 + J9 and added to the
                // liquid enthalpy. For example, J1 30, J5 100 and a flow of 2000 give
                // 130×3600/2000 = 234 above the liquid enthalpy.
                double j1Hmix = (J1 + J5) * 3600 / (J6 + J9) + j10HmixInput;

                J01 = rpc.Temperature(tempMC, "PH", "SI", J3 / 10, j1Hmix) - 273.15;
            }
            isJ01 = 1;
            return 1;
        }
        public int getJ2()
        {
            if (isJ2 == 1)
            {
                return 1;
            }
            if (isJ01 == 0)
                getJ01();
            J2 = J01;
            double ADDTemp = 80;
            // J01 is capped at 80 when s17 is 'A' and at s16 otherwise. For example, J01 at 95
            // gives 80 with 'A', or 70 with s16 at 70.
            if (s17 == 'A')
            {
                if (J01 >= ADDTemp)
                    J2 = ADDTemp;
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
        public int getJ3()
        {
            if (isJ3 == 1)
            {
                return 1;
            }
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            // This is the dew pressure at the condensing temperature, stored ten times larger.
            // Every consumer divides J3 by 10 before handing it back to refprop.
            double pressure = rpc.Pressure(tempMC, "Tvap", "SI", s5 + 273.15);
            J3 = pressure * 10;
            isJ3 = 1;
            return 1;
        }
        public int getJ4()
        {
            if (isJ4 == 1)
            {
                return 1;
            }
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            // This is the dew pressure at the evaporating temperature, on the same ×10 scale as
            // J3.
            double pressure = rpc.Pressure(tempMC, "Tvap", "SI", s10 + 273.15);
            J4 = pressure * 10;
            isJ4 = 1;
            return 1;
        }
        public int getJ5()
        {
            if (isJ5 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ6 == 0)
                getJ6();
            if (isJ8 == 0)
                getJ8();
            if (isJ10 == 0)
                getJ10();

            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);

            // The suction enthalpy follows the same s8 rule as getJ1.
            double j5 = 0, j10Hinput = 0;
            if (s8 > 0)
            {
                j5 = rpc.Enthalpy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                j5 = rpc.Enthalpy(tempMC, "Tvap", "SI", s10 + 273.15);
            }
            if (s6 > 0)
            {
                j10Hinput = rpc.Enthalpy(tempMC, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                j10Hinput = rpc.Enthalpy(tempMC, "Pliq", "SI", J3 / 10);
            }
            // With injection, the liquid state is instead taken at the injection saturation
            // temperature J8 plus s15 and the pressure J3, replacing the condenser-outlet enthalpy
            // chosen just above.
            if (s7 == 'Y')
            {
                j10Hinput = rpc.Enthalpy(tempMC, "TP", "SI", J8 + s15 + 273.15, J3 / 10);
            }
            // Capacity is computed on flow J6 only, since J9 does not enter this product. For
            // example, a difference of 150 at J6 2400 gives 150×2400/3600 = 100.
            J5 = (j5 - j10Hinput) * J6 / 3600;
            isJ5 = 1;
            return 1;
        }
        public int getJ6()
        {
            if (isJ6 == 1)
            {
                return 1;
            }
            if (isJ4 == 0)
                getJ4();
            if (isJ24 == 0)
                getJ24();
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            double j10Vinput = 0;
            if (s8 > 0)
            {
                j10Vinput = rpc.Volume(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                j10Vinput = rpc.Volume(tempMC, "Tvap", "SI", s10 + 273.15);
            }
            // Mass flow is the effective displacement J24 divided by the suction specific volume.
            // For example, 300 / 0.05 = 6000, which the getters later divide by 3600.
            J6 = J24 / j10Vinput;
            isJ6 = 1;
            return 1;
        }
        public int getJ7()
        {
            if (isJ7 == 1)
            {
                return 1;
            }
            if (isJ5 == 0)
                getJ5();
            if (isJ1 == 0)
                getJ1();
            // This is the ratio of cooling capacity to power. J1 is used as the divisor directly.
            J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }
        public int getJ8()
        {
            if (isJ8 == 1)
            {
                return 1;
            }
            // getJ9 writes J8 together with J9 and J32, so this getter only makes sure getJ9 has
            // run. getJ32 works the same way.
            if (isJ9 == 0)
                getJ9();
            isJ8 = 1;
            return 1;
        }
        /// <summary>
        /// This finds the injection flow J9, its saturation temperature J8 and the pressure J32
        /// with two nested bisections. The outer one searches the injection flow, and the inner one
        /// finds the intermediate temperature that balances the heat exchanger for that flow.
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1)
            {
                return 1;
            }
            if (isJ4 == 0)
                getJ4();
            if (isJ3 == 0)
                getJ3();
            if (isJ6 == 0)
                getJ6();
            if (isJ10 == 0)
                getJ10();
            if (isJ40 == 0)
                getJ40();
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            double j10Hinput = 0;
            // h_in is the liquid entering the injection heat exchanger. It is subcooled by s6
            // below J10 when s6 is positive, otherwise saturated at J3.
            if (s6 > 0)
            {
                j10Hinput = rpc.Enthalpy(tempMC, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                j10Hinput = rpc.Enthalpy(tempMC, "Pliq", "SI", J3 / 10);
            }
            string temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double j38vi9 = double.Parse(GlobalConst.checkDouble(temStr));
            // j4 is the base injection pressure, the suction pressure (J4/10) times vi9. For
            // example, J4 at 3.0 and vi9 at 2.5 give 0.75.
            double j4 = J4 / 10 * Math.Pow(j38vi9, 1);

            temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double j39KRIF = double.Parse(GlobalConst.checkDouble(temStr));
            temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double j40Sez = double.Parse(GlobalConst.checkDouble(temStr));

            double J10_tiny = 0, j10_max = J6, j10_lambda = 0, j7_temp_s10_plus_273_15 = 0, j7_tup_j2c_plus_273_15 = 0,
                j23 = 0, j10_tmp = 0, j8Pressure = 0, j8Hgas = 0, j8HFlow = 0, j22room = 0, j5HLiquid = 0,
                j8OuletDensity = 0, j5OutletDensity = 0, j32Pressure = 0, j5LiquidTemp = 0, j8Temperature = 0;
            // The density here is that of saturated vapour at j4. Its only use is to scale the
            // pressure rise in the outer loop.
            double j4Density = 1 / rpc.Volume(tempMC, "Pvap", "SI", j4);

            // The outer loop bisects the injection flow between 0 and J6 until the bracket is 0.5
            // wide or less. For example, J6 at 1000 needs 11 halvings (1000/2^11 ≈ 0.49). If J6 is
            // already within 0.5 of 0 the body never runs and the results below use the zero start
            // values.
            while (Math.Abs(J10_tiny - j10_max) > 0.5)
            {
                j10_lambda = (J10_tiny + j10_max) / 2;

                j7_temp_s10_plus_273_15 = s10 + 273.15;
                j7_tup_j2c_plus_273_15 = s5 + 273.15;
                // The inner loop bisects the intermediate temperature in kelvin between the
                // evaporating and condensing temperatures until the bracket is 0.1 K wide or less.
                // A 50 K span needs 9 halvings.
                while (Math.Abs(j7_temp_s10_plus_273_15 - j7_tup_j2c_plus_273_15) > 0.1)
                {
                    // Energy balance: the total flow λ + J6 enters at h_in, λ leaves as injection
                    // gas and J6 leaves as liquid at j10_tmp + s15 and J3.
                    j23 = j10Hinput * (j10_lambda + J6);
                    j10_tmp = (j7_temp_s10_plus_273_15 + j7_tup_j2c_plus_273_15) / 2;
                    j8Pressure = rpc.Pressure(tempMC, "Tvap", "SI", j10_tmp);
                    if (s14 == 0)
                    {
                        j8Hgas = rpc.Enthalpy(tempMC, "Tvap", "SI", j10_tmp);
                    }
                    else if (s14 > 0)
                    {
                        j8Hgas = rpc.Enthalpy(tempMC, "TP", "SI", j10_tmp + s14, j8Pressure);
                    }
                    j8HFlow = j8Hgas * j10_lambda;
                    j5HLiquid = rpc.Enthalpy(tempMC, "TP", "SI", j10_tmp + s15, J3 / 10);
                    j22room = j5HLiquid * J6;
                    // A negative balance means the outgoing streams carry less enthalpy than came
                    // in, so the lower temperature bound rises to j10_tmp. Otherwise the upper
                    // bound falls to j10_tmp.
                    if (j8HFlow + j22room - j23 < 0)
                        j7_temp_s10_plus_273_15 = j10_tmp;
                    else
                        j7_tup_j2c_plus_273_15 = j10_tmp;
                }
                if (S14 == 0)
                {
                    j8OuletDensity = 1 / rpc.Volume(tempMC, "Tvap", "SI", j10_tmp);
                }
                else if (S14 > 0)
                {
                    j8OuletDensity = 1 / rpc.Volume(tempMC, "TP", "SI", j10_tmp + s14, j8Pressure);
                }
                // Despite its name, j5OutletDensity is a pressure increment added to j4. It equals
                // krif × gas density × λ / sez / j4Density / 10, so the injection pressure rises
                // with the trial flow.
                j5OutletDensity = j39KRIF * j8OuletDensity * j10_lambda / j40Sez / j4Density / 10;
                j32Pressure = j4 + j5OutletDensity;
                j5LiquidTemp = rpc.Temperature(tempMC, "PH", "SI", J3 / 10, j5HLiquid);
                j8Temperature = rpc.Temperature(tempMC, "Pvap", "SI", j32Pressure);
                // If the liquid is not at least S15 warmer than saturation at the injection
                // pressure, the trial flow is too large and becomes the new maximum; otherwise it
                // becomes the new minimum.
                if (j5LiquidTemp - j8Temperature - S15 < 0)
                    j10_max = j10_lambda;
                else
                    J10_tiny = j10_lambda;
            }
            // J9 comes from the heat-exchanger balance using the final states, not from
            // j10_lambda. For example, h_in 250, liquid 220, gas 400 and J6 1000 give 30×1000/150
            // = 200.
            J9 = (j10Hinput - j5HLiquid) * J6 / (j8Hgas - j10Hinput);
            // J8 is converted back to °C and J32 returns to the ×10 pressure scale that J3 and J4
            // use.
            J8 = j8Temperature - 273.15;
            J32 = j32Pressure * 10;
            isJ9 = 1;
            return 1;
        }
        public int getJ10()
        {
            if (isJ10 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            // J10 is the bubble temperature at the condensing pressure in °C. The subcooled liquid
            // states elsewhere are taken at J10 − s6.
            J10 = rpc.Temperature(tempMC, "Pliq", "SI", J3 / 10) - 273.15;
            isJ10 = 1;
            return 1;
        }
        public int getJ11()
        {
            if (isJ11 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            // Both pressures carry the same ×10 factor, so the ratio equals the plain refprop
            // pressure ratio.
            J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }
        public int getJ12()
        {
            if (isJ12 == 1)
            {
                return 1;
            }
            if (isJ1 == 0)
                getJ1();
            if (isJ5 == 0)
                getJ5();
            if (isJ29 == 0)
                getJ29();
            // The result is capacity plus power minus the discharge-gas heat J29 that getJ29
            // computes from cooling down to the cap temperature.
            J12 = J5 - J29 + J1;
            isJ12 = 1;
            return 1;
        }
        public int getJ13()
        {
            if (isJ13 == 1)
            {
                return 1;
            }
            // J13 and J14 both copy the frequency s2. J14 also drives the displacement in getJ22,
            // the power rescaling in getJ42, and feeds getJ39 through getJ22.
            J13 = s2;
            isJ13 = 1;
            return 1;
        }
        public int getJ14()
        {
            if (isJ14 == 1)
            {
                return 1;
            }
            J14 = s2;
            isJ14 = 1;
            return 1;
        }
        public int getJ15()
        {
            if (isJ15 == 1)
            {
                return 1;
            }
            J15 = s3;
            isJ15 = 1;
            return 1;
        }
        public int getJ16()
        {
            if (isJ16 == 1)
            {
                return 1;
            }
            if (isJ15 == 0)
                getJ15();
            J16 = 100;
            isJ16 = 1;
            return 1;
        }
        public int getJ17()
        {
            if (isJ17 == 1)
            {
                return 1;
            }
            // J17 is the total suction temperature rise, superheat s8 plus the line increase s9.
            J17 = s8 + s9;
            isJ17 = 1;
            return 1;
        }
        public int getJ18()
        {
            if (isJ18 == 1)
            {
                return 1;
            }
            if (isJ2 == 0)
                getJ2();
            if (isJ28 == 0)
                getJ28();
            if (isJ29 == 0)
                getJ29();
            // getJ30 and getJ31 only set their flags, so J30 and J31 hold whatever was assigned
            // through their properties.
            if (isJ30 == 0)
                getJ30();
            if (isJ31 == 0)
                getJ31();
            double tempAdd = 80;
            if (s17 == 'A')
            {
                if (J1 > tempAdd)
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
            // This assignment runs after the branches above and sets the final value. J18 is J2
            // minus J29 × 6×10^7 divided by J30 × J31 × J28.
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
            isJ18 = 1;
            return 1;
        }
        public int getJ19()
        {
            if (isJ19 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            // J19 is the condensing pressure on the ×10 scale minus a fixed 1.5.
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }
        public int getJ20()
        {
            if (isJ20 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ40 == 0)
                getJ40();
            // This is the pressure ratio raised to 1/J40, the volume ratio that p·v^J40 = const
            // gives. For example, a ratio of 8 with J40 at 1.1 gives 8^0.909 ≈ 6.62.
            J20 = Math.Pow(J3 / J4, 1 / J40);
            isJ20 = 1;
            return 1;
        }
        public int getJ21()
        {
            if (isJ21 == 1)
            {
                return 1;
            }
            if (isJ20 == 0)
                getJ20();
            J21 = 5;
            // J21 takes 3.2 when J20 is below 3.8 and 4.4 otherwise, so the start value 5 is
            // always replaced. A J20 of 6.62 gives 4.4.
            if (J20 < 3.8)
            {
                J21 = 3.2;
            }
            else
            {
                J21 = 4.4;
            }
            isJ21 = 1;
            return 1;
        }
        public int getJ22()
        {
            if (isJ22 == 1)
            {
                return 1;
            }
            if (isJ14 == 0)
                getJ14();
            if (isJ20 == 0)
                getJ20();
            string temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double VT = double.Parse(GlobalConst.checkDouble(temStr));
            // The model's Vt is scaled linearly with J14 against 2960, so Vt 500 at J14 1480 gives
            // 250. The ratio is computed in float precision before it is multiplied by the double.
            J22 = VT * (J14 * 1.0f / 2960.0f);
            isJ22 = 1;
            return 1;
        }
        public int getJ23()
        {
            if (isJ23 == 1)
            {
                return 1;
            }
            if (isJ2 == 0)
                getJ2();
            J23 = J2;
            isJ23 = 1;
            return 1;
        }
        public int getJ24()
        {
            if (isJ24 == 1)
            {
                return 1;
            }
            if (isJ22 == 0)
                getJ22();
            if (isJ38 == 0)
                getJ38();
            // The effective displacement is the swept volume at this frequency times the
            // load-adjusted volumetric efficiency J38. getJ6 turns it into the mass flow.
            J24 = J22 * J38;

            isJ24 = 1;
            return 1;
        }
        public int getJ25()
        {
            if (isJ25 == 1)
            {
                return 1;
            }
            if (isJ6 == 0)
                getJ6();
            J25 = J6;
            isJ25 = 1;
            return 1;
        }
        public int getJ26()
        {
            if (isJ26 == 1)
            {
                return 1;
            }
            J26 = 0;
            isJ26 = 1;
            return 1;
        }
        public int getJ27()
        {
            if (isJ27 == 1)
            {
                return 1;
            }
            J27 = 0;
            isJ27 = 1;
            return 1;
        }
        public int getJ28()
        {
            if (isJ28 == 1)
            {
                return 1;
            }
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            string temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double j28K = double.Parse(GlobalConst.checkDouble(temStr));
            if (isJ4 == 0)
                getJ4();
            if (isJ3 == 0)
                getJ3();
            // This is the model coefficient k times the square root of the pressure difference on
            // the ×10 scale: k 2 with J3 16 and J4 7 gives 2×3 = 6. Math.Sqrt returns NaN when J3
            // is below J4.
            J28 = j28K * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }
        public int getJ29()
        {
            if (isJ29 == 1)
            {
                return 1;
            }
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            if (isJ01 == 0)
                getJ01();
            if (isJ3 == 0)
                getJ3();
            if (isJ6 == 0)
                getJ6();
            if (isJ9 == 0)
                getJ9();
            double hxNewWith = 0, hxOutletWith = 0;
            double ADDTemp = 80;
            // This is the heat removed by cooling the discharge gas at J3 from J01 down to the cap
            // (80 for 'A', s16 otherwise). Flow J6 is used without injection and J6 + J9 with it,
            // and the result is 0 when J01 is below the cap.
            if (s17 == 'A')
            {
                if (J01 >= ADDTemp)
                {
                    hxNewWith = rpc.Enthalpy(tempMC, "TP", "SI", J01 + 273.15, J3 / 10);
                    hxOutletWith = rpc.Enthalpy(tempMC, "TP", "SI", ADDTemp + 273.15, J3 / 10);
                    if (s7 == 'N')
                        J29 = (hxNewWith - hxOutletWith) * J6 / 3600;
                    else
                        J29 = (hxNewWith - hxOutletWith) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= s16)
                {
                    hxNewWith = rpc.Enthalpy(tempMC, "TP", "SI", J01 + 273.15, J3 / 10);
                    hxOutletWith = rpc.Enthalpy(tempMC, "TP", "SI", s16 + 273.15, J3 / 10);
                    if (s7 == 'N')
                        J29 = (hxNewWith - hxOutletWith) * J6 / 3600;
                    else
                        J29 = (hxNewWith - hxOutletWith) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            isJ29 = 1;
            return 1;
        }
        public int getJ30()
        {
            if (isJ30 == 1)
            {
                return 1;
            }
            // No value is computed here; only the flag is set. getJ31 works the same way.
            isJ30 = 1;
            return 1;
        }
        public int getJ31()
        {
            if (isJ31 == 1)
            {
                return 1;
            }
            isJ31 = 1;
            return 1;
        }
        public int getJ32()
        {
            if (isJ32 == 1)
            {
                return 1;
            }
            // getJ9 writes J32 as the injection pressure on the ×10 scale. This getter only makes
            // sure getJ9 has run.
            if (isJ9 == 0)
                getJ9();
            isJ32 = 1;
            return 1;
        }
        public int getJ33()
        {
            if (isJ33 == 1)
            {
                return 1;
            }
            if (isJ8 == 0)
                getJ8();
            J33 = J8;
            isJ33 = 1;
            return 1;
        }
        public int getJ34()
        {
            if (isJ34 == 1)
            {
                return 1;
            }
            J34 = s14;
            isJ34 = 1;
            return 1;
        }
        public int getJ35()
        {
            if (isJ35 == 1)
            {
                return 1;
            }
            J35 = s15;
            isJ35 = 1;
            return 1;
        }
        public int getJ36()
        {
            if (isJ36 == 1)
            {
                return 1;
            }
            if (isJ9 == 0)
                getJ9();
            J36 = J9;
            isJ36 = 1;
            return 1;
        }
        public int getJ37()
        {
            if (isJ37 == 1)
            {
                return 1;
            }
            if (isJ4 == 0)
                getJ4();
            if (isJ8 == 0)
                getJ8();
            if (isJ32 == 0)
                getJ32();
            if (isJ9 == 0)
                getJ9();
            if (isJ10 == 0)
                getJ10();
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            double j10HmixInput = 0;
            if (s6 > 0)
            {
                j10HmixInput = rpc.Enthalpy(tempMC, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                j10HmixInput = rpc.Enthalpy(tempMC, "Pliq", "SI", J3 / 10);
            }
            double j9 = 0;
            if (s14 > 0)
            {
                j9 = rpc.Enthalpy(tempMC, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            }
            else
            {
                j9 = rpc.Enthalpy(tempMC, "Tvap", "SI", J8 + 273.15);
            }
            // This is the heat carried by the injection flow J9, from the liquid entering the
            // exchanger to the injection gas state at J8 and J32, divided by 3600.
            J37 = J9 * (j9 - j10HmixInput) / 3600;
            isJ37 = 1;

            return 1;
        }
        /// <summary>
        /// This returns the volumetric-efficiency factor for the load s3: 0.32 at 25, 0.44 at 50,
        /// 0.58 at 75, and 1 for any other value, including 100.
        /// </summary>
        public double getJ038()
        {
            double temV = 1;
            if (s3 == 25)
                temV = 0.32;
            else if (s3 == 50)
                temV = 0.44;
            else if (s3 == 75)
                temV = 0.58;
            return temV;
        }
        public int getJ38()
        {
            if (isJ38 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ10 == 0)
                getJ10();
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            double J38_q0 = 0;
            // The capacity at s10 and s5 comes from the model's "<refrigerant>_SPS_Q1"
            // coefficients through getSW5LQ1P1. In the main run, s5 and s10 here are the possibly
            // adjusted values.
            string temStr = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            J38_q0 = MathForSELNEZO.getSW5LQ1P1(temStr, s10, s5);
            temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double VTValue = double.Parse(GlobalConst.checkDouble(temStr));
            // The reference state is fixed at 10 K suction superheat and 5 K subcooling, whatever
            // s8 and s6 are. The swept volume Vt is used without frequency scaling.
            double J38_v = rpc.Volume(tempMC, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double J38_mass = VTValue / J38_v;
            double J38_y = rpc.Enthalpy(tempMC, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double J38_tlp_d = rpc.Enthalpy(tempMC, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            double J38_dFw = J38_mass / 3600 * (J38_y - J38_tlp_d);
            // The volumetric efficiency is map capacity over ideal capacity, scaled by load. For
            // example, 100 / 125 = 0.8, and at load 50 that becomes 0.8 × 0.44 = 0.352.
            J38 = J38_q0 / J38_dFw;
            J38 = J38 * getJ038();
            isJ38 = 1;
            return 1;
        }
        /// <summary>
        /// This returns the efficiency factor for the load s3: 0.57 at 25, 0.62 at 50, 0.73 at 75,
        /// and 1 for any other value.
        /// </summary>
        public double getJ039()
        {
            double temV = 1;
            if (s3 == 25)
                temV = 0.57;
            else if (s3 == 50)
                temV = 0.62;
            else if (s3 == 75)
                temV = 0.73;
            return temV;
        }
        public int getJ39()
        {
            if (isJ39 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ6 == 0)
                getJ6();
            if (isJ14 == 0)
                getJ14();
            if (isJ38 == 0)
                getJ38();
            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            double J38_q0 = 0;
            // The power at s10 and s5 comes from the model's "<refrigerant>_SPS_P1" coefficients,
            // using the same fixed 10 K suction superheat reference as getJ38.
            string temStr = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            J38_q0 = MathForSELNEZO.getSW5LQ1P1(temStr, s10, s5);
            temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double VTValue = double.Parse(GlobalConst.checkDouble(temStr));

            double J38s_s = rpc.Entropy(tempMC, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double J38s_tsa = rpc.Temperature(tempMC, "PS", "SI", J3 / 10, J38s_s);
            double J38s_h = rpc.Enthalpy(tempMC, "TP", "SI", J38s_tsa, J3 / 10);
            double J38s_h2 = rpc.Enthalpy(tempMC, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double J38s_v = rpc.Volume(tempMC, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double J38s_vi9 = VTValue / J38s_v;
            // Dividing by getJ038 removes the load factor again, so the full-load volumetric
            // efficiency sets the mass flow. For example, 0.352 / 0.44 = 0.8.
            double J38s_y = J38s_vi9 * J38 / getJ038();
            double J38_dfSw = (J38s_h - J38s_h2) * J38s_y / 3600;

            // The isentropic efficiency is ideal isentropic power over map power, scaled by load.
            // For example, 80 / 100 = 0.8, and at load 50 that becomes 0.8 × 0.62 = 0.496.
            J39 = J38_dfSw / J38_q0;
            J39 = J39 * getJ039();
            isJ39 = 1;
            return 1;
        }
        public int getJ40()
        {
            if (isJ40 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();

            dorefprop.refprop rpc = new dorefprop.refprop();
            rpc.mainDirectory = refpropMainDic;
            String tempMC = GlobalConst.getMediaName(s13);
            double J40_s10_tSatV = 0;
            // An S8 of 0 takes the saturated vapour entropy and a positive S8 takes the
            // superheated state. A negative S8 leaves the entropy at 0.
            if (S8 == 0)
            {
                J40_s10_tSatV = rpc.Entropy(tempMC, "Tvap", "SI", s10 + 273.15);
            }
            else if (S8 > 0)
            {
                J40_s10_tSatV = rpc.Entropy(tempMC, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            double J40_sat = rpc.Temperature(tempMC, "PS", "SI", J3 / 10, J40_s10_tSatV);
            // This solves T2/T1 = (p2/p1)^((n−1)/n) for n using the isentropic discharge
            // temperature. For example, a temperature ratio of 1.2 and a pressure ratio of 8 give
            // 1/(1 − 0.182/2.079) ≈ 1.096.
            J40 = 1 / (1 - Math.Log(J40_sat / (s10 + s8 + 273.15)) / Math.Log(J3 / J4));
            isJ40 = 1;
            return 1;
        }
        public int getJ41()
        {
            if (isJ41 == 1)
            {
                return 1;
            }
            // J41 is the suction gas temperature, the evaporating temperature plus the superheat.
            J41 = s8 + s10;
            isJ41 = 1;
            return 1;
        }
        public int getJ42()
        {
            if (isJ42 == 1)
            {
                return 1;
            }
            if (isJ1 == 0)
                getJ1();
            if (isJ14 == 0)
                getJ14();
            double j38_SW5L_Q1_P1 = 0;
            string temStr = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            j38_SW5L_Q1_P1 = MathForSELNEZO.getSW5LQ1P1(temStr, s10, s5);


            // This value replaces the map result from the line above. The power J1 is rescaled to
            // the 2960 reference, so J1 40 at J14 1480 gives 80 before the SC_J42 curve turns it
            // into a current.
            j38_SW5L_Q1_P1 = J1 * 2960 / J14;
            temStr = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");

            J42 = MathForSELNEZO.getSPTJ41(temStr, j38_SW5L_Q1_P1);
            // The current is scaled to the supply voltage: 50 at 380 V gives 52.6 at 50 Hz and
            // 60.5 at 60 Hz. Other frequencies keep the unscaled value.
            if (s18 == 50)
            {
                J42 = J42 * 400 / s19;
            }
            else if (s18 == 60)
            {
                J42 = J42 * 400 / s19 * 1.1499;
            }
            isJ42 = 1;
            return 1;
        }
        /// <summary>
        /// The J80–J88 getters copy inputs (S4, S5, S6, S8, S9, S10, S11, s14, s15) so they can be
        /// shown, converted and rounded like the other results.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1)
            {
                return 1;
            }
            J80 = S4;
            isJ80 = 1;
            return J80;
        }
        public double getJ81()
        {
            if (isJ81 == 1)
            {
                return 1;
            }
            J81 = S5;
            isJ81 = 1;
            return J81;
        }
        public double getJ82()
        {
            if (isJ82 == 1)
            {
                return 1;
            }
            J82 = S6;
            isJ82 = 1;
            return J82;
        }
        public double getJ83()
        {
            if (isJ83 == 1)
            {
                return 1;
            }
            J83 = S8;
            isJ83 = 1;
            return J83;
        }
        public double getJ84()
        {
            if (isJ84 == 1)
            {
                return 1;
            }
            J84 = S9;
            isJ84 = 1;
            return J84;
        }
        public double getJ85()
        {
            if (isJ85 == 1)
            {
                return 1;
            }
            J85 = S10;
            isJ85 = 1;
            return J85;
        }
        public double getJ86()
        {
            if (isJ86 == 1)
            {
                return 1;
            }
            J86 = S11;
            isJ86 = 1;
            return J86;
        }
        public int getJ87()
        {
            if (isJ87 == 1)
            {
                return 1;
            }
            J87 = s14;
            isJ87 = 1;
            return 1;
        }
        public int getJ88()
        {
            if (isJ88 == 1)
            {
                return 1;
            }
            J88 = s15;
            isJ88 = 1;
            return 1;
        }
        #endregion
        #endregion
    }
}
