/*
 * Computes the performance figures of a screw compressor from the input fields S1–S19 and exposes
 * them as the J outputs. A caller builds the model with an XML file path, sets the inputs, then
 * calls getAllOutIndexs with the refprop data directory. That method clears the isJ cache flags
 * and calls the getJ methods. Each getter computes its value once, first calling any prerequisite
 * getter whose flag is still 0, using refprop property calls and product attributes from
 * xmlReader. isLimited then checks the operating point against the application polygon and a
 * current limit, writes multilingual tips and kError, and zeroes outputs when out of range.
 * Optional unit conversion and rounding finish the run.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    ///  SPScrew产品中的模型部分
    /// </summary>
    public class SPScrew_Model
    {
        /// <summary>
        /// Static product key; it builds the XML node path productType + "/Product" and decides
        /// which TechnicalData attribute isLimited reads.
        /// </summary>
        private static string productType = "SPScrew";

        /// <summary>
        /// Read only at the end of getAllOutIndexs; the value 1 runs the selected outputs through
        /// translateUnitOption before rounding.
        /// </summary>
        public int iUnitOption = 0;                                         //=0：其他任意1、2 =1：单位重置后的3

        /// <summary>
        /// Decimals used by getAllOutIndexs for most flow, capacity and ratio outputs, for example
        /// J1, J5, J6, J22, J24, J38 and J39.
        /// </summary>
        int iRound = 1; //对产品结果小数点后的位数设置
        /// <summary>
        /// Decimals used for the pressures J3 and J4, for J7, J40, J41, J42 and for the copied
        /// inputs J80–J88.
        /// </summary>
        int iRound2 = 2; //对产品结果小数点后的位数设置

        private string strProduct = "/root/Products/" + productType;
        private SyneMex.Common.xmlFileReader xmlReader;

        /// <summary>
        /// Set only by getAllOutIndexs and copied into every refprop instance; a getter called on
        /// its own before that passes a null directory.
        /// </summary>
        private string refpropMainDic;

        /// <summary>
        /// Reset to 0 at the start of isLimited and set to 1 only when the point falls outside the
        /// application polygon.
        /// </summary>
        public int kError = 0;
        public List<SyneMex.Common.Vector> coords = new List<SyneMex.Common.Vector>();

        /// <summary>
        /// Tip strings in six languages, cleared and then appended to by each isLimited call; each
        /// message ends with a newline.
        /// </summary>
        public string strTipsChinese = "";
        public string strTipsEnglish = "";
        public string strTipsArabic = "";
        public string strTipsKorean = "";
        public string strTipsItaly = "";
        public string strTipsRussia = "";



        //==输入部分
        private string s1;      //系列
        /// <summary>
        /// Series key, used to select the product node in the XML file (Vt, SC_J42, TechnicalData
        /// and coefficient attributes) and the range polygon.
        /// </summary>
        public string S1
        {
            get { return s1; }
            set { s1 = value; }
        }

        private int s2;      //额定输入功率
        /// <summary>
        /// Copied unchanged into J14, which then scales J22 by J14 / 1450.
        /// </summary>
        public int S2
        {
            get { return s2; }
            set { s2 = value; }
        }

        private int s3;      //电压
        /// <summary>
        /// Appears only in the console JSON string; the calculations here do not read it.
        /// </summary>
        public int S3
        {
            get { return s3; }
            set { s3 = value; }
        }

        private double s4;      //蒸发温度
        /// <summary>
        /// Only copied to J80 for display; the refprop calls use s10, not this value, as the
        /// suction-side saturation temperature.
        /// </summary>
        public double S4
        {
            get { return s4; }
            set { s4 = value; }
        }

        private double s5;       //冷凝温度
        /// <summary>
        /// Used as the saturated liquid temperature in °C (refprop "Tliq" at s5 + 273.15) for J3,
        /// as the y coordinate of the range check and in the coefficient lookups.
        /// </summary>
        public double S5
        {
            get { return s5; }
            set { s5 = value; }
        }

        private double s6;       //过热/DT°C
        /// <summary>
        /// In getJ5 the liquid enthalpy is taken at s5 − s6 when s6 &gt; 0, and at saturated liquid
        /// otherwise; it is also copied to J82.
        /// </summary>
        public double S6
        {
            get { return s6; }
            set { s6 = value; }
        }

        private char s7;      //过冷度
        /// <summary>
        /// getJ1 computes J1 only when this is 'N'; any other value leaves J1 at whatever it held
        /// before.
        /// </summary>
        public char S7
        {
            get { return s7; }
            set { s7 = value; }
        }

        private double s8;      //IP°C 或 N°C             吸气温度
        /// <summary>
        /// Added to s10 to give the suction gas temperature; getters use the (T, P) state at s10 +
        /// s8 when s8 &gt; 0 and the saturated vapour state at s10 otherwise.
        /// </summary>
        public double S8
        {
            get { return s8; }
            set { s8 = value; }
        }

        private double s9;      //过热/°C
        /// <summary>
        /// Added to s8 to form J17 and copied to J84.
        /// </summary>
        public double S9
        {
            get { return s9; }
            set { s9 = value; }
        }

        private double s10;
        /// <summary>
        /// Used as the saturated evaporating temperature in °C: refprop "Tvap" at s10 + 273.15
        /// gives J4, and it is the x coordinate of the range check.
        /// </summary>
        public double S10
        {
            get { return s10; }
            set { s10 = value; }
        }

        private double s11;      //过冷度/°C
        /// <summary>
        /// Only copied to J86.
        /// </summary>
        public double S11
        {
            get { return s11; }
            set { s11 = value; }
        }

        private double s12;      //环境温度             环境温度
        public double S12
        {
            get { return s12; }
            set { s12 = value; }
        }

        private string s13;       //制冷剂
        /// <summary>
        /// Mapped to a refprop fluid name by GlobalConst.getMediaName, and used as the prefix of
        /// the coefficient attribute names, e.g. "R22" gives "R22_SPS_Q1".
        /// </summary>
        public string S13
        {
            get { return s13; }
            set { s13 = value; }
        }

        private double s14;
        /// <summary>
        /// Only copied to J87.
        /// </summary>
        public double S14
        {
            get { return s14; }
            set { s14 = value; }
        }

        private double s15;
        /// <summary>
        /// Only copied to J88.
        /// </summary>
        public double S15
        {
            get { return s15; }
            set { s15 = value; }
        }

        private int s18;      //运行频率
        /// <summary>
        /// Selects the current scaling in getJ42 and isLimited: 50 scales by 400 / S19, and other
        /// values add a factor of 1.1499 (in getJ42 only for 60).
        /// </summary>
        public int S18
        {
            get { return s18; }
            set { s18 = value; }
        }

        private int s19;      //转速
        /// <summary>
        /// Divisor in the current scaling; with S19 = 0 the double division gives infinity.
        /// </summary>
        public int S19
        {
            get { return s19; }
            set { s19 = value; }
        }
        //==

        //==输出部分
        private double pw;
        /// <summary>
        /// Holds (hE − hEI) · J6 / J39 / 3600, computed by getJ1.
        /// </summary>
        public double J1
        {
            get { return pw; }
            set { pw = value; }
        }

        /// <summary>
        /// Discharge temperature in °C from getJ01; it is 0 when refprop cannot solve the state.
        /// </summary>
        private double px;
        public double J01
        {
            get { return px; }
            set { px = value; }
        }

        private double py;
        /// <summary>
        /// Equal to J01.
        /// </summary>
        public double J2
        {
            get { return py; }
            set { py = value; }
        }

        private double pz;
        /// <summary>
        /// Ten times the refprop saturation pressure at s5; getters divide it by 10 before passing
        /// it back to refprop.
        /// </summary>
        public double J3
        {
            get { return pz; }
            set { pz = value; }
        }

        private double qa;
        /// <summary>
        /// Ten times the refprop saturation pressure at s10, handled the same way as J3.
        /// </summary>
        public double J4
        {
            get { return qa; }
            set { qa = value; }
        }

        private double qb;
        /// <summary>
        /// (hEGO − hELO) · J6 / 3600 from getJ5.
        /// </summary>
        public double J5
        {
            get { return qb; }
            set { qb = value; }
        }

        private double qc;
        /// <summary>
        /// Mass-based flow J24 divided by the suction specific volume, from getJ6.
        /// </summary>
        public double J6
        {
            get { return qc; }
            set { qc = value; }
        }

        private double qd;
        /// <summary>
        /// J5 / J1.
        /// </summary>
        public double J7
        {
            get { return qd; }
            set { qd = value; }
        }

        private double qe;
        /// <summary>
        /// Pressure ratio J3 / J4; the factor 10 in both values cancels.
        /// </summary>
        public double J11
        {
            get { return qe; }
            set { qe = value; }
        }

        private double qf;
        /// <summary>
        /// Sum J5 + J1.
        /// </summary>
        public double J12
        {
            get { return qf; }
            set { qf = value; }
        }

        private int qg;
        /// <summary>
        /// Copy of s2.
        /// </summary>
        public int J14
        {
            get { return qg; }
            set { qg = value; }
        }

        private double qh;
        /// <summary>
        /// s8 + s9.
        /// </summary>
        public double J17
        {
            get { return qh; }
            set { qh = value; }
        }

        private double qi;
        /// <summary>
        /// Vt · J14 / 1450, from getJ22.
        /// </summary>
        public double J22
        {
            get { return qi; }
            set { qi = value; }
        }

        private double qj;
        public double J23
        {
            get { return qj; }
            set { qj = value; }
        }

        private double qk;
        /// <summary>
        /// J22 · J38.
        /// </summary>
        public double J24
        {
            get { return qk; }
            set { qk = value; }
        }

        private double ql;
        /// <summary>
        /// Copy of J6.
        /// </summary>
        public double J25
        {
            get { return ql; }
            set { ql = value; }
        }

        private double qm;
        /// <summary>
        /// Ratio from getJ38; getAllOutIndexs multiplies it by 100 before rounding.
        /// </summary>
        public double J38
        {
            get { return qm; }
            set { qm = value; }
        }

        private double qn;
        /// <summary>
        /// Ratio from getJ39, also multiplied by 100 before rounding.
        /// </summary>
        public double J39
        {
            get { return qn; }
            set { qn = value; }
        }

        private double qo;
        /// <summary>
        /// 1 / (1 − ln(Tc/Ts) / ln(J3/J4)), from getJ40.
        /// </summary>
        public double J40
        {
            get { return qo; }
            set { qo = value; }
        }

        private double qp;
        public double J41
        {
            get { return qp; }
            set { qp = value; }
        }

        private double qq;
        /// <summary>
        /// Scaled current value from getJ42; isLimited compares it with the TechnicalData limit.
        /// </summary>
        public double J42
        {
            get { return qq; }
            set { qq = value; }
        }

        private double qr;
        /// <summary>
        /// J80–J88 are copies of the inputs S4, S5, S6, S8, S9, S10, S11, S14 and S15, run through
        /// unit conversion and rounding along with the other outputs.
        /// </summary>
        public double J80
        {
            get { return qr; }
            set { qr = value; }
        }

        private double qs;
        public double J81
        {
            get { return qs; }
            set { qs = value; }
        }

        private double qt;
        public double J82
        {
            get { return qt; }
            set { qt = value; }
        }

        private double qu;
        public double J83
        {
            get { return qu; }
            set { qu = value; }
        }

        private double qv;
        public double J84
        {
            get { return qv; }
            set { qv = value; }
        }

        private double qw;
        public double J85
        {
            get { return qw; }
            set { qw = value; }
        }

        private double qx;
        public double J86
        {
            get { return qx; }
            set { qx = value; }
        }

        private double qy;
        public double J87
        {
            get { return qy; }
            set { qy = value; }
        }

        private double qz;
        public double J88
        {
            get { return qz; }
            set { qz = value; }
        }
        //==

        public SPScrew_Model()
        {
        }

        /// <summary>
        /// Initialises xmlReader from the given file. Any failure is rethrown to the caller. The
        /// parameterless constructor leaves xmlReader unset, so getAllOutIndexs would fail when it
        /// reads product attributes.
        /// </summary>
        public SPScrew_Model(string filePath)
        {
            try
            {
                //初始化xml读取接口
                xmlReader = new SyneMex.Common.xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch ( Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a full calculation and always returns 1. The order is: reset the caches, compute
        /// through the getters, check the limits, convert units and round.
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {
            this.refpropMainDic = refpropMD;

            // Clearing every cache flag makes the getters recompute from the current inputs;
            // without this a second run would return the previous run's values.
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

            string strSeletedSerialCode = "SPS";
            // Builds a JSON request string from the inputs plus fixed fields and writes it to the
            // console; the calculations below read the fields directly.
            string strJson = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"AUTH_USER_PLACEHOLDER;AUTH_SERVICE_PLACEHOLDER\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\"" + this.s1 + "\",\"s2\":\"" + this.s2 + "\",\"s3\":\"" + this.s3 + "\",\"s4\":\"" + this.s4 + "\",\"s5\":\"" + this.s5 + "\",\"s6\":\"" + this.s6 + "\",\"s7\":\"N\",\"s8\":\"" + this.s8 + "\",\"s9\":\"" + this.s9 + "\",\"s10\":\"" + this.s10 + "\",\"s11\":\"" + this.s11 + "\",\"s12\":\"" + this.s12 + "\",\"s13\":\"" + this.s13 + "\",\"s14\":\"" + this.s14 + "\",\"s15\":\"" + this.s15 + "\",\"s16\":\"0\",\"s17\":\"A\",\"s18\":\"" + this.S18 + "\",\"s19\":\"" + this.S19 + "\",\"s20\":\"0\",\"j30\":\"2019.5\",\"j31\":\"910\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"" + productType + "\",\"SELETEDSERIALCODE\":\"" + strSeletedSerialCode + "\"}";
            System.Console.WriteLine(strJson);


            // The call order does not matter for correctness, because each getter fetches its own
            // prerequisites through the flags; for example, getJ1 alone triggers J3, J4, J6 (and
            // through it J24, J22, J38) and J39.
            this.getJ1();
            this.getJ01();
            this.getJ2();
            this.getJ3();
            this.getJ4();
            this.getJ5();
            this.getJ6();
            this.getJ7();

            this.getJ11();
            this.getJ12();
            this.getJ14();
            this.getJ17();
            this.getJ22();
            this.getJ24();
            this.getJ25();
            this.getJ38();
            this.getJ39();
            this.getJ40();
            this.getJ41();
            this.getJ42();
            this.getJ80();
            this.getJ81();
            this.getJ82();
            this.getJ83();
            this.getJ84();
            this.getJ85();
            this.getJ86();
            this.getJ87();
            this.getJ88();

            // Must follow getJ42, because isLimited compares the unrounded J42, and must precede
            // rounding, so zeroed outputs stay 0.
            this.isLimited();

            // Conversion happens before rounding, so the rounded digits apply to the converted
            // unit. J7, J11, J38–J42 and J01 are not converted.
            if ( iUnitOption == 1 )
            {
                J5 = SyneMex.Common.GlobalConst.translateUnitOption(0, "2", J5);
                J12 = SyneMex.Common.GlobalConst.translateUnitOption(0, "2", J12);
                J22 = SyneMex.Common.GlobalConst.translateUnitOption(0, "4", J22);
                J2 = SyneMex.Common.GlobalConst.translateUnitOption(0, "0", J2);
                J24 = SyneMex.Common.GlobalConst.translateUnitOption(0, "4", J24);
                J6 = SyneMex.Common.GlobalConst.translateUnitOption(0, "5", J6);
                J3 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J3);
                J4 = SyneMex.Common.GlobalConst.translateUnitOption(0, "101", J4);
                J17 = SyneMex.Common.GlobalConst.translateUnitOption(0, "8", J17);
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

            // Math.Round uses banker's rounding by default, e.g. Math.Round(0.25, 1) gives 0.2.
            J1 = Math.Round(J1, iRound);
            J01 = Math.Round(J01, iRound);
            J11 = Math.Round(J11, iRound);
            J12 = Math.Round(J12, iRound);
            J17 = Math.Round(J17, iRound);
            J2 = Math.Round(J2, iRound);
            J22 = Math.Round(J22, iRound);
            J23 = Math.Round(J23, iRound);
            J24 = Math.Round(J24, iRound);
            J25 = Math.Round(J25, iRound);
            J3 = Math.Round(J3, iRound2);
            // After this step J38 and J39 are on a ×100 scale, e.g. 0.8537 becomes 85.4.
            J38 = Math.Round(J38 * 100, iRound);
            J39 = Math.Round(J39 * 100, iRound);
            J4 = Math.Round(J4, iRound2);
            J40 = Math.Round(J40, iRound2);
            J5 = Math.Round(J5, iRound);
            J6 = Math.Round(J6, iRound);
            J7 = Math.Round(J7, iRound2);
            J41 = Math.Round(J41, iRound2);
            J42 = Math.Round(J42, iRound2);
            J80 = Math.Round(J80, iRound2);
            J81 = Math.Round(J81, iRound2);
            J82 = Math.Round(J82, iRound2);
            J83 = Math.Round(J83, iRound2);
            J84 = Math.Round(J84, iRound2);
            J85 = Math.Round(J85, iRound2);
            J86 = Math.Round(J86, iRound2);
            J87 = Math.Round(J87, iRound2);
            J88 = Math.Round(J88, iRound2);

            return 1;
        }

        #region private部分
        /// <summary>
        /// Checks the operating point in two stages, range first and then current, and fills the
        /// tip strings. Only a range failure sets kError and zeroes outputs. A current excess adds
        /// a tip only when the range check passed, and leaves the values in place.
        /// </summary>
        public void isLimited()
        {
            int flag = 0;
            this.kError = 0;
            this.strTipsChinese = "";
            this.strTipsEnglish = "";
            this.strTipsArabic = "";
            this.strTipsKorean = "";
            this.strTipsItaly = "";
            this.strTipsRussia = "";

            #region 应用范围判断

            // A null polygon, meaning none is defined for this refrigerant and series, skips the
            // range check entirely.
            List<Vector> coord = SyneMex.Common.GlobalConst.getVector(this.xmlReader, productType, "Chinese", this.S13, this.S1);
            if ( coord != null )
            {
                SyneMex.Common.PolygonHelper helper = new SyneMex.Common.PolygonHelper(coord);
                // 中间判断是否在区域内
                bool bIsVaild = helper.insidePolygon(new Vector(this.S10, this.S5));
                if ( !bIsVaild )
                {
                    flag = 1;
                    this.strTipsEnglish += "Excessive application range;\n";
                    this.strTipsChinese += "应用范围超出限制;\n";
                    this.strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    this.strTipsKorean += "응용범위 초과;\n";
                    this.strTipsItaly += "Limite ambito applicazione superato;\n";
                    this.strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

            #endregion

            #region 最大工作电流判断
            try
            {
                // Attribute list of the series' TechnicalData node; any exception here or in the
                // loop, such as a null dictionary, silently ends the current check.
                Dictionary<string, string> dictionary = this.xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", this.S1, "TechnicalData", "Chinese");
                string value = "";
                double tmp = 0;

                foreach ( KeyValuePair<string, string> ele in dictionary )
                {
                    if ( ele.Value != "" )
                    {
                        value = ele.Value;
                        // && binds tighter than ||, so this reads (argum6 and not SS5Crew) or
                        // (argum7 and SS5Crew); with productType "SPScrew" the argum6 key is the
                        // one matched.
                        if ( ele.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || ele.Key.IndexOf("argum7") > -1 && productType == "SS5Crew" )
                        {

                            // Takes the second ';' field. A value with no ';' throws outside the
                            // inner try, and the outer catch then ends the check.
                            string argu = value.Split(';')[1];
                            string tmps = "";
                            try
                            {
                                // Keeps the text before '[', e.g. "120[A]" gives "120"; a missing
                                // '[' makes IndexOf return −1 and Substring throw, which the inner
                                // catch absorbs.
                                tmps = argu.Substring(0, argu.IndexOf("["));
                                tmps = SyneMex.Common.GlobalConst.translateToEurope(tmps); //精度变为千分位，避免”.“和“，”因为操作系统使然的错误识别。
                                tmp = double.Parse(tmps);

                                double newTmp = tmp;
                                // Same scaling as getJ42 applies to the limit. For example, tmp =
                                // 100, S19 = 480, S18 = 60 gives 100·400/480·1.1499 = 95.8,
                                // rounded to 96; with S18 = 50 and S19 = 400 it stays 100.
                                if ( this.S18 == 50 )
                                {
                                    newTmp = Math.Round(tmp * 400 / this.S19, 0);
                                }
                                else
                                {
                                    newTmp = Math.Round(tmp * 400 / this.S19 * 1.1499, 0);
                                }

                                if ( this.J42 > newTmp )
                                {
                                    // flag is 0 only when the range check passed, so an
                                    // out-of-range point shows the range tip alone.
                                    if ( flag == 0 )
                                    {
                                        this.strTipsEnglish += "Exceeding the maximum operating current, not recommended for use.\n";
                                        this.strTipsChinese += "超过最大工作电流，不推荐使用;\n";
                                        this.strTipsArabic += "تجاوز الحد الأقصى الحالي ، لا ينصح\n";
                                        this.strTipsKorean += "최대 작동 전류 초과, 권장하지 않음;\n";
                                        this.strTipsItaly += "Superare la corrente di funzionamento massima, non raccomandato per l'uso;\n";
                                        this.strTipsRussia += "Превышение максимального рабочего тока, не рекомендуется использовать;\n";
                                    }
                                }
                            }
                            catch ( Exception )
                            {
                            }
                            // Stops at the first matching key even when parsing failed, so later
                            // matching keys are never tried.
                            break;
                        }
                    }
                }
            }
            catch ( Exception )
            {
            }
            #endregion
            // Zeroes the computed outputs but leaves J14, J17, J41 and the input copies J80–J88
            // unchanged.
            if ( flag == 1 )
            {
                this.kError = 1;
                this.J01 = 0;
                this.J1 = 0;
                this.J2 = 0;
                this.J3 = 0;
                this.J4 = 0;
                this.J5 = 0;
                this.J6 = 0;
                this.J7 = 0;
                this.J11 = 0;
                this.J12 = 0;
                this.J22 = 0;
                this.J23 = 0;
                this.J24 = 0;
                this.J25 = 0;
                this.J38 = 0;
                this.J39 = 0;
                this.J40 = 0;
                this.J42 = 0;                
                return;
            }

        }

        #region output indexs
        /// <summary>
        /// Computes J1 from the isentropic enthalpy rise between suction and discharge pressure,
        /// scaled by mass flow J6 and divided by J39. All four prerequisites are fetched first, and
        /// each creates its own refprop instance.
        /// </summary>
        public int getJ1()
        {
            if ( isJ1 == 1 )
            {
                return 1;
            }

            if ( isJ3 == 0 )
                this.getJ3();
            if ( isJ4 == 0 )
                this.getJ4();
            if ( isJ6 == 0 )
                this.getJ6();
            if ( isJ39 == 0 )
                this.getJ39();

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();
            rp.mainDirectory = this.refpropMainDic;

            string media = GlobalConst.getMediaName(this.s13);
            double hEI = 0;
            double sEI = 0;
            double hC = 0;
            double hE = 0;


            if ( this.s7 == 'N' )
            {
                if ( s8 > 0 )
                {
                    // The suction state is the superheated point at s10 + s8 and pressure J4 / 10;
                    // its entropy gives, at discharge pressure J3 / 10, the temperature stored in
                    // hC.
                    hEI = rp.Enthalpy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    sEI = rp.Entropy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    hC = rp.Temperature(media, "PS", "SI", J3 / 10, sEI);
                    hE = rp.Enthalpy(media, "TP", "SI", hC, J3 / 10);
                }
                else
                {
                    // With no positive s8 the suction state is saturated vapour at s10.
                    hEI = rp.Enthalpy(media, "Tvap", "SI", s10 + 273.15,System.Reflection.Missing.Value);
                    sEI = rp.Entropy(media, "Tvap", "SI", s10 + 273.15,System.Reflection.Missing.Value);
                    hC = rp.Temperature(media, "PS", "SI", J3 / 10, sEI);
                    hE = rp.Enthalpy(media, "TP", "SI", hC, J3 / 10);
                }
                // For example, hE − hEI = 40000, J6 = 3600 and J39 = 0.8 give 40000 · 3600 / 0.8 /
                // 3600 = 50000.
                J1 = (hE - hEI) * J6 / J39 / 3600;
            }
            isJ1 = 1;
            return 1;
        }

        /// <summary>
        /// Derives the discharge temperature: the isentropic discharge enthalpy is corrected by
        /// J39, then refprop solves temperature from pressure and enthalpy.
        /// </summary>
        public int getJ01()
        {
            if ( isJ01 == 1 )
            {
                return 1;
            }

            if ( isJ3 == 0 )
                this.getJ3();
            if ( isJ4 == 0 )
                this.getJ4();
            if ( isJ39 == 0 )
                this.getJ39();

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();
            rp.mainDirectory = this.refpropMainDic;

            string media = SyneMex.Common.GlobalConst.getMediaName(this.s13);
            double hEO = 0;
            double sEO = 0;

            // Only the s8 > 0 and s8 == 0 cases set the suction state here.
            if ( s8 > 0 )
            {
                hEO = rp.Enthalpy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                sEO = rp.Entropy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else if ( s8 == 0 )
            {
                hEO = rp.Enthalpy(media, "Tvap", "SI", s10 + 273.15,System.Reflection.Missing.Value);
                sEO = rp.Entropy(media, "Tvap", "SI", s10 + 273.15,System.Reflection.Missing.Value);
            }

            double hCOIT = rp.Enthalpy(media, "PS", "SI", J3 / 10, sEO);
            // Actual discharge enthalpy hEO + (hCOIT − hEO) / J39, e.g. hEO = 400, hCOIT = 440,
            // J39 = 0.8 gives 450.
            double J17_SPS = (hCOIT - hEO) / J39 + hEO;

            J01 = 0;

            // A refprop failure yields 0 rather than aborting the whole run.
            try
            {
                J01 = rp.Temperature(media, "PH", "SI", J3 / 10, J17_SPS) - 273.15;
            }
            catch ( Exception )
            {
                J01 = 0;
            }

            isJ01 = 1;

            return 1;
        }

        public int getJ2()
        {
            if ( isJ2 == 1 )
            {
                return 1;
            }

            if ( isJ01 == 0 )
                this.getJ01();

            J2 = J01;

            isJ2 = 1;

            return 1;
        }

        public int getJ3()
        {
            if ( isJ3 == 1 )
            {
                return 1;
            }

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();

            rp.mainDirectory = this.refpropMainDic;
            string media = SyneMex.Common.GlobalConst.getMediaName(s13);
            // Saturated-liquid pressure at s5; stored ×10 and divided back by 10 wherever it is
            // passed to refprop.
            double t = rp.Pressure(media, "Tliq", "SI", s5 + 273.15, System.Reflection.Missing.Value);
            J3 = t * 10;
            isJ3 = 1;

            return 1;
        }

        public int getJ4()
        {
            if ( isJ4 == 1 )
            {
                return 1;
            }

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();

            rp.mainDirectory = this.refpropMainDic;
            string media = SyneMex.Common.GlobalConst.getMediaName(this.s13);
            // Saturated-vapour pressure at s10, stored the same way as J3.
            double t = rp.Pressure(media, "Tvap", "SI", this.s10 + 273.15, System.Reflection.Missing.Value);
            this.J4 = t * 10;
            this.isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// Computes J5 from the enthalpy difference between suction gas and liquid at s5 − s6,
        /// multiplied by mass flow J6 / 3600; e.g. 160000 · 3600 / 3600 = 160000.
        /// </summary>
        public int getJ5()
        {
            if ( isJ5 == 1 )
            {
                return 1;
            }

            if ( isJ3 == 0 )
                this.getJ3();
            if ( isJ4 == 0 )
                this.getJ4();
            if ( isJ6 == 0 )
                this.getJ6();

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();
            rp.mainDirectory = this.refpropMainDic;
            string media = GlobalConst.getMediaName(this.s13);
            double hEI = 0;
            double hEGO = 0;
            double hELO = 0;
            double tmp = 0;
            if ( s8 > 0 )
            {
                hEGO = rp.Enthalpy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                hEGO = rp.Enthalpy(media, "Tvap", "SI", s10 + 273.15,System.Reflection.Missing.Value);
            }
            if ( s6 > 0 )
            {
                hEI = rp.Enthalpy(media, "TP", "SI", s5 - s6 + 273.15, J3 / 10);
            }
            else
            {
                hEI = rp.Enthalpy(media, "Tliq", "SI", s5 + 273.15,System.Reflection.Missing.Value);
            }
            tmp = s6;
            hELO = 0;
            // With s6 > 0 the liquid state is at s5 − s6 and pressure J3 / 10; otherwise saturated
            // liquid is used.
            if ( tmp > 0 )
            {
                hELO = rp.Enthalpy(media, "TP", "SI", s5 + 273.15 - tmp, J3 / 10);
            }
            else
            {
                hELO = rp.Enthalpy(media, "Tliq", "SI", s5 + 273.15 - tmp,System.Reflection.Missing.Value);
            }
            this.J5 = (hEGO - hELO) * this.J6 / 3600;
            this.isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// Mass flow from volume-based J24 and the suction specific volume; this pulls J24 and
        /// therefore J22 and J38 into the calculation.
        /// </summary>
        public int getJ6()
        {
            if ( isJ6 == 1 )
            {
                return 1;
            }

            if ( isJ4 == 0 )
                this.getJ4();
            if ( isJ24 == 0 )
                this.getJ24();

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();

            rp.mainDirectory = this.refpropMainDic;
            string media = SyneMex.Common.GlobalConst.getMediaName(this.s13);
            double v = 0;
            if ( s8 > 0 )
            {
                v = rp.Volume(media, "TP", "SI", s10 + s8 + 273.15, this.J4 / 10);
            }
            else
            {
                v = rp.Volume(media, "Tvap", "SI", s10 + 273.15,System.Reflection.Missing.Value);
            }
            this.J6 = J24 / v;
            this.isJ6 = 1;
            return 1;
        }

        public int getJ7()
        {
            if ( isJ7 == 1 )
            {
                return 1;
            }

            if ( isJ5 == 0 )
                this.getJ5();
            if ( isJ1 == 0 )
                this.getJ1();

            // If J1 is 0 (for example when s7 is not 'N'), this double division yields infinity,
            // or NaN when J5 is also 0.
            J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }

        public int getJ11()
        {
            if ( isJ11 == 1 )
            {
                return 1;
            }

            if ( isJ3 == 0 )
                this.getJ3();
            if ( isJ4 == 0 )
                this.getJ4();

            J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }

        public int getJ12()
        {
            if ( isJ12 == 1 )
            {
                return 1;
            }

            if ( isJ1 == 0 )
                this.getJ1();
            if ( isJ5 == 0 )
                this.getJ5();

            J12 = J5 + J1;
            isJ12 = 1;
            return 1;
        }

        public int getJ14()
        {
            if ( isJ14 == 1 )
            {
                return 1;
            }

            J14 = s2;

            isJ14 = 1;
            return 1;
        }

        public int getJ17()
        {
            if ( isJ17 == 1 )
            {
                return 1;
            }

            J17 = this.s8 + this.s9;
            this.isJ17 = 1;
            return 1;
        }

        public int getJ22()
        {
            if ( isJ22 == 1 )
            {
                return 1;
            }

            if ( isJ14 == 0 )
                this.getJ14();

            // Vt of the series; checkDouble normalises the text before parsing, and a parse
            // failure propagates out of getAllOutIndexs.
            string powerStr = this.xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double power = double.Parse(GlobalConst.checkDouble(powerStr));
            // J14 * 1f makes the division floating-point, e.g. Vt = 500 and J14 = 2900 give 500 ·
            // 2 = 1000.
            J22 = power * (J14 * 1f / 1450);
            isJ22 = 1;
            return 1;
        }

        public int getJ24()
        {
            if ( isJ24 == 1 )
            {
                return 1;
            }

            if ( isJ22 == 0 )
                this.getJ22();
            if ( isJ38 == 0 )
                this.getJ38();

            J24 = J22 * J38;
            isJ24 = 1;
            return 1;
        }

        public int getJ25()
        {
            if ( isJ25 == 1 )
            {
                return 1;
            }

            if ( isJ6 == 0 )
                this.getJ6();

            J25 = J6;
            isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// J38 is the coefficient-derived capacity Q1 divided by the capacity from displacement Vt
        /// / v. The suction state is fixed at s10 + 10 K and the liquid at s5 − 5 K, whatever s8
        /// and s6 are.
        /// </summary>
        public int getJ38()
        {
            if ( isJ38 == 1 )
            {
                return 1;
            }

            if ( isJ3 == 0 )
                this.getJ3();
            if ( isJ4 == 0 )
                this.getJ4();
            if ( isJ22 == 0 )
                this.getJ22();

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();
            rp.mainDirectory = this.refpropMainDic;
            string media = GlobalConst.getMediaName(this.s13);

            double SW5L_Q1 = 0;
            string MNS_SW5L_Q1 = this.xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");

            // The coefficient string is evaluated by MathForSELNEZO.getSW5LQ1P1 at (s10, s5).
            SW5L_Q1 = MathForSELNEZO.getSW5LQ1P1(MNS_SW5L_Q1, this.s10, this.s5);
            string Vt_str = this.xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(Vt_str));
            double temp = rp.Volume(media, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double SCVP = Vt / temp;
            double HPs2 = rp.Enthalpy(media, "TP", "SI", this.s10 + 10 + 273.15, J4 / 10);
            double Hso = rp.Enthalpy(media, "TP", "SI", this.s5 - 5 + 273.15, J3 / 10);
            // Vt / v divided by 3600; temp becomes (HPs2 − Hso) times this, and Q1 divided by that
            // product is J38.
            double mNSV = SCVP / 3600;
            temp = (HPs2 - Hso) * mNSV;
            double Q = SW5L_Q1 / temp;

            J38 = Q;

            isJ38 = 1;
            return 1;
        }

        /// <summary>
        /// J39 is the isentropic compression power of the J38-scaled flow divided by the
        /// coefficient power P1. It uses the same fixed suction state at s10 + 10 K and isentropic
        /// compression to J3 / 10.
        /// </summary>
        public int getJ39()
        {
            if ( isJ39 == 1 )
            {
                return 1;
            }

            if ( isJ3 == 0 )
                this.getJ3();
            if ( isJ4 == 0 )
                this.getJ4();
            if ( isJ6 == 0 )
                this.getJ6();
            if ( isJ14 == 0 )
                this.getJ14();
            if ( isJ38 == 0 )
                this.getJ38();

            dorefprop.refprop rp;
            rp = new dorefprop.refprop();
            rp.mainDirectory = this.refpropMainDic;
            string media = GlobalConst.getMediaName(this.s13);
            double SW5LN_P1 = 0;
            string MNS_SW5LN_P1 = this.xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");

            SW5LN_P1 = MathForSELNEZO.getSW5LQ1P1(MNS_SW5LN_P1, this.s10, this.s5);

            double sPs3 = rp.Entropy(media, "TP", "SI", this.s10 + 10 + 273.15, J4 / 10);
            // The temperature at discharge pressure with suction entropy sPs3 gives the isentropic
            // discharge enthalpy Hso.
            double tOsi = rp.Temperature(media, "PS", "SI", J3 / 10, sPs3);
            double Hso = rp.Enthalpy(media, "TP", "SI", tOsi, J3 / 10);
            double HPs = rp.Enthalpy(media, "TP", "SI", this.s10 + 10 + 273.15, J4 / 10);
            string Vt_str = this.xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(Vt_str));
            double v = rp.Volume(media, "TP", "SI", this.s10 + 10 + 273.15, J4 / 10);
            // Displacement flow Vt / v corrected by J38, so J39 depends on J38 having been
            // computed first.
            double SCVP = Vt / v * J38;
            double temp = (Hso - HPs) * SCVP;
            temp = temp / 3600;
            temp = temp / SW5LN_P1;

            J39 = temp;

            isJ39 = 1;
            return 1;
        }

        public int getJ40()
        {
            if ( isJ40 == 1 )
            {
                return 1;
            }
            if ( isJ3 == 0 )
                this.getJ3();
            if ( isJ4 == 0 )
                this.getJ4();
            // Uses the suction gas temperature s10 + s8 against s5. For example, 313.15 / 278.15
            // with J3/J4 = 3 gives 1 − 0.1185/1.0986 = 0.892, so J40 ≈ 1.121.
            double BBB = 1 - Math.Log((s5 + 273.15) / (s10 + s8 + 273.15)) / Math.Log(J3 / J4);

            J40 = 1 / BBB;

            isJ40 = 1;
            return 1;
        }

        public int getJ41()
        {
            if ( isJ41 == 1 )
            {
                return 1;
            }

            J41 = this.s10 + this.s8;

            isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// J42 is computed from the SC_J42 attribute and coefficient power P1 via
        /// MathForSELNEZO.getSPTJ41, then scaled for S18 and S19. For example, 80 with S18 = 50 and
        /// S19 = 400 stays 80, while S18 = 60 and S19 = 480 gives 76.66. Other S18 values are left
        /// unscaled.
        /// </summary>
        public int getJ42()
        {
            if ( isJ42 == 1 )
            {
                return 1;
            }

            double SW5LN_P1 = 0;
            string MNS_SW5LN_P1 = this.xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            SW5LN_P1 = MathForSELNEZO.getSW5LQ1P1(MNS_SW5LN_P1, this.s10, this.s5);

            string SVSORATED_J42 = this.xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(SVSORATED_J42, SW5LN_P1);

            if ( this.S18 == 50 )
                J42 = J42 * 400 / this.S19;
            else if ( S18 == 60 )
                J42 = J42 * 400 / this.S19 * 1.1499;

            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// J80–J86 return the copied value on the first call and 1 once cached; getAllOutIndexs
        /// ignores the return value.
        /// </summary>
        public double getJ80()
        {
            if ( isJ80 == 1 )
            {
                return 1;
            }
            J80 = this.S4;

            isJ80 = 1;
            return J80;
        }

        public double getJ81()
        {
            if ( isJ81 == 1 )
            {
                return 1;
            }

            J81 = this.S5;
            isJ81 = 1;
            return J81;
        }

        public double getJ82()
        {
            if ( isJ82 == 1 )
            {
                return 1;
            }

            J82 = this.S6;

            isJ82 = 1;
            return J82;
        }

        public double getJ83()
        {
            if ( isJ83 == 1 )
            {
                return 1;
            }

            J83 = this.S8;

            isJ83 = 1;
            return J83;
        }

        public double getJ84()
        {
            if ( isJ84 == 1 )
            {
                return 1;
            }

            J84 = this.S9;

            isJ84 = 1;
            return J84;
        }

        public double getJ85()
        {
            if ( isJ85 == 1 )
            {
                return 1;
            }

            J85 = this.S10;

            isJ85 = 1;
            return J85;
        }

        public double getJ86()
        {
            if ( isJ86 == 1 )
            {
                return 1;
            }

            J86 = this.S11;

            isJ86 = 1;
            return J86;
        }

        public int getJ87()
        {
            if ( isJ87 == 1 )
                return 1;

            J87 = this.S14;
            this.isJ87 = 1;
            return 1;
        }

        public int getJ88()
        {
            if ( isJ88 == 1 )
                return 1;

            J88 = this.S15;
            this.isJ88 = 1;
            return 1;
        }
        #endregion


        #endregion
        /// <summary>
        /// Cache flags for the getters: a getter returns at once when its flag is 1 and sets it
        /// after computing; getAllOutIndexs resets them to 0.
        /// </summary>
        int isJ1 = 0;//0-null,1-has
        int isJ01 = 0;//0-null,1-has
        int isJ2 = 0;//0-null,1-has
        int isJ3 = 0;//0-null,1-has
        int isJ4 = 0;//0-null,1-has
        int isJ5 = 0;//0-null,1-has
        int isJ6 = 0;//0-null,1-has
        int isJ7 = 0;//0-null,1-has
        int isJ8 = 0;//0-null,1-has
        int isJ9 = 0;//0-null,1-has
        int isJ10 = 0;//0-null,1-has
        int isJ11 = 0;//0-null,1-has
        int isJ12 = 0;//0-null,1-has
        int isJ13 = 0;//0-null,1-has
        int isJ14 = 0;//0-null,1-has
        int isJ15 = 0;//0-null,1-has
        int isJ16 = 0;//0-null,1-has
        int isJ17 = 0;//0-null,1-has
        int isJ18 = 0;//0-null,1-has
        int isJ19 = 0;//0-null,1-has
        int isJ20 = 0;//0-null,1-has
        int isJ21 = 0;//0-null,1-has
        int isJ22 = 0;//0-null,1-has
        int isJ23 = 0;//0-null,1-has
        int isJ24 = 0;//0-null,1-has
        int isJ25 = 0;//0-null,1-has
        int isJ26 = 0;//0-null,1-has
        int isJ27 = 0;//0-null,1-has
        int isJ28 = 0;//0-null,1-has
        int isJ29 = 0;//0-null,1-has
        int isJ30 = 0;//0-null,1-has
        int isJ31 = 0;//0-null,1-has
        int isJ32 = 0;//0-null,1-has
        int isJ33 = 0;//0-null,1-has
        int isJ34 = 0;//0-null,1-has
        int isJ35 = 0;//0-null,1-has
        int isJ36 = 0;//0-null,1-has
        int isJ37 = 0;//0-null,1-has
        int isJ38 = 0;//0-null,1-has
        int isJ39 = 0;//0-null,1-has
        int isJ40 = 0;//0-null,1-has
        int isJ41 = 0;//0-null,1-has
        int isJ42 = 0;//0-null,1-has

        int isJ80 = 0;//0-null,1-has
        int isJ81 = 0;//0-null,1-has
        int isJ82 = 0;//0-null,1-has
        int isJ83 = 0;//0-null,1-has
        int isJ84 = 0;//0-null,1-has
        int isJ85 = 0;//0-null,1-has
        int isJ86 = 0;//0-null,1-has
        int isJ87 = 0;//0-null,1-has
        int isJ88 = 0;//0-null,1-has

        int isJ1iso = 0;//0-null,1-has
        int isJetae = 0;//0-null,1-has
        int ist2c = 0;//0-null,1-has
        int isJk = 0;//0-null,1-has
        int isJ22_rated = 0;//0-null,1-has
    }
}
