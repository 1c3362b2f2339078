/*
 * Computes a screw compressor performance report from entered operating conditions. It uses
 * refprop for refrigerant properties and an XML product file for per-model data and curve
 * coefficients. Callers set the S inputs, build the model with the XML path, call getAllOutIndexs,
 * and then read the J properties. Each getJ method computes one result at most once per run, first
 * calling the getters it depends on whose isJ flag is still 0, so call order resolves itself.
 * isLimited then adds warnings in six languages and blanks results for a blocked point, before
 * optional unit conversion and rounding.
 */
using System;
using System.Collections.Generic;
using SyneMex.Common;
using dorefprop;

using System.Windows;
using System.Windows.Forms;

namespace SyneMex.Models
{
    public class C134SWcrew_Model
    {
        /// <summary>
        /// Static product key used in every XML lookup. The current check in isLimited also
        /// compares it to "SS5Crew" to decide which TechnicalData attribute holds the allowed
        /// current.
        /// </summary>
        private static string productType = "C134SWcrew";

        /// <summary>
        /// Full XPath prefix, used only by isLimited. The product attribute reads in the getters
        /// pass productType + "/Product" instead.
        /// </summary>
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Decimal places for the final rounding in getAllOutIndexs: iRound (1) for most results,
        /// iRound2 (2) for pressures and the other results rounded alongside them.
        /// </summary>
        private int iRound = 1;
        private int iRound2 = 2;

        /// <summary>
        /// Set only by the filePath constructor. The parameterless constructor leaves it null, so
        /// the getters that read product attributes, and isLimited, need the other constructor
        /// first.
        /// </summary>
        private xmlFileReader xmlReader;

        /// <summary>
        /// When 1, getAllOutIndexs converts a fixed set of results through
        /// GlobalConst.translateUnitOption after the limit checks. Any other value leaves them in
        /// calculation units.
        /// </summary>
        public int iUnitOption = 0;

        /// <summary>
        /// refprop data directory handed in by getAllOutIndexs. Every refprop instance the getters
        /// create is pointed at it, so it must be set before any getter runs.
        /// </summary>
        private string refpropMainDic;

        //for showing warning messages
        public string strTipsChinese = "";
        /// <summary>
        /// isLimited empties all six strings at the start of each check and appends one line per
        /// triggered condition, so after a run they hold only that run's warnings.
        /// </summary>
        public string strTipsEnglish = "";
        //for showing Arabic report 
        public string strTipsArabic = "";
        //for showing Korean report 
        public string strTipsKorean = "";
        //for showing Italy report 
        public string strTipsItaly = "";
        //for showing Russia report 
        public string strTipsRussia = "";

        /// <summary>
        /// Input fields, set through the S properties before a run. Getters read the fields
        /// directly, and getAllOutIndexs temporarily replaces s5 and s10 with converted values
        /// during the main calculation.
        /// </summary>
        private string s1;              //产品型号
        /// <summary>
        /// Copied into J13 and J14. J14 then scales the displacement in getJ22 and the load in
        /// getJ42 by its ratio to 2960.
        /// </summary>
        private int s2;                 //额定功率50/60Hz
        /// <summary>
        /// Selects the coefficients in getJ038 and getJ039: 25, 50 and 75 have their own values,
        /// and anything else gives 1. Also copied into J15.
        /// </summary>
        private int s3;                 //蒸发器风速
        private double s4;              //环境温度
        private double s5;              //蒸发温度
        private double s6;              //过冷度
        /// <summary>
        /// getJ1 and getJ01 take the plain branch only for 'N', while getAllOutIndexs and getJ5 add
        /// the economizer terms only for 'Y'. These are therefore the only two values that keep all
        /// branches in step.
        /// </summary>
        private char s7;                //有无回热器
        private double s8;              //过热度
        private double s9;              //风机发热量
        private double s10;             //蒸发温度*
        private double s11;             //蒸发温度—*
        private double s12;             //吸气温度
        /// <summary>
        /// Refrigerant key: getMediaName turns it into the refprop fluid name, it prefixes the
        /// curve attributes read in getJ38, getJ39 and getJ42, and it selects the envelope in
        /// isLimited.
        /// </summary>
        private string s13;             //工质类型
        /// <summary>
        /// When 0, injection-side enthalpies are taken on the saturated vapour line; when positive,
        /// it is added as superheat. getJ1 and getJ9 have no branch for a negative value.
        /// </summary>
        private double s14;             //压缩段过热度
        private double s15;             //冷凝段过热度
        /// <summary>
        /// Temperature cap used by getJ2, getJ18 and getJ29 whenever s17 is not 'A'.
        /// </summary>
        private double s16;             //回气管成霜温度
        /// <summary>
        /// 'A' fixes the discharge cap at 80 in getJ2, getJ18 and getJ29; any other value uses s16
        /// instead.
        /// </summary>
        private char s17;               //是否带四通阀
        /// <summary>
        /// Read as 50 or 60 when scaling currents. Other frequencies leave J42 unscaled in getJ42
        /// but take the 60 Hz factor for the allowed current in isLimited.
        /// </summary>
        private int s18;                //电源频率
        /// <summary>
        /// S19 is a divisor in both current calculations, so a zero voltage gives an infinite or
        /// undefined current.
        /// </summary>
        private int s19;                //电源电压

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

        /// <summary>
        /// When 1, getS5Show and getS10Show convert the two saturation temperatures through refprop
        /// before the calculation; other values use them as entered.
        /// </summary>
        private int s20;                //使用单位英制0/公制1

        public int S20
        {

            get { return this.s20; }

            set { this.s20 = value; }

        }
        /// <summary>
        /// Set to 1 by isLimited when a blocking limit is hit, and reset to 0 at the start of each
        /// check.
        /// </summary>
        public int kError = 0;
        //计算过程中输出结果-----isJX等变量用于标记
        private double bcg; //1
        /// <summary>
        /// Each result field is paired with an isJ flag: 0 means not yet computed in the current
        /// run, and 1 means the stored value is reused. getAllOutIndexs resets the flags, so one
        /// run never mixes results from different inputs.
        /// </summary>
        private int isJ1 = 0;
        private double bch;
        private int isJ01 = 0;
        private double bci;
        private int isJ2 = 0;
        private double bcj;
        private int isJ3 = 0;
        private double bck;
        private int isJ4 = 0;
        private double bcl;
        private int isJ5 = 0;
        private double bcm;
        private int isJ6 = 0;
        private double bcn;
        private int isJ7 = 0;
        private double bco;
        private int isJ8 = 0;
        private double bcp;
        private int isJ9 = 0;
        private double bcq;
        private int isJ10 = 0;
        private double bcr;
        private int isJ11 = 0;
        private double bcs;
        private int isJ12 = 0;
        private int bct;
        private int isJ13 = 0;
        private int bcu;
        private int isJ14 = 0;
        private int bcv;
        private int isJ15 = 0;
        private double bcw;
        private int isJ16 = 0;
        private double bcx;
        private int isJ17 = 0;
        private double bcy;
        private int isJ18 = 0;
        private double bcz;
        private int isJ19 = 0;
        private double bda;
        private int isJ20 = 0;
        private double bdb;
        private int isJ21 = 0;
        private double bdc;
        private int isJ22 = 0;
        private double bdd;
        private int isJ23 = 0;
        private double bde;
        private int isJ24 = 0;
        private double bdf;
        private int isJ25 = 0;
        private double bdg;
        private int isJ26 = 0;
        private double bdh;
        private int isJ27 = 0;
        private double bdi;
        private int isJ28 = 0;
        private double bdj;
        private int isJ29 = 0;
        private double bdk;
        private int isJ30 = 0;
        private double bdl;
        private int isJ31 = 0;
        private double bdm;
        private int isJ32 = 0;
        private double bdn;
        private int isJ33 = 0;
        private double bdo;
        private int isJ34 = 0;
        private double bdp;
        private int isJ35 = 0;
        private double bdq;
        private int isJ36 = 0;
        private double bdr;
        private int isJ37 = 0;
        private double bds;
        private int isJ38 = 0;
        private double bdt;
        private int isJ39 = 0;
        private double bdu;
        private int isJ40 = 0;
        private double bdv;
        private int isJ41 = 0;
        private double bdw;
        private int isJ42 = 0;
        //带工作内容
        private double bdx; //43
        private int isJ80 = 0;
        private double bdy;
        private int isJ81 = 0;
        private double bdz;
        private int isJ82 = 0;
        private double bea;
        private int isJ83 = 0;
        private double beb;
        private int isJ84 = 0;
        private double bec;
        private int isJ85 = 0;
        private double bed;
        private int isJ86 = 0;
        private double bee;
        private int isJ87 = 0;
        private double bef;
        private int isJ88 = 0;
        private double beg; //53
        private int isJ1iso = 0;
        private double beh;
        private int isJetae = 0;
        private double bei;
        private int ist2c = 0;
        private double bej;
        private int isJetav = 0;
        private double bek;
        private int isJk = 0;
        private double bel;
        private int isJ22_rated = 0;

        /// <summary>
        /// These properties are read by callers and written by the getters. Rounding and unit
        /// conversion in getAllOutIndexs therefore change the stored values in place.
        /// </summary>
        public double J1
        {
            get { return bcg; }
            set { bcg = value; }
        }
        public double J01
        {
            get { return bch; }
            set { bch = value; }
        }
        public double J2
        {
            get { return bci; }
            set { bci = value; }
        }
        public double J3
        {
            get { return bcj; }
            set { bcj = value; }
        }
        public double J4
        {
            get { return bck; }
            set { bck = value; }
        }
        public double J5
        {
            get { return bcl; }
            set { bcl = value; }
        }
        public double J6
        {
            get { return bcm; }
            set { bcm = value; }
        }
        public double J7
        {
            get { return bcn; }
            set { bcn = value; }
        }
        public double J8
        {
            get { return bco; }
            set { bco = value; }
        }
        public double J9
        {
            get { return bcp; }
            set { bcp = value; }
        }
        public double J10
        {
            get { return bcq; }
            set { bcq = value; }
        }
        public double J11
        {
            get { return bcr; }
            set { bcr = value; }
        }
        public double J12
        {
            get { return bcs; }
            set { bcs = value; }
        }
        public int J13
        {
            get { return bct; }
            set { bct = value; }
        }
        public int J14
        {
            get { return bcu; }
            set { bcu = value; }
        }
        public int J15
        {
            get { return bcv; }
            set { bcv = value; }
        }
        public double J16
        {
            get { return bcw; }
            set { bcw = value; }
        }
        public double J17
        {
            get { return bcx; }
            set { bcx = value; }
        }
        public double J18
        {
            get { return bcy; }
            set { bcy = value; }
        }
        public double J19
        {
            get { return bcz; }
            set { bcz = value; }
        }
        public double J20
        {
            get { return bda; }
            set { bda = value; }
        }
        public double J21
        {
            get { return bdb; }
            set { bdb = value; }
        }
        public double J22
        {
            get { return bdc; }
            set { bdc = value; }
        }
        public double J23
        {
            get { return bdd; }
            set { bdd = value; }
        }
        public double J24
        {
            get { return bde; }
            set { bde = value; }
        }
        public double J25
        {
            get { return bdf; }
            set { bdf = value; }
        }
        public double J26
        {
            get { return bdg; }
            set { bdg = value; }
        }
        public double J27
        {
            get { return bdh; }
            set { bdh = value; }
        }
        public double J28
        {
            get { return bdi; }
            set { bdi = value; }
        }
        public double J29
        {
            get { return bdj; }
            set { bdj = value; }
        }
        public double J30
        {
            get { return bdk; }
            set { bdk = value; }
        }
        public double J31
        {
            get { return bdl; }
            set { bdl = value; }
        }
        public double J32
        {
            get { return bdm; }
            set { bdm = value; }
        }
        public double J33
        {
            get { return bdn; }
            set { bdn = value; }
        }
        public double J34
        {
            get { return bdo; }
            set { bdo = value; }
        }
        public double J35
        {
            get { return bdp; }
            set { bdp = value; }
        }
        public double J36
        {
            get { return bdq; }
            set { bdq = value; }
        }
        public double J37
        {
            get { return bdr; }
            set { bdr = value; }
        }
        public double J38
        {
            get { return bds; }
            set { bds = value; }
        }
        public double J39
        {
            get { return bdt; }
            set { bdt = value; }
        }
        public double J40
        {
            get { return bdu; }
            set { bdu = value; }
        }
        public double J41
        {
            get { return bdv; }
            set { bdv = value; }
        }
        public double J42
        {
            get { return bdw; }
            set { bdw = value; }
        }
        public double J80
        {
            get { return bdx; }
            set { bdx = value; }
        }
        public double J81
        {
            get { return bdy; }
            set { bdy = value; }
        }
        public double J82
        {
            get { return bdz; }
            set { bdz = value; }
        }
        public double J83
        {
            get { return bea; }
            set { bea = value; }
        }
        public double J84
        {
            get { return beb; }
            set { beb = value; }
        }
        public double J85
        {
            get { return bec; }
            set { bec = value; }
        }
        public double J86
        {
            get { return bed; }
            set { bed = value; }
        }
        public double J87
        {
            get { return bee; }
            set { bee = value; }
        }
        public double J88
        {
            get { return bef; }
            set { bef = value; }
        }
        public double J1iso
        {
            get { return beg; }
            set { beg = value; }
        }
        public double Jetae
        {
            get { return beh; }
            set { beh = value; }
        }
        public double t2c
        {
            get { return bei; }
            set { bei = value; }
        }
        public double Jetav
        {
            get { return bej; }
            set { bej = value; }
        }
        public double Jk
        {
            get { return bek; }
            set { bek = value; }
        }
        public double J22_rated
        {
            get { return bel; }
            set { bel = value; }
        }

        //构造函数
        public C134SWcrew_Model()
        { }

        /// <summary>
        /// Loads the product XML file into a new reader; a failure in xfInit is passed on to the
        /// caller.
        /// </summary>
        public C134SWcrew_Model(string filePath)
        {
            try
            {
                this.xmlReader = new xmlFileReader();
                this.xmlReader.xfInit(filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Runs a full calculation with the refprop data directory refpropMD and returns 1 in every
        /// case. Results are then read from the J properties, and warnings from the tip strings and
        /// kError.
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {
            refpropMainDic = refpropMD;

            // Clearing the flags forces every getter to recompute instead of reusing results from
            // an earlier run with other inputs.
            isJ1 = 0; isJ01 = 0; isJ2 = 0; isJ3 = 0; isJ4 = 0; isJ5 = 0; isJ6 = 0; isJ7 = 0; isJ8 = 0; isJ9 = 0; isJ10 = 0;
            isJ11 = 0; isJ12 = 0; isJ13 = 0; isJ14 = 0; isJ15 = 0; isJ16 = 0; isJ17 = 0; isJ18 = 0; isJ19 = 0; isJ20 = 0;
            isJ21 = 0; isJ22 = 0; isJ23 = 0; isJ24 = 0; isJ25 = 0; isJ26 = 0; isJ27 = 0; isJ28 = 0; isJ29 = 0; isJ30 = 0;
            isJ31 = 0; isJ32 = 0; isJ33 = 0; isJ34 = 0; isJ35 = 0; isJ36 = 0; isJ37 = 0; isJ38 = 0; isJ39 = 0; isJ40 = 0;
            isJ41 = 0; isJ42 = 0;
            //带工作内容
            isJ80 = 0; isJ81 = 0; isJ82 = 0; isJ83 = 0; isJ84 = 0; isJ85 = 0; isJ86 = 0; isJ87 = 0; isJ88 = 0; isJ1iso = 0;
            isJetae = 0; ist2c = 0; isJk = 0; isJ22_rated = 0;

            // The entered S5 and S10 are kept so they can be restored after the calculation.
            double s5s = this.S5, s10s = this.s10;

            // S5 must be converted first: getS10Show calls getJ3, which reads s5 and caches J3 for
            // the whole run.
            S5 = getS5Show();

            S10 = getS10Show();

            // The listed order is not required, because each getter pulls in its own dependencies.
            // getJ1 alone computes J3, J4, J6, J8, J9, J10, J14, J20, J22, J24, J32, J38, J39 and
            // J40 through its chain.
            getJ1(); getJ01(); getJ2(); getJ3(); getJ4(); getJ5(); getJ6(); getJ7();
            getJ10(); getJ11(); getJ12(); getJ13(); getJ14(); getJ15(); getJ17();
            getJ18(); getJ19(); getJ20(); getJ21(); getJ22(); getJ23(); getJ24(); getJ25();
            // Only with 'Y' are getJ33 to getJ37 run. J8, J9 and J32 are computed in either case,
            // because getJ1 calls getJ8 and getJ9.
            getJ28(); getJ29(); getJ30(); getJ31(); if (s7 == 'Y') { getJ8(); getJ9(); getJ32(); getJ33(); getJ34(); getJ35(); getJ36(); getJ37(); }
            getJ38(); getJ39(); getJ40(); getJ41(); getJ42();

            // Restored before isLimited, so the range check and the J81 and J85 echoes use the
            // entered values rather than the converted ones.
            S5 = s5s;

            S10 = s10s;

            // These copy inputs into the report. Running them after the restore is what makes J81
            // and J85 show the entered S5 and S10.
            getJ80(); getJ81(); getJ82(); getJ83(); getJ84(); getJ85(); getJ86(); getJ87(); getJ88();

            #region 检查计算结果是否超出应用范围
            // The limit checks see unconverted, unrounded values, so the thresholds in isLimited
            // are in calculation units whatever iUnitOption says.
            isLimited();
            #endregion

            // The second argument names the kind of quantity, and results passed the same code get
            // the same conversion. For example, J3, J4, J19, J32, J80 and J86 all use "101".
            if (iUnitOption == 1)
            {
                J5 = GlobalConst.translateUnitOption(0, "2", J5); J12 = GlobalConst.translateUnitOption(0, "2", J12);    //5,12
                J18 = GlobalConst.translateUnitOption(0, "0", J18); J22 = GlobalConst.translateUnitOption(0, "4", J22);  //18,22
                J2 = GlobalConst.translateUnitOption(0, "0", J2); J24 = GlobalConst.translateUnitOption(0, "4", J24);    //2,24
                J6 = GlobalConst.translateUnitOption(0, "5", J6);                                                          //6
                J26 = GlobalConst.translateUnitOption(0, "3", J26); J27 = GlobalConst.translateUnitOption(0, "3", J27);
                J28 = GlobalConst.translateUnitOption(0, "3", J28); J29 = GlobalConst.translateUnitOption(0, "2", J29);
                J01 = GlobalConst.translateUnitOption(0, "0", J01); J8 = GlobalConst.translateUnitOption(0, "0", J8);      //1, 8
                J9 = GlobalConst.translateUnitOption(0, "5", J9); J37 = GlobalConst.translateUnitOption(0, "2", J37);
                J19 = GlobalConst.translateUnitOption(0, "101", J19); J3 = GlobalConst.translateUnitOption(0, "101", J3);  //19，3
                J4 = GlobalConst.translateUnitOption(0, "101", J4); J32 = GlobalConst.translateUnitOption(0, "101", J32);  //4，32
                J30 = GlobalConst.translateUnitOption(0, "7", J30); J31 = GlobalConst.translateUnitOption(0, "6", J31);    //30，31
                J17 = GlobalConst.translateUnitOption(0, "8", J17); J34 = GlobalConst.translateUnitOption(0, "8", J34);    //17，34
                J35 = GlobalConst.translateUnitOption(0, "8", J35); J87 = GlobalConst.translateUnitOption(0, "8", J87);    //35，87
                J88 = GlobalConst.translateUnitOption(0, "8", J88); J84 = GlobalConst.translateUnitOption(0, "8", J84);    //88,84
                J83 = GlobalConst.translateUnitOption(0, "8", J83); J82 = GlobalConst.translateUnitOption(0, "8", J82);    //83，82
                J80 = GlobalConst.translateUnitOption(0, "101", J80); J86 = GlobalConst.translateUnitOption(0, "101", J86);    //80，86
                J81 = GlobalConst.translateUnitOption(0, "0", J81); J85 = GlobalConst.translateUnitOption(0, "0", J85);    //81，85

            }


            // Rounding comes last, so conversion and the limit checks work at full precision. J38
            // and J39 are scaled by 100 here: 0.8765 becomes 87.7, and any later read of them gets
            // the scaled figure.
            J1 = Math.Round(J1, iRound);     //1
            J01 = Math.Round(J01, iRound);     //2
            J11 = Math.Round(J11, iRound);     //4
            J12 = Math.Round(J12, iRound);     //5
            J17 = Math.Round(J17, iRound);     //17
            J18 = Math.Round(J18, iRound);     //18
            J19 = Math.Round(J19, iRound2);     //19
            J2 = Math.Round(J2, iRound);     //20
            J20 = Math.Round(J20, iRound);     //21
            J21 = Math.Round(J21, iRound);     //22
            J22 = Math.Round(J22, iRound);     //23
            J23 = Math.Round(J23, iRound);     //24
            J24 = Math.Round(J24, iRound);     //25
            J25 = Math.Round(J25, iRound);     //26
            J26 = Math.Round(J26, iRound);     //27
            J27 = Math.Round(J27, iRound);     //28
            J28 = Math.Round(J28, iRound);     //29
            J29 = Math.Round(J29, iRound);     //30
            J3 = Math.Round(J3, iRound2);     //32
            J30 = Math.Round(J30, iRound);     //33
            J31 = Math.Round(J31, iRound);     //34
            J32 = Math.Round(J32, iRound2);     //35
            J33 = Math.Round(J33, iRound2);     //36
            J34 = Math.Round(J34, iRound);     //38
            J35 = Math.Round(J35, iRound);     //39
            J36 = Math.Round(J36, iRound2);     //40
            J37 = Math.Round(J37, iRound);     //41
            J38 = Math.Round(J38 * 100, iRound);     //38压缩机绝热效率
            J39 = Math.Round(J39 * 100, iRound);     //39容积效率
            J4 = Math.Round(J4, iRound2);     //41
            J40 = Math.Round(J40, iRound2);     //42
            J41 = Math.Round(J41, iRound2);     //43
            J42 = Math.Round(J42, iRound2);     //44
            J5 = Math.Round(J5, iRound);     //45
            J6 = Math.Round(J6, iRound);     //46
            J7 = Math.Round(J7, iRound2);     //47
            J8 = Math.Round(J8, iRound2);     //48
            J9 = Math.Round(J9, iRound);     //49
            //带工作内容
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

            // Because the return value never changes, callers learn about limit violations only
            // from kError and the tip strings.
            return 1;

        }

        /// <summary>
        /// Checks the computed results against the product's envelope and limits and fills the tip
        /// strings. When a blocking limit is hit, it sets kError and clears the main results.
        /// </summary>
        public void isLimited()
        {
            // isOver is set only by the envelope and J2 checks. The pressure difference, oil
            // temperature and current warnings are added only while it is still 0, so a blocked
            // point shows just the blocking messages.
            int isOver = 0;/*是否超限*/

            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";//注：清空数据
            // The envelope polygon for this refrigerant and model comes from the XML, and the
            // check is skipped if none is found. The point tested is (S10, S5), which after
            // getAllOutIndexs are the entered values.
            List<Vector> lstVector = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (lstVector != null)
            {
                PolygonHelper ph = new PolygonHelper(lstVector);
                bool isInside = ph.insidePolygon(new Vector(S10, S5));
                if (!isInside)///如果超出压机应用范围，则输出数据为空
                {
                    isOver = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

            // 排气温度大于100度时，不显示计算结论
            if (J2 > 100)
            {
                // J2 is checked here in calculation units, since conversion runs later. Any value
                // above 100 blocks the point.
                isOver = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";

                strTipsChinese += "排气温度超限;\n";

                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";

                strTipsKorean += "배기온도 초과;\n";

                strTipsItaly += "Limite temperatura scarico superato;\n";

                strTipsRussia += "температура нагнетания выше предела; \n";
            }

            // J3 and J4 are compared directly against 5, the figure the message gives in bar. This
            // only warns and never blocks.
            if (Math.Abs(J3 - J4) < 5) //压力比不足5Bar
            {
                if (isOver == 0)
                {
                    //弹提示
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";

                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";

                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";

                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";

                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";

                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";


                }
            }

            //供油温度过低 弹出提示并输出
            if (J18 < 20)
            {
                // A low J18 only warns, and only when the point is not already blocked.
                if (isOver == 0)
                {
                    //弹提示  
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";

                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";

                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";

                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";

                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";

                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            try
            {

                // Reads the TechnicalData attributes of model S1. Any exception in the lookup or
                // the loop is swallowed, so a missing entry simply skips the current check.
                Dictionary<string, string> dictAll = this.xmlReader.getnodeAttrList(this.strProduct + "/Product", this.S1, "TechnicalData", "Chinese");
                string fullnessStr = "";
                double intMaxA = 0;
                foreach (KeyValuePair<string, string> kvpData in dictAll)
                {
                    if (kvpData.Value != "")
                    {
                        fullnessStr = kvpData.Value;
                        // Since productType is "C134SWcrew", the first non-empty attribute whose
                        // key contains "argum6" is the one used.
                        if ((kvpData.Key.IndexOf("argum6") > -1 && productType != "SS5Crew") ||
                                                  (kvpData.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            // The value is split on ';' and its second part is read up to the
                            // first '['. After translateToEurope, that number is the base allowed
                            // current. A value with no ';' or no '[' throws, and the catch below
                            // ignores it.
                            string strUsedA = fullnessStr.Split(';')[1];
                            string strMaxA = "";
                            double douUsedA = 0, intVoltage = 400;
                            try
                            {
                                strMaxA = strUsedA.Substring(0, strUsedA.IndexOf("["));
                                strMaxA = GlobalConst.translateToEurope(strMaxA);
                                douUsedA = double.Parse(strMaxA);
                                //ZC240 270 300  Demension:400/230~50hz  380/220~50hz                                
                                intMaxA = douUsedA;//Max Intensity according to the real circuit
                                intVoltage = 400;
                                // Models whose S1 contains 240, 270 or 300 use 380 as reference
                                // voltage; others use 400. The base is scaled by reference/S19,
                                // and by 1.1499 for any frequency other than 50. For example, base
                                // 20 on another model at 230 V and 50 Hz gives
                                // Math.Round(20*400/230, 0) = 35, and at 460 V and 60 Hz,
                                // 20*400/460*1.1499 rounds to 20.
                                if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1)
                                {
                                    intVoltage = 380;
                                    if (S18 == 50)
                                    {
                                        if (S19 == 380 || S19 == 400)
                                            intMaxA = douUsedA;
                                        else//According to the real frequency and real voltage to calculate the Max Intensity
                                            intMaxA = Math.Round(douUsedA * intVoltage / S19, 0);
                                    }
                                    else
                                    {
                                        intMaxA = Math.Round(douUsedA * intVoltage / S19 * 1.1499, 0);
                                    }
                                }
                                else//ZC18 15 12 10 8 5 SS5 MSD Demension:400/230~50hz  400/460~60hz
                                {
                                    if (S18 == 50)
                                    {
                                        intMaxA = Math.Round(douUsedA * intVoltage / S19, 0);
                                    }
                                    else
                                    {
                                        intMaxA = Math.Round(douUsedA * intVoltage / S19 * 1.1499, 0);
                                    }
                                }
                                // J42 was scaled the same way in getJ42, so both sides refer to
                                // the same supply. Exceeding the limit only warns.
                                if (J42 > intMaxA)//If the maximum current exceed the maximum allowable current
                                {
                                    if (isOver == 0)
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
                            // Only the first matching attribute is evaluated, even when parsing it
                            // failed.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            //如找不到对应的最大可使用的额定交流电流值，则不进行最大电流判断
            if (isOver == 1)//如果结果超出应用范围就把最后的所有结果置零，输出数据为空 
            {
                // Blocking clears the listed results and sets J10 to 76. J13 to J15, J17, J18,
                // J30, J31, J41 and the J80 to J88 echoes keep their computed values.
                kError = 1;
                J01 = 0; J1 = 0; J2 = 0; J3 = 0; J4 = 0; J5 = 0; J6 = 0; J7 = 0; J8 = 0; J9 = 0; J10 = 76;
                J11 = 0; J12 = 0; J16 = 0; J19 = 0; J20 = 0; J21 = 0; J22 = 0; J23 = 0; J24 = 0; J25 = 0; J26 = 0;
                J27 = 0; J28 = 0; J29 = 0; J32 = 0; J33 = 0; J34 = 0; J35 = 0; J36 = 0; J37 = 0;
                J38 = 0; J39 = 0; J40 = 0; J42 = 0;
            }
        }

        //压缩机压力温度与压缩机单位所一致，所以计算时要进行转换
        private double getS5Show()//压缩机压力温度与压缩机单位所一致，所以计算时要进行转换
        {
            // With S20 equal to 1, returns the dew temperature at the mean of the dew and bubble
            // pressures at S5. For a pure refrigerant the two pressures coincide and S5 comes back
            // unchanged. Otherwise S5 is returned as is.
            double dS5 = this.S5;
            if (this.S20 == 1)//公制单位
            {
                refprop refRefProp = new refprop();
                refRefProp.mainDirectory = this.refpropMainDic;
                string mediaName = GlobalConst.getMediaName(this.s13);
                double Pa1, Pb1;
                Pa1 = refRefProp.Pressure(mediaName, "Tvap", "SI", this.S5 + 273.15, System.Reflection.Missing.Value);
                Pb1 = refRefProp.Pressure(mediaName, "Tliq", "SI", this.S5 + 273.15, System.Reflection.Missing.Value);
                double Paaver1 = (Pa1 + Pb1) / 2;
                dS5 = refRefProp.Temperature(mediaName, "Pvap", "SI", Paaver1, System.Reflection.Missing.Value) - 273.15;
            }
            return dS5;
        }

        //压缩机压力温度与压缩机单位所一致，所以计算时要进行转换
        private double getS10Show()
        {
            // J3 and J10 are needed for the liquid enthalpy. Both are computed from the already
            // converted s5 and stay cached for the rest of the run.
            if (isJ3 == 0) getJ3(); if (isJ10 == 0) getJ10();

            double dS10 = this.s10;

            if (this.S20 == 1)//公制单位
            {
                refprop refRefProp = new refprop();
                refRefProp.mainDirectory = this.refpropMainDic;
                string mediaName = GlobalConst.getMediaName(this.s13);
                // P11 and H11 are the dew and bubble pressures at s10; H22 and Ph are the dew and
                // bubble enthalpies there.
                double P11, H11, H22, Ph, Hx, Paaver1;
                P11 = refRefProp.Pressure(mediaName, "Tvap", "SI", dS10 + 273.15, System.Reflection.Missing.Value);
                H11 = refRefProp.Pressure(mediaName, "Tliq", "SI", dS10 + 273.15, System.Reflection.Missing.Value);
                H22 = refRefProp.Enthalpy(mediaName, "Tvap", "SI", dS10 + 273.15, System.Reflection.Missing.Value);
                Ph = refRefProp.Enthalpy(mediaName, "Tliq", "SI", dS10 + 273.15, System.Reflection.Missing.Value);
                // Liquid enthalpy at J3: saturated when s6 is 0, subcooled by s6 below J10 when s6
                // is positive, and 0 when s6 is negative.
                Hx = (this.s6 == 0) ? refRefProp.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0, System.Reflection.Missing.Value) : ((this.s6 <= 0) ? 0 : refRefProp.Enthalpy(mediaName, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10.0));
                // The pressure moves from P11 towards H11 by half the fraction (H22 - Hx)/(H22 -
                // Ph), and the dew temperature at that pressure becomes the new s10. When H11
                // equals P11, as for a pure refrigerant, s10 is unchanged.
                Paaver1 = (H22 - Hx) / (H22 - Ph) * (H11 - P11) / 2.0 + P11;
                dS10 = refRefProp.Temperature(mediaName, "Pvap", "SI", Paaver1, System.Reflection.Missing.Value) - 273.15;
            }

            return dS10;
        }

        /// <summary>
        /// 排气温度
        /// </summary>
        public int getJ1()
        {
            // Every getter returns at once when its flag is set, so repeated calls within a run
            // reuse the value already stored in its J property.
            if (isJ1 == 1)
                return 1;

            // J8, J9 and J32 are pulled in even without an economizer; getJ9 is the getter that
            // actually assigns J8 and J32.
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();

            string strTmp = "";

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;

            string strMedias = GlobalConst.getMediaName(this.s13);


            double dbHx1 = 0;
            double dbHx2 = 0;
            double dbHx3 = 0;
            double dbT2 = 0;
            double dbHmix = 0;
            double dbP = 0;
            double dbX = 0;



            double dbV1 = 0, dbV2 = 0, dbS2 = 0;

            strTmp = xmlReader.getProductAttribute(productType + "/Product", S1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(strTmp));

            // Without an economizer: isentropic compression from the suction state to J3. The
            // suction state is s10 plus superheat s8 at J4, or saturated vapour at s10 when s8 is
            // not positive.
            if (s7 == 'N')//no economizer 无回热器
            {
                if (s8 > 0)
                {
                    dbHx1 = comp.Enthalpy(strMedias, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    dbV1 = comp.Entropy(strMedias, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    dbT2 = comp.Temperature(strMedias, "PS", "SI", J3 / 10, dbV1);
                    dbHx2 = comp.Enthalpy(strMedias, "TP", "SI", dbT2, J3 / 10);
                }
                else
                {
                    dbHx1 = comp.Enthalpy(strMedias, "Tvap", "SI", s10 + 273.15, System.Reflection.Missing.Value);
                    dbV1 = comp.Entropy(strMedias, "Tvap", "SI", s10 + 273.15, System.Reflection.Missing.Value);
                    dbT2 = comp.Temperature(strMedias, "PS", "SI", J3 / 10, dbV1);
                    dbHx2 = comp.Enthalpy(strMedias, "TP", "SI", dbT2, J3 / 10);
                }

                // J1 is the isentropic enthalpy rise times the flow J6, divided by the efficiency
                // J39 and by 3600, as everywhere the flows J6 and J9 meet an enthalpy.
                J1 = (dbHx2 - dbHx1) * J6 / J39 / 3600;


            }
            else//has economizer 有回热器
            {
                if (s8 > 0)
                {
                    dbHx1 = comp.Enthalpy(strMedias, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    dbV1 = comp.Entropy(strMedias, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    dbHx1 = comp.Enthalpy(strMedias, "Tvap", "SI", s10 + 273.15, System.Reflection.Missing.Value);
                    dbV1 = comp.Entropy(strMedias, "Tvap", "SI", s10 + 273.15, System.Reflection.Missing.Value);
                }

                // With an economizer, compression is split at the intermediate pressure J32. The
                // first stage runs from suction up to J32, and its real outlet enthalpy dbV2 comes
                // from J39.
                dbHx2 = comp.Enthalpy(strMedias, "PS", "SI", J32 / 10, dbV1);

                dbV2 = (dbHx2 - dbHx1) / (J39 + 0) + dbHx1;


                // Injection vapour enthalpy at J8 on the J32 line: saturated when s14 is 0,
                // superheated by s14 when positive. For a negative s14, dbHx3 stays 0.
                if (s14 == 0)
                {
                    dbHx3 = comp.Enthalpy(strMedias, "Tvap", "SI", J8 + 273.15, System.Reflection.Missing.Value);
                }
                else if (s14 > 0)
                {
                    dbHx3 = comp.Enthalpy(strMedias, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                }


                // The injected flow J9 at dbHx3 and the suction flow J6 at dbHx2 are averaged by
                // mass. For example, J6 = 900 and J9 = 100 weight dbHx2 by 0.9 and dbHx3 by 0.1.
                dbHmix = (dbHx3 * J9 + dbHx2 * J6) / (J9 + J6);


                dbS2 = comp.Entropy(strMedias, "PH", "SI", J32 / 10, dbHmix);

                // The second stage compresses the mixture isentropically to J3 and is corrected by
                // J39. J1 sums both stage works, the second over the combined flow J6 + J9.
                dbP = comp.Enthalpy(strMedias, "PS", "SI", J3 / 10, dbS2);


                dbX = (dbP - dbHmix) / (J39 + 0) + dbHmix;

                J1 = (dbV2 - dbHx1) * J6 / 3600 + (dbX - dbHmix) * (J6 + J9) / 3600;


            }


            isJ1 = 1;
            return 1;
        }

        /// <summary>
        /// 排气饱和温度
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1)
                return 1;

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;
            string strMedias = GlobalConst.getMediaName(this.s13);

            double Hxx, Hxx2, Hdis, Hreal;

            // Without an economizer, J01 is the temperature at J3 after real compression: Hreal =
            // Hxx + isentropic rise / J39, converted back from kelvin.
            if (s7 == 'N')//no economizer 无回热器
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();

                Hxx = 0;
                Hxx2 = 0;
                if (s8 > 0)
                {
                    Hxx = comp.Enthalpy(strMedias, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
                    Hxx2 = comp.Entropy(strMedias, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
                }
                else
                {
                    Hxx = comp.Enthalpy(strMedias, "Tvap", "SI", (s10 + 273.15), System.Reflection.Missing.Value);
                    Hxx2 = comp.Entropy(strMedias, "Tvap", "SI", (s10 + 273.15), System.Reflection.Missing.Value);
                }

                Hdis = comp.Enthalpy(strMedias, "PS", "SI", (J3 / 10), Hxx2);
                Hreal = (Hdis - Hxx) / J39 + Hxx;

                J01 = comp.Temperature(strMedias, "PH", "SI", (J3 / 10), Hreal) - 273.15;
            }
            else//has economizer 有回热器
            {
                // With an economizer, J01 comes from an energy balance instead: J1 and J5 are
                // added to the liquid enthalpy Hx4 per unit of total flow J6 + J9.
                if (isJ1 == 0)
                    getJ1();

                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();

                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();

                double Hx4 = 0;

                // Hx4 is saturated liquid at J3 when s6 is 0, and subcooled by s6 when s6 is
                // positive. A negative s6 leaves it at 0.
                if (s6 == 0)
                {
                    Hx4 = comp.Enthalpy(strMedias, "Pliq", "SI", (J3 / 10), System.Reflection.Missing.Value);
                }
                else if (s6 > 0)
                {
                    Hx4 = comp.Enthalpy(strMedias, "TP", "SI", (J10 - s6 + 273.15), (J3 / 10));
                }
                // For example, J1 = 20 and J5 = 60 with J6 + J9 = 1200 add 80*3600/1200 = 240 to
                // Hx4.
                double Hv = (J1 + J5) * 3600 / (J6 + J9) + Hx4;
                J01 = comp.Temperature(strMedias, "PH", "SI", (J3 / 10), (Hv)) - 273.15;
            }

            isJ01 = 1;
            return 1;
        }

        /// <summary>
        /// 压机外壳温度 排气温度和极限温度中较小值
        /// </summary>
        public int getJ2()
        {
            if (isJ2 == 1)
                return 1;

            if (isJ01 == 0) getJ01();

            J2 = J01;

            double dMaxTem = 80;

            // J2 is J01 capped at 80 when s17 is 'A', and at s16 otherwise. For example, J01 = 95
            // with 'A' gives 80, while J01 = 70 stays 70.
            if (s17 == 'A')
            {
                if (J01 >= dMaxTem)
                    J2 = dMaxTem;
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
        /// 进气饱和压力
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1)
                return 1;

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;
            string strMedias = GlobalConst.getMediaName(this.s13);

            // J3 is the dew pressure at s5 times 10. Every later refprop call divides it by 10
            // again, while J11, J19, J28 and isLimited work with the scaled value.
            J3 = comp.Pressure(strMedias, "Tvap", "SI", (s5 + 273.15), System.Reflection.Missing.Value) * 10;


            isJ3 = 1;
            return 1;
        }

        /// <summary>
        /// 排气压力
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1)
                return 1;

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;
            string strMedias = GlobalConst.getMediaName(this.s13);

            // J4 is built the same way from s10, so J3/J4 is the pressure ratio used by J11, J20
            // and J40.
            J4 = comp.Pressure(strMedias, "Tvap", "SI", (s10 + 273.15), System.Reflection.Missing.Value) * 10;


            isJ4 = 1;

            return 1;
        }

        /// <summary>
        /// 蒸发器制冷量
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1)
                return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;
            string strMedias = GlobalConst.getMediaName(this.s13);

            // Suction enthalpy: superheated by s8 at J4 when s8 is positive, otherwise saturated
            // vapour at s10. getJ6 uses the same state for its volume.
            double Hx = 0;
            if (s8 > 0)
            {
                Hx = comp.Enthalpy(strMedias, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
            }
            else
            {
                Hx = comp.Enthalpy(strMedias, "Tvap", "SI", (s10 + 273.15), System.Reflection.Missing.Value);
            }
            double H13 = 0;
            // Inlet liquid enthalpy at J3: subcooled by s6 below J10 when s6 is positive,
            // otherwise saturated liquid.
            if (s6 > 0)//膨胀阀进口过冷度
            {
                H13 = comp.Enthalpy(strMedias, "TP", "SI", (J10 - s6 + 273.15), J3 / 10);
            }
            else
            {
                H13 = comp.Enthalpy(strMedias, "Pliq", "SI", (J3 / 10), System.Reflection.Missing.Value);
            }
            // With an economizer, the liquid enters at J8 + s15, so that enthalpy replaces the one
            // above.
            if (s7 == 'Y') { H13 = comp.Enthalpy(strMedias, "TP", "SI", (J8 + s15 + 273.15), J3 / 10); }



            // J5 is the enthalpy difference times the suction flow J6, divided by 3600.
            J5 = (Hx - H13) * J6 / 3600;

            isJ5 = 1;
            return 1;


        }

        /// <summary>
        /// 吸气压力
        /// </summary>
        public int getJ6()
        {
            if (isJ6 == 1)
                return 1;

            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;
            string strMedias = GlobalConst.getMediaName(this.s13);

            double V1 = 0;
            if (s8 > 0)
            {
                V1 = comp.Volume(strMedias, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
            }
            else
            {
                V1 = comp.Volume(strMedias, "Tvap", "SI", (s10 + 273.15), System.Reflection.Missing.Value);
            }

            // J6 is J24 divided by the suction specific volume. Since J24 already carries the J38
            // correction, J6 is the corrected suction mass flow.
            J6 = J24 / V1;

            isJ6 = 1;
            return 1;
        }

        /// <summary>
        /// 压缩机输入功率
        /// </summary>
        public int getJ7()
        {
            if (isJ7 == 1)
                return 1;

            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();

            // J7 is the ratio of J5 to J1; a zero J1 gives infinity.
            J7 = J5 / J1;
            isJ7 = 1;

            return 1;
        }

        /// <summary>
        /// 风机发热量
        /// </summary>
        public int getJ8()
        {
            if (isJ8 == 1)
                return 1;

            // getJ8 only triggers getJ9, which assigns J8 and J32 from its iteration; getJ32 works
            // the same way.
            if (isJ9 == 0) getJ9();

            isJ8 = 1;

            return 1;
        }

        /// <summary>
        /// 蒸发器出口饱和温度
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1)
                return 1;

            // Solves the economizer balance by nested bisection and sets three results: the
            // injected flow J9, the injection temperature J8 in °C, and the intermediate pressure
            // J32 scaled by 10.
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;

            string strMedias = GlobalConst.getMediaName(s13);

            double Hxx = 0;

            // Hxx is the enthalpy of the liquid entering the economizer, subcooled by s6 when
            // positive.
            if (s6 > 0)
            {
                Hxx = comp.Enthalpy(strMedias, "TP", "SI", (J10 - s6 + 273.15), J3 / 10d);
            }
            else
            {
                Hxx = comp.Enthalpy(strMedias, "Pliq", "SI", (J3 / 10d), System.Reflection.Missing.Value);
            }

            // vi9, krif and sez are per-model values from the XML, parsed after checkDouble. Pvi
            // is J4 in refprop units times vi9, and Dvi is the saturated vapour density at Pvi.
            string strTmp = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(strTmp));
            double Pvi = J4 / 10d * Math.Pow(vi9, 1);
            strTmp = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double krif = double.Parse(GlobalConst.checkDouble(strTmp));
            strTmp = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double sez = double.Parse(GlobalConst.checkDouble(strTmp));

            double T1Max = 0, T1Min = J6, Tl = 0, P2max = 0, P2min = 0, T2 = 0, P2b = 0, Hxx2 = 0, H1 = 0, H2 = 0, H3 = 0, Hload = 0, D2 = 0, P0 = 0, Tx2max = 0, T0 = 0, Tx2min = 0;

            double Dvi = 1 / comp.Volume(strMedias, "Pvap", "SI", Pvi, System.Reflection.Missing.Value);

            // The outer loop bisects the injected flow Tl between 0 and J6 until the bracket is
            // within 0.5. If J6 is 0.5 or less it never runs, and the results below come from the
            // zero initial values.
            while (Math.Abs(T1Max - T1Min) > 0.5)
            {
                Tl = (T1Max + T1Min) / 2;

                P2max = s10 + 273.15;
                P2min = s5 + 273.15;

                // The inner loop bisects a saturation temperature T2, in kelvin, between s10 and
                // s5 down to 0.1 K. The balance it seeks is vapour Tl at Hxx2 plus liquid J6 at H2
                // carrying the same enthalpy as the incoming flow Tl + J6 at Hxx.
                while (Math.Abs(P2max - P2min) > 0.1)
                {
                    Hload = Hxx * (Tl + J6);
                    T2 = (P2max + P2min) / 2;
                    P2b = comp.Pressure(strMedias, "Tvap", "SI", T2, System.Reflection.Missing.Value);
                    if (s14 == 0)
                    {
                        Hxx2 = comp.Enthalpy(strMedias, "Tvap", "SI", T2, System.Reflection.Missing.Value);
                    }
                    else if (s14 > 0)
                    {
                        Hxx2 = comp.Enthalpy(strMedias, "TP", "SI", T2 + s14, P2b);
                    }
                    H1 = Hxx2 * Tl;
                    /****************以下计算回热器出口给压机补气状态点************/
                    H2 = comp.Enthalpy(strMedias, "TP", "SI", T2 + s15, J3 / 10d);
                    H3 = H2 * J6;

                    // A negative balance moves the bound named P2max to T2; otherwise P2min moves.
                    // The names do not say which bound is larger.
                    if (H1 + H3 - Hload < 0)
                        P2max = T2;
                    else
                        P2min = T2;
                }
                /***********************假定排气温度与实际排气温度进行修正*******************************/

                if (S14 == 0)
                {
                    // Density of the injected vapour at T2, superheated by s14 when s14 is
                    // positive.
                    D2 = 1 / comp.Volume(strMedias, "Tvap", "SI", T2, System.Reflection.Missing.Value);
                }
                else if (S14 > 0)
                {
                    D2 = 1 / comp.Volume(strMedias, "TP", "SI", T2 + s14, P2b);
                }

                // P0 is a pressure added from the injected flow and its density. Tx2max = Pvi + P0
                // is the resulting intermediate pressure, and Tx2min is its dew temperature.
                P0 = krif * D2 * Tl / sez / Dvi / 10;
                Tx2max = Pvi + P0;
                T0 = comp.Temperature(strMedias, "PH", "SI", J3 / 10d, H2);
                Tx2min = comp.Temperature(strMedias, "Pvap", "SI", Tx2max, System.Reflection.Missing.Value);
                // The liquid temperature T0 must exceed the intermediate dew temperature by s15.
                // While it falls short, the lower bound rises to Tl; otherwise the upper bound
                // drops to it.
                if (T0 - Tx2min - S15 < 0)
                    T1Min = Tl;
                else
                    T1Max = Tl;
            }

            // J9 is recomputed from the final balance rather than taken from Tl. For example, Hxx
            // = 250, H2 = 200, Hxx2 = 400 and J6 = 1000 give 50*1000/150 = 333.3.
            J9 = (Hxx - H2) * J6 / (Hxx2 - Hxx);
            J8 = Tx2min - 273.15;
            J32 = Tx2max * 10;


            isJ9 = 1;


            return 1;
        }

        /// <summary>
        /// 蒸发器出口比容
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1)
                return 1;

            if (isJ3 == 0) getJ3();

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;
            string strMedias = GlobalConst.getMediaName(this.s13);

            // J10 is the bubble temperature at J3 in °C, equal to s5 for a pure refrigerant. It is
            // the base for every subcooling by s6.
            J10 = comp.Temperature(strMedias, "Pliq", "SI", (J3 / 10), System.Reflection.Missing.Value) - 273.15;

            isJ10 = 1;
            return 1;
        }

        /// <summary>
        /// 制热量
        /// </summary>
        public int getJ11()
        {
            if (isJ11 == 1)
                return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();

            // J11 = J3/J4; for example, 12/3 gives 4.
            J11 = J3 / J4;

            isJ11 = 1;


            return 1;
        }

        /// <summary>
        /// 制热量
        /// </summary>
        public int getJ12()
        {
            if (isJ12 == 1)
                return 1;

            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();

            // J12 is J5 plus J1, minus the heat J29 removed by the discharge cap.
            J12 = J5 - J29 + J1;


            isJ12 = 1;
            return 1;

        }

        /// <summary>
        /// 电机功率
        /// </summary>
        public int getJ13()
        {
            if (isJ13 == 1)
                return 1;

            // J13 and J14 both copy s2 unchanged.
            J13 = s2;
            isJ13 = 1;

            return 1;
        }

        /// <summary>
        /// 压缩机壳体散热
        /// </summary>
        public int getJ14()
        {
            if (isJ14 == 1)
                return 1;

            J14 = s2;
            isJ14 = 1;

            return 1;
        }

        /// <summary>
        /// 额定频率
        /// </summary>
        public int getJ15()
        {
            if (isJ15 == 1)
                return 1;

            J15 = s3;
            isJ15 = 1;

            return 1;
        }

        public int getJ16()
        {
            if (isJ16 == 1)
                return 1;

            if (isJ15 == 0) getJ15();
            // J16 is a fixed 100; getAllOutIndexs does not call getJ16.
            J16 = 100;
            isJ16 = 1;

            return 1;
        }

        /// <summary>
        /// 回热器冷侧进口温度
        /// </summary>
        public int getJ17()
        {
            if (isJ17 == 1)
                return 1;

            // J17 = s8 + s9; for example, 5 + 2 gives 7.
            J17 = s8 + s9;

            isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// 压缩机进口处吸气温度
        /// </summary>
        public int getJ18()
        {
            if (isJ18 == 1)
                return 1;

            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            double dMaxTem = 80;

            if (s17 == 'A')
            {
                if (J1 > dMaxTem)   //如果J1>80则说明，在4通阀结构，不需要考虑冷却
                {
                    J18 = J2 - J29 * 6 * (Math.Pow(10, 7)) / (J30 * J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }


            }
            else
            {
                if (J1 > s16)   //如果J1>80则说明，在4通阀结构，不需要考虑冷却
                {
                    J18 = J2 - J29 * 6 * (Math.Pow(10, 7)) / (J30 * J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }
            }
            // J18 falls from J2 by J29 times 6·10^7, divided by the product of J30, J31 and J28.
            J18 = J2 - J29 * 6 * (Math.Pow(10, 7)) / (J30 * J31 * J28 * 1);


            isJ18 = 1;

            return 1;


        }

        /// <summary>
        /// 压缩机油泵的压头
        /// </summary>
        public int getJ19()
        {
            if (isJ19 == 1)
                return 1;

            if (isJ3 == 0) getJ3();
            // J19 is J3 minus 1.5 in the scaled pressure units; for example, 12.0 gives 10.5.
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// 等熵压比
        /// </summary>
        public int getJ20()
        {
            if (isJ20 == 1)
                return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();

            // With the exponent J40, p·v^n constant gives the volume ratio (J3/J4)^(1/J40). For
            // example, ratio 4 and J40 = 1.1 give about 3.53.
            J20 = Math.Pow(J3 / J4, 1 / J40);
            isJ20 = 1;

            return 1;
        }

        /// <summary>
        /// 冷却风机直径
        /// </summary>
        public int getJ21()
        {
            if (isJ21 == 1)
                return 1;

            if (isJ20 == 0) getJ20();

            J21 = 5;

            // J21 is 3.2 when J20 is below 3.8, and 4.4 from 3.8 up.
            if (J20 < 3.8)
                J21 = 3.2;
            else
                J21 = 4.4;

            isJ21 = 1;

            return 1;
        }

        /// <summary>
        /// 理论排量
        /// </summary>
        public int getJ22()
        {
            if (isJ22 == 1)
                return 1;

            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();

            string strTmp = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");
            double dVT = double.Parse(GlobalConst.checkDouble(strTmp));

            // 1F forces floating division; as integers, J14/2960 would truncate to 0 for any J14
            // below 2960. For example, Vt = 100 and J14 = 3550 give about 119.9.
            J22 = dVT * (J14 * 1F / 2960);

            isJ22 = 1;

            return 1;
        }

        /// <summary>
        /// 压缩机的壳体温度   应该是排气温度J2
        /// </summary>
        public int getJ23()
        {
            if (isJ23 == 1)
                return 1;

            if (isJ2 == 0) getJ2();
            J23 = J2;

            isJ23 = 1;
            return 1;
        }

        /// <summary>
        /// 各压机ARI质量流量
        /// </summary>
        public int getJ24()
        {
            if (isJ24 == 1)
                return 1;

            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();
            // J24 is J22 times the correction J38, which already includes the coefficient from
            // getJ038.
            J24 = J22 * J38;

            isJ24 = 1;
            return 1;
        }

        /// <summary>
        /// 压缩机的吸气比容
        /// </summary>
        public int getJ25()
        {
            if (isJ25 == 1)
                return 1;

            if (isJ6 == 0) getJ6();
            J25 = J6;

            isJ25 = 1;

            return 1;
        }

        /// <summary>
        /// 油槽加热器功率
        /// </summary>
        public int getJ26()
        {
            if (isJ26 == 1)
                return 1;
            J26 = 0;

            isJ26 = 1;

            return 1;
        }

        /// <summary>
        /// 油槽加热器功率
        /// </summary>
        public int getJ27()
        {
            if (isJ27 == 1)
                return 1;

            J27 = 0;

            isJ27 = 1;
            return 1;
        }

        /// <summary>
        /// 机体与环境的综合换热系数
        /// </summary>
        public int getJ28()
        {
            if (isJ28 == 1)
                return 1;

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;

            string strMedias = GlobalConst.getMediaName(this.s13);

            string strTmp = xmlReader.getProductAttribute(productType + "/Product", S1, "k");
            double J28k = double.Parse(GlobalConst.checkDouble(strTmp));

            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();

            // J28 = k·√(J3 − J4), with k from the product data. J3 below J4 gives NaN.
            J28 = J28k * Math.Sqrt(J3 - J4);//J28k为116和134机
            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// 油冷却器功率
        /// </summary>
        public int getJ29()
        {
            if (isJ29 == 1)
                return 1;

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;
            string strMedias = GlobalConst.getMediaName(this.s13);

            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();

            double Hsc1 = 0; double Hsc2 = 0;

            double dMaxTem = 80;

            // J29 is the heat removed to bring the discharge from J01 down to the cap (80 for 'A',
            // otherwise s16), with enthalpies taken at J3. It is 0 below the cap, matching getJ2.
            if (s17 == 'A')
            {
                if (J01 >= dMaxTem)
                {
                    Hsc1 = comp.Enthalpy(strMedias, "TP", "SI", (J01 + 273.15), J3 / 10);
                    Hsc2 = comp.Enthalpy(strMedias, "TP", "SI", (dMaxTem + 273.15), J3 / 10);

                    // The flow includes the injected J9 unless S7 is 'N'.
                    if (S7 == 'N')
                        J29 = (Hsc1 - Hsc2) * J6 / 3600;
                    else
                        J29 = (Hsc1 - Hsc2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= s16)
                {
                    Hsc1 = comp.Enthalpy(strMedias, "TP", "SI", (J01 + 273.15), J3 / 10);
                    Hsc2 = comp.Enthalpy(strMedias, "TP", "SI", (s16 + 273.15), J3 / 10);

                    if (S7 == 'N')
                        J29 = (Hsc1 - Hsc2) * J6 / 3600;
                    else
                        J29 = (Hsc1 - Hsc2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }

            isJ29 = 1;
            return 1;
        }

        /// <summary>
        /// 单机进入冷却器的润滑油温度
        /// </summary>
        public int getJ30()
        {
            if (isJ30 == 1)
                return 1;

            isJ30 = 1;
            return 1;
        }

        /// <summary>
        /// 油空气冷却水流量  
        /// </summary>
        public int getJ31()
        {
            if (isJ31 == 1)
                return 1;

            isJ31 = 1;
            return 1;
        }

        /// <summary>
        /// 排气过热度
        /// </summary>
        public int getJ32()
        {
            if (isJ32 == 1)
                return 1;

            if (isJ9 == 0) getJ9();

            isJ32 = 1;

            return 1;

        }

        /// <summary>
        /// 压缩机进口处蒸发温度
        /// </summary>
        public int getJ33()
        {
            if (isJ33 == 1)
                return 1;

            if (isJ8 == 0) getJ8();
            // J33 and J36 repeat J8 and J9 among the economizer outputs.
            J33 = J8;

            isJ33 = 1;
            return 1;
        }


        public int getJ34()
        {
            if (isJ34 == 1)
                return 1;
            // J34 and J35 echo s14 and s15, as J87 and J88 do.
            J34 = s14;

            isJ34 = 1;

            return 1;
        }

        public int getJ35()
        {
            if (isJ35 == 1)
                return 1;
            J35 = s15;

            isJ35 = 1;


            return 1;
        }

        public int getJ36()
        {
            if (isJ36 == 1)
                return 1;

            if (isJ9 == 0) getJ9();
            J36 = J9;

            isJ36 = 1;


            return 1;
        }

        /// <summary>
        /// 加热温升
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1)
                return 1;


            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;

            string strMedias = GlobalConst.getMediaName(this.s13);

            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();

            double Hx1 = 0;
            if (s6 > 0)
            {
                Hx1 = comp.Enthalpy(strMedias, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                Hx1 = comp.Enthalpy(strMedias, "Pliq", "SI", J3 / 10, System.Reflection.Missing.Value);
            }

            double Hx2 = 0;
            if (s14 > 0)
            {
                Hx2 = comp.Enthalpy(strMedias, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            }
            else
            {
                Hx2 = comp.Enthalpy(strMedias, "Tvap", "SI", J8 + 273.15, System.Reflection.Missing.Value);
            }

            // Hx2 is superheated by s14 at J32 when s14 is positive, otherwise saturated vapour at
            // J8. J37 is that enthalpy minus the inlet liquid enthalpy, times J9 and divided by
            // 3600.
            J37 = J9 * (Hx2 - Hx1) / 3600;

            isJ37 = 1;

            return 1;
        }

        /// <summary>
        /// 压机性能计算
        /// </summary>
        public double getJ038()
        {
            // The coefficient depends only on s3. getJ38 multiplies by it and getJ39 divides it
            // out again, which relies on both calls seeing the same s3.
            double cofficient = 1;
            //CFM58S186P
            if (s3 == 25)
                cofficient = 0.32;//241CFM YG113OIL46 TC=39.6℃TE=-25 0.24Multiply by 1.34
            else if (s3 == 50)
                cofficient = 0.44;//327CFM YG113OIL46 TC=39.6℃TE=-20 0.24Multiply by 1.34
            else if (s3 == 75)
                cofficient = 0.58;//431CFM YG113OIL46 TC=39.6℃TE=-15 0.24Multiply by 1.34
            return cofficient;
        }
        public int getJ38()
        {
            if (isJ38 == 1)
                return 1;

            if (isJ3 == 0) getJ3(); if (isJ4 == 0) getJ4(); if (isJ10 == 0) getJ10();

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;

            string strMedias = GlobalConst.getMediaName(this.s13);


            double VM;

            // dQ1 is the Q1 curve for this refrigerant, evaluated at (s10, s5).
            string strTmp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            double dQ1 = MathForSELNEZO.getSW5LQ1P1(strTmp, s10, s5);

            strTmp = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");
            double dVT = double.Parse(GlobalConst.checkDouble(strTmp));

            // The reference state uses 10 K of suction superheat and 5 K of subcooling below J10,
            // independent of s8 and s6.
            VM = comp.Volume(strMedias, "TP", "SI", s10 + 10 + 273.15, J4 / 10);

            double HG = dVT / VM;

            double H1 = 0, H2 = 0;

            H1 = comp.Enthalpy(strMedias, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            H2 = comp.Enthalpy(strMedias, "TP", "SI", (J10 - 5 + 273.15), J3 / 10);


            // G16 is displacement over specific volume times the enthalpy difference, divided by
            // 3600, and J38 is dQ1 relative to it. For example, dQ1 = 40 and G16 = 50 give 0.8,
            // which becomes 0.352 when s3 is 50.
            double G16 = (HG / 3600) * (H1 - H2);

            J38 = dQ1 / G16;

            J38 *= getJ038();

            isJ38 = 1;

            return 1;
        }

        public double getJ039()
        {
            double cofficient = 1;

            if (s3 == 25)
                cofficient = 0.57;//241CFM YG113OIL46 TC=39.6℃TE=-25 0.24Multiply by 1.34 
            else if (s3 == 50)
                cofficient = 0.62;//327CFM YG113OIL46 TC=39.6℃TE=-20 0.24Multiply by 1.34 
            else if (s3 == 75)
                cofficient = 0.73;//431CFM YG113OIL46 TC=39.6℃TE=-15 0.24Multiply by 1.34 
            return cofficient;
        }
        public int getJ39()
        {


            if (isJ39 == 1)
                return 1;

            if (isJ3 == 0) getJ3(); if (isJ4 == 0) getJ4(); if (isJ6 == 0) getJ6(); if (isJ14 == 0) getJ14(); if (isJ38 == 0) getJ38();

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;

            string strMedias = GlobalConst.getMediaName(this.s13);


            // dJa is evaluated from the P1 curve attribute at (s10, s5).
            string strTmp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            double dJa = MathForSELNEZO.getSW5LQ1P1(strTmp, s10, s5);

            strTmp = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");
            double dVT = double.Parse(GlobalConst.checkDouble(strTmp));

            double Sx, Tx, hx2, hx1;
            // Isentropic enthalpy rise from the reference suction state, s10 + 10 K at J4, up to
            // J3.
            Sx = comp.Entropy(strMedias, "TP", "SI", s10 + 10 + 273.15, J4 / 10d);
            Tx = comp.Temperature(strMedias, "PS", "SI", J3 / 10d, Sx);
            hx2 = comp.Enthalpy(strMedias, "TP", "SI", Tx, J3 / 10d);
            hx1 = comp.Enthalpy(strMedias, "TP", "SI", s10 + 10 + 273.15, J4 / 10d);



            double VM = comp.Volume(strMedias, "TP", "SI", S10 + 10 + 273.15, J4 / 10d);
            double HG = dVT / VM;


            // Dividing by getJ038 removes the coefficient, so this flow uses the bare ratio
            // dQ1/G16 from getJ38.
            double G16 = HG * J38 / getJ038();
            double dPower = (hx2 - hx1) * G16 / 3600;
            J39 = dPower / dJa;

            // J39 is the isentropic power over the curve value, times the coefficient for s3 (for
            // example, 0.62 when s3 is 50).
            J39 *= getJ039();
            isJ39 = 1;
            return 1;

        }

        /// <summary>
        /// 压缩机能效比
        /// </summary>
        public int getJ40()
        {
            if (isJ40 == 1) return 1;

            if (isJ3 == 0) getJ3(); if (isJ4 == 0) getJ4();

            refprop comp = new refprop();
            comp.mainDirectory = this.refpropMainDic;

            string strMedias = GlobalConst.getMediaName(this.s13);


            // This local S1 hides the S1 property inside getJ40. It holds the suction entropy and
            // stays 0 for a negative S8.
            double S1 = 0;

            if (S8 == 0)
                S1 = comp.Entropy(strMedias, "Tvap", "SI", s10 + 273.15, System.Reflection.Missing.Value);
            else if (S8 > 0)
                S1 = comp.Entropy(strMedias, "TP", "SI", (s10 + S8 + 273.15), J4 / 10);

            double T2 = comp.Temperature(strMedias, "PS", "SI", J3 / 10, S1);

            // From T2/T1 = (p2/p1)^((n−1)/n), n = 1/(1 − ln(T2/T1)/ln(J3/J4)), with T1 = s10 + S8
            // in kelvin. Equal J3 and J4 make the denominator log 0.
            J40 = 1 / (1 - Math.Log(T2 / (s10 + S8 + 273.15)) / Math.Log(J3 / J4));

            isJ40 = 1;

            return 1;
        }

        /// <summary>
        /// 外机蒸发温度
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1)
                return 1;

            // J41 = s8 + s10.
            J41 = s8 + s10;
            isJ41 = 1;

            return 1;
        }

        /// <summary>
        /// 工作电流
        /// </summary>
        public int getJ42()
        {
            if (isJ42 == 1)
                return 1;

            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();

            string strTmp = "";

            double Jb = 0;

            // Jb可使用，负荷修正系数：dJb
            strTmp = xmlReader.getProductAttribute(productType + "/Product", S1, s13 + "_SPS_P1");
            Jb = MathForSELNEZO.getSW5LQ1P1(strTmp, S10, S5);
            // Jb is J1 rescaled by 2960/J14; for example, J1 = 30 at J14 = 3550 gives about 25.0.
            Jb = J1 * 2960 / J14;

            /****以上与J22要相同*****/
            strTmp = xmlReader.getProductAttribute(productType + "/Product", S1, "SC_J42");


            // J42 is read off the SC_J42 curve at Jb.
            J42 = MathForSELNEZO.getSPTJ41(strTmp, Jb);

            // E44e is the reference voltage: 400, or for the 240/270/300 models S19 itself when it
            // is 380 or 400, otherwise 380. At 50 Hz, J42 is scaled by E44e/S19, and at 60 Hz
            // additionally by 1.1499; for example, 10 at 230 V and 50 Hz becomes 17.4.
            double E44e = 400;
            if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1)
            {
                if (S19 == 380 || S19 == 400)
                    E44e = S19;
                else
                    E44e = 380;
            }
            if (S18 == 50)//Fifty Hertz
                J42 = J42 * E44e / S19;
            else if (S18 == 60)
                J42 = J42 * E44e / S19 * 1.1499;


            isJ42 = 1;

            return 1;

        }

        /// <summary>
        /// 带工作内容
        /// </summary>
        /// <returns></returns>
        public double getJ80()
        {
            // On the first call in a run, copies S4 into J80 and returns it; later calls in the
            // same run return 1.
            if (isJ80 == 1)
                return 1;

            isJ80 = 1;

            J80 = S4;
            return J80;
        }

        public double getJ81()
        {
            if (isJ81 == 1)
                return 1;

            isJ81 = 1;

            // Reads the S5 property, which getAllOutIndexs has restored to the entered value
            // before calling this.
            J81 = S5;
            return J81;
        }

        public double getJ82()
        {
            if (isJ82 == 1)
                return 1;

            isJ82 = 1;

            J82 = S6;
            return J82;
        }

        public double getJ83()
        {
            if (isJ83 == 1)
                return 1;

            isJ83 = 1;

            J83 = S8;
            return J83;
        }

        public double getJ84()
        {
            if (isJ84 == 1)
                return 1;

            isJ84 = 1;

            J84 = S9;
            return J84;
        }

        public double getJ85()
        {
            if (isJ85 == 1)
                return 1;

            isJ85 = 1;

            // Like getJ81, this sees the entered S10 because it runs after the restore.
            J85 = S10;
            return J85;
        }

        public double getJ86()
        {
            if (isJ86 == 1)
                return 1;

            isJ86 = 1;

            J86 = S11;
            return J86;
        }
        public int getJ87()
        {
            if (isJ87 == 1)
                return 1;

            // J87 and J88 repeat s14 and s15 for the report.
            J87 = s14;

            isJ87 = 1;

            return 1;
        }
        public int getJ88()
        {
            if (isJ88 == 1)
                return 1;
            J88 = s15;

            isJ88 = 1;

            return 1;
        }
    }
}
