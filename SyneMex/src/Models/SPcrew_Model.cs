/*
 * Computes a set of thermodynamic and electrical outputs for one product and refrigerant. The
 * inputs are the S properties, the property lookups come from the refprop library, and per-product
 * coefficients and limits come from an XML product file. getAllOutIndexs is the entry point: it
 * clears the per-output "computed" flags, then calls each getJ method. Each getter first pulls the
 * outputs it depends on and fills its J value once. isLimited then checks the operating point
 * against an application envelope and a current limit, writing tips in six languages and possibly
 * zeroing outputs. Finally the results are unit-converted and rounded in place.
 */
using System;
using System.Collections.Generic;
using SyneMex.Common;
using System.Windows.Forms;
namespace SyneMex.Models
{
    public class SPcrew_Model
    {
        /// <summary>
        /// When 1, getAllOutIndexs converts a fixed set of outputs through
        /// GlobalConst.translateUnitOption before rounding; any other value leaves them
        /// unconverted.
        /// </summary>
        public int iUnitOption;
        /// <summary>
        /// Static and fixed to "SPcrew". It builds every XML query path and the printed request
        /// string. It is also compared with "SS5Crew" in isLimited, which selects the attribute key
        /// used for the current limit.
        /// </summary>
        private static string productType = "SPcrew";
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Created only by the filePath constructor. getJ22, getJ38, getJ39, getJ42 and isLimited
        /// all read through it, so a model built with the parameterless constructor cannot run
        /// getAllOutIndexs.
        /// </summary>
        private xmlFileReader xmlReader;
        /// <summary>
        /// Decimal places used by getAllOutIndexs: one place for most outputs and two places for
        /// the pressures, ratios and copied inputs.
        /// </summary>
        private int iRound = 1;
        private int iRound2 = 2;
        /// <summary>
        /// Set at the start of getAllOutIndexs and handed to every refprop instance as
        /// mainDirectory. Getters called directly before that use whatever directory was stored
        /// earlier.
        /// </summary>
        private string refpropMainDic;
        /// <summary>
        /// The six tip strings are cleared and rebuilt by each isLimited call, one message per
        /// language, each message ending in a newline.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;
        public string s1_protype;
        /// <summary>
        /// Reset to 0 by isLimited and set to 1 only when the operating point falls outside the
        /// envelope polygon; the current-limit tip does not change it.
        /// </summary>
        public int kError = 0;
        public List<Vector> coords = new List<Vector>();//应用范围坐标
        /// <summary>
        /// Memo flags, one per output: 0 means not yet computed, 1 means cached. Each getter
        /// returns early when its flag is 1, so within one getAllOutIndexs pass a value is computed
        /// at most once even though many getters request it. All flags are reset at the start of
        /// that pass.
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
        /// Inputs as the getters use them. s1 is the product key for XML lookups and s13 is the
        /// refrigerant name passed to GlobalConst.getMediaName. s5 and s10 are temperatures in
        /// degrees Celsius, converted to kelvin by adding 273.15. s8 is added to s10 and s6 is
        /// subtracted from J10. s18 and s19 scale the current, and s20 equal to 1 switches on the
        /// display-temperature conversion.
        /// </summary>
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
        private int s18;
        private int s19;
        private int s20;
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
        /// Leaves xmlReader null, so the object can carry S values but not compute outputs.
        /// </summary>
        public SPcrew_Model()
        {
        }
        /// <summary>
        /// Loads the XML product file once for this instance; any exception from creating or
        /// initialising the reader is passed on to the caller.
        /// </summary>
        public SPcrew_Model(string filePath)
        {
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
        #region 
        /// <summary>
        /// Backing fields for the J output properties, in the same order as the properties below.
        /// </summary>
        private double ame;
        private double amf;
        private double amg;
        private double amh;
        private double ami;
        private double amj;
        private double amk;
        private double aml;
        private double amm;
        private double amn;
        private double amo;
        private int amp;
        private double amq;
        private double amr;
        private double ams;
        private double amt;
        private double amu;
        private double amv;
        private double amw;
        private double amx;
        private double amy;
        private double amz;
        private double ana;
        private double anb;
        private double anc;
        private double ane;
        private double anf;
        private double ang;


        private double anh;
        private double ani;
        private double anj;
        private double ank;
        /// <summary>
        /// Output properties. The getJ methods write them raw, then getAllOutIndexs overwrites many
        /// of them in place with converted and rounded values, so reading them after that call
        /// gives the final display values.
        /// </summary>
        public double J1
        {
            get { return ame; }
            set { ame = value; }
        }
        public double J01
        {
            get { return amf; }
            set { amf = value; }
        }
        public double J2
        {
            get { return amg; }
            set { amg = value; }
        }
        public double J3
        {
            get { return amh; }
            set { amh = value; }
        }
        public double J4
        {
            get { return ami; }
            set { ami = value; }
        }
        public double J5
        {
            get { return amj; }
            set { amj = value; }
        }
        public double J6
        {
            get { return amk; }
            set { amk = value; }
        }
        public double J7
        {
            get { return aml; }
            set { aml = value; }
        }
        public double J10
        {
            get { return amm; }
            set { amm = value; }
        }
        public double J11
        {
            get { return amn; }
            set { amn = value; }
        }
        public double J12
        {
            get { return amo; }
            set { amo = value; }
        }
        public int J14
        {
            get { return amp; }
            set { amp = value; }
        }
        public double J17
        {
            get { return amq; }
            set { amq = value; }
        }
        public double J22
        {
            get { return amr; }
            set { amr = value; }
        }
        public double J23
        {
            get { return ams; }
            set { ams = value; }
        }
        public double J24
        {
            get { return amt; }
            set { amt = value; }
        }
        public double J25
        {
            get { return amu; }
            set { amu = value; }
        }
        public double J29
        {
            get { return amv; }
            set { amv = value; }
        }
        public double J38
        {
            get { return amw; }
            set { amw = value; }
        }
        public double J39
        {
            get { return amx; }
            set { amx = value; }
        }
        public double J40
        {
            get { return amy; }
            set { amy = value; }
        }
        public double J41
        {
            get { return amz; }
            set { amz = value; }
        }
        public double J42
        {
            get { return ana; }
            set { ana = value; }
        }
        public double J80
        {
            get { return anb; }
            set { anb = value; }
        }
        public double J81
        {
            get { return anc; }
            set { anc = value; }
        }
        public double J82
        {
            get { return ane; }
            set { ane = value; }
        }
        public double J83
        {
            get { return anf; }
            set { anf = value; }
        }
        public double J84
        {
            get { return ang; }
            set { ang = value; }
        }
        public double J85
        {
            get { return anh; }
            set { anh = value; }
        }
        public double J86
        {
            get { return ani; }
            set { ani = value; }
        }
        public double J87
        {
            get { return anj; }
            set { anj = value; }
        }
        public double J88
        {
            get { return ank; }
            set { ank = value; }
        }
        /// <summary>
        /// 获得全部输出结果
        /// </summary>
        /// <param name="refpropMD"></param>
        /// <returns></returns>
        public int getAllOutIndexs(string refpropMD)
        {
            // Stored first because every getter below creates its own refprop instance and points
            // it at this directory.
            refpropMainDic = refpropMD;
            //先将所有结果都初始化为0
            isJ1 = 0;//制冷量
            isJ01 = 0;//制热量
            isJ2 = 0;//蒸发温度
            isJ3 = 0;//压缩机进口压力-排气
            isJ4 = 0;//压缩机出口压力-吸气
            isJ5 = 0;//对数平均温差
            isJ6 = 0;//吸气比体积
            isJ7 = 0;//C.O.P.
            isJ8 = 0;
            isJ9 = 0;
            isJ10 = 0;//冷凝温度
            isJ11 = 0;//功率比
            isJ12 = 0;//放气能力
            isJ13 = 0;
            isJ14 = 0;//几何排量
            isJ15 = 0;
            isJ16 = 0;
            isJ17 = 0;//频率
            isJ18 = 0;
            isJ19 = 0;
            isJ20 = 0;
            isJ21 = 0;
            isJ22 = 0;//冷却水量
            isJ23 = 0;
            isJ24 = 0;//质量流量
            isJ25 = 0;//体积流量
            isJ26 = 0;
            isJ27 = 0;
            isJ28 = 0;
            isJ29 = 0;//过热负荷
            isJ30 = 0;
            isJ31 = 0;
            isJ32 = 0;
            isJ33 = 0;
            isJ34 = 0;
            isJ35 = 0;
            isJ36 = 0;
            isJ37 = 0;
            isJ38 = 0;//IP工况系数
            isJ39 = 0;//IP工况质量流量(制冷)
            isJ40 = 0;//压缩机压比/体积比
            isJ41 = 0;//冷凝温度
            isJ42 = 0;
            isJ80 = 0;//冷冻水流量
            isJ81 = 0;//压缩机冷媒（蒸发温度）
            isJ82 = 0;//出水温度 
            isJ83 = 0;//冷却流量      
            isJ84 = 0;//水流量
            isJ85 = 0;//压缩机冷媒（冷凝温度）
            isJ86 = 0;//冷却水进水温度
            isJ87 = 0;//单位容积制冷量
            isJ88 = 0;//单位容积制热量

            isJ1iso = 0;
            isJetae = 0;
            ist2c = 0;
            isJk = 0;
            isJ22_rated = 0;
            //将传递参数显示在屏幕上

            string InputStr = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"AUTH_USER_PLACEHOLDER;AUTH_PASSWORD_PLACEHOLDER\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\"" +
                s1 + "\",\"s2\":\"" + s2 + "\",\"s3\":\"" + s3 + "\",\"s4\":\"" + s4 + "\",\"s5\":\"" + s5 +
                "\",\"s6\":\"" + s6 + "\",\"s7\":\"N\",\"s8\":\"" + s8 + "\",\"s9\":\"" + s9 + "\",\"s10\":\"" + s10 +
                "\",\"s11\":\"" + s11 + "\",\"s12\":\"" + s12 + "\",\"s13\":\"" + s13 + "\",\"s14\":\"" + s14 + "\",\"s15\":\"" + s15 +
                "\",\"s16\":\"0\",\"s17\":\"A\",\"s18\":\"" + s18 + "\",\"s19\":\"" + s19 + "\",\"s20\":\"" + s20 +
                "\",\"j30\":\"2019.5\",\"j31\":\"910\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"" + productType
                + "\",\"SELETEDSERIALCODE\":\"" + "SP" + "\"}";
            // The assembled request string is only printed to the console; no calculation below
            // reads it.
            System.Console.WriteLine(InputStr);
            Boolean isEmpty = String.IsNullOrEmpty(InputStr);
            if (!isEmpty)
            {
                // s5 and s10 are swapped for their display values (unchanged unless s20 is 1)
                // while the first batch of getters runs. They are restored before getJ80 onward,
                // so J81 and J85 echo the raw inputs while everything cached earlier keeps the
                // display-based values.
                double tempS5 = S5;
                double tempS10 = s10;
                // S5 must be replaced before getS10Show runs, because getS10Show calls getJ3,
                // which reads s5 and caches J3 from the display value.
                S5 = getS5Show();
                S10 = getS10Show();
                // Call order here does not matter for correctness: each getter pulls its own
                // prerequisites through the flags, so an output that is already cached is simply
                // skipped.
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
                getJ14();
                getJ17();
                getJ22();
                getJ24();
                getJ25();
                getJ29();
                getJ38();
                getJ39();
                getJ40();
                getJ41();
                getJ42();
                S5 = tempS5;
                S10 = tempS10;
                getJ80();
                getJ81();
                getJ82();
                getJ83();
                getJ84();
                getJ85();
                getJ86();
                getJ87();
                getJ88();
                // Runs before unit conversion and rounding, so the current comparison uses the
                // unrounded J42 and the envelope check uses the restored raw s10 and s5.
                isLimited();
                if (iUnitOption == 1)
                {
                    // The first argument and the string code are passed through unchanged to
                    // GlobalConst.translateUnitOption, which picks the conversion; outputs sharing
                    // a code get the same conversion.
                    J5 = GlobalConst.translateUnitOption(0, "2", J5);
                    J12 = GlobalConst.translateUnitOption(0, "2", J12);
                    J22 = GlobalConst.translateUnitOption(0, "4", J22);
                    J2 = GlobalConst.translateUnitOption(0, "0", J2);
                    J24 = GlobalConst.translateUnitOption(0, "4", J24);
                    J6 = GlobalConst.translateUnitOption(0, "5", J6);
                    J3 = GlobalConst.translateUnitOption(0, "101", J3);
                    J4 = GlobalConst.translateUnitOption(0, "101", J4);
                    J17 = GlobalConst.translateUnitOption(0, "8", J17);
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
                // Rounding happens after any unit conversion, so it applies to the displayed
                // units.
                J1 = Math.Round(J1, iRound);
                J01 = Math.Round(J01, iRound);
                J10 = Math.Round(J10, iRound);
                J11 = Math.Round(J11, iRound);
                J12 = Math.Round(J12, iRound);
                J17 = Math.Round(J17, iRound);
                J2 = Math.Round(J2, iRound);
                J22 = Math.Round(J22, iRound);
                J23 = Math.Round(J23, iRound);
                J24 = Math.Round(J24, iRound);
                J25 = Math.Round(J25, iRound);
                J29 = Math.Round(J29, iRound);
                J3 = Math.Round(J3, iRound2);
                // J38 and J39 are scaled by 100 before rounding to one decimal, e.g. a J38 of
                // 0.8734 becomes 87.3.
                J38 = Math.Round(J38 * 100, iRound);
                J39 = Math.Round(J39 * 100, iRound);
                J4 = Math.Round(J4, iRound2);
                J40 = Math.Round(J40, iRound2);
                J41 = Math.Round(J41, iRound2);
                J42 = Math.Round(J42, iRound2);
                J5 = Math.Round(J5, iRound);
                J6 = Math.Round(J6, iRound);
                J7 = Math.Round(J7, iRound2);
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
            else return 0;

        }

        /// <summary>
        /// Checks the current operating point against the product's limits and rebuilds kError and
        /// the tip strings. It can zero outputs, so it must run after the getters and before
        /// rounding.
        /// </summary>
        public void isLimited()
        {
            int iXygf = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            // Fetches the envelope polygon for this product and refrigerant; when none is found,
            // the envelope check is skipped and iXygf stays 0.
            List<Vector> v1 = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, this.S1);
            if (v1 != null)
            {
                PolygonHelper ph = new PolygonHelper(v1);
                // The test point is (s10, s5), with s10 as the x coordinate and s5 as the y
                // coordinate. A point outside the polygon sets iXygf and adds the range tip.
                Boolean bb = ph.insidePolygon(new Vector(s10, s5));
                if (!bb)
                {
                    iXygf = 1;
                    this.strTipsEnglish += "Excessive application range;\n";
                    this.strTipsChinese += "应用范围超出限制;\n";
                    this.strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    this.strTipsKorean += "응용범위 초과;\n";
                    this.strTipsItaly += "Limite ambito applicazione superato;\n";
                    this.strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }
            try
            {
                // Scans the product's TechnicalData attributes for the maximum-current entry. Any
                // exception from the lookup or the loop is swallowed, leaving only the envelope
                // result.
                string strSQL = "/root/Products/" + productType + "/Product";
                Dictionary<string, string> nodeAttrList = this.xmlReader.getnodeAttrList(strSQL, this.S1, "TechnicalData", "Chinese");
                string strMaxCurrent = "";
                double dMaxCurrent = 0;
                foreach (KeyValuePair<string, string> keyVal in nodeAttrList)
                {

                    if (keyVal.Value != "")
                    {
                        strMaxCurrent = keyVal.Value;
                        // && binds tighter than ||, so this reads (argum6 and not SS5Crew) or
                        // (argum7 and SS5Crew). With productType fixed to SPcrew, the first key
                        // containing argum6 with a non-empty value is used, and the loop then
                        // stops.
                        if (keyVal.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || keyVal.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        {
                            // The value is split on ';', and the text of the second part before
                            // '[' is parsed. For example "x;12.5[A]" gives "12.5", then 12.5 after
                            // GlobalConst.translateToEurope. A missing part or bracket throws, and
                            // the exception is caught below, so no current tip is produced.
                            string strVal = strMaxCurrent.Split(';')[1];
                            string a = "";
                            try
                            {
                                a = strVal.Substring(0, strVal.IndexOf("["));
                                a = GlobalConst.translateToEurope(a);
                                dMaxCurrent = double.Parse(a);
                                double s5Val = dMaxCurrent;
                                // The limit is scaled like J42 in getJ42 and rounded to a whole
                                // number. For example, 20 with S19 = 380 and S18 = 50 gives 20 *
                                // 400 / 380 = 21.05, which rounds to 21. Any S18 other than 50
                                // also applies the 1.1499 factor.
                                if (S18 == 50)
                                {
                                    s5Val = Math.Round(dMaxCurrent * 400 / S19, 0);
                                }
                                else
                                {
                                    s5Val = Math.Round(dMaxCurrent * 400 / S19 * 1.1499, 0);
                                }
                                // The current tip is added only while the point is inside the
                                // envelope. It leaves iXygf at 0, so kError stays 0 and the
                                // outputs are kept.
                                if (J42 > s5Val)
                                {
                                    if (iXygf == 0)
                                    {
                                        this.strTipsEnglish += "Exceeding the maximum operating current, not recommended for use.\n";
                                        this.strTipsChinese += "超过最大工作电流，不推荐使用;\n";
                                        this.strTipsArabic += "تجاوز الحد الأقصى الحالي ، لا ينصح\n";
                                        this.strTipsKorean += "최대 작동 전류 초과, 권장하지 않음;\n";
                                        this.strTipsItaly += "Superare la corrente di funzionamento massima, non raccomandato per l'uso;\n";
                                        this.strTipsRussia += "Превышение максимального рабочего тока, не рекомендуется использовать;\n";
                                        //最大工作电流
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

            }


            // Outside the envelope, kError becomes 1 and the listed outputs are zeroed. J10, J14,
            // J17, J41 and J80 to J88 are left as computed, and the zeros then pass through
            // conversion and rounding unchanged.
            if (iXygf == 1)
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
                this.J29 = 0;
                this.J38 = 0;

                this.J39 = 0;
                this.J40 = 0;
                this.J42 = 0;

            }
        }
        #region 蒸发温度、冷凝温度随单位变化
        /// <summary>
        /// With s20 equal to 1, the pressures from the "Tvap" and "Tliq" lookups at s5 are averaged
        /// and turned back into a temperature with a "Pvap" lookup, then converted to Celsius.
        /// Otherwise s5 is returned unchanged.
        /// </summary>
        private double getS5Show()
        {
            double dResult = s5;
            if (s20 == 1)
            {
                dynamic LibKit = new dorefprop.refprop();
                LibKit.mainDirectory = this.refpropMainDic;
                string strMediaName = GlobalConst.getMediaName(s13);
                double dresult1, dresult2;
                dresult1 = LibKit.Pressure(strMediaName, "Tvap", "SI", s5 + 273.15);
                dresult2 = LibKit.Pressure(strMediaName, "Tliq", "SI", s5 + 273.15);
                double dAve = (dresult1 + dresult2) / 2;
                dResult = LibKit.Temperature(strMediaName, "Pvap", "SI", dAve) - 273.15;
            }
            return dResult;
        }
        /// <summary>
        /// Needs J3 and J10 for the liquid enthalpy, so it computes them first, and they stay
        /// cached for the later getters. With s20 equal to 1, the pressure between the two
        /// saturation lookups at s10 is chosen by an enthalpy fraction and converted back to a
        /// temperature.
        /// </summary>
        private double getS10Show()
        {
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            double dResult = s10;
            if (s20 == 1)
            {
                dynamic LibKit = new dorefprop.refprop();
                LibKit.mainDirectory = this.refpropMainDic;
                string strMediaName = GlobalConst.getMediaName(s13);
                double dresult1, dresult2;
                double dresult3, dresult4;
                dresult1 = LibKit.Pressure(strMediaName, "Tvap", "SI", s10 + 273.15);
                dresult2 = LibKit.Pressure(strMediaName, "Tliq", "SI", s10 + 273.15);

                dresult3 = LibKit.Enthalpy(strMediaName, "Tvap", "SI", s10 + 273.15);
                dresult4 = LibKit.Enthalpy(strMediaName, "Tliq", "SI", s10 + 273.15);
                double dresult5 = 0;
                // With s6 equal to 0, the liquid enthalpy is taken at pressure J3. With s6 greater
                // than 0, it is taken at J10 - s6 and J3. A negative s6 leaves dresult5 at 0.
                if (s6 == 0)
                {
                    dresult5 = LibKit.Enthalpy(strMediaName, "Pliq", "SI", J3 / 10);
                }
                else if (s6 > 0)
                {
                    dresult5 = LibKit.Enthalpy(strMediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }
                // fResult = p1 + (h3 - h5) / (h3 - h4) * (p2 - p1) / 2. For example, when h5
                // equals h4 the fraction is 1 and fResult is the midpoint of p1 and p2; when h5
                // equals h3 it is p1.
                double fResult = (dresult3 - dresult5) / (dresult3 - dresult4) * (dresult2 - dresult1) / 2 + dresult1;
                dResult = LibKit.Temperature(strMediaName, "Pvap", "SI", fResult) - 273.15;
            }
            return dResult;
        }
        #endregion

        /// <summary>
        /// 制冷量
        /// </summary>
        /// <returns></returns>
        public int getJ1()
        {
            // J1 is computed only when s7 is 'N'; otherwise J1 keeps its previous value, because
            // getAllOutIndexs resets flags, not values.
            if (isJ1 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ39 == 0) getJ39();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double hi, hvo, h2, v1;
            hi = 0; hvo = 0; h2 = 0; v1 = 0;
            // A positive s8 takes the suction state at s10 + s8 and pressure J4; otherwise it uses
            // the saturated state at s10. The outlet state is at J3 with the suction entropy, and
            // its enthalpy is hvo.
            if (s7 == 'N')
            {
                if (s8 > 0)
                {
                    hi = LibKit.Enthalpy(strMediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    h2 = LibKit.Entropy(strMediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    v1 = LibKit.Temperature(strMediaName, "PS", "SI", J3 / 10, h2);
                    hvo = LibKit.Enthalpy(strMediaName, "TP", "SI", v1, J3 / 10);
                }
                else
                {
                    hi = LibKit.Enthalpy(strMediaName, "Tvap", "SI", s10 + 273.15);
                    h2 = LibKit.Entropy(strMediaName, "Tvap", "SI", s10 + 273.15);
                    v1 = LibKit.Temperature(strMediaName, "PS", "SI", J3 / 10, h2);
                    hvo = LibKit.Enthalpy(strMediaName, "TP", "SI", v1, J3 / 10);
                }
                // Enthalpy rise times J6, divided by J39 and by 3600. J1 depends on J39 having
                // been computed first.
                J1 = (hvo - hi) * J6 / J39 / 3600;
            }
            isJ1 = 1;
            return 1;
        }
        /// <summary>
        /// 制热量
        /// </summary>
        /// <returns></returns>
        public int getJ01()
        {
            // Takes the isentropic outlet enthalpy h2 at J3 and adds the rise scaled by 1 / J39 to
            // get hoo. The temperature at J3 and hoo, in Celsius, becomes J01. The local s1 here
            // is an entropy and hides the field s1. A negative s8 leaves hi and s1 at 0.
            if (isJ01 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ39 == 0) getJ39();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double hi, s1;
            hi = 0; s1 = 0;
            if (s8 > 0)
            {
                hi = LibKit.Enthalpy(strMediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                s1 = LibKit.Entropy(strMediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else if (s8 == 0)
            {
                hi = LibKit.Enthalpy(strMediaName, "Tvap", "SI", s10 + 273.15);
                s1 = LibKit.Entropy(strMediaName, "Tvap", "SI", s10 + 273.15);
            }
            double h2 = LibKit.Enthalpy(strMediaName, "PS", "SI", J3 / 10, s1);
            double hoo = (h2 - hi) / J39 + hi;
            try
            {
                // A failed temperature lookup is caught and J01 becomes 0, so J2 and J29 then see
                // 0.
                J01 = LibKit.Temperature(strMediaName, "PH", "SI", J3 / 10, hoo) - 273.15;
            }
            catch (Exception ex)
            {
                J01 = 0;
            }
            isJ01 = 1;
            return 1;
        }
        /// <summary>
        /// 蒸发温度-标准工况
        /// </summary>
        /// <returns></returns>
        public int getJ2()
        {
            // J2 is J01 capped at 100, e.g. a J01 of 115 gives 100 and a J01 of 80 gives 80.
            if (isJ2 == 1) return 1;
            if (isJ01 == 0) getJ01();
            if (J01 <= 100)
                J2 = J01;
            else J2 = 100;
            isJ2 = 1;
            return 1;
        }
        /// <summary>
        /// IP制冷剂压力-排气
        /// </summary>
        /// <returns></returns>
        public int getJ3()
        {
            // J3 is the library pressure at s5 times 10. Every getter that passes J3 back to the
            // library divides it by 10, so the two steps must stay paired.
            if (isJ3 == 1) return 1;
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double dresult1;
            dresult1 = LibKit.Pressure(strMediaName, "Tvap", "SI", s5 + 273.15);
            J3 = dresult1 * 10;
            isJ3 = 1;
            return 1;
        }
        /// <summary>
        /// IP冷凝器压力-吸气
        /// </summary>
        /// <returns></returns>
        public int getJ4()
        {
            // Same as getJ3 but evaluated at s10, giving J4, stored times 10 as well.
            if (isJ4 == 1) return 1;
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double dresult1;
            dresult1 = LibKit.Pressure(strMediaName, "Tvap", "SI", s10 + 273.15);
            J4 = dresult1 * 10;
            isJ4 = 1;
            return 1;
        }
        /// <summary>
        /// 对数平均温差
        /// </summary>
        /// <returns></returns>
        public int getJ5()
        {
            // Suction enthalpy h1, chosen by s8, minus liquid enthalpy h2, chosen by s6 and taken
            // at J3. The difference times J6, divided by 3600, gives J5.
            if (isJ5 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double h1 = 0, h2;
            if (s8 > 0)
                h1 = LibKit.Enthalpy(strMediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            else
                h1 = LibKit.Enthalpy(strMediaName, "Tvap", "SI", s10 + 273.15);
            h2 = 0;
            if (s6 > 0)
                h2 = LibKit.Enthalpy(strMediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            else
                h2 = LibKit.Enthalpy(strMediaName, "Pliq", "SI", J3 / 10);
            J5 = (h1 - h2) * J6 / 3600;
            isJ5 = 1;
            return 1;
        }
        /// <summary>
        /// 吸气比体积
        /// </summary>
        /// <returns></returns>
        public int getJ6()
        {
            // Divides J24 by the suction-state volume. J24 pulls in J22 and J38, and J38 in turn
            // pulls in J3, J4 and J10.
            if (isJ6 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double dresult1;
            if (s8 > 0)
            {
                dresult1 = LibKit.Volume(strMediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                dresult1 = LibKit.Volume(strMediaName, "Tvap", "SI", s10 + 273.15);
            }
            J6 = J24 / dresult1;
            isJ6 = 1;
            return 1;
        }
        /// <summary>
        /// 性能系数
        /// </summary>
        /// <returns></returns>
        public int getJ7()
        {
            // Ratio J5 / J1. A J1 of 0, for example when s7 is not 'N' on a fresh object, gives an
            // infinite or NaN double rather than an exception.
            if (isJ7 == 1) return 1;
            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();
            J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        /// <returns></returns>
        public int getJ10()
        {
            // Temperature from the "Pliq" lookup at pressure J3, converted to Celsius.
            if (isJ10 == 1) return 1;
            if (isJ3 == 0) getJ3();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            J10 = LibKit.Temperature(strMediaName, "Pliq", "SI", J3 / 10) - 273.15;
            isJ10 = 1;
            return 1;
        }
        /// <summary>
        /// 功率比
        /// </summary>
        /// <returns></returns>
        public int getJ11()
        {
            // The factor of 10 on J3 and J4 cancels, so this is the plain pressure ratio.
            if (isJ11 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();

            J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }
        /// <summary>
        /// 放气能力
        /// </summary>
        /// <returns></returns>
        public int getJ12()
        {
            if (isJ12 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            J12 = J5 + J1;
            isJ12 = 1;
            return 1;
        }
        /// <summary>
        /// 几何排量
        /// </summary>
        /// <returns></returns>
        public int getJ14()
        {
            // Copies s2 unchanged; J14 is the only integer output.
            if (isJ14 == 1) return 1;
            J14 = s2;
            isJ14 = 1;
            return 1;
        }

        /// <summary>
        /// 频率
        /// </summary>
        /// <returns></returns>
        public int getJ17()
        {
            // Plain sum of s8 and s9.
            if (isJ17 == 1) return 1;
            J17 = s8 + s9;
            isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// 冷却水量
        /// </summary>
        /// <returns></returns>
        public int getJ22()
        {
            // Reads the product's Vt attribute and scales it by J14 / 1450, e.g. Vt 100 with s2 =
            // 2900 gives 200. If the text still cannot be parsed after GlobalConst.checkDouble,
            // double.Parse throws and the exception leaves getAllOutIndexs.
            if (isJ22 == 1) return 1;
            if (isJ14 == 0) getJ14();
            string strSQL = productType + "/Product";
            string strUnit = xmlReader.getProductAttribute(strSQL, this.S1, "Vt");
            double tempJ22 = double.Parse(GlobalConst.checkDouble(strUnit));
            J22 = tempJ22 * (J14 * 1f / 1450f);
            isJ22 = 1;
            return 1;
        }
        /// <summary>
        /// 质量流量
        /// </summary>
        /// <returns></returns>
        public int getJ24()
        {
            // Product of J22 and the J38 ratio, so it inherits J38's dependence on the XML Q1
            // coefficients.
            if (isJ24 == 1) return 1;
            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();
            J24 = J22 * J38;

            isJ24 = 1;
            return 1;
        }
        /// <summary>
        /// 体积流量
        /// </summary>
        /// <returns></returns>
        public int getJ25()
        {
            // Copies J6 unchanged.
            if (isJ25 == 1) return 1;
            if (isJ6 == 0) getJ6();
            J25 = J6;

            isJ25 = 1;
            return 1;
        }
        /// <summary>
        /// 过热负荷
        /// </summary>
        /// <returns></returns>
        public int getJ29()
        {
            // Zero unless J01 exceeds 100. Otherwise it is the enthalpy drop at J3 from J01 down
            // to 373.15 K (100 °C), times J6 / 3600.
            if (isJ29 == 1) return 1;
            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            if (J01 <= 100)
                J29 = 0;
            else
            {
                double h1 = LibKit.Enthalpy(strMediaName, "TP", "SI", J01 + 273.15, J3 / 10);
                double h2 = LibKit.Enthalpy(strMediaName, "TP", "SI", 373.15, J3 / 10);
                J29 = (h1 - h2) * J6 * 1 / 3600;
            }
            isJ29 = 1;
            return 1;
        }
        /// <summary>
        /// IP工况系数
        /// </summary>
        /// <returns></returns>
        public int getJ38()
        {
            // Divides a fitted value by a reference value. The fitted value comes from the
            // product's s13 + "_SPS_Q1" coefficients evaluated at (s10, s5). The reference value
            // uses fixed conditions: suction at s10 + 10 and liquid at J10 - 5, with mass flow
            // from Vt over the suction volume. Vt is re-read here rather than taken from J22.
            if (isJ38 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();
            if (isJ22 == 0) getJ22();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double mixQ1 = 0;
            string strSQL = productType + "/Product";
            string strPara = xmlReader.getProductAttribute(strSQL, this.S1, s13 + "_SPS_Q1");
            mixQ1 = MathForSELNEZO.getSW5LQ1P1(strPara, s10, s5);
            strPara = xmlReader.getProductAttribute(strSQL, this.S1, "Vt");
            double tempJ22 = double.Parse(GlobalConst.checkDouble(strPara));
            double v1 = LibKit.Volume(strMediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double mixR = tempJ22 / v1;
            double h1 = LibKit.Enthalpy(strMediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double h2 = LibKit.Enthalpy(strMediaName, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            double mixN = mixR / 3600 * (h1 - h2);
            J38 = mixQ1 / mixN;
            isJ38 = 1;
            return 1;
        }
        /// <summary>
        /// 质量流量（制冷）
        /// </summary>
        /// <returns></returns>
        public int getJ39()
        {
            // Builds an isentropic compression from s10 + 10 at J4 up to J3 and multiplies its
            // enthalpy rise by the mass flow (Vt / volume) * J38. After dividing by 3600, the
            // result is divided by the fitted s13 + "_SPS_P1" value at (s10, s5).
            if (isJ39 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            dynamic LibKit = new dorefprop.refprop();
            LibKit.mainDirectory = this.refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(s13);
            double mixP1 = 0;
            string strSQL = productType + "/Product";
            string strPara = xmlReader.getProductAttribute(strSQL, this.S1, s13 + "_SPS_P1");
            mixP1 = MathForSELNEZO.getSW5LQ1P1(strPara, s10, s5);
            double s2 = LibKit.Entropy(strMediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double t2 = LibKit.Temperature(strMediaName, "PS", "SI", J3 / 10, s2);
            double h1 = LibKit.Enthalpy(strMediaName, "TP", "SI", t2, J3 / 10);
            double h2 = LibKit.Enthalpy(strMediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            strSQL = productType + "/Product";
            strPara = xmlReader.getProductAttribute(strSQL, this.S1, "Vt");
            double tempJ22 = double.Parse(GlobalConst.checkDouble(strPara));
            double v = LibKit.Volume(strMediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double vt = tempJ22 / v;
            double mixn = vt * J38;
            double dResult = (h1 - h2) * mixn / 3600;
            J39 = dResult / mixP1;
            isJ39 = 1;
            return 1;
        }
        /// <summary>
        /// 压缩机压比
        /// </summary>
        /// <returns></returns>
        public int getJ40()
        {
            if (isJ40 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            // Uses the ratio J3 / J4, where the factor of 10 cancels. When s5 equals s10 + s8 the
            // temperature log is 0 and J40 is 1.
            J40 = 1 / (1 - Math.Log((s5 + 273.15) / (s10 + s8 + 273.15)) / Math.Log(J3 / J4));
            isJ40 = 1;
            return 1;
        }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        /// <returns></returns>
        public int getJ41()
        {
            // Plain sum of s10 and s8.
            if (isJ41 == 1) return 1;
            J41 = s10 + s8;
            isJ41 = 1;
            return 1;
        }
        /// <summary>
        /// 压缩机电流
        /// </summary>
        /// <returns></returns>
        public int getJ42()
        {
            // Evaluates the same "_SPS_P1" fit as getJ39, then passes it through the SC_J42
            // coefficients. The result is scaled by 400 / S19, with an extra 1.1499 when S18 is
            // 60. For example, 10 with S19 = 380 and S18 = 60 gives about 12.10. Any other S18
            // leaves J42 unscaled.
            if (isJ42 == 1) return 1;

            double mixP1 = 0;
            string strSQL = productType + "/Product";
            string strPara = xmlReader.getProductAttribute(strSQL, this.S1, s13 + "_SPS_P1");
            mixP1 = MathForSELNEZO.getSW5LQ1P1(strPara, s10, s5);
            strPara = xmlReader.getProductAttribute(strSQL, this.S1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(strPara, mixP1);
            if (S18 == 50)
                J42 = J42 * 400 / S19;
            else if (S18 == 60)
                J42 = J42 * 400 / S19 * 1.1499;
            isJ42 = 1;
            return 1;
        }
        /// <summary>
        /// 冷冻水流量
        /// </summary>
        /// <returns></returns>
        public double getJ80()
        {
            // Copies S4. getAllOutIndexs ignores the return value and reads J80.
            if (isJ80 == 1) return 1;
            J80 = S4;

            isJ80 = 1;
            return J80;
        }
        /// <summary>
        /// 压缩机入口压力（蒸发温度）
        /// </summary>
        /// <returns></returns>
        public double getJ81()
        {
            // Called after S5 is restored, so it copies the raw input rather than the display
            // temperature.
            if (isJ81 == 1) return 1;
            J81 = S5;

            isJ81 = 1;
            return J81;
        }
        public double getJ82()
        {
            // Copies S6 unchanged.
            if (isJ82 == 1) return 1;
            J82 = S6;

            isJ82 = 1;
            return J82;
        }
        /// <summary>
        /// 冷却流量
        /// </summary>
        /// <returns></returns>
        public double getJ83()
        {
            // Copies S8 unchanged.
            if (isJ83 == 1) return 1;
            J83 = S8;

            isJ83 = 1;
            return J83;
        }
        /// <summary>
        /// 水流量
        /// </summary>
        /// <returns></returns>
        public double getJ84()
        {
            // Copies S9 unchanged.
            if (isJ84 == 1) return 1;
            J84 = S9;

            isJ84 = 1;
            return J84;
        }
        /// <summary>
        /// 压缩机排气压力（冷凝温度）
        /// </summary>
        /// <returns></returns>
        public double getJ85()
        {
            // Called after S10 is restored, so it copies the raw input rather than the display
            // temperature.
            if (isJ85 == 1) return 1;
            J85 = S10;

            isJ85 = 1;
            return J85;
        }
        public double getJ86()
        {
            // Copies S11 unchanged.
            if (isJ86 == 1) return 1;
            J86 = S11;

            isJ86 = 1;
            return J86;
        }
        /// <summary>
        /// 单位容积制冷量
        /// </summary>
        /// <returns></returns>
        public int getJ87()
        {
            // Copies s14 unchanged.
            if (isJ87 == 1) return 1;
            J87 = s14;

            isJ87 = 1;
            return 1;
        }
        /// <summary>
        /// 单位容积制热量
        /// </summary>
        /// <returns></returns>
        public int getJ88()
        {
            // Copies s15 unchanged.
            if (isJ88 == 1) return 1;
            J88 = s15;

            isJ88 = 1;
            return 1;
        }
        #endregion
    }
}
