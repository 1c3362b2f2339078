/*
 * Computes the operating point of one compressor model for one refrigerant. getAllOutIndexs takes
 * the S inputs, may shift the condensing and evaporating temperatures, and fills the J outputs
 * through the getJ methods. Those methods query a dynamic refprop object for fluid properties and
 * read model coefficients from the XML file loaded by the constructor. Each getJ method first
 * calls the getJ methods it reads, computes its own value once and then sets its isJ flag, so the
 * flags act as a per-run cache. isLimited then checks limits, writes warnings in six languages and
 * zeroes most outputs on a hard failure, before the optional unit conversion and rounding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyneMex.Common;

namespace SyneMex.Models
{
    public class C134Screw_Model
    {
        /// <summary>
        /// Product key used in every XML path of this class, in the envelope lookup of isLimited
        /// and in the text built by getAllOutIndexs.
        /// </summary>
        private static string productType = "C134Screw";

        private string strProduct = ("/root/Products/" + productType);
        /// <summary>
        /// Set only by the filePath constructor. getJ1, getJ9, getJ22, getJ28, getJ38, getJ39,
        /// getJ42 and isLimited all read model data through it.
        /// </summary>
        private xmlFileReader xmlReader;
        /// <summary>
        /// Decimal places for the final Math.Round pass in getAllOutIndexs. iRound gives one place
        /// for most outputs. iRound2 gives two places for the pressures and for J7, J8, J33, J36,
        /// J40 to J42 and the J80 to J88 echoes.
        /// </summary>
        private int iRound = 1;
        private int iRound2 = 2;
        /// <summary>
        /// isLimited sets this to 1 when a hard limit (envelope or discharge temperature) is
        /// exceeded and the outputs are zeroed. It goes back to 0 at the start of every isLimited
        /// call.
        /// </summary>
        public int kError = 0;
        /// <summary>
        /// Each isJ flag is 0 until its getJ method has stored a value and 1 afterwards, and
        /// getAllOutIndexs clears them all so a new run recomputes everything. A flag is set only
        /// after its value is stored, so a dependency cycle between getJ methods would recurse
        /// without end.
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

        /// <summary>
        /// When this is 1, getAllOutIndexs passes selected outputs through
        /// GlobalConst.translateUnitOption after isLimited and before rounding. Any other value
        /// leaves the outputs in the internal units.
        /// </summary>
        public int iUnitOption = 0;

        //用于载入refprop组件            
        private string refpropMainDic;

        /// 内部运算当中，相关eng单位和提示
        public string strTipsChinese;

        /// <summary>
        /// The six tip strings hold the same messages in different languages. isLimited empties and
        /// refills all of them together, one line per triggered check.
        /// </summary>
        public string strTipsEnglish;

        public string strTipsArabic;

        public string strTipsKorean;

        public string strTipsItaly;

        public string strTipsRussia;



        /*
        * 型号
        */
        private string s1;

        /// <summary>
        /// Model key for the XML product lookups. Model names containing 240, 270 or 300 switch the
        /// voltage reference used in isLimited and getJ42.
        /// </summary>
        public string S1
        {
            get { return s1; }
            set { s1 = value; }
        }
        /*
        * 转数
        */
        private int s2;

        /// <summary>
        /// Copied into J13 and J14. getJ22 scales the swept volume by J14 / 2960 and getJ42 scales
        /// J1 by 2960 / J14, so a value of 0 makes getJ42 divide by zero.
        /// </summary>
        public int S2
        {
            get { return s2; }
            set { s2 = value; }
        }

        private int s3;

        /// <summary>
        /// Selects the factors in getJ038 and getJ039, where 25, 50 and 75 have their own values
        /// and anything else gives 1. The value is also copied into J15.
        /// </summary>
        public int S3
        {
            get { return s3; }
            set { s3 = value; }
        }

        private double s4;

        public double S4
        {
            get { return s4; }
            set { s4 = value; }
        }
        //冷凝温度

        private double s5;

        /// <summary>
        /// Kept in degrees Celsius, since 273.15 is added before every property call.
        /// getAllOutIndexs may replace it with getS5Show's value while the J outputs are computed,
        /// then puts it back.
        /// </summary>
        public double S5
        {
            get { return s5; }
            set { s5 = value; }
        }
        //过冷度

        private double s6;

        /// <summary>
        /// Above 0, the liquid state is taken at J10 minus s6 and J3; at 0 it is saturated liquid.
        /// A negative value gives saturated liquid in getJ5, getJ9 and getJ37, but leaves the
        /// liquid enthalpy at 0 in getJ01 and getS10Show.
        /// </summary>
        public double S6
        {
            get { return s6; }
            set { s6 = value; }
        }
        //喷射选择

        private char s7;

        /// <summary>
        /// 'Y' runs the outputs J8, J9 and J32 to J37 in getAllOutIndexs and swaps the liquid
        /// enthalpy in getJ5. getJ1, getJ01 and getJ29 test for 'N' instead, so any other character
        /// takes their two-stream formulas but skips the 'Y' blocks.
        /// </summary>
        public char S7
        {
            get { return s7; }
            set { s7 = value; }
        }
        //吸气过热度

        private double s8;

        /// <summary>
        /// Above 0, the suction state is taken at s10 + s8 and the evaporating pressure; at 0 or
        /// below, saturated vapour is used. The exception is getJ40, where a negative value leaves
        /// the entropy at 0.
        /// </summary>
        public double S8
        {
            get { return s8; }
            set { s8 = value; }
        }

        private double s9;

        /// <summary>
        /// Only added to s8 in getJ17 and echoed in J84.
        /// </summary>
        public double S9
        {
            get { return s9; }
            set { s9 = value; }
        }
        /*
        * 蒸发温度
        */
        private double s10;

        /// <summary>
        /// Kept in degrees Celsius. Like s5, it may be swapped for getS10Show's value during the
        /// calculation. It is restored before isLimited checks the envelope at (s10, s5).
        /// </summary>
        public double S10
        {
            get { return s10; }
            set { s10 = value; }
        }

        private double s11;

        public double S11
        {
            get { return s11; }
            set { s11 = value; }
        }

        private double s12;

        public double S12
        {
            get { return s12; }
            set { s12 = value; }
        }
        /*
        * 工质
        */

        private string s13;

        /// <summary>
        /// Refrigerant key. It is mapped to the property-library fluid name through
        /// GlobalConst.getMediaName and used as the prefix of the _SPS_Q1 and _SPS_P1 XML
        /// attributes.
        /// </summary>
        public string S13
        {
            get { return s13; }
            set { s13 = value; }
        }
        /*
        * 喷射过热度
        */

        private double s14;

        /// <summary>
        /// At 0, saturated vapour at the injection temperature is used; above 0, the value is added
        /// to that temperature. A negative value matches neither branch in getJ1 and getJ9, which
        /// leaves their enthalpy or density at 0.
        /// </summary>
        public double S14
        {
            get { return s14; }
            set { s14 = value; }
        }

        private double s15;

        /// <summary>
        /// getJ9 uses this both as the temperature offset of the liquid state in its energy balance
        /// and as the target gap between that liquid and the injection saturation temperature.
        /// getJ5 also adds it to J8 under 'Y'.
        /// </summary>
        public double S15
        {
            get { return s15; }
            set { s15 = value; }
        }
        /*
        * 排气温度限制
        */
        private double s16;

        /// <summary>
        /// Discharge temperature cap used by getJ2, getJ18 and getJ29 when s17 is not 'A'.
        /// </summary>
        public double S16
        {
            get { return s16; }
            set { s16 = value; }
        }





        /// <summary>
        /// 'A' caps the discharge temperature at a fixed 80 in getJ2, getJ18 and getJ29; any other
        /// value uses s16 instead. Example: J01 = 95 gives J2 = 80 under 'A', and J2 = 90 when s16
        /// is 90.
        /// </summary>
        private char s17;
        /*
           * 排气温度限制方式
           */
        public char S17
        {
            get { return s17; }
            set { s17 = value; }
        }

        /*
           * 频率
           */
        private int s18;

        /// <summary>
        /// getJ42 applies its frequency scaling only for 50 and 60 and leaves J42 unscaled
        /// otherwise. isLimited treats any value other than 50 like 60 and applies the 1.1499
        /// factor.
        /// </summary>
        public int S18
        {
            get { return s18; }
            set { s18 = value; }
        }

        /*
         * 电压
         */
        private int s19;

        /// <summary>
        /// Divisor in the voltage scaling of getJ42 and isLimited. On a 240/270/300 model at 50, a
        /// value of 380 or 400 makes the factor 1.
        /// </summary>
        public int S19
        {
            get { return s19; }
            set { s19 = value; }
        }

        private int s20;

        /// <summary>
        /// A value of 1 makes getS5Show and getS10Show adjust the condensing and evaporating
        /// temperatures; any other value leaves them unchanged.
        /// </summary>
        public int S20
        {
            get { return s20; }
            set { s20 = value; }
        }


        private double adg;

        /// <summary>
        /// Set by getJ1 from enthalpy rises times mass flow, divided by 3600. getJ7, getJ12, getJ42
        /// and the injection branch of getJ01 read it.
        /// </summary>
        public double J1
        {
            get => adg;
            set => adg = value;
        }

        private double adh;

        /// <summary>
        /// Discharge temperature from getJ01 before any cap. J2 is this value capped, and J29 is
        /// the enthalpy flow between this value and the cap.
        /// </summary>
        public double J01
        {
            get => adh;
            set => adh = value;
        }

        /// <summary>
        /// Capped copy of J01 set by getJ2. isLimited flags values above 100; because getJ2 caps at
        /// 80 under 'A', that check needs s17 other than 'A' with both J01 and s16 above 100.
        /// </summary>
        private double adi;
        /*排气温度*/
        public double J2
        {
            get => adi;
            set => adi = value;
        }

        /// <summary>
        /// Held at ten times the library's pressure unit. getJ3 multiplies by 10, and every
        /// property call that takes J3 divides it by 10.
        /// </summary>
        private double adj;
        /*冷凝压力*/
        public double J3
        {
            get => adj;
            set => adj = value;
        }

        private double adk;
        /*蒸发压力*/
        public double J4
        {
            get => adk;
            set => adk = value;
        }

        private double adl;

        /// <summary>
        /// Set by getJ5 as the suction enthalpy minus the liquid enthalpy, times J6, divided by
        /// 3600.
        /// </summary>
        public double J5
        {
            get => adl;
            set => adl = value;
        }

        private double adm;
        /*工质流量*/
        public double J6
        {
            get => adm;
            set => adm = value;
        }

        private double adn;

        /// <summary>
        /// J5 divided by J1, set by getJ7.
        /// </summary>
        public double J7
        {
            get => adn;
            set => adn = value;
        }

        private double ado;
        /*喷液温度*/
        public double J8
        {
            get => ado;
            set => ado = value;
        }

        private double adp;
        /*喷液量*/
        public double J9
        {
            get => adp;
            set => adp = value;
        }

        private double adq;
        /*冷凝温度*/
        public double J10
        {
            get => adq;
            set => adq = value;
        }

        private double adr;
        /*压比*/
        public double J11
        {
            get => adr;
            set => adr = value;
        }

        private double ads;

        /// <summary>
        /// J5 − J29 + J1, set by getJ12.
        /// </summary>
        public double J12
        {
            get => ads;
            set => ads = value;
        }

        private int adt;

        public int J13
        {
            get => adt;
            set => adt = value;
        }

        private int adu;
        /*压缩机转速*/
        public int J14
        {
            get => adu;
            set => adu = value;
        }

        private int adv;

        public int J15
        {
            get => adv;
            set => adv = value;
        }

        private double adw;

        public double J16
        {
            get => adw;
            set => adw = value;
        }

        private double adx;

        public double J17
        {
            get => adx;
            set => adx = value;
        }

        private double ady;

        /// <summary>
        /// Set by getJ18. isLimited adds an advisory when it is below 20, but keeps the results.
        /// </summary>
        public double J18
        {
            get => ady;
            set => ady = value;
        }

        private double adz;

        public double J19
        {
            get => adz;
            set => adz = value;
        }

        private double aea;

        /// <summary>
        /// (J3 / J4) raised to 1 / J40. getJ21 chooses between 3.2 and 4.4 from it.
        /// </summary>
        public double J20
        {
            get => aea;
            set => aea = value;
        }

        private double aeb;

        public double J21
        {
            get => aeb;
            set => aeb = value;
        }

        private double aec;

        public double J22
        {
            get => aec;
            set => aec = value;
        }

        private double aed;

        public double J23
        {
            get => aed;
            set => aed = value;
        }

        private double aee;

        /// <summary>
        /// J22 × J38, the volume flow from which getJ6 derives J6.
        /// </summary>
        public double J24
        {
            get => aee;
            set => aee = value;
        }

        private double aef;

        public double J25
        {
            get => aef;
            set => aef = value;
        }

        private double aeg;

        public double J26
        {
            get => aeg;
            set => aeg = value;
        }

        private double aeh;

        public double J27
        {
            get => aeh;
            set => aeh = value;
        }

        private double aei;

        /// <summary>
        /// k × sqrt(J3 − J4), which getJ18 reads as part of a divisor.
        /// </summary>
        public double J28
        {
            get => aei;
            set => aei = value;
        }

        private double aej;

        /// <summary>
        /// Set by getJ29. It is nonzero only when J01 reaches the discharge cap, and getJ12 and
        /// getJ18 subtract with it.
        /// </summary>
        public double J29
        {
            get => aej;
            set => aej = value;
        }

        private double aek;

        /// <summary>
        /// getJ30 and getJ31 only mark their flags, so J30 and J31 keep whatever the caller
        /// assigned. getJ18 divides by J30 × J31 × J28, so both must be nonzero before
        /// getAllOutIndexs runs.
        /// </summary>
        public double J30
        {
            get => aek;
            set => aek = value;
        }

        private double ael;

        public double J31
        {
            get => ael;
            set => ael = value;
        }

        /// <summary>
        /// Injection pressure, written by getJ9 together with J8 and J9, in the same ×10 unit as
        /// J3.
        /// </summary>
        private double aem;

        public double J32
        {
            get => aem;
            set => aem = value;
        }

        private double aen;

        public double J33
        {
            get => aen;
            set => aen = value;
        }

        private double aeo;

        public double J34
        {
            get => aeo;
            set => aeo = value;
        }

        private double aep;

        public double J35
        {
            get => aep;
            set => aep = value;
        }

        private double aeq;

        public double J36
        {
            get => aeq;
            set => aeq = value;
        }

        private double aer;

        public double J37
        {
            get => aer;
            set => aer = value;
        }

        private double aes;

        /// <summary>
        /// Ratio set by getJ38. getAllOutIndexs multiplies it by 100 before rounding, so 0.8234
        /// leaves as 82.3.
        /// </summary>
        public double J38
        {
            get => aes;
            set => aes = value;
        }

        private double aet;

        /// <summary>
        /// Ratio set by getJ39 and used as the divisor of isentropic enthalpy rises in getJ1 and
        /// getJ01. It is scaled by 100 on output like J38.
        /// </summary>
        public double J39
        {
            get => aet;
            set => aet = value;
        }

        private double aeu;

        /// <summary>
        /// Exponent set by getJ40. getJ20 uses it as 1 / J40 on the pressure ratio.
        /// </summary>
        public double J40
        {
            get => aeu;
            set => aeu = value;
        }

        private double aev;

        public double J41
        {
            get => aev;
            set => aev = value;
        }

        private double aew;

        /// <summary>
        /// isLimited compares this against the TechnicalData limit while it is still unrounded and
        /// unconverted.
        /// </summary>
        public double J42 
        {
            get => aew;
            set => aew = value;
        }

        private double aex;

        public double J80 
        {
            get => aex;
            set => aex = value;
        }

        private double aey;

        public double J81 
        {
            get => aey;
            set => aey = value;
        }

        private double aez;

        public double J82 
        {
            get => aez;
            set => aez = value;
        }

        private double afa;

        public double J83 
        {
            get => afa;
            set => afa = value;
        }

        private double afb;

        public double J84 
        {
            get => afb;
            set => afb = value;
        }

        private double afc;

        public double J85 
        {
            get => afc;
            set => afc = value;
        }

        private double afd;

        public double J86 
        {
            get => afd;
            set => afd = value;
        }

        private double afe;

        public double J87 
        {
            get => afe;
            set => afe = value;
        }

        private double aff;

        public double J88 
        {
            get => aff;
            set => aff = value;
        }


        private double afg;

        public double J1iso 
        {
            get => afg;
            set => afg = value;
        }

        private double afh;

        public double Jetae 
        {
            get => afh;
            set => afh = value;
        }

        private double afi;

        public double t2c 
        {
            get => afi;
            set => afi = value;
        }

        private double afj;

        public double Jetav 
        {
            get => afj;
            set => afj = value;
        }

        private double afk;

        public double Jk 
        {
            get => afk;
            set => afk = value;
        }

        private double afl;

        public double J22_rated 
        {
            get => afl;
            set => afl = value;
        }

        #region 构造函数
        /// <summary>
        /// Leaves xmlReader null, so every method that calls xmlReader directly throws on an
        /// instance built this way.
        /// </summary>
        public C134Screw_Model()
        {

        }

        /// <summary>
        /// Loads the model data file through xmlFileReader.xfInit. Any exception raised there is
        /// passed on to the caller.
        /// </summary>
        public C134Screw_Model(string filePath)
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


        #endregion

        /// <summary>
        /// Entry point of a calculation run. It returns 1 on every path and leaves its results in
        /// the J properties, kError and the tip strings. refpropMD is stored for all
        /// property-library calls, and getJ methods called on their own later read the directory
        /// stored by the last run.
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {
            //设置关键路径
            refpropMainDic = refpropMD;

            // Clearing every flag forces each getJ method to recompute. Outputs that are not
            // recomputed in this run, such as J33 to J37 when s7 is not 'Y', keep their values
            // from the previous run.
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

            string strCon;
            string powerSupply;
            double varClTmp;
            double varTs;

            bool varRefresh = true;
            // Series code placed in the text below. It becomes "SRC-G" only when productType is
            // "SRCGScrew".
            powerSupply = "134-S";
            if (productType == "SRCGScrew")
            {
                powerSupply = "SRC-G";
            }
            // JSON-shaped text of the inputs, J30, J31, productType and the series code. It is
            // written to the console, and nothing later in this method reads it.
            strCon = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"AUTH_USER;AUTH_SECRET\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\"" + s1 + "\",\"s2\":\"" + s2 + "\",\"s3\":\"" + s3 + "\",\"s4\":\"" + s4 + "\",\"s5\":\"" + s5 + "\",\"s6\":\"" + s6 + "\",\"s7\":\"" + s7 + "\",\"s8\":\"" + s8 + "\",\"s9\":\"" + s9 + "\",\"s10\":\"" + s10 + "\",\"s11\":\"" + s11 + "\",\"s12\":\"" + s12 + "\",\"s13\":\"" + s13 + "\",\"s14\":\"" + s14 + "\",\"s15\":\"" + s15 + "\",\"s16\":\"" + s16 + "\",\"s17\":\"" + s17 + "\",\"s18\":\"" + s18 + "\",\"s19\":\"" + s19 + "\",\"s20\":\"" + s20 + "\",\"j30\":\"" + J30 + "\",\"j31\":\"" + J31 + "\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"" + productType + "\",\"SELETEDSERIALCODE\":\"" + powerSupply + "\"}";
            Console.WriteLine(strCon);

            // varRefresh is set to true just above, so this block runs on every call.
            if (varRefresh == true)
            {
                // Keeps the caller's evaporating and condensing temperatures so they can be put
                // back after J42.
                varClTmp = s10;
                varTs = s5;

                // getS5Show must run before getS10Show. getS10Show calls getJ3 and getJ10, which
                // cache the condensing pressure and liquid temperature from the already adjusted
                // s5. J4, computed later, uses the adjusted s10.
                s5 = getS5Show();

                s10 = getS10Show();

                // getJ1 pulls in J3, J4, J6, J8, J9, J32, J39 and J40 through its dependency
                // calls, so the injection solve in getJ9 runs here even when s7 is 'N'. Most later
                // calls then return cached values.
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
                // Under 'Y', only J33 to J37 are new work here, because J8, J9 and J32 were
                // already computed through getJ1 and their calls return at once.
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

                // Restoring here, before getJ80 to getJ88 and isLimited, makes J81 and J85 echo
                // the caller's temperatures and makes the envelope check use them. All earlier J
                // outputs keep the values computed from the adjusted temperatures.
                s10 = varClTmp;
                s5 = varTs;
                getJ80();
                getJ81();
                getJ82();
                getJ83();
                getJ84();
                getJ85();
                getJ86();
                getJ87();
                getJ88();

                // isLimited sees raw values because conversion and rounding come after it. Its
                // thresholds (100, 5, 20 and the current limit) therefore apply to the internal
                // units.
                isLimited();

                // Each field is converted by the code string passed with it. Fields that share a
                // code go through the same conversion, for example J3, J4, J19, J32, J80 and J86
                // with "101". Values zeroed by isLimited are converted as well.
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


                // Math.Round in its default mode rounds a midpoint to the even digit, so 2.25 with
                // one place gives 2.2 and 2.75 gives 2.8.
                J1 = Math.Round(J1, iRound);
                J01 = Math.Round(J01, iRound);
                J11 = Math.Round(J11, iRound);
                J12 = Math.Round(J12, iRound);
                J17 = Math.Round(J17, iRound);
                J18 = Math.Round(J18, iRound);
                // Pressures keep two places, so a J3 of 12.3456 leaves as 12.35.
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
                // J38 and J39 are scaled by 100 before rounding, so a ratio of 0.8234 leaves as
                // 82.3.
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
            }

            return 1;
        }


        /// <summary>
        /// 压缩机应用
        /// </summary>
        public void isLimited()
        {

            // n marks a hard failure. The envelope and discharge-temperature checks set it. The
            // later advisories (pressure difference, oil temperature, current) are added only
            // while n is still 0, and they never set it themselves.
            int n = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";

            // Envelope polygon for this product, refrigerant and model. When none is returned, the
            // envelope check is skipped and only the other checks run.
            List<Vector> vectors = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (vectors != null)
            {
                PolygonHelper ph = new PolygonHelper(vectors);
                // The point is (evaporating, condensing) temperature as restored by
                // getAllOutIndexs, not the adjusted values from getS5Show and getS10Show.
                bool isInside = ph.insidePolygon(new Vector(s10, s5));
                if (!isInside)
                {
                    n = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }



            // Like the envelope check, this sets n, so the results are zeroed below and later
            // advisories are suppressed.
            if (J2 > 100)
            {
                n = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";

            }

            // J3 and J4 are still in internal units here. Example: J3 = 8.2 and J4 = 4.1 differ by
            // 4.1, which is below 5, so the lubrication note is added.
            if (System.Math.Abs(J3 - J4) < 5)
            {
                if (n == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }

            // Only adds an advisory; J18 and every other output are kept.
            if (J18 < 20)
            {

                if (n == 0)
                {

                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }
            // Any failure while reading or walking the TechnicalData attributes is swallowed, so a
            // missing or malformed entry only skips the current check.
            try
            {
                // Attributes of the model's TechnicalData node, keyed by name.
                Dictionary<string, string> kv = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", s1, "TechnicalData", "Chinese");
                string arg6Str = "";
                double arg6 = 0;

                foreach (KeyValuePair<string, string> kvp in kv)
                {
                    // Empty attribute values are skipped before the key is tested.
                    if (kvp.Value != "")
                    {
                        arg6Str = kvp.Value;
                        // && binds tighter than ||, so this reads as (argum6 key and product not
                        // SS5Crew) or (argum7 key and product SS5Crew). With productType
                        // "C134Screw", the argum6 key is the one matched.
                        if (kvp.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || kvp.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        {

                            // The value is split on ';' and its second part is used. A value
                            // without a second part throws outside the inner try, so the outer
                            // handler catches it and the search ends.
                            string tmpStr = arg6Str.Split(';')[1];

                            string res = "";
                            try
                            {
                                // The number is the text before '['. A missing '[' makes IndexOf
                                // return −1 and Substring throw; the inner catch then drops the
                                // current check, and the break below still ends the search.
                                res = tmpStr.Substring(0, tmpStr.IndexOf("["));
                                res = GlobalConst.translateToEurope(res);

                                arg6 = double.Parse(res);

                                double tmparg6 = arg6;
                                // Reference voltage for scaling the listed limit: 400 by default,
                                // and 380 for models named with 240, 270 or 300.
                                double europeUA = 400;
                                if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1)
                                {
                                    europeUA = 380;
                                    if (S18 == 50)
                                    {


                                        // At 50 with a 380 or 400 supply, these models use the
                                        // listed limit as is.
                                        if (S19 == 380 || S19 == 400)
                                        {
                                            tmparg6 = arg6;
                                        }
                                        else
                                        {
                                            // Example: a limit of 100 at 230 gives round(100 × 380
                                            // / 230) = round(165.2) = 165.
                                            tmparg6 = System.Math.Round(arg6 * europeUA / S19, 0);
                                        }

                                    }
                                    else
                                    {
                                        // Any frequency other than 50 is scaled with the extra
                                        // 1.1499 factor. Example: a limit of 100 at 400 gives
                                        // round(100 × 380 / 400 × 1.1499) = round(109.24) = 109.
                                        tmparg6 = System.Math.Round(arg6 * europeUA / S19 * 1.1499, 0);
                                    }
                                }
                                else
                                {
                                    if (S18 == 50)
                                    {
                                        // Other models always scale from 400 at 50. Example: a
                                        // limit of 100 at 230 gives round(173.9) = 174.
                                        tmparg6 = System.Math.Round(arg6 * europeUA / S19, 0);
                                    }
                                    else
                                    {
                                        tmparg6 = System.Math.Round(arg6 * europeUA / S19 * 1.1499, 0);
                                    }
                                }
                                // J42 has already had its own voltage and frequency scaling in
                                // getJ42 and is compared here unrounded.
                                if (J42 > tmparg6)
                                {

                                    if (n == 0)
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

                            // Only the first matching key is evaluated, whether or not its value
                            // could be parsed.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }


            // A hard failure zeroes most outputs and sets J10 to 76. Outputs not assigned here,
            // such as J13 to J15, J17, J18, J30, J31, J41 and J80 to J88, keep their computed
            // values.
            if (n == 1)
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
        /// <summary>
        /// 修正冷凝温度
        /// </summary>
        /// <returns></returns>
        private double getS5Show()
        {
            // When s20 is 1, the condensing temperature is replaced by the dew temperature at the
            // mean of its dew and bubble pressures; otherwise s5 is returned unchanged. Example: a
            // dew pressure of 1.00 and a bubble pressure of 1.10 average to 1.05, and the dew
            // temperature at 1.05 is returned.
            double tmpS5 = s5;
            if (s20 == 1)
            {

                dynamic refprop = new dorefprop.refprop();
                refprop.mainDirectory = refpropMainDic;
                string mediaName = GlobalConst.getMediaName(s13);
                dynamic dynRes;
                double p;
                // Temperatures go to the library in kelvin and are turned back into Celsius on
                // return.
                dynRes = refprop.Pressure(ref mediaName, "Tvap", "SI", tmpS5 + 273.15);
                p = dynRes;
                dynRes = refprop.Pressure(ref mediaName, "Tliq", "SI", tmpS5 + 273.15);
                p = ((double)dynRes + p) / 2;
                dynRes = refprop.Temperature(ref mediaName, "Pvap", "SI", p);
                tmpS5 = dynRes - 273.15;
            }

            return tmpS5;
        }

        /// <summary>
        /// When s20 is 1, shifts the evaporating temperature to the dew temperature at a pressure
        /// between its dew pressure and the dew–bubble midpoint. The pressure is placed by where
        /// the condenser liquid enthalpy falls between the saturated vapour and liquid enthalpies.
        /// Otherwise s10 is returned unchanged.
        /// </summary>
        private double getS10Show()
        {
            // These calls cache J3 and J10 from the current s5, which is why getAllOutIndexs
            // adjusts s5 before calling this method.
            if (isJ3 == 0)
                getJ3();
            if (isJ10 == 0)
                getJ10();
            double tmpS10 = s10;
            if (s20 == 1)
            {

                dynamic refprop = new dorefprop.refprop();
                refprop.mainDirectory = refpropMainDic;
                string mediaName = GlobalConst.getMediaName(s13);
                dynamic dynRes;
                double p;
                double hM;
                double hLiq;
                double h_3;
                double Tl;


                dynRes = refprop.Pressure(ref mediaName, "Tvap", "SI", tmpS10 + 273.15);
                p = dynRes;
                // Despite its name, Tl holds the bubble pressure at s10, which the interpolation
                // below uses together with p.
                dynRes = refprop.Pressure(ref mediaName, "Tliq", "SI", tmpS10 + 273.15);
                Tl = dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "Tvap", "SI", tmpS10 + 273.15);
                hM = dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "Tliq", "SI", tmpS10 + 273.15);
                hLiq = dynRes;

                h_3 = 0;

                // A negative s6 matches neither branch and leaves h_3 at 0.
                if (s6 == 0)
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "Pliq", "SI", J3 / 10);
                    h_3 = dynRes;
                }
                else if (s6 > 0)
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                    h_3 = dynRes;
                }
                double h_3S = 0;

                // Example: with (h_3 − hM) / (hLiq − hM) = 0.4, p = 3.0 and Tl = 3.2, h_3S = 0.4 ×
                // 0.2 / 2 + 3.0 = 3.04. The result is a pressure and is passed to the next call as
                // Pvap.
                h_3S = (h_3 - hM) / (hLiq - hM) * (Tl - p) / 2 + p;

                dynRes = refprop.Temperature(ref mediaName, "Pvap", "SI", h_3S);
                tmpS10 = dynRes - 273.15;
            }

            return tmpS10;
        }

        #region 数据处理过程

        /// <summary>
        /// Computes J1 from the suction state (superheated by s8, or saturated) and the efficiency
        /// J39. Without injection ('N'), it is the isentropic enthalpy rise to J3 times J6, divided
        /// by J39 and 3600. Otherwise it adds a first stage up to the injection pressure J32 and a
        /// second stage from the mixed J6 + J9 stream up to J3.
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

            // getJ8 and getJ32 only make sure getJ9 has run, because J8, J9 and J32 are all
            // written by getJ9.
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

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            double h1_Ok = 0;
            double h2_Ok = 0;
            double S2_Ok = 0;
            double h_2s = 0;
            double h2_Ok_tmp = 0;
            string proflag;


            // Model attribute vi9. double.Parse throws on text that is not a number, and nothing
            // here catches it.
            proflag = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double Xi = double.Parse(GlobalConst.checkDouble(proflag));


            if (s7 == 'N')
            {
                if (s8 > 0)
                {
                    dynamic dynRes;
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    h1_Ok = dynRes;
                    dynRes = refprop.Entropy(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    S2_Ok = dynRes;
                    // The isentropic discharge state is found as the temperature at J3 with the
                    // suction entropy, then turned into an enthalpy at that temperature and J3.
                    dynRes = refprop.Temperature(ref mediaName, "PS", "SI", J3 / 10, S2_Ok);
                    h2_Ok_tmp = dynRes;
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", h2_Ok_tmp, J3 / 10);
                    h2_Ok = dynRes;
                }
                else
                {
                    dynamic dynRes;

                    dynRes = refprop.Enthalpy(ref mediaName, "Tvap", "SI", s10 + 273.15);
                    h1_Ok = dynRes;
                    dynRes = refprop.Entropy(ref mediaName, "Tvap", "SI", s10 + 273.15);
                    S2_Ok = dynRes;
                    dynRes = refprop.Temperature(ref mediaName, "PS", "SI", J3 / 10, S2_Ok);
                    h2_Ok_tmp = dynRes;
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", h2_Ok_tmp, J3 / 10);
                    h2_Ok = dynRes;
                }

                // Example: h2 − h1 = 40, J6 = 1800 and J39 = 0.8 give 40 × 1800 / 0.8 / 3600 = 25.
                J1 = (h2_Ok - h1_Ok) * J6 / J39 / 3600;
            }
            else
            {
                dynamic dynRes;
                if (s8 > 0)
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    h1_Ok = dynRes;
                    dynRes = refprop.Entropy(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    S2_Ok = dynRes;
                }
                else
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "Tvap", "SI", s10 + 273.15);
                    h1_Ok = dynRes;
                    dynRes = refprop.Entropy(ref mediaName, "Tvap", "SI", s10 + 273.15);
                    S2_Ok = dynRes;
                }

                h2_Ok = J4 * (System.Math.Pow(Xi, J40));


                // First stage: the isentropic enthalpy at J32 from the suction entropy. h1_iso
                // turns it into a real state by dividing the rise by J39.
                dynRes = refprop.Enthalpy(ref mediaName, "PS", "SI", J32 / 10, S2_Ok);
                h_2s = dynRes;
                double h1_iso;

                h1_iso = (h_2s - h1_Ok) / (J39 + 0) + h1_Ok;

                double h2_Mix = 0;
                double h2_MixS;
                double h2_MixMix;
                // Enthalpy of the injected vapour. A negative s14 matches neither branch and
                // leaves it at 0.
                if (s14 == 0)
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "Tvap", "SI", J8 + 273.15);
                    h2_Mix = dynRes;
                }
                else if (s14 > 0)
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                    h2_Mix = dynRes;
                }
                // Enthalpy-weighted mix of J9 of injected vapour with J6 of first-stage gas, taken
                // at h_2s.
                h2_MixS = (h2_Mix * J9 + h_2s * J6) / (J9 + J6);
                double p_Mix = (J32 * J9 + h2_Ok * J6) / (J6 + J9) / 10;

                // Despite its name, h2_MixMix holds the entropy of the mixed stream at J32, which
                // is the start of the second isentropic step to J3.
                dynRes = refprop.Entropy(ref mediaName, "PH", "SI", J32 / 10, h2_MixS);
                h2_MixMix = dynRes;

                dynRes = refprop.Enthalpy(ref mediaName, "PS", "SI", J3 / 10, h2_MixMix);
                double h2_Ok_ql;
                h2_Ok_ql = dynRes;

                // The second-stage rise is divided by J39 in the same way as the first stage.
                h2_Ok_ql = (h2_Ok_ql - h2_MixS) / (J39 + 0) + h2_MixS;


                // Example: a first-stage rise of 20 on J6 = 1800 and a second-stage rise of 15 on
                // J6 + J9 = 2000 give 20 × 1800 / 3600 + 15 × 2000 / 3600 = 10 + 8.33 = 18.33.
                J1 = (h1_iso - h1_Ok) * J6 / 3600 + (h2_Ok_ql - h2_MixS) * (J6 + J9) / 3600;
            }

            isJ1 = 1;

            return 1;
        }

        /// <summary>
        /// Discharge temperature before any cap. Without injection, it uses the isentropic rise to
        /// J3 divided by J39. Otherwise it closes an energy balance: the input J1 + J5 per unit of
        /// total flow J6 + J9 is added to the liquid enthalpy, and the temperature is read at J3
        /// with that enthalpy.
        /// </summary>
        public int getJ01()
        {


            if (isJ01 == 1)
            {
                return 1;
            }

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            double h_3 = 0;
            double h1_Ok = 0;
            double h2_Ok = 0;
            double S2_Ok = 0;

            double h_2s = 0;
            dynamic dynRes;
            if (s7 == 'N')
            {

                if (isJ3 == 0)
                    getJ3();

                if (isJ4 == 0)
                    getJ4();

                if (isJ39 == 0)
                    getJ39();

                h1_Ok = 0;
                S2_Ok = 0;
                if (s8 > 0)
                {

                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    h1_Ok = dynRes;
                    dynRes = refprop.Entropy(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    S2_Ok = dynRes;
                }
                else
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "Tvap", "SI", s10 + 273.15);
                    h1_Ok = dynRes;
                    dynRes = refprop.Entropy(ref mediaName, "Tvap", "SI", s10 + 273.15);
                    S2_Ok = dynRes;
                }

                dynRes = refprop.Enthalpy(ref mediaName, "PS", "SI", J3 / 10, S2_Ok);
                h_2s = dynRes;

                // Example: h1 = 400, h_2s = 440 and J39 = 0.8 give h2 = 40 / 0.8 + 400 = 450.
                h2_Ok = (h_2s - h1_Ok) / J39 + h1_Ok;

                dynRes = refprop.Temperature(ref mediaName, "PH", "SI", J3 / 10, h2_Ok);
                J01 = dynRes - 273.15;
            }
            else
            {

                // This branch needs J1 and J5, so getJ1 must not depend on J01, and it does not.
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


                h_3 = 0;
                if (s6 == 0)
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "Pliq", "SI", J3 / 10);
                    h_3 = dynRes;
                }
                else if (S6 > 0)
                {
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                    h_3 = dynRes;
                }




                // Example: J1 = 25, J5 = 100 and J6 + J9 = 2000 give 125 × 3600 / 2000 = 225,
                // which is added to the liquid enthalpy.
                double h5_h1 = (J1 + J5) * 3600 / (J6 + J9);
                h_3 = h5_h1 + h_3;
                dynRes = refprop.Temperature(ref mediaName, "PH", "SI", J3 / 10, h_3);


                J01 = dynRes - 273.15;
            }

            isJ01 = 1;

            return 1;
        }

        /// <summary>
        /// Caps J01 at 80 when s17 is 'A' and at s16 otherwise. A value equal to the cap takes the
        /// cap, which is the same number.
        /// </summary>
        public int getJ2()
        {

            if (isJ2 == 1)
            {
                return 1;
            }

            if (isJ01 == 0)
                getJ01();

            J2 = J01;
            double Tq1 = 80;
            if (s17 == 'A')
            {
                if (J01 >= Tq1)
                {
                    J2 = Tq1;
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

        /// <summary>
        /// Dew pressure at s5, multiplied by 10. Every later property call divides J3 by 10 again.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1)
            {
                return 1;
            }
            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            dynamic dynRes = refprop.Pressure(ref mediaName, "Tvap", "SI", s5 + 273.15);

            J3 = dynRes * 10;

            isJ3 = 1;
            return 1;
        }

        /// <summary>
        /// Dew pressure at s10, in the same ×10 unit as J3.
        /// </summary>
        public int getJ4()
        {


            if (isJ4 == 1)
            {
                return 1;
            }
            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            dynamic dynRes = refprop.Pressure(ref mediaName, "Tvap", "SI", s10 + 273.15);

            J4 = dynRes * 10;

            isJ4 = 1;

            return 1;
        }

        /// <summary>
        /// J5 = (suction enthalpy − liquid enthalpy) × J6 / 3600. Example: 400 − 250 = 150 with J6
        /// = 1800 gives 75.
        /// </summary>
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


            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            double h_2 = 0;
            // The suction state matches getJ6 and getJ1: superheated by s8 at J4 when s8 is above
            // 0, saturated vapour otherwise.
            if (s8 > 0)
            {

                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                h_2 = dynRes;
            }
            else
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "Tvap", "SI", s10 + 273.15);
                h_2 = dynRes;
            }


            double h_3 = 0;
            if (s6 > 0)
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                h_3 = dynRes;
            }
            else
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "Pliq", "SI", J3 / 10);
                h_3 = dynRes;
            }

            // With injection, the liquid state is replaced by one at J3 and temperature J8 + s15.
            // The getJ8 call above makes sure getJ9 has set J8.
            if (s7 == 'Y')
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J8 + s15 + 273.15, J3 / 10);
                h_3 = dynRes;
            }

            J5 = (h_2 - h_3) * J6 / 3600;

            isJ5 = 1;

            return 1;
        }

        /// <summary>
        /// Mass flow from volume flow: J24 divided by the specific volume at suction. Example: J24
        /// = 200 and v = 0.1 give 2000.
        /// </summary>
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

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            double v_1 = 0;

            if (s8 > 0)
            {
                dynamic dynRes;
                dynRes = refprop.Volume(ref mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                v_1 = dynRes;
            }
            else
            {
                dynamic dynRes;
                dynRes = refprop.Volume(ref mediaName, "Tvap", "SI", s10 + 273.15);
                v_1 = dynRes;
            }
            J6 = J24 / v_1;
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

            // No zero check, so a J1 of 0 gives infinity or NaN in double arithmetic.
            J7 = J5 / J1;
            isJ7 = 1;

            return 1;

        }

        /// <summary>
        /// Stores nothing itself. J8 is written by getJ9, so this method only makes sure getJ9 has
        /// run and then marks the flag.
        /// </summary>
        public int getJ8()
        {

            if (isJ8 == 1)
            {
                return 1;
            }

            if (isJ9 == 0)
                getJ9();

            isJ8 = 1;

            return 1;
        }

        /// <summary>
        /// Solves the injection flow J9, its saturation temperature J8 and pressure J32 with two
        /// nested bisections. The outer one halves a flow range from 0 to J6. For each trial flow,
        /// the inner one halves a temperature range from s10 to s5 until the enthalpy of injected
        /// vapour plus liquid matches h_3 times the total flow. The injection pressure follows from
        /// a flow-dependent drop over the mid pressure, and the flow range narrows by comparing
        /// liquid and injection temperatures against s15.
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

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);

            double h_3 = 0;
            // Condenser liquid enthalpy, the base of the energy balance and of the J9 formula at
            // the end.
            if (s6 > 0)
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                h_3 = dynRes;
            }
            else
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "Pliq", "SI", J3 / 10);
                h_3 = dynRes;
            }

            string proflag;
            proflag = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double Xi = double.Parse(GlobalConst.checkDouble(proflag));
            // Mid pressure in library units: J4 / 10 times Xi, where the power of 1 leaves Xi
            // unchanged. Example: J4 = 30 and Xi = 1.5 give 4.5.
            double P_mid = J4 / 10 * (System.Math.Pow(Xi, 1));
            proflag = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double krif = double.Parse(GlobalConst.checkDouble(proflag));
            proflag = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double sez = double.Parse(GlobalConst.checkDouble(proflag));

            // The flow range starts at [0, J6]; if J6 is 0.5 or less, the loop never runs and the
            // results come from the zero starting values. Example: J6 = 1000 needs 11 halvings to
            // reach 0.5 or less (1000 / 2^11 ≈ 0.49).
            double flowLow = 0;
            double flowHigh = J6;
            double flowMid = 0;
            double tLow = 0;
            double tHigh = 0;
            double hBalance = 0;
            double tMid = 0;
            double pSat = 0;
            double h_10 = 0;
            double hInj = 0;
            double hLiq = 0;
            double h_sub = 0;
            double rhoInj = 0;
            double dP = 0;
            double rhoMid = 0;
            double P_inj = 0;
            double T_sub = 0;
            double T_inj = 0;
            dynamic dynRes2;

            // Density of saturated vapour at the mid pressure, which is the reference in the
            // pressure-drop formula.
            dynRes2 = refprop.Volume(ref mediaName, "Pvap", "SI", P_mid);
            rhoMid = 1 / dynRes2;

            while (System.Math.Abs(flowLow - flowHigh) > 0.5)
            {
                flowMid = (flowLow + flowHigh) / 2;
                tLow = s10 + 273.15;
                tHigh = s5 + 273.15;
                // Temperatures are in kelvin here. A 50 K span between s10 and s5 takes 9 halvings
                // to reach 0.1 K or less (50 / 512 ≈ 0.098).
                while (System.Math.Abs(tLow - tHigh) > 0.1)
                {
                    // Target enthalpy flow: all of J6 plus the trial injection flow, at the liquid
                    // enthalpy h_3.
                    hBalance = h_3 * (flowMid + J6);
                    tMid = (tLow + tHigh) / 2;
                    dynRes2 = refprop.Pressure(ref mediaName, "Tvap", "SI", tMid);
                    pSat = dynRes2;
                    if (s14 == 0)
                    {
                        dynRes2 = refprop.Enthalpy(ref mediaName, "Tvap", "SI", tMid);
                        h_10 = dynRes2;
                    }
                    else if (s14 > 0)
                    {
                        dynRes2 = refprop.Enthalpy(ref mediaName, "TP", "SI", tMid + s14, pSat);
                        h_10 = dynRes2;
                    }
                    hInj = h_10 * flowMid;
                    dynRes2 = refprop.Enthalpy(ref mediaName, "TP", "SI", tMid + s15, J3 / 10);
                    h_sub = dynRes2;
                    hLiq = h_sub * J6;
                    // If vapour plus liquid carries less enthalpy than the target, the lower bound
                    // moves up; otherwise the upper bound moves down. tMid, pSat, h_10 and h_sub
                    // keep the last trial's values after the loop.
                    if (hInj + hLiq - hBalance < 0)
                    {
                        tLow = tMid;
                    }
                    else
                    {
                        tHigh = tMid;
                    }
                }

                // Uses the final tMid and pSat from the inner loop. A negative S14 leaves rhoInj
                // at 0, and therefore dP at 0.
                if (S14 == 0)
                {
                    dynRes2 = refprop.Volume(ref mediaName, "Tvap", "SI", tMid);
                    rhoInj = 1 / dynRes2;
                }
                else if (S14 > 0)
                {
                    dynRes2 = refprop.Volume(ref mediaName, "TP", "SI", tMid + s14, pSat);
                    rhoInj = 1 / dynRes2;
                }

                // Example: krif = 2, rhoInj = 20, flowMid = 300, sez = 1000 and rhoMid = 30 give 2
                // × 20 × 300 / 1000 / 30 / 10 = 0.04, which is added to P_mid.
                dP = krif * rhoInj * flowMid / sez / rhoMid / 10;
                P_inj = P_mid + dP;

                dynRes2 = refprop.Temperature(ref mediaName, "PH", "SI", J3 / 10, h_sub);
                T_sub = dynRes2;
                dynRes2 = refprop.Temperature(ref mediaName, "Pvap", "SI", P_inj);
                T_inj = dynRes2;

                // If the liquid is less than s15 above the injection saturation temperature, the
                // trial flow counts as too large and the upper bound moves down; otherwise the
                // lower bound moves up.
                if (T_sub - T_inj - S15 < 0)
                {
                    flowHigh = flowMid;
                }
                else
                {
                    flowLow = flowMid;
                }
            }

            // J9, J8 and J32 all come from the last outer pass. J32 goes back to the ×10 pressure
            // unit, and J8 goes back to Celsius.
            J9 = (h_3 - h_sub) * J6 / (h_10 - h_3);
            J8 = T_inj - 273.15;
            J32 = P_inj * 10;

            isJ9 = 1;

            return 1;
        }

        /// <summary>
        /// Bubble temperature at J3 in Celsius. It is the base for the s6 subcooling in several
        /// methods.
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
                getJ3();
            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            dynamic dynRes = refprop.Temperature(ref mediaName, "Pliq", "SI", J3 / 10);



            J10 = dynRes - 273.15;

            isJ10 = 1;

            return 1;
        }

        /// <summary>
        /// Pressure ratio J3 / J4, for example 15 / 3 = 5. A J4 of 0 gives infinity.
        /// </summary>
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

            J11 = J3 / J4;

            isJ11 = 1;

            return 1;
        }

        /// <summary>
        /// J5 − J29 + J1. Example: 75 − 5 + 25 = 95.
        /// </summary>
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



            J12 = J5 - J29 + J1;

            isJ12 = 1;

            return 1;
        }

        /// <summary>
        /// Copies S2, as getJ14 also does.
        /// </summary>
        public int getJ13()
        {


            if (isJ13 == 1)
            {
                return 1;
            }

            J13 = S2;

            isJ13 = 1;

            return 1;
        }

        public int getJ14()
        {

            if (isJ14 == 1)
            {
                return 1;
            }

            J14 = S2;

            isJ14 = 1;

            return 1;
        }

        /// <summary>
        /// Copies S3. getJ16 calls this method but then sets J16 to a fixed 100.
        /// </summary>
        public int getJ15()
        {

            if (isJ15 == 1)
            {
                return 1;
            }

            J15 = S3;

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

        /// <summary>
        /// Sum of s8 and s9, for example 5 + 3 = 8.
        /// </summary>
        public int getJ17()
        {

            if (isJ17 == 1)
            {
                return 1;
            }

            J17 = s8 + s9;

            isJ17 = 1;

            return 1;
        }

        /// <summary>
        /// Depends on J2, J28, J29 and the caller-set J30 and J31. A zero in J30, J31 or J28 makes
        /// the division below infinite or NaN.
        /// </summary>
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
            if (isJ30 == 0)
                getJ30();
            if (isJ31 == 0)
                getJ31();



            double Tq1 = 80;
            if (s17 == 'A')
            {
                if (J1 > Tq1)
                {
                    J18 = J2 - J29 * 6 * System.Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }
            }
            else
            {
                if (J1 > s16)
                {
                    J18 = J2 - J29 * 6 * System.Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }
            }

            // Whatever the branches above chose, J18 leaves with this value. Example: J2 = 80, J29
            // = 5 and J30 × J31 × J28 = 1.5 × 10^7 give 80 − 3 × 10^8 / 1.5 × 10^7 = 60.
            J18 = J2 - J29 * 6 * System.Math.Pow(10, 7) / (J30 * J31 * J28 * 1);

            isJ18 = 1;

            return 1;
        }

        /// <summary>
        /// J3 − 1.5, in the ×10 pressure unit.
        /// </summary>
        public int getJ19()
        {

            if (isJ19 == 1)
            {
                return 1;
            }

            if (isJ3 == 0)
                getJ3();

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

            // Example: J3 / J4 = 4 and J40 = 1.25 give 4^0.8 ≈ 3.03.
            J20 = System.Math.Pow(J3 / J4, 1 / J40);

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

            // The starting 5 is always replaced: values below 3.8 give 3.2 and anything else gives
            // 4.4, so the 3.03 from getJ20's example gives 3.2.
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

            string Vt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double dVt = double.Parse(GlobalConst.checkDouble(Vt));
            // J14 / 2960 is evaluated in float before multiplying Vt, so J14 = 1480 halves Vt and
            // J14 = 2960 keeps it.
            J22 = dVt * (J14 * 1f / 2960f);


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

        /// <summary>
        /// J22 × J38. J38 depends only on J3, J4 and J10, so computing it here cannot loop back to
        /// J6.
        /// </summary>
        public int getJ24()
        {

            if (isJ24 == 1)
            {
                return 1;
            }

            if (isJ22 == 0)
                getJ22();

            if (isJ38 == 0)
            {
                getJ38();
            }

            J24 = J22 * J38;

            isJ24 = 1;

            return 1;
        }

        /// <summary>
        /// Copies J6.
        /// </summary>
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

        /// <summary>
        /// J26 and J27 are always 0.
        /// </summary>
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

        /// <summary>
        /// k attribute times the square root of J3 − J4; for example k = 2 and J3 − J4 = 9 give 6.
        /// If J4 exceeds J3, the square root yields NaN.
        /// </summary>
        public int getJ28()
        {

            if (isJ28 == 1)
            {
                return 1;
            }
            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            string k;
            k = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double k_Ok = double.Parse(GlobalConst.checkDouble(k));

            if (isJ4 == 0)
                getJ4();

            if (isJ3 == 0)
                getJ3();

            J28 = k_Ok * System.Math.Sqrt(J3 - J4);

            isJ28 = 1;

            return 1;
        }

        /// <summary>
        /// Enthalpy flow between J01 and the discharge cap (80 under 'A', s16 otherwise), taken at
        /// J3 and multiplied by the flow, then divided by 3600. Example: a drop of 20 with a flow
        /// of 1800 gives 10. Below the cap, J29 is 0.
        /// </summary>
        public int getJ29()
        {

            if (isJ29 == 1)
            {
                return 1;
            }

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            if (isJ01 == 0)
                getJ01();

            if (isJ3 == 0)
                getJ3();

            if (isJ6 == 0)
                getJ6();

            if (isJ9 == 0)
                getJ9();

            double h1_Ok = 0;
            double h2_Ok = 0;

            double Tq1 = 80;
            if (s17 == 'A')
            {
                if (J01 >= Tq1)
                {
                    dynamic dynRes;
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J01 + 273.15, J3 / 10);
                    h1_Ok = dynRes;
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", Tq1 + 273.15, J3 / 10);
                    h2_Ok = dynRes;


                    // 'N' counts only J6; any other value also includes the injected J9.
                    if (S7 == 'N')
                    {
                        J29 = (h1_Ok - h2_Ok) * J6 / 3600;
                    }
                    else
                    {
                        J29 = (h1_Ok - h2_Ok) * (J6 + J9) / 3600;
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
                    dynamic dynRes;
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J01 + 273.15, J3 / 10);
                    h1_Ok = dynRes;
                    dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", s16 + 273.15, J3 / 10);
                    h2_Ok = dynRes;

                    if (S7 == 'N')
                    {
                        J29 = (h1_Ok - h2_Ok) * J6 / 3600;
                    }
                    else
                    {
                        J29 = (h1_Ok - h2_Ok) * (J6 + J9) / 3600;
                    }
                }
                else
                {
                    J29 = 0;
                }
            }

            isJ29 = 1;
            return (1);
        }

        /// <summary>
        /// Only marks the flag. J30 keeps the value assigned by the caller, which also goes into
        /// the text built in getAllOutIndexs.
        /// </summary>
        public int getJ30()
        {

            if (isJ30 == 1)
            {
                return 1;
            }



            isJ30 = 1;

            return 1;
        }

        /// <summary>
        /// Only marks the flag; J31 keeps its caller-set value, like J30.
        /// </summary>
        public int getJ31()
        {

            if (isJ31 == 1)
            {
                return 1;
            }



            isJ31 = 1;

            return 1;
        }


        /// <summary>
        /// Like getJ8, this leaves the value to getJ9 and only makes sure getJ9 has run.
        /// </summary>
        public int getJ32()
        {

            if (isJ32 == 1)
            {
                return 1;
            }

            if (isJ9 == 0)
                getJ9();

            isJ32 = 1;

            return 1;
        }


        /// <summary>
        /// Copies J8 after making sure getJ9 has set it.
        /// </summary>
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

        /// <summary>
        /// Echoes the injection superheat S14.
        /// </summary>
        public int getJ34()
        {
            if (isJ34 == 1)
            {
                return 1;
            }

            J34 = S14;

            isJ34 = 1;

            return 1;
        }

        /// <summary>
        /// Echoes S15.
        /// </summary>
        public int getJ35()
        {

            if (isJ35 == 1)
            {
                return 1;
            }

            J35 = S15;

            isJ35 = 1;

            return 1;
        }

        /// <summary>
        /// Copies J9.
        /// </summary>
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


        /// <summary>
        /// J9 × (injection vapour enthalpy − liquid enthalpy) / 3600. Example: J9 = 360 and a
        /// difference of 150 give 15.
        /// </summary>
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


            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);
            double h_3 = 0;

            if (s6 > 0)
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                h_3 = dynRes;
            }
            else
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "Pliq", "SI", J3 / 10);
                h_3 = dynRes;
            }

            double h_10 = 0;
            // Injection vapour at J8 + s14 and J32, or saturated vapour at J8 when s14 is 0 or
            // below.
            if (s14 > 0)
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                h_10 = dynRes;
            }
            else
            {
                dynamic dynRes;
                dynRes = refprop.Enthalpy(ref mediaName, "Tvap", "SI", J8 + 273.15);
                h_10 = dynRes;
            }

            J37 = J9 * (h_10 - h_3) / 3600;



            isJ37 = 1;

            return 1;
        }

        /// <summary>
        /// 输出输出内部计算效率基准点
        /// </summary>
        /// <returns></returns>
        public double getJ038()
        {
            // Factor for S3 values of 25, 50 and 75; any other S3 gives 1. getJ38 multiplies by
            // it, and getJ39 divides it out again when rebuilding the flow.
            double zs = 1;
            if (S3 == 25)
            {
                zs = 0.32;
            }
            else if (S3 == 50)
            {
                zs = 0.44;
            }
            else if (S3 == 75)
            {
                zs = 0.58;
            }
            return zs;
        }

        /// <summary>
        /// Ratio of the tabulated Qv to a reference Q0, multiplied by getJ038(). Q0 comes from the
        /// swept volume Vt, a suction state 10 above s10 at J4, and a liquid state 5 below J10 at
        /// J3.
        /// </summary>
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

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            double Qv = 0;
            // The curve text is chosen per refrigerant through the s13 prefix and evaluated by
            // MathForSELNEZO.getSW5LQ1P1 at (s10, s5).
            string strQ1 = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            Qv = MathForSELNEZO.getSW5LQ1P1(strQ1, s10, s5);

            strQ1 = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(strQ1));
            dynamic dynRes;
            dynRes = refprop.Volume(ref mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double V1 = dynRes;
            double massFlow = Vt / V1;
            dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double h_1 = dynRes;
            dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            double h_3 = dynRes;
            double Q0 = massFlow / 3600 * (h_1 - h_3);
            // Example: Qv = 80, Q0 = 100 and S3 = 50 give 0.8 × 0.44 = 0.352.
            J38 = Qv / Q0;

            J38 = J38 * getJ038();

            isJ38 = 1;

            return 1;
        }

        public double getJ039()
        {
            // Factor for S3 values of 25, 50 and 75, applied to J39; any other S3 gives 1.
            double zs = 1;
            if (S3 == 25)
            {
                zs = 0.57;
            }
            else if (S3 == 50)
            {
                zs = 0.62;
            }
            else if (S3 == 75)
            {
                zs = 0.73;
            }
            return zs;
        }


        /// <summary>
        /// Ratio of an isentropic reference Pis to the tabulated P4 from the _SPS_P1 curve,
        /// multiplied by getJ039(). Pis uses the same suction state as getJ38 and isentropic
        /// compression to J3.
        /// </summary>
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

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            double P4 = 0;
            string strP1 = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            P4 = MathForSELNEZO.getSW5LQ1P1(strP1, s10, s5);

            strP1 = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(strP1));
            dynamic dynRes;
            dynRes = refprop.Entropy(ref mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double S_1 = dynRes;
            dynRes = refprop.Temperature(ref mediaName, "PS", "SI", J3 / 10, S_1);
            double T_2s = dynRes;
            dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", T_2s, J3 / 10);
            double h_2s = dynRes;
            dynRes = refprop.Enthalpy(ref mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double h_1 = dynRes;
            dynRes = refprop.Volume(ref mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double V1 = dynRes;
            double massFlow = Vt / V1;
            // Dividing by getJ038() undoes the factor applied in getJ38. Example: massFlow = 1800,
            // J38 = 0.352 and getJ038() = 0.44 give 1800 × 0.8 = 1440.
            double realFlow = massFlow * J38 / getJ038();
            double Pis = (h_2s - h_1) * realFlow / 3600;
            // Example: Pis = 30, P4 = 40 and S3 = 50 give 0.75 × 0.62 = 0.465.
            J39 = Pis / P4;

            J39 = J39 * getJ039();

            isJ39 = 1;

            return 1;
        }

        /// <summary>
        /// J40 = 1 / (1 − ln(T2s / T1) / ln(J3 / J4)), where T2s is the isentropic discharge
        /// temperature. Example: T2s / T1 = 1.2 and J3 / J4 = 4 give 1 / (1 − 0.1823 / 1.3863) ≈
        /// 1.151.
        /// </summary>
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

            dynamic refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string mediaName = GlobalConst.getMediaName(s13);
            double h2_Tmp = 0;
            if (S8 == 0)
            {
                dynamic dynRes;
                dynRes = refprop.Entropy(ref mediaName, "Tvap", "SI", S10 + 273.15);
                h2_Tmp = dynRes;
            }
            else if (S8 > 0)
            {
                dynamic dynRes;
                dynRes = refprop.Entropy(ref mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                h2_Tmp = dynRes;


            }
            dynamic dynRes2;

            dynRes2 = refprop.Temperature(ref mediaName, "PS", "SI", J3 / 10, h2_Tmp);

            double S42D1 = dynRes2;
            // T1 is S10 + S8 in kelvin in both branches, which equals S10 when S8 is 0.
            J40 = 1 / (1 - System.Math.Log(S42D1 / (S10 + S8 + 273.15)) / System.Math.Log(J3 / J4));

            isJ40 = 1;

            return 1;
        }


        /// <summary>
        /// Uses the current s10, which inside getAllOutIndexs is still the adjusted value.
        /// </summary>
        public int getJ41()
        {

            if (isJ41 == 1)
            {
                return 1;
            }

            J41 = S10 + S8;

            isJ41 = 1;

            return 1;
        }


        /// <summary>
        /// Scales J1 by 2960 / J14, maps the result through the SC_J42 curve with
        /// MathForSELNEZO.getSPTJ41, then corrects for voltage and frequency. Example: J1 = 50 at
        /// J14 = 1480 gives 100 before the curve.
        /// </summary>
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


            double p1AK1a = 0;
            string p1AK1 = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            p1AK1a = MathForSELNEZO.getSW5LQ1P1(p1AK1, s10, s5);

            p1AK1a = J1 * 2960 / J14;
            p1AK1 = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(p1AK1, p1AK1a);
            double tmparg6 = 400;
            // Voltage reference. Most models use 400. Models named with 240, 270 or 300 use S19
            // itself at 380 or 400, which gives a factor of 1, and 380 otherwise.
            if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1)
            {
                if (S19 == 380 || S19 == 400)
                {
                    tmparg6 = S19;
                }
                else
                {
                    tmparg6 = 380;
                }
            }
            // Example: a 400 reference at 50 with S19 = 230 multiplies J42 by 400 / 230 ≈ 1.74. At
            // 60 the factor is 1.74 × 1.1499 ≈ 2.0, and other frequencies leave J42 as mapped.
            if (S18 == 50)
            {
                J42 = J42 * tmparg6 / S19;
            }
            else if (S18 == 60)
            {
                J42 = J42 * tmparg6 / S19 * 1.1499;
            }

            isJ42 = 1;

            return 1;
        }

        /// <summary>
        /// getJ80 to getJ88 echo S4, S5, S6, S8, S9, S10, S11, S14 and S15 into outputs.
        /// getAllOutIndexs calls them after restoring s5 and s10, so J81 and J85 carry the caller's
        /// values. The double-returning ones give the copied value on the first call and 1 once the
        /// flag is set.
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

        /// <summary>
        /// The int-returning echoes give 1 on every call, like the other int getters.
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1)
            {
                return 1;
            }

            J87 = S14;

            isJ87 = 1;

            return 1;
        }

        public int getJ88()
        {
            if (isJ88 == 1)
            {
                return 1;
            }

            J88 = S15;

            isJ88 = 1;

            return 1;
        }

        #endregion

    }
}
