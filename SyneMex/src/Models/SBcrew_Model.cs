/*
 * Computes the performance outputs of a refrigeration compressor model for one set of inputs
 * (S1–S20) and flags operation outside its limits. getAllOutIndexs clears every computed flag and
 * derives the model key s1_protype. It then calls the getJ methods; each one computes its
 * prerequisites first, reads refrigerant properties through dorefprop.refprop and product
 * attributes through xmlReader, stores its value in a J property and sets its flag, so each output
 * is computed once per run. S5 and S10 are replaced by adjusted temperatures while J1–J42 are
 * computed, then restored before the input copies J80–J88 are made. isLimited then checks the
 * operating point and the current limit, after which optional unit conversion and rounding finish
 * the results.
 */
using System;
using System.Collections.Generic;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// Inputs, cached outputs and computed flags all live in instance fields, so an instance holds
    /// one calculation at a time and each getAllOutIndexs call overwrites the previous results.
    /// </summary>
    public class SBcrew_Model
    {
        /// <summary>
        /// Builds every XML attribute path and polygon lookup, and selects the attribute key in
        /// isLimited, so changing it changes which product data is read.
        /// </summary>
        static string productType = "SBcrew";
        #region 机组
        /// <summary>
        /// Only the value 1 triggers the metric conversion block in getAllOutIndexs; any other
        /// value leaves the outputs in their computed units.
        /// </summary>
        public int iUnitOption = 0;


        #region
        private xmlFileReader xmlReader;
        /// <summary>
        /// Passed as mainDirectory to every refprop instance created by the getJ methods; it is
        /// assigned only at the start of getAllOutIndexs, so a getJ method called on its own before
        /// that runs with whatever value was left from before.
        /// </summary>
        private string refpropMainDic;
        /// <summary>
        /// Derived from s1 in getAllOutIndexs and used as the model key for all product attribute
        /// and polygon lookups, so it must be set before any getJ method reads product data.
        /// </summary>
        public string s1_protype;
        /// <summary>
        /// The six tip strings are cleared and rebuilt by isLimited on every run; they stay empty
        /// when the operating point is inside the envelope and the current is below its limit.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;
        #endregion
        #region


        private string s1;
        private string strProduct = "/root/Products/" + productType;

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
        /// Decimal places used by the final rounding: iRound for one decimal, iRound2 for two.
        /// </summary>
        private int iRound = 1;
        private int iRound2 = 2;
        #endregion
        #region 计算结果输出



        /// <summary>
        /// Stays 0 unless isLimited finds the operating point outside the envelope polygon;
        /// exceeding the current limit alone does not change it.
        /// </summary>
        public int kError = 0;
        public System.Collections.Generic.List<Vector> coords = new List<Vector>();



        /// <summary>
        /// Memo flags for the getJ methods: 0 means the matching J value has not been computed in
        /// this run, 1 means it holds the current result. Because a flag is set only after its
        /// value is stored, a dependency chain that loops back to itself would recurse without end.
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
        int isJ39 = 0;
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
        int isJ1iso = 0;
        int isJetae = 0;
        int ist2c = 0;
        int isJk = 0;
        int isJ22_rated = 0;



        private double bmo;
        private double bmp;
        private double bmq;
        private double bmr;
        private double bms;
        private double bmt;
        private double bmu;
        private double bmv;
        private double bmw;
        private double bmx;
        private double bmy;
        private double bmz;
        private double bna;
        private int bnb;
        private double bnc;
        private double bnd;
        private double bne;
        private double bnf;
        private double bng;
        private double bnh;
        private double bni;
        private double bnj;
        private double bnk;
        private double bnl;
        private double bnm;
        private double bnn;
        private double bno;
        private double bnp;
        private double bnq;
        private double bnr;
        private double bns;
        private double bnt;
        private double bnu;
        private double bnv;
        private double bnw;


        public double J1
        {
            get { return bmo; }
            set { bmo = value; }
        }

        public double J01
        {
            get { return bmp; }
            set { bmp = value; }
        }

        public double J2
        {
            get { return bmq; }
            set { bmq = value; }
        }

        public double J3
        {
            get { return bmr; }
            set { bmr = value; }
        }

        public double J4
        {
            get { return bms; }
            set { bms = value; }
        }

        public double J5
        {
            get { return bmt; }
            set { bmt = value; }
        }

        public double J6
        {
            get { return bmu; }
            set { bmu = value; }
        }

        public double J7
        {
            get { return bmv; }
            set { bmv = value; }
        }

        public double J8
        {
            get { return bmw; }
            set { bmw = value; }
        }

        public double J9
        {
            get { return bmx; }
            set { bmx = value; }
        }

        public double J10
        {
            get { return bmy; }
            set { bmy = value; }
        }

        public double J11
        {
            get { return bmz; }
            set { bmz = value; }
        }

        public double J12
        {
            get { return bna; }
            set { bna = value; }
        }

        public int J14
        {
            get { return bnb; }
            set { bnb = value; }
        }

        public double J17
        {
            get { return bnc; }
            set { bnc = value; }
        }


        public double J22
        {
            get { return bnd; }
            set { bnd = value; }
        }

        public double J23
        {
            get { return bne; }
            set { bne = value; }
        }

        public double J24
        {
            get { return bnf; }
            set { bnf = value; }
        }


        public double J25
        {
            get { return bng; }
            set { bng = value; }
        }

        public double J29
        {
            get { return bnh; }
            set { bnh = value; }
        }

        public double J32
        {
            get { return bni; }
            set { bni = value; }
        }


        public double J38
        {
            get { return bnj; }
            set { bnj = value; }
        }

        public double J39
        {
            get { return bnk; }
            set { bnk = value; }
        }

        public double J40
        {
            get { return bnl; }
            set { bnl = value; }
        }

        public double J41
        {
            get { return bnm; }
            set { bnm = value; }
        }

        public double J42
        {
            get { return bnn; }
            set { bnn = value; }
        }



        public double J80
        {
            get { return bno; }
            set { bno = value; }
        }

        public double J81
        {
            get { return bnp; }
            set { bnp = value; }
        }

        public double J82
        {
            get { return bnq; }
            set { bnq = value; }
        }

        public double J83
        {
            get { return bnr; }
            set { bnr = value; }
        }

        public double J84
        {
            get { return bns; }
            set { bns = value; }
        }

        public double J85
        {
            get { return bnt; }
            set { bnt = value; }
        }

        public double J86
        {
            get { return bnu; }
            set { bnu = value; }
        }

        public double J87
        {
            get { return bnv; }
            set { bnv = value; }
        }

        public double J88
        {
            get { return bnw; }
            set { bnw = value; }
        }

        #endregion
        #endregion
        #region 机组函数
        /// <summary>
        /// Leaves xmlReader null, so any calculation that reads product attributes needs the
        /// file-path constructor instead.
        /// </summary>
        public SBcrew_Model()
        {

        }

        /// <summary>
        /// Loads the product XML from filePath into xmlReader; any failure in xfInit propagates to
        /// the caller and no partly built instance is returned.
        /// </summary>
        public SBcrew_Model(string filePath)
        {
            try
            {
                this.xmlReader = new xmlFileReader();
                this.xmlReader.xfInit(filePath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #region
        /// <summary>
        /// 全部输出值的计算
        /// </summary>
        /// <returns></returns>
        public int getAllOutIndexs(string refpropMD)
        {
            // Must be set before any getJ call, because each of them creates a refprop instance
            // pointed at this directory.
            this.refpropMainDic = refpropMD;

            // Clearing every flag forces a full recomputation; without it, values cached from the
            // previous inputs would be returned unchanged.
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




            // A model code ending in "E" is looked up under the same code with "0" in place of the
            // last character, for example "ABC12E" becomes "ABC120". An empty s1 makes Substring
            // throw, and a null s1 throws before any output is computed.
            this.s1_protype = this.s1;
            if (this.s1.Substring(s1.Length - 1, 1) == "E")
            {
                this.s1_protype = s1.Substring(0, s1.Length - 1) + "0";
            }




            string itemS3;
            itemS3 = "SBC";
            if (productType == "SRCGScrew") itemS3 = "SRC-G";

            string strC;
            strC = "{\"language\":\"Chinese\"," +
                "\"handleId\":\"192.168.2.1-sys-1718200291000\"," +
                            "\"authenticationstr\":\"YOUR_USER;YOUR_SERVICE\"," +
                                       "\"BSI\":\"SI\"," +
                                         "\"ES\":\"0\"," +
                                      "\"isbach\":\"0\"," +
                                             "\"s1\":\"" + this.s1 + "\"," +
                                             "\"s2\":\"" + this.s2.ToString() + "\"," +
                                             "\"s3\":\"" + this.s3.ToString() + "\"," +
                                             "\"s4\":\"" + this.s4.ToString() + "\"," +
                                             "\"s5\":\"" + this.s5.ToString() + "\"," +
                                             "\"s6\":\"" + this.s6.ToString() + "\"," +
                                             "\"s7\":\"" + this.s7.ToString() + "\"," +
                                             "\"s8\":\"" + this.s8.ToString() + "\"," +
                                             "\"s9\":\"" + this.s9.ToString() + "\"," +
                                             "\"s10\":\"" + this.s10.ToString() + "\"," +
                                             "\"s11\":\"" + this.s11.ToString() + "\"," +
                                             "\"s12\":\"" + this.s12.ToString() + "\"," +
                                             "\"s13\":\"" + this.s13 + "\"," +
                                             "\"s14\":\"" + this.s14.ToString() + "\"," +
                                             "\"s15\":\"" + this.s15.ToString() + "\"," +
                                             "\"s16\":\"80\"," +
                                             "\"s17\":\"A\"," +
                                             "\"s18\":\"" + this.s18.ToString() + "\"," +
                                             "\"s19\":\"" + this.s19.ToString() + "\"," +
                                             "\"s20\":\"" + this.s20.ToString() + "\"," +
                                            "\"j30\":\"2019.5\"," +
                                            "\"j31\":\"910\"," +
                                            "\"is_S3\":\"0\"," +
                                            "\"is_S7\":\"1\"," +
                                            "\"is_S20\":\"0\"," +
                                            "\"is_S17\":\"1\"," +
                                          "\"sptModel\":\"0\"," +
                                            "\"S33\":\"90\"," +
                                            "\"S44\":\"25\"," +
                                             "\"DS20\":\"N\"," +
                                          "\"is_DS20\":\"2\"," +
                                             "\"s21\":\"0\"," +
                                             "\"s22\":\"0\"," +
                                             "\"J30\":\"2019.5\"," +
                                             "\"J31\":\"910\"," +
                                             "\"S18\":\"50\"," +
                                             "\"S19\":\"400\"," +
                                             "\"S20\":\"0\"," +
                                  "\"producttype\":\"" + productType + "\"," +
                            "\"SELETEDSERIALCODE\":\"" + itemS3 + "\"}";
            Console.WriteLine(strC);
            // The caller's S5 and S10 are saved so they can be restored after J1–J42 are computed
            // from the adjusted temperatures.
            double tmpS5 = S5;
            double tmpS10 = S10;
            // S5 must be replaced before S10: getS10Show computes J3 from the already adjusted s5
            // and caches it, so later getJ methods reuse that pressure.
            S5 = getS5Show();
            S10 = getS10Show();

            // The order here only fixes which outputs are computed; each getJ pulls in its own
            // prerequisites, so a value such as J10 is computed through getJ5 and getJ9 even
            // though it is not called directly.
            getJ1();
            getJ01();
            getJ2();
            getJ3();
            getJ4();
            getJ5();
            getJ6();
            getJ7();
            getJ8();
            getJ9();
            getJ11();
            getJ12();
            getJ14();
            getJ17();
            getJ22();
            getJ24();
            getJ25();
            getJ32();
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();
            // After the restore, the input copies J81 and J85 and the envelope check in isLimited
            // see the caller's original S5 and S10, not the adjusted values.
            S5 = tmpS5;
            S10 = tmpS10;

            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            // Runs after J42 is known and before unit conversion and rounding, so the current
            // limit is compared against the unrounded value in the original units.
            isLimited();

            // The conversion codes passed to translateUnitOption are applied per output, and J3,
            // J4, J80 and J86 share a code, as do J17 and J82–J88.
            if (this.iUnitOption == 1)
            {
                //针对日韩市场单位获取公制时调用的特殊处理。
                J5 = GlobalConst.translateUnitOption(0, "2", J5);
                J12 = GlobalConst.translateUnitOption(0, "2", J12);
                J22 = GlobalConst.translateUnitOption(0, "4", J22);
                J2 = GlobalConst.translateUnitOption(0, "0", J2);
                J24 = GlobalConst.translateUnitOption(0, "4", J24);
                J6 = GlobalConst.translateUnitOption(0, "5", J6);
                J8 = GlobalConst.translateUnitOption(0, "0", J8);
                J9 = GlobalConst.translateUnitOption(0, "5", J9);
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
            //系数四舍五入
            J1 = Math.Round(J1, iRound);
            // Math.Round without a MidpointRounding argument rounds halves to even, so 2.25
            // rounded to one decimal gives 2.2.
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
            J3 = Math.Round(J3, iRound2);
            J32 = Math.Round(J32, iRound2);
            // J38 and J39 are stored as ratios and returned scaled by 100 with one decimal, for
            // example 0.8734 becomes 87.3.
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
            J9 = Math.Round(J9, iRound2);
            J80 = Math.Round(J80, iRound2);
            J81 = Math.Round(J81, iRound2);
            J82 = Math.Round(J82, iRound2);
            J83 = Math.Round(J83, iRound2);
            J84 = Math.Round(J84, iRound2);
            J85 = Math.Round(J85, iRound2);
            J86 = Math.Round(J86, iRound2);
            J87 = Math.Round(J87, iRound2);
            J88 = Math.Round(J88, iRound2);

            // Always returns 1; out-of-range results are reported through kError and the tip
            // strings rather than through the return value.
            return 1;

        }


        #endregion


        /// <summary>
        /// Envelope and current check. The operating point must lie inside the polygon read for
        /// this product, refrigerant s13 and model s1_protype; if it does not, tips are added and
        /// most outputs are zeroed. If no polygon is found (vl is null), the envelope check is
        /// skipped and res stays 0.
        /// </summary>
        public void isLimited()
        {

            int res = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            System.Collections.Generic.List<Vector> vl = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1_protype);
            if (vl != null)
            {
                PolygonHelper ph = new PolygonHelper(vl);
                // The point is built with s10 as x and s5 as y, so the polygon vertices must use
                // the same axis order.
                bool flag = ph.insidePolygon(new Vector(s10, s5));
                if (flag == false)
                {
                    res = 1;
                    strTipsEnglish = strTipsEnglish + "Excessive application range;\n";
                    strTipsChinese = strTipsChinese + "应用范围超出限制;\n";
                    strTipsArabic = strTipsArabic + "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean = strTipsKorean + "응용범위 초과;\n";
                    strTipsItaly = strTipsItaly + "Limite ambito applicazione superato;\n";
                    strTipsRussia = strTipsRussia + "Диапазон применения превышает предел;\n";
                }
            }



            try
            {
                System.Collections.Generic.Dictionary<string, string> varPrototypeAttribute;
                // Reads the model's TechnicalData attributes. Any exception here or in the loop,
                // including a missing model, is swallowed, so the current check silently does
                // nothing.
                varPrototypeAttribute = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", s1_protype, "TechnicalData", "Chinese");
                string x;
                x = "";
                double cutV;
                cutV = 0;
                foreach (System.Collections.Generic.KeyValuePair<string, string> v in varPrototypeAttribute)
                {
                    if (v.Value != "")
                    {
                        x = v.Value;
                        // With productType as initialized, the first non-empty attribute whose key
                        // contains "argum6" supplies the current limit.
                        if ((v.Key.IndexOf("argum6") > -1 && productType != "SS5Crew") || (v.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            // The limit is the second ';'-separated field, taken up to the first
                            // '['. A value with no ';' or no '[' throws inside the inner try and
                            // is ignored.
                            string v1 = x.Split(';')[1];
                            string v2 = "";
                            try
                            {
                                v2 = v1.Substring(0, v1.IndexOf("["));
                                v2 = GlobalConst.translateToEurope(v2);
                                cutV = double.Parse(v2);
                                // The limit is scaled the same way as J42. For example, a parsed
                                // 100 with S18 = 50 and S19 = 380 gives round(100 × 400 / 380) =
                                // 105, while any S18 other than 50 also applies the 1.1499 factor.
                                if (S18 == 50)
                                {
                                    cutV = Math.Round(cutV * 400 / S19, 0);
                                }
                                else
                                {
                                    cutV = Math.Round(cutV * 400 / S19 * 1.1499, 0);
                                }
                                if (J42 > cutV)
                                {
                                    // The current warning is added only when the envelope check
                                    // passed. It does not set res, so the outputs are not zeroed
                                    // and kError stays 0.
                                    if (res == 0)
                                    {
                                        strTipsEnglish = strTipsEnglish + "Exceeding the maximum operating current, not recommended for use.\n";
                                        strTipsChinese = strTipsChinese + "超过最大工作电流，不推荐使用;\n";
                                        strTipsArabic = strTipsArabic + "تجاوز الحد الأقصى الحالي ، لا ينصح\n";
                                        strTipsKorean = strTipsKorean + "최대 작동 전류 초과, 권장하지 않음;\n";
                                        strTipsItaly = strTipsItaly + "Superare la corrente di funzionamento massima, non raccomandato per l'uso;\n";
                                        strTipsRussia = strTipsRussia + "Превышение максимального рабочего тока, не рекомендуется использовать;\n";
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                            }
                            // Stops at the first matching key, even when parsing its value failed.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }



            // Only the outputs listed here are zeroed. J8, J9, J10, J14, J17, J41 and the input
            // copies J80–J88 keep their computed values.
            if (res == 1)
            {
                // kError is set to 1 here and cleared at the start of each check.
                kError = 1;
                J01 = 0;
                J1 = 0;
                J2 = 0;
                J3 = 0;
                J4 = 0;
                J5 = 0;
                J6 = 0;
                J7 = 0;
                J11 = 0;
                J12 = 0;
                J22 = 0;
                J23 = 0;
                J24 = 0;
                J25 = 0;
                J32 = 0;
                J38 = 0;
                J39 = 0;
                J40 = 0;
                J42 = 0;
            }
        }

        /// <summary>
        /// Returns s5 unchanged unless s20 is 1. In that case it takes the "Tvap" and "Tliq"
        /// pressures at s5, averages them, and returns the "Pvap" temperature at that mean pressure
        /// in °C.
        /// </summary>
        private double getS5Show()
        {
            double output = this.s5;
            if (this.s20 == 1)
            {
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string MediaName;
                MediaName = GlobalConst.getMediaName(s13);

                double v1, v2, avg;

                // 273.15 converts between °C, used by the inputs, and Kelvin, used by the property
                // calls; the final subtraction converts back.
                v1 = rp.Pressure(MediaName, "Tvap", "SI", this.s5 + 273.15, Type.Missing);


                v2 = rp.Pressure(MediaName, "Tliq", "SI", this.s5 + 273.15, Type.Missing);

                avg = (v1 + v2) / 2;

                output = rp.Temperature(MediaName, "Pvap", "SI", avg, Type.Missing) - 273.15;
            }
            return output;
        }

        /// <summary>
        /// J3 and J10 are computed here from the already adjusted s5 and cached, so the rest of the
        /// run uses these values; the liquid enthalpy h0 below needs them.
        /// </summary>
        private double getS10Show()
        {
            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ10 == 0)
            {
                this.getJ10();
            }
            double output = this.s10;
            // When s20 is not 1, s10 is returned unchanged, but J3 and J10 have still been
            // computed and cached.
            if (this.s20 == 1)
            {
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string MediaName;
                MediaName = GlobalConst.getMediaName(s13);

                double v1, v2;
                v1 = rp.Pressure(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);


                v2 = rp.Pressure(MediaName, "Tliq", "SI", this.s10 + 273.15, Type.Missing);



                double hG, hL, h0;
                hG = rp.Enthalpy(MediaName, "Tvap", "SI", (this.s10 + 273.15), Type.Missing);
                hL = rp.Enthalpy(MediaName, "Tliq", "SI", (this.s10 + 273.15), Type.Missing);

                h0 = 0;
                // h0 is taken as saturated liquid at J3 when s6 is 0, or as liquid at J10 − s6
                // when s6 is positive; a negative s6 leaves h0 at 0.
                if (this.s6 == 0)
                {
                    h0 = rp.Enthalpy(MediaName, "Pliq", "SI", this.J3 / 10, Type.Missing);
                }
                else if (this.s6 > 0)
                {
                    h0 = rp.Enthalpy(MediaName, "TP", "SI", (this.J10 - this.s6 + 273.15), this.J3 / 10);
                }

                // Interpolates a pressure between v1 and the midpoint of v1 and v2 by how much of
                // the enthalpy gap hG − hL lies between h0 and hG. For example, hG = 400, hL =
                // 200, h0 = 250, v1 = 3 and v2 = 5 give 0.75 × 2 / 2 + 3 = 3.75.
                double hx = (hG - h0) / (hG - hL) * (v2 - v1) / 2 + v1;


                output = rp.Temperature(MediaName, "Pvap", "SI", hx, Type.Missing) - 273.15;
            }
            return output;
        }






        /// <summary>
        /// Shaft power. When s7 is 'N', single-stage isentropic compression runs from suction
        /// (saturated vapor, or superheated by s8 at J4) to J3, divided by J39. Otherwise the gas
        /// is compressed to J32, mixed with the J9 flow, and the mixture is compressed to J3. Both
        /// branches divide per-hour flows by 3600.
        /// </summary>
        public int getJ1()
        {
            if (this.isJ1 == 1) return 1;

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();

            if (this.isJ6 == 0) this.getJ6();
            if (this.isJ9 == 0) this.getJ9();
            if (this.isJ39 == 0) this.getJ39();
            if (this.isJ32 == 0) this.getJ32();

            string strError;
            strError = "";


            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            double h1, h2, s1, s2p1_temp, x, x1, h3, hx, J1_res;
            h1 = 0;
            h2 = 0;
            s1 = 0;
            s2p1_temp = 0;
            x = 0;
            x1 = 0;
            h3 = 0;
            hx = 0;
            J1_res = 0;

            // J9 is computed through the prerequisites even on this branch. On the other branch it
            // also supplies J8, which getJ1 uses without calling getJ8 itself.
            if (this.s7 == 'N')
            {
                if (this.s8 > 0)
                {
                    //过热情况下
                    h1 = rp.Enthalpy(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                    s1 = rp.Entropy(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                    s2p1_temp = rp.Temperature(MediaName, "PS", "SI", this.J3 / 10, s1);
                    h2 = rp.Enthalpy(MediaName, "TP", "SI", s2p1_temp, this.J3 / 10);
                }
                else
                {
                    //没有过热的情况下
                    h1 = rp.Enthalpy(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
                    s1 = rp.Entropy(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
                    s2p1_temp = rp.Temperature(MediaName, "PS", "SI", this.J3 / 10, s1);
                    h2 = rp.Enthalpy(MediaName, "TP", "SI", s2p1_temp, this.J3 / 10);
                }
                // h2 is the isentropic discharge enthalpy at J3 (temperature found from J3 and the
                // suction entropy, then enthalpy at that state). Dividing by J39 turns the ideal
                // work into actual power.
                this.J1 = (h2 - h1) * this.J6 / this.J39 / 3600;
            }
            else
            {
                if (this.s8 > 0)
                {
                    //过热情况下
                    h1 = rp.Enthalpy(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                    s1 = rp.Entropy(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                }
                else
                {
                    //没有过热的情况下
                    h1 = rp.Enthalpy(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
                    s1 = rp.Entropy(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
                }
                // First stage: x is the isentropic enthalpy at the intermediate pressure J32, and
                // hx is the actual outlet enthalpy after dividing the rise by J39.
                x = rp.Enthalpy(MediaName, "PS", "SI", J32 / 10, s1);
                hx = (x - h1) / J39 + h1;
                if (this.s14 == 0)
                {
                    // The injected stream is saturated vapor at J8 when s14 is 0, or vapor
                    // superheated by s14 at J32.
                    x1 = rp.Enthalpy(MediaName, "Tvap", "SI", J8 + 273.15, Type.Missing);
                }
                else
                {
                    x1 = rp.Enthalpy(MediaName, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                }
                //混合
                double hCC = (x1 * J9 + hx * J6) / (J9 + J6);
                double s20p32_temp = rp.Entropy(MediaName, "PH", "SI", J32 / 10, hCC);

                double s5p3_temp;

                s5p3_temp = rp.Enthalpy(MediaName, "PS", "SI", J3 / 10, s20p32_temp);


                h3 = (s5p3_temp - hCC) / J39 + hCC;

                // The first stage carries only J6, while the second stage compresses the combined
                // J6 + J9 flow from the mixed state hCC.
                J1_res = (hx - h1) * this.J6 / 3600 + (h3 - hCC) * (J6 + J9) / 3600;

                this.J1 = J1_res;

            }

            this.isJ1 = 1;

            return 1;
        }

        /// <summary>
        /// Discharge temperature: the isentropic enthalpy at J3 is corrected by J39 and converted
        /// to a temperature at J3. If that lookup throws, J01 becomes 0 instead of failing the run.
        /// </summary>
        public int getJ01()
        {
            if (this.isJ01 == 1) return 1;

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ39 == 0) this.getJ39();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);


            double h1 = 0;
            double s1 = 0;
            // A negative s8 matches neither branch, leaving h1 and s1 at 0 for the lookups below.
            if (this.s8 > 0)
            {
                //过热情况下
                h1 = rp.Enthalpy(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                s1 = rp.Entropy(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
            }
            else if (this.s8 == 0)
            {
                //没有过热的情况下
                h1 = rp.Enthalpy(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
                s1 = rp.Entropy(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
            }

            double h2p_temp;
            h2p_temp = rp.Enthalpy(MediaName, "PS", "SI", this.J3 / 10, s1);
            double hx = (h2p_temp - h1) / this.J39 + h1;

            try
            {
                this.J01 = rp.Temperature(MediaName, "PH", "SI", this.J3 / 10, hx) - 273.15;
            }
            catch (Exception e)
            {
                this.J01 = 0;
            }




            this.isJ01 = 1;

            return 1;
        }

        /// <summary>
        /// J2 is the same value as J01.
        /// </summary>
        public int getJ2()
        {
            if (this.isJ2 == 1) return 1;
            if (this.isJ01 == 0) this.getJ01();

            this.J2 = this.J01;

            this.isJ2 = 1;

            return 1;
        }


        /// <summary>
        /// Stores ten times the "Tvap" pressure at s5. Every use passes J3 / 10 back to refprop, so
        /// the stored scale must stay consistent with those divisions.
        /// </summary>
        public int getJ3()
        {
            if (this.isJ3 == 1) return 1;

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            this.J3 = rp.Pressure(MediaName, "Tvap", "SI", this.s5 + 273.15, Type.Missing) * 10;

            this.isJ3 = 1;

            return 1;
        }

        /// <summary>
        /// Same scaling as J3, using s10 as the temperature.
        /// </summary>
        public int getJ4()
        {
            if (this.isJ4 == 1) return 1;

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            this.J4 = rp.Pressure(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing) * 10;

            this.isJ4 = 1;
            return 1;
        }

        /// 制冷量（kW）
        public int getJ5()
        {
            // Capacity per hour divided by 3600: the suction enthalpy (superheated by s8 at J4
            // when s8 is positive) minus the enthalpy entering the evaporator, multiplied by the
            // J6 flow.
            if (this.isJ5 == 1) return 1;
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ6 == 0) this.getJ6();
            if (this.isJ8 == 0) this.getJ8();
            if (this.isJ10 == 0) this.getJ10();


            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            //制冷量
            double h3, h4_temp;

            h3 = 0;

            if (this.s8 > 0)
            {
                h3 = rp.Enthalpy(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
            }
            else
            {
                h3 = rp.Enthalpy(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
            }

            //进入蒸发器
            h4_temp = 0;
            // The evaporator inlet is liquid at J10 − s6 when s6 is positive; otherwise it is
            // saturated liquid at J3, which also covers negative s6.
            if (this.s6 > 0)
            {
                h4_temp = rp.Enthalpy(MediaName, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
            }
            else
            {
                h4_temp = rp.Enthalpy(MediaName, "Pliq", "SI", this.J3 / 10, Type.Missing);
            }

            // When S7 is 'Y', this overrides the choice above with liquid at J8 + s15 and pressure
            // J3.
            if (this.S7 == 'Y') h4_temp = rp.Enthalpy(MediaName, "TP", "SI", this.J8 + this.s15 + 273.15, this.J3 / 10);

            this.J5 = (h3 - h4_temp) * this.J6 / 3600;

            this.isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// Mass flow is J24 divided by the specific volume at the suction state, so it carries the
        /// per-hour basis of J24 that later formulas divide by 3600.
        /// </summary>
        public int getJ6()
        {
            if (this.isJ6 == 1) return 1;

            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ24 == 0) this.getJ24();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);
            double v;
            v = 0;
            if (this.s8 > 0)
            {
                v = rp.Volume(MediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
            }
            else
            {
                v = rp.Volume(MediaName, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
            }
            this.J6 = this.J24 / v;


            this.isJ6 = 1;

            return 1;
        }
        /// <summary>
        /// Ratio of capacity to power. A zero J1 yields infinity or NaN rather than an exception,
        /// because the values are doubles.
        /// </summary>
        public int getJ7()
        {
            if (this.isJ7 == 1) return 1;
            if (this.isJ5 == 0) this.getJ5();
            if (this.isJ1 == 0) this.getJ1();
            this.J7 = this.J5 / this.J1;

            this.isJ7 = 1;

            return 1;
        }

        /// <summary>
        /// Saturation temperature at the intermediate pressure J32, in °C.
        /// </summary>
        public int getJ8()
        {
            if (this.isJ8 == 1) return 1;
            if (this.isJ32 == 0) this.getJ32();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);
            this.J8 = rp.Temperature(MediaName, "Pvap", "SI", this.J32 / 10, Type.Missing) - 273.15;


            this.isJ8 = 1;

            return 1;
        }
        /// <summary>
        /// Injected flow from an energy balance: the liquid cooled from h1 to hx at J3 gives up
        /// heat that brings the injected stream from h1 to h0. For example, h1 = 250, hx = 200, h0
        /// = 400 and J6 = 100 give 50 / 150 × 100 ≈ 33.3.
        /// </summary>
        public int getJ9()
        {
            if (this.isJ9 == 1) return 1;
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ6 == 0) this.getJ6();
            if (this.isJ8 == 0) this.getJ8();
            if (this.isJ10 == 0) this.getJ10();

            if (this.isJ32 == 0) this.getJ32();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            double h0;
            double hx;
            h0 = 0;
            if (this.s14 == 0)
            {
                h0 = rp.Enthalpy(MediaName, "tvap", "SI", this.J8 + 273.15, Type.Missing);
            }
            else
            {
                h0 = rp.Enthalpy(MediaName, "TP", "SI", this.J8 + this.s14 + 273.15, this.J32 / 10);
            }

            double h1;
            h1 = 0;
            // A negative s6 matches neither branch and leaves h1 at 0.
            if (this.s6 == 0)
            {
                h1 = rp.Enthalpy(MediaName, "Pliq", "SI", this.J3 / 10, Type.Missing);
            }
            else if (this.S6 > 0)
            {
                h1 = rp.Enthalpy(MediaName, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
            }

            hx = rp.Enthalpy(MediaName, "TP", "SI", this.J8 + this.s15 + 273.15, this.J3 / 10);

            this.J9 = (h1 - hx) / (h0 - h1) * this.J6;

            this.isJ9 = 1;

            return 1;
        }

        /// 液体排温（Cᵒ）
        public int getJ10()
        {
            // Liquid saturation temperature at J3, which serves as the reference for the s6 liquid
            // offsets in J5, J9 and getS10Show.
            if (this.isJ10 == 1) return 1;
            if (this.isJ3 == 0) this.getJ3();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            this.J10 = rp.Temperature(MediaName, "Pliq", "SI", this.J3 / 10, Type.Missing) - 273.15;

            this.isJ10 = 1;

            return 1;
        }

        /// 排气压比（−）
        public int getJ11()
        {
            // Both pressures carry the same scale, so the ratio is unaffected by it; for example,
            // J3 = 20 and J4 = 5 give 4.
            if (this.isJ11 == 1) return 1;
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();

            this.J11 = this.J3 / this.J4;

            this.isJ11 = 1;

            return 1;
        }

        /// <summary>
        /// Sum of capacity J5 and power J1.
        /// </summary>
        public int getJ12()
        {
            if (this.isJ12 == 1) return 1;
            if (this.isJ1 == 0) getJ1();
            if (this.isJ5 == 0) getJ5();
            this.J12 = this.J5 + this.J1;

            this.isJ12 = 1;

            return 1;
        }

        /// <summary>
        /// Copies the input s2, which then scales J22 and J42.
        /// </summary>
        public int getJ14()
        {
            if (this.isJ14 == 1) return 1;
            this.J14 = this.s2;

            this.isJ14 = 1;

            return 1;
        }

        /// <summary>
        /// Sum of the inputs s8 and s9.
        /// </summary>
        public int getJ17()
        {
            if (this.isJ17 == 1) return 1;
            this.J17 = this.s8 + this.s9;

            this.isJ17 = 1;

            return 1;
        }

        /// 理论吸气容积（PVNOMINAL,m3/h）
        public int getJ22()
        {
            // The Vt attribute of the model is scaled by J14 / 1450, so s2 = 2900 doubles it. The
            // ratio is computed in single precision before being multiplied by the double Vt.
            if (this.isJ22 == 1) return 1;

            if (this.isJ14 == 0) this.getJ14();
            string strProduct;
            strProduct = productType + "/Product";

            string strValue = this.xmlReader.getProductAttribute(strProduct, this.s1_protype,"Vt");
            double dblValue = double.Parse(GlobalConst.checkDouble(strValue));

            this.J22 = dblValue * (this.J14 * 1f / 1450f);

            this.isJ22 = 1;

            return 1;
        }

        /// <summary>
        /// J38 must be computed before J24, and J24 before J6, which nearly every other output
        /// depends on.
        /// </summary>
        public int getJ24()
        {
            if (this.isJ24 == 1) return 1;
            if (this.isJ22 == 0) this.getJ22();
            if (this.isJ38 == 0) this.getJ38();
            this.J24 = this.J22 * this.J38;

            this.isJ24 = 1;

            return 1;
        }

        /// <summary>
        /// J25 is the same value as J6.
        /// </summary>
        public int getJ25()
        {
            if (this.isJ25 == 1) return 1;
            if (this.isJ6 == 0) this.getJ6();
            this.J25 = this.J6;
            

            this.isJ25 = 1;

            return 1;
        }

        /// <summary>
        /// Geometric mean of the two stored pressures; for example, J3 = 20 and J4 = 5 give 10.
        /// </summary>
        public int getJ32()
        {
            if (this.isJ32 == 1) return 1;
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            this.J32 = Math.Sqrt(this.J3 * this.J4);

            this.isJ32 = 1;

            return 1;
        }




        /// <summary>
        /// Ratio of the table value for the model and refrigerant (the s13 + "_SPS_Q1" attribute
        /// evaluated at s10 and s5) to a capacity formed from the unscaled Vt attribute at fixed
        /// suction (s10 + 10) and liquid (J10 − 5) states.
        /// </summary>
        public int getJ38()
        {
            if (this.isJ38 == 1) return 1;
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ10 == 0) this.getJ10();
            if (this.isJ22 == 0) this.getJ22();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            double dblA;
            dblA = 0;

            string strValue = this.xmlReader.getProductAttribute(productType + "/Product", this.s1_protype, this.s13 + "_SPS_Q1");

            dblA = MathForSELNEZO.getSW5LQ1P1(strValue, this.s10, this.s5);

            strValue = this.xmlReader.getProductAttribute(productType + "/Product", this.s1_protype, "Vt");
            double dblValue = double.Parse(GlobalConst.checkDouble(strValue));


            double ph3tvap, pc;
            // Uses the Vt attribute directly, without the J14 speed scaling applied in J22.
            ph3tvap = rp.Volume(MediaName, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);
            pc = dblValue / ph3tvap;

            double h_dis;
            h_dis = rp.Enthalpy(MediaName, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);
            double hout;
            hout = rp.Enthalpy(MediaName, "TP", "SI", this.J10 - 5 + 273.15, this.J3 / 10);

            double dhSuc;
            dhSuc = pc / 3600 * (h_dis - hout);
            // A table value of zero makes J38 zero, which in turn makes J24 and J6 zero and sends
            // the divisions in later outputs to infinity or NaN.
            this.J38 = dblA / dhSuc;

            this.isJ38 = 1;

            return 1;
        }

        /// <summary>
        /// Ratio of the isentropic power at the same fixed reference states used by getJ38 to the
        /// table power from the s13 + "_SPS_P1" attribute. getJ1 and getJ01 divide ideal enthalpy
        /// rises by it.
        /// </summary>
        public int getJ39()
        {
            if (this.isJ39 == 1) return 1;
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ6 == 0) this.getJ6();
            if (this.isJ14 == 0) this.getJ14();
            if (this.isJ38 == 0) this.getJ38();

            dorefprop.refprop rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            string MediaName;
            MediaName = GlobalConst.getMediaName(s13);

            double dblA;
            dblA = 0;

            string strValue = this.xmlReader.getProductAttribute(productType + "/Product", this.s1_protype, this.s13 + "_SPS_P1");

            dblA = MathForSELNEZO.getSW5LQ1P1(strValue, this.s10, this.s5);

            double dh_s_d, ph_s_out, ph_s_s, spd_max, m_suc;

            dh_s_d = rp.Entropy(MediaName, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);
            double h_out_T_P;
            h_out_T_P = rp.Temperature(MediaName, "PS", "SI", this.J3 / 10, dh_s_d);

            ph_s_out = rp.Enthalpy(MediaName, "TP", "SI", h_out_T_P, this.J3 / 10);

            ph_s_s = rp.Enthalpy(MediaName, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);

            //理论吸气容积
            strValue = this.xmlReader.getProductAttribute(productType + "/Product", this.s1_protype, "Vt");
            spd_max = double.Parse(GlobalConst.checkDouble(strValue));

            double dvol;
            dvol = rp.Volume(MediaName, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);

            //排量计算
            double Q_V_G;
            // The volume flow at the reference state is scaled by J38, so J39 depends on J38 being
            // computed first.
            Q_V_G = spd_max / dvol * this.J38;

            m_suc = (ph_s_out - ph_s_s) * Q_V_G / 3600;

            this.J39 = m_suc / dblA;

            this.isJ39 = 1;

            return 1;
        }


        /// <summary>
        /// Exponent from temperatures and pressures. For example, a temperature ratio (s5 + 273.15)
        /// / (s10 + s8 + 273.15) of 1.2 with J3 / J4 = 4 gives 1 / (1 − 0.182 / 1.386) ≈ 1.151.
        /// Equal J3 and J4 make the logarithm of the pressure ratio zero.
        /// </summary>
        public int getJ40()
        {
            if (this.isJ40 == 1) return 1;
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            this.J40 = 1d / (1 - Math.Log((this.s5 + 273.15) / (this.s10 + this.s8 + 273.15)) / Math.Log(this.J3 / this.J4));

            this.isJ40 = 1;

            return 1;
        }
        /// <summary>
        /// Sum of the inputs s10 and s8.
        /// </summary>
        public int getJ41()
        {
            if (this.isJ41 == 1) return 1;
            this.J41 = this.s10 + this.s8;

            this.isJ41 = 1;

            return 1;
        }

        /// 相电流(D42)
        public int getJ42()
        {
            // The phase current is evaluated from the SC_J42 attribute using J1 scaled by 1450 /
            // J14, so it needs J1 and J14 first. A zero J14 makes that argument infinite.
            if (this.isJ42 == 1) return 1;
            if (this.isJ1 == 0) this.getJ1();
            if (this.isJ14 == 0) this.getJ14();

            string strProduct;
            strProduct = productType + "/Product";

            double dblA;
            dblA = 0;

            string strValue = this.xmlReader.getProductAttribute(strProduct, this.s1_protype, this.s13 + "_SPS_P1");

            dblA = MathForSELNEZO.getSW5LQ1P1(strValue, this.s10, this.s5);

            dblA = J1 * 1450d / J14;
            strValue = this.xmlReader.getProductAttribute(strProduct, this.s1_protype, "SC_J42");
            this.J42 = MathForSELNEZO.getSPTJ41(strValue, dblA);

            // Scaled by 400 / S19, with an extra 1.1499 for S18 = 60; other S18 values leave it
            // unscaled. For example, S18 = 50 and S19 = 380 multiply it by about 1.053.
            if (S18 == 50)
                this.J42 = this.J42 * 400 / S19;
            else if (S18 == 60)
                this.J42 = this.J42 * 400 / S19 * 1.1499;

            this.isJ42 = 1;

            return 1;
        }







        /// <summary>
        /// J80–J88 copy inputs after S5 and S10 have been restored, so they carry the caller's
        /// values.
        /// </summary>
        public double getJ80()
        {
            if (this.isJ80 == 1) return 1;
            this.J80 = this.S4;

            this.isJ80 = 1;

            return J80;
        }

        /// <summary>
        /// Holds the original S5, not the adjusted value used for J1–J42.
        /// </summary>
        public double getJ81()
        {
            if (this.isJ81 == 1) return 1;
            this.J81 = this.S5;

            this.isJ81 = 1;

            return J81;
        }

        public double getJ82()
        {
            if (this.isJ82 == 1) return 1;
            this.J82 = this.S6;

            this.isJ82 = 1;

            return J82;
        }

        public double getJ83()
        {
            if (this.isJ83 == 1) return 1;
            this.J83 = this.S8;

            this.isJ83 = 1;

            return J83;
        }

        public double getJ84()
        {
            if (this.isJ84 == 1) return 1;
            this.J84 = this.S9;

            this.isJ84 = 1;

            return J84;
        }

        /// <summary>
        /// Holds the original S10, not the adjusted value used for J1–J42.
        /// </summary>
        public double getJ85()
        {
            if (this.isJ85 == 1) return 1;
            this.J85 = this.S10;

            this.isJ85 = 1;

            return J85;
        }

        public double getJ86()
        {
            if (this.isJ86 == 1) return 1;
            this.J86 = this.S11;

            this.isJ86 = 1;

            return J86;
        }

        /// <summary>
        /// Copies s14, the superheat of the injected stream used in getJ1 and getJ9.
        /// </summary>
        public int getJ87()
        {
            if (this.isJ87 == 1) return 1;
            this.J87 = this.s14;

            this.isJ87 = 1;

            return 1;
        }

        /// <summary>
        /// Copies s15, the offset above J8 used for the liquid state in getJ5 and getJ9.
        /// </summary>
        public int getJ88()
        {
            if (this.isJ88 == 1) return 1;
            this.J88 = this.s15;

            this.isJ88 = 1;

            return 1;
        }

        #endregion
    }
}
