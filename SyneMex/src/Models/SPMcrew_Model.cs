/*
 * Computes a set of output values for one selected product and operating point. It reads product
 * attributes from an XML data file and fluid properties through the dorefprop wrapper. Callers
 * fill the S inputs through properties and then call getAllOutIndexs. That method resets a per-run
 * cache, swaps S5 and S10 for converted values while the main getters run, and then restores them.
 * Each getJ method computes its own value, calls any dependency whose isJ flag is still 0, and
 * then sets its flag so the value is reused. isLimited then checks the point against an envelope
 * and a current limit, and the outputs are optionally unit-converted and rounded.
 */
using System;
using System.Collections.Generic;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// Inputs, cached intermediates and outputs all live in instance fields, so each run overwrites
    /// the previous results.
    /// </summary>
    public class SPMcrew_Model
    {
        /// <summary>
        /// When 1, getAllOutIndexs passes a fixed subset of outputs through
        /// GlobalConst.translateUnitOption before rounding. Any other value leaves them in the
        /// units the calculation produces.
        /// </summary>
        public int iUnitOption = 0;
        /// <summary>
        /// Product key used in every XML path and in the JSON text. Nothing in this class assigns
        /// it again, so the "SS5Crew" alternative in isLimited never matches here.
        /// </summary>
        private static string productType = "SPMcrew";
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Only the path constructor creates this reader. With the parameterless constructor it
        /// stays null, and the first XML lookup (getJ22, reached through getJ6 and getJ24) throws a
        /// NullReferenceException.
        /// </summary>
        private xmlFileReader xmlReader;
        /// <summary>
        /// Passed to every dorefprop.refprop instance. It is set at the start of getAllOutIndexs,
        /// so getters called directly before any run see null on a fresh instance.
        /// </summary>
        private string refpropMainDic;

        /// <summary>
        /// Decimal places for the final rounding: iRound (1) for most outputs, and iRound2 (2) for
        /// J3, J4, J7, J40 to J42 and J80 to J88.
        /// </summary>
        int iRound = 1;
        int iRound2 = 2;


        public string s1_protype;
        //待返回值
        public string strTipsChinese = "";
        public string strTipsEnglish = "";
        public string strTipsArabic = "";
        public string strTipsKorean = "";
        public string strTipsItaly = "";
        public string strTipsRussia = "";
        /// <summary>
        /// Set to 1 only when isLimited finds the point outside the envelope polygon. The
        /// current-limit warning adds tip text but leaves this at 0.
        /// </summary>
        public int kError = 0;//0表示没错误

        public List<Vector> coords = new List<Vector>();

        /// <summary>
        /// Per-run cache flags: 0 means the matching J value has not been computed in this run, and
        /// 1 makes its getter return at once. A getter sets its flag only after finishing, so a
        /// dependency cycle among getters would recurse without end.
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
        /// Raw inputs set through the S properties. s13 selects the medium, through
        /// GlobalConst.getMediaName and as an XML attribute prefix. s1 selects the product record,
        /// s7 gates J1, and s20 equal to 1 turns on the conversions in getS5Show and getS10Show.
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

        /// <summary>
        /// Backing fields for the J properties, in property order J1, J01, J2 and onward. Getters
        /// write through the properties, so these fields hold the cached values between calls.
        /// </summary>
        private double bgu;
        private double bgv;
        private double bgw;
        private double bgx;
        private double bgy;
        private double bgz;

        private double bha;
        private double bhb;
        private double bhc;
        private double bhd;
        private double bhe;
        private int bhf;
        private double bhg;
        private double bhh;
        private double bhi;
        private double bhj;
        private double bhk;
        private double bhl;
        private double bhm;
        private double bhn;
        private double bho;
        private double bhp;
        private double bhq;
        private double bhr;
        private double bhs;
        private double bht;
        private double bhu;
        private double bhv;
        private double bhw;
        private double bhx;
        private double bhy;
        private double bhz;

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

        public  double J1
        {
            get => bgu;
            set => bgu = value;
        }

        public  double J01
        {
            get => bgv;
            set => bgv = value;
        }

        public  double J2
        {
            get => bgw;
            set => bgw = value;
        }

        public  double J3
        {
            get => bgx;
            set => bgx = value;
        }

        public  double J4
        {
            get => bgy;
            set => bgy = value;
        }

        public  double J5
        {
            get => bgz;
            set => bgz = value;
        }

        public  double J6
        {
            get => bha;
            set => bha = value;
        }

        public  double J7
        {
            get => bhb;
            set => bhb = value;
        }

        public  double J10
        {
            get => bhc;
            set => bhc = value;
        }

        public  double J11
        {
            get => bhd;
            set => bhd = value;
        }

        public  double J12
        {
            get => bhe;
            set => bhe = value;
        }

        public  int J14
        {
            get => bhf;
            set => bhf = value;
        }

        public  double J17
        {
            get => bhg;
            set => bhg = value;
        }

        public  double J22
        {
            get => bhh;
            set => bhh = value;
        }

        public  double J23
        {
            get => bhi;
            set => bhi = value;
        }

        public  double J24
        {
            get => bhj;
            set => bhj = value;
        }

        public  double J25
        {
            get => bhk;
            set => bhk = value;
        }

        public  double J29
        {
            get => bhl;
            set => bhl = value;
        }

        public  double J38
        {
            get => bhm;
            set => bhm = value;
        }

        public  double J39
        {
            get => bhn;
            set => bhn = value;
        }

        public  double J40
        {
            get => bho;
            set => bho = value;
        }

        public  double J41
        {
            get => bhp;
            set => bhp = value;
        }

        public  double J42
        {
            get => bhq;
            set => bhq = value;
        }

        public  double J80
        {
            get => bhr;
            set => bhr = value;
        }

        public  double J81
        {
            get => bhs;
            set => bhs = value;
        }

        public  double J82
        {
            get => bht;
            set => bht = value;
        }

        public  double J83
        {
            get => bhu;
            set => bhu = value;
        }

        public  double J84
        {
            get => bhv;
            set => bhv = value;
        }

        public  double J85
        {
            get => bhw;
            set => bhw = value;
        }

        public  double J86
        {
            get => bhx;
            set => bhx = value;
        }

        public  double J87
        {
            get => bhy;
            set => bhy = value;
        }

        public  double J88
        {
            get => bhz;
            set => bhz = value;
        }

        /// <summary>
        /// Leaves xmlReader null, so getAllOutIndexs cannot complete on an instance built this way.
        /// </summary>
        public SPMcrew_Model()
        {
        }

        /// <summary>
        /// Loads the product data file once, and every later XML lookup goes through this reader.
        /// Any failure in construction or xfInit reaches the caller.
        /// </summary>
        public SPMcrew_Model(string filePath)
        {
            try
            {
                this.xmlReader = new xmlFileReader();
                this.xmlReader.xfInit(filePath);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        //计算函数入口
        public int getAllOutIndexs(string refpropMD)
        {
            // Must be set before any getter runs, because each refprop instance created below
            // takes its directory from this field.
            this.refpropMainDic = refpropMD;

            // Clearing every flag makes a reused instance recompute all values from the current
            // inputs instead of returning the previous run's results.
            this.isJ1 = 0;
            this.isJ01 = 0;
            this.isJ2 = 0;
            this.isJ3 = 0;
            this.isJ4 = 0;
            this.isJ5 = 0;
            this.isJ6 = 0;
            this.isJ7 = 0;
            this.isJ8 = 0;
            this.isJ9 = 0;
            this.isJ10 = 0;
            this.isJ11 = 0;
            this.isJ12 = 0;
            this.isJ13 = 0;
            this.isJ14 = 0;
            this.isJ15 = 0;
            this.isJ16 = 0;
            this.isJ17 = 0;
            this.isJ18 = 0;
            this.isJ19 = 0;
            this.isJ20 = 0;
            this.isJ21 = 0;
            this.isJ22 = 0;
            this.isJ23 = 0;
            this.isJ24 = 0;
            this.isJ25 = 0;
            this.isJ26 = 0;
            this.isJ27 = 0;
            this.isJ28 = 0;
            this.isJ29 = 0;
            this.isJ30 = 0;
            this.isJ31 = 0;
            this.isJ32 = 0;
            this.isJ33 = 0;
            this.isJ34 = 0;
            this.isJ35 = 0;
            this.isJ36 = 0;
            this.isJ37 = 0;
            this.isJ38 = 0;
            this.isJ39 = 0;
            this.isJ40 = 0;
            this.isJ41 = 0;
            this.isJ42 = 0;
            this.isJ80 = 0;
            this.isJ81 = 0;
            this.isJ82 = 0;
            this.isJ83 = 0;
            this.isJ84 = 0;
            this.isJ85 = 0;
            this.isJ86 = 0;
            this.isJ87 = 0;
            this.isJ88 = 0;

            this.isJ1iso = 0;
            this.isJetae = 0;
            this.ist2c = 0;
            this.isJk = 0;
            this.isJ22_rated = 0;

            s1_protype = s1;

            // s1_protype is the key for every XML lookup. A trailing "E" is replaced by "0", so
            // "AB12E" looks up "AB120", while any other s1 is used unchanged. An empty s1 makes
            // Substring throw, and a null one throws as well.
            if (s1.Substring(s1.Length - 1, 1) == "E")
            {
                s1_protype = s1.Substring(0, s1.Length - 1) + "0";
            }

                string SERIALCODE = "SPM";

                // Builds a JSON text from the current inputs plus fixed values and writes it only
                // to the console. The doubled braces in the interpolated string yield literal
                // braces.
                String strTest = $"{{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"YOUR_AUTH_STRING\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\"{s1}\",\"s2\":\"{s2}\",\"s3\":\"{s3}\",\"s4\":\"{s4}\",\"s5\":\"{s5}\",\"s6\":\"{s6}\",\"s7\":\"N\",\"s8\":\"{s8}\",\"s9\":\"{s9}\",\"s10\":\"{s10}\",\"s11\":\"{s11}\",\"s12\":\"{s12}\",\"s13\":\"{s13}\",\"s14\":\"{s14}\",\"s15\":\"{s15}\",\"s16\":\"0\",\"s17\":\"A\",\"s18\":\"{s18}\",\"s19\":\"{s19}\",\"s20\":\"{s20}\",\"j30\":\"2019.5\",\"j31\":\"910\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"{productType}\",\"SELETEDSERIALCODE\":\"{SERIALCODE}\"}}";

                Console.WriteLine(strTest);



                // Saves the caller's S5 and S10. The getters up to getJ42 run on the converted
                // values, while J81, J85 and isLimited must see the originals.
                double s5_2 = S5;
            double s10_2 = S10;
            // Order matters here. getS5Show runs first so that getS10Show, which calls getJ3 and
            // getJ10, caches those values from the already replaced S5. Every later getter in this
            // run reuses them.
            S5 = getS5Show();
            S10 = getS10Show();
            // Each call also fills any missing dependencies, so this list only guarantees which
            // outputs exist, not the real order of calculation. For example, getJ1 already
            // triggers getJ3, getJ4, getJ6 (with J24, J22 and J38) and getJ39.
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
            // getJ40 and getJ41 have already run above on the converted S5 and S10. getJ80 onward
            // and isLimited see the caller's original values.
            S5 = s5_2;
            S10 = s10_2;
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            // Runs before conversion and rounding, so the J42 comparison uses the raw value. Its
            // zeroing of J38 and J39 also happens before the ×100 scaling below.
            isLimited();

            // Conversion precedes rounding, so the rounded figures are in the converted units. The
            // second argument selects the conversion inside GlobalConst. J25, J7, J10, J11 and the
            // other unlisted outputs are never converted.
            if (iUnitOption == 1)
            {
                this.J5 = GlobalConst.translateUnitOption(0, "2", J5);
                this.J12 = GlobalConst.translateUnitOption(0, "2", J12);
                this.J22 = GlobalConst.translateUnitOption(0, "4", J22);
                this.J2 = GlobalConst.translateUnitOption(0, "0", J2);
                this.J24 = GlobalConst.translateUnitOption(0, "4", J24);
                this.J6 = GlobalConst.translateUnitOption(0, "5", J6);
                this.J3 = GlobalConst.translateUnitOption(0, "101", J3);
                this.J4 = GlobalConst.translateUnitOption(0, "101", J4);
                this.J17 = GlobalConst.translateUnitOption(0, "8", J17);
                this.J87 = GlobalConst.translateUnitOption(0, "8", J87);
                this.J88 = GlobalConst.translateUnitOption(0, "8", J88);
                this.J84 = GlobalConst.translateUnitOption(0, "8", J84);
                this.J83 = GlobalConst.translateUnitOption(0, "8", J83);
                this.J82 = GlobalConst.translateUnitOption(0, "8", J82);
                this.J80 = GlobalConst.translateUnitOption(0, "101", J80);
                this.J86 = GlobalConst.translateUnitOption(0, "101", J86);
                this.J81 = GlobalConst.translateUnitOption(0, "0", J81);
                this.J85 = GlobalConst.translateUnitOption(0, "0", J85);
            }

            // Math.Round with a digit count rounds midpoints to even, so Math.Round(2.25, 1) gives
            // 2.2.
            this.J1 = Math.Round(J1, iRound);
            this.J01 = Math.Round(J01, iRound);
            this.J10 = Math.Round(J10, iRound);
            this.J11 = Math.Round(J11, iRound);
            this.J12 = Math.Round(J12, iRound);
            this.J17 = Math.Round(J17, iRound);
            this.J2 = Math.Round(J2, iRound);
            this.J22 = Math.Round(J22, iRound);
            this.J23 = Math.Round(J23, iRound);
            this.J24 = Math.Round(J24, iRound);
            this.J25 = Math.Round(J25, iRound);
            this.J29 = Math.Round(J29, iRound);
            this.J3 = Math.Round(J3, iRound2);
            // J38 and J39 are multiplied by 100 only at this point, so 0.8234 becomes 82.3. Within
            // the getters they stay unscaled, and reading them after this method gives the scaled
            // figure.
            this.J38 = Math.Round(J38 * 100, iRound);
            this.J39 = Math.Round(J39 * 100, iRound);
            this.J4 = Math.Round(J4, iRound2);
            this.J40 = Math.Round(J40, iRound2);
            this.J41 = Math.Round(J41, iRound2);
            this.J42 = Math.Round(J42, iRound2);
            this.J5 = Math.Round(J5, iRound);
            this.J6 = Math.Round(J6, iRound);
            this.J7 = Math.Round(J7, iRound2);
            this.J80 = Math.Round(J80, iRound2);
            this.J81 = Math.Round(J81, iRound2);
            this.J82 = Math.Round(J82, iRound2);
            this.J83 = Math.Round(J83, iRound2);
            this.J84 = Math.Round(J84, iRound2);
            this.J85 = Math.Round(J85, iRound2);
            this.J86 = Math.Round(J86, iRound2);
            this.J87 = Math.Round(J87, iRound2);
            this.J88 = Math.Round(J88, iRound2);


                // The result is always 1. Problems show up through kError and the tip texts, or as
                // exceptions from the lookups and property calls.
                return 1;
        }

        //条件判断
        public void isLimited()
        {
            // Clears kError and all six tip texts so the result reflects only this check.
            // limitedFlage records an envelope failure and also suppresses the later current
            // warning.
            int limitedFlage = 0;
            this.kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";

            // Gets the envelope polygon for the medium and product key. When the lookup returns
            // null, the envelope test is skipped and the point counts as inside.
            List<Vector> values = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1_protype);
            if (values != null)
            {
                PolygonHelper polygonHelper = new PolygonHelper(values);
                // The test point takes S10 as x and S5 as y. By now getAllOutIndexs has restored
                // the caller's values, so the envelope is checked against those.
                bool result = polygonHelper.insidePolygon(new Vector(S10, S5));
                if (result == false)
                {
                    limitedFlage = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

            try
            {

                // Any exception from this lookup, or from splitting the matched value, is
                // swallowed by the outer catch, leaving only the envelope result.
                Dictionary<String, String> vectorMaxMin = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", s1_protype, "TechnicalData", "Chinese");
                string atrr_temp = "";
                double d_a = 0;
                foreach (KeyValuePair<string, string> p in vectorMaxMin)
                {
                    if (p.Value != "")
                    {
                        atrr_temp = p.Value;
                        // && binds tighter than ||, so this reads (argum6 and not SS5Crew) or
                        // (argum7 and SS5Crew). With productType as it stands, the first non-empty
                        // attribute whose key contains "argum6" is used.
                        if (p.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || p.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        {
                            // The value must have at least two ';'-separated parts, with the
                            // number at the start of the second part and ending before '['. For
                            // example, "x;30[" yields 30. A value without ';' throws here, outside
                            // the inner try.
                            string[] kv = atrr_temp.Split(';');
                            string value = kv[1];
                            string number_a = "";
                            try
                            {
                                number_a = value.Substring(0, value.IndexOf("["));
                                number_a = GlobalConst.translateToEurope(number_a);
                                d_a = double.Parse(number_a);
                                double result_a = d_a;

                                // Scales the limit by 400 / S19, and additionally by 1.1499 for
                                // any S18 other than 50, then rounds to a whole number. For
                                // example, 30 with S19 = 400 and S18 = 60 gives 34.497, which
                                // rounds to 34. getJ42 applies 1.1499 only when S18 is 60.
                                if (S18 == 50)
                                {
                                    result_a = Math.Round(d_a * 400 / S19, 0);
                                }
                                else
                                {
                                    result_a = Math.Round(d_a * 400 / S19 * 1.1499, 0);
                                }

                                // A J42 over the limit only adds a tip, and only if the envelope
                                // check passed. kError and the outputs are not changed in this
                                // case.
                                if (this.J42 > result_a)
                                {
                                    if (limitedFlage == 0)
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
                            catch (System.Exception)
                            {

                            }
                            // Stops after the first matching attribute, whether or not its number
                            // parsed, because a parse failure is swallowed by the inner catch
                            // before this line.
                            break;
                        }
                    }
                }
            }
            catch (System.Exception)
            {

            }

            // An envelope failure sets kError and zeroes the listed outputs. J10, J14, J17, J41
            // and J80 to J88 keep their values, and the zeroed J38 and J39 stay 0 after the ×100
            // scaling.
            if (limitedFlage == 1)
            {
                this.kError = 1;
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
                J29 = 0;
                J38 = 0;
                J39 = 0;
                J40 = 0;
                J42 = 0;
            }
        }

        /// <summary>
        /// Returns S5 unchanged unless s20 is 1. In that case it takes the 'Tvap' and 'Tliq'
        /// pressures at S5 in kelvin, averages them (1000 and 1200 give 1100), and returns the
        /// 'Pvap' temperature for that pressure minus 273.15.
        /// </summary>
        private double getS5Show()
        {
            double s5Show = S5;
            // 饱和
            if (s20 == 1)
            {
                dorefprop.refprop c_refprop = new dorefprop.refprop();
                c_refprop.mainDirectory = refpropMainDic;

                string mediaName = GlobalConst.getMediaName(s13);

                double t1 = c_refprop.Pressure(mediaName, "Tvap", "SI", S5 + 273.15);
                double t2 = c_refprop.Pressure(mediaName, "Tliq", "SI", S5 + 273.15);
                double temperature = (t1 + t2) / 2;
                s5Show = c_refprop.Temperature(mediaName, "Pvap", "SI", temperature) - 273.15;
            }
            return s5Show;
        }

        /// <summary>
        /// Calls getJ3 and getJ10 first because the liquid enthalpy needs them. With s20 equal to
        /// 1, it finds a pressure between the 'Tvap' pressure x1 and the 'Tliq' pressure x2 at S10,
        /// placed by where t lies between h1 and h2. It then returns the 'Pvap' temperature for
        /// that pressure.
        /// </summary>
        private double getS10Show()
        {
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            double s10Show = S10;
            // 饱和
            if (s20 == 1)
            {
                dorefprop.refprop c_refprop = new dorefprop.refprop();
                c_refprop.mainDirectory = refpropMainDic;

                string mediaName = GlobalConst.getMediaName(s13);

                double x1 = c_refprop.Pressure(mediaName, "Tvap", "SI", S10 + 273.15);
                double x2 = c_refprop.Pressure(mediaName, "Tliq", "SI", S10 + 273.15);
                double h1 = c_refprop.Enthalpy(mediaName, "Tvap", "SI", S10 + 273.15);
                double h2 = c_refprop.Enthalpy(mediaName, "Tliq", "SI", S10 + 273.15);
                double t = 0;
                // S6 selects how t is found. 0 uses the 'Pliq' state at J3 / 10, and a positive S6
                // uses the state at J10 − S6 and J3 / 10. A negative S6 leaves t at 0. J3 is
                // stored ×10, so it is divided by 10 for every refprop call.
                if (S6 == 0)
                {
                    t = c_refprop.Enthalpy(mediaName, "Pliq", "SI", (J3) / 10);
                }
                else if (S6 > 0)
                {
                    t = c_refprop.Enthalpy(mediaName, "TP", "SI", (J10 - S6 + 273.15), (J3) / 10);
                }

                // Worked example: h1 = 400, h2 = 200 and t = 250 give 150 / 200 = 0.75. With x2 −
                // x1 = 40, this adds 0.75 × 40 / 2 = 15 to x1. If h1 equals h2, the division by
                // zero makes the pressure non-finite.
                double dbhc = (h1 - t) / (h1 - h2) * (x2 - x1) / 2 + x1;
                s10Show = c_refprop.Temperature(mediaName, "Pvap", "SI", dbhc) - 273.15;
            }
            return s10Show;
        }
        /// <summary>
        /// Computes J1 only when s7 is 'N'; any other s7 leaves it 0. The suction state is taken at
        /// S10 + S8 and J4 / 10 when S8 is positive, and at the 'Tvap' state of S10 otherwise.
        /// </summary>
        public int getJ1()
        {


            if (this.isJ1 == 1) return 1;


            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ6 == 0) this.getJ6();
            if (this.isJ39 == 0) this.getJ39();


            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            double x = 0;
            double x1 = 0;
            double h = 0;
            double t = 0;

            J1 = 0;
            if (s7 == 'N')
            {
                if (s8 > 0)
                {
                    h = c_refprop.Enthalpy(mediaName, "TP", "SI", s10 + s8 + 273.15, (J4) / 10);
                    x = c_refprop.Entropy(mediaName, "TP", "SI", s10 + s8 + 273.15, (J4) / 10);
                    // x is the suction entropy, t is the temperature at J3 / 10 with that entropy,
                    // and x1 is the enthalpy there. So x1 − h is the enthalpy rise at constant
                    // entropy from J4 to J3.
                    t = c_refprop.Temperature(mediaName, "PS", "SI", (J3) / 10, x);
                    x1 = c_refprop.Enthalpy(mediaName, "TP", "SI", t, (J3) / 10);
                }
                else
                {
                    h = c_refprop.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);
                    x = c_refprop.Entropy(mediaName, "Tvap", "SI", s10 + 273.15);
                    t = c_refprop.Temperature(mediaName, "PS", "SI", (J3) / 10, x);
                    x1 = c_refprop.Enthalpy(mediaName, "TP", "SI", t, (J3) / 10);
                }

                // Worked example: a rise of 30 with J6 = 1200 and J39 = 0.75 gives 30 × 1200 /
                // 0.75 / 3600 = 13.33.
                J1 = (x1 - h) * J6 / J39 / 3600;
            }

            this.isJ1 = 1;
            return 1;
        }

        /// <summary>
        /// Divides the constant-entropy enthalpy rise to J3 / 10 by J39, adds it to the suction
        /// enthalpy, and looks up the temperature at J3 / 10 with that enthalpy. A negative S8
        /// matches neither branch, so h and x stay 0 for the lookups.
        /// </summary>
        public int getJ01()
        {


            if (this.isJ01 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();


            if (this.isJ39 == 0) this.getJ39();


            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);


            double h = 0;
            double x = 0;

            if (s8 > 0)
            {
                h = c_refprop.Enthalpy(mediaName, "TP", "SI", s10 + s8 + 273.15, (J4) / 10);
                x = c_refprop.Entropy(mediaName, "TP", "SI", s10 + s8 + 273.15, (J4) / 10);
            }
            else if (s8 == 0)
            {
                h = c_refprop.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);
                x = c_refprop.Entropy(mediaName, "Tvap", "SI", s10 + 273.15);
            }

            double h2 = c_refprop.Enthalpy(mediaName, "PS", "SI", (J3) / 10, x);
            // Worked example: h = 400, h2 = 430 and J39 = 0.75 give 30 / 0.75 + 400 = 440. A J39
            // of 0 makes this infinite.
            double dbdp = (h2 - h) / J39 + h;
            try
            {

                // A failed lookup sets J01 to 0 instead of stopping the run. Through their J01 <=
                // 100 tests, this then makes J2 0 and J29 0.
                J01 = c_refprop.Temperature(mediaName, "PH", "SI", (J3) / 10, dbdp) - 273.15;
            }
            catch (System.Exception)
            {
                J01 = 0;
            }


            this.isJ01 = 1;
            return 1;
        }

        /// <summary>
        /// Caps J01 at 100, so 87.4 stays 87.4 and 112.6 becomes 100. getJ29 computes its value
        /// only in the case where this cap applies.
        /// </summary>
        public int getJ2()
        {
            if (this.isJ2 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ01 == 0) this.getJ01();

            if (J01 <= 100)
            {
                this.J2 = this.J01;
            }
            else
            {
                this.J2 = 100;
            }

            this.isJ2 = 1;
            return 1;
        }

        /// <summary>
        /// J3 is the 'Tvap' pressure at S5 in kelvin, multiplied by 10. Every consumer divides by
        /// 10 before calling refprop. In the ratio J11 the factor cancels.
        /// </summary>
        public int getJ3()
        {
            if (this.isJ3 == 1) return 1;//如果计算过 直接返回结果

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);
            double J3kPa = c_refprop.Pressure(mediaName, "Tvap", "SI", s5 + 273.15);
            J3 = J3kPa * 10;

            this.isJ3 = 1;
            return 1;
        }

        /// <summary>
        /// Same as getJ3 but for S10, so J4 is also stored ×10.
        /// </summary>
        public int getJ4()
        {
            if (this.isJ4 == 1) return 1;//如果计算过 直接返回结果

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);
            double J4kPa = c_refprop.Pressure(mediaName, "Tvap", "SI", s10 + 273.15);
            J4 = J4kPa * 10;

            this.isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// J5 is (h1 − h2) × J6 / 3600. h1 is the suction state, chosen by S8 as in getJ1. h2 is
        /// the liquid state at J10 − S6 for a positive S6, or at 'Pliq' otherwise, both at J3 / 10.
        /// For example, h1 − h2 = 150 and J6 = 1200 give 50.
        /// </summary>
        public int getJ5()
        {
            if (this.isJ5 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ6 == 0) this.getJ6();
            if (this.isJ10 == 0) this.getJ10();

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            double h1 = 0;
            double h2 = 0;
            if (s8 > 0)
            {
                h1 = c_refprop.Enthalpy(mediaName, "TP", "SI", s10 + s8 + 273.15, (J4) / 10);
            }
            else
            {
                h1 = c_refprop.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);
            }

            if (s6 > 0)
            {
                h2 = c_refprop.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, (J3) / 10);
            }
            else
            {
                h2 = c_refprop.Enthalpy(mediaName, "Pliq", "SI", (J3) / 10);
            }

            J5 = (h1 - h2) * (J6) / 3600;

            this.isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// J6 is J24 divided by the specific volume kq of the suction state, which is chosen by S8.
        /// For example, J24 = 60 and kq = 0.05 give 1200. J24 needs J22 and J38, which pull in the
        /// XML data.
        /// </summary>
        public int getJ6()
        {
            if (this.isJ6 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ24 == 0) this.getJ24();

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            double kq = 0;
            if (s8 > 0)
            {
                kq = c_refprop.Volume(mediaName, "TP", "SI", s10 + s8 + 273.15, (J4) / 10);
            }
            else
            {
                kq = c_refprop.Volume(mediaName, "Tvap", "SI", s10 + 273.15);
            }

            J6 = J24 / kq;

            this.isJ6 = 1;
            return 1;
        }

        /// <summary>
        /// Ratio of J5 to J1. When s7 is not 'N', J1 is 0, so this becomes infinite or NaN and the
        /// later rounding leaves it non-finite.
        /// </summary>
        public int getJ7()
        {
            if (this.isJ7 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ5 == 0) this.getJ5();
            if (this.isJ1 == 0) this.getJ1();

            this.J7 = this.J5 / this.J1;

            this.isJ7 = 1;
            return 1;
        }

        /// <summary>
        /// J10 is the 'Pliq' temperature at J3 / 10, minus 273.15. getJ5, getJ38 and getS10Show
        /// subtract S6 or 5 from it for their liquid states.
        /// </summary>
        public int getJ10()
        {
            if (this.isJ10 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ3 == 0) this.getJ3();

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            J10 = c_refprop.Temperature(mediaName, "Pliq", "SI", (J3) / 10) - 273.15;

            this.isJ10 = 1;
            return 1;
        }

        /// <summary>
        /// Both pressures carry the same ×10 factor, so J3 = 15000 and J4 = 3000 give 5. A J4 of 0
        /// makes the ratio infinite.
        /// </summary>
        public int getJ11()
        {
            if (this.isJ11 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();

            J11 = J3 / J4;

            this.isJ11 = 1;
            return 1;
        }

        /// <summary>
        /// Sum of the cached J5 and J1. When s7 is not 'N', this equals J5.
        /// </summary>
        public int getJ12()
        {
            if (this.isJ12 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ1 == 0) this.getJ1();
            if (this.isJ5 == 0) this.getJ5();
            J12 = J5 + J1;

            this.isJ12 = 1;
            return 1;
        }

        /// <summary>
        /// Copies S2 unchanged. getJ22 scales by J14 / 1450, and getJ39 scales by 1450 / J14.
        /// </summary>
        public int getJ14()
        {
            if (this.isJ14 == 1) return 1;//如果计算过 直接返回结果

            J14 = s2;

            this.isJ14 = 1;
            return 1;
        }

        public int getJ17()
        {
            if (this.isJ17 == 1) return 1;//如果计算过 直接返回结果

            J17 = s8 + s9;

            this.isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// Scales the product's "Vt" attribute by J14 / 1450. For example, Vt = 100 with J14 = 2900
        /// gives 200. The 1.0f makes the division floating, so J14 = 1000 gives 0.69 of Vt instead
        /// of 0. double.Parse throws on non-numeric text.
        /// </summary>
        public int getJ22()
        {
            if (this.isJ22 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ14 == 0) this.getJ14();

            string strJ22 = this.xmlReader.getProductAttribute(productType + "/Product", s1_protype, "Vt");

            double d_strJ22 = double.Parse(GlobalConst.checkDouble(strJ22));
            J22 = d_strJ22 * (J14 * 1.0f / 1450);

            this.isJ22 = 1;
            return 1;
        }

        /// <summary>
        /// J24 = J22 × J38, using J38 before the ×100 output scaling. For example, J22 = 200 and
        /// J38 = 0.8 give 160.
        /// </summary>
        public int getJ24()
        {
            if (this.isJ24 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ22 == 0) this.getJ22();
            if (this.isJ38 == 0) this.getJ38();

            J24 = J22 * J38;

            this.isJ24 = 1;
            return 1;
        }

        /// <summary>
        /// Copy of J6 taken before conversion. Only J6 is unit-converted later.
        /// </summary>
        public int getJ25()
        {
            if (this.isJ25 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ6 == 0) this.getJ6();
            J25 = J6;

            this.isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// Zero while J01 is at most 100. Otherwise it is the enthalpy difference at J3 / 10
        /// between J01 and 373.15 K, times J6 / 3600. For example, a difference of 20 with J6 =
        /// 1200 gives 6.67.
        /// </summary>
        public int getJ29()
        {
            if (this.isJ29 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ01 == 0) this.getJ01();
            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ6 == 0) this.getJ6();

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            if (J01 <= 100)
            {
                J29 = 0;
            }
            else
            {
                double h1 = c_refprop.Enthalpy(mediaName, "TP", "SI", J01 + 273.15, (J3) / 10);
                double h2 = c_refprop.Enthalpy(mediaName, "TP", "SI", (373.15), (J3) / 10);
                J29 = (h1 - h2) * (J6) * 1 / 3600;
            }

            this.isJ29 = 1;
            return 1;
        }

        /// <summary>
        /// Divides the "&lt;medium&gt;_SPS_Q1" figure, evaluated at (S10, S5), by a reference built
        /// from Vt and two states. These are S10 + 10 at J4 / 10 and J10 − 5 at J3 / 10. The fixed
        /// offsets mean J38 does not use S8 or S6.
        /// </summary>
        public int getJ38()
        {
            if (this.isJ38 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ10 == 0) this.getJ10();
            if (this.isJ22 == 0) this.getJ22();


            string csvMedia = s13;

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            double Q1L = 0;

            string Q1LP1 = xmlReader.getProductAttribute(productType + "/Product", s1_protype, csvMedia + "_SPS_Q1");

            Q1L = MathForSELNEZO.getSW5LQ1P1(Q1LP1, S10, S5);

            string strJ22 = xmlReader.getProductAttribute(productType + "/Product", s1_protype, "Vt");
            double d_strJ22 = double.Parse(GlobalConst.checkDouble(strJ22));

            double J38V = c_refprop.Volume(mediaName, "TP", "SI", s10 + 10 + 273.15, (J4) / 10);
            // Vt over the specific volume gives J38v. Dividing by 3600 and multiplying by the
            // enthalpy drop forms J38hindis. For example, Vt = 100, volume 0.05 and drop 180 give
            // 2000 / 3600 × 180 = 100.
            double J38v = d_strJ22 / J38V;

            double J38hin = c_refprop.Enthalpy(mediaName, "TP", "SI", s10 + 10 + 273.15, (J4) / 10);
            double J38hout = c_refprop.Enthalpy(mediaName, "TP", "SI", (J10 - 5) + 273.15, (J3) / 10);
            double J38hindis = (J38v) / (3600) * (J38hin - J38hout);

            // Q1L = 80 against that 100 gives J38 = 0.8, shown as 80.0 after scaling. A zero
            // J38hindis makes J38 infinite.
            J38 = Q1L / J38hindis;

            this.isJ38 = 1;
            return 1;
        }

        /// <summary>
        /// J39 is H39hbd divided by the "&lt;medium&gt;_SPS_P1" figure at (S10, S5). H39hbd uses
        /// the constant-entropy enthalpy rise from the S10 + 10 state at J4 / 10 to J3 / 10.
        /// </summary>
        public int getJ39()
        {
            if (this.isJ39 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();
            if (this.isJ6 == 0) this.getJ6();
            if (this.isJ14 == 0) this.getJ14();

            string csvMedia = s13;

            dorefprop.refprop c_refprop = new dorefprop.refprop();
            c_refprop.mainDirectory = refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13);

            double V39kg = 0;

            string Q1LP1 = xmlReader.getProductAttribute(productType + "/Product", s1_protype, csvMedia + "_SPS_P1");

            V39kg = MathForSELNEZO.getSW5LQ1P1(Q1LP1, S10, S5);

            double H39S1 = c_refprop.Entropy(mediaName, "TP", "SI", s10 + 10 + 273.15, (J4) / 10);
            double H39t1 = c_refprop.Temperature(mediaName, "PS", "SI", (J3) / 10, H39S1);
            double H39h1 = c_refprop.Enthalpy(mediaName, "TP", "SI", H39t1, (J3) / 10);
            double H39h2 = c_refprop.Enthalpy(mediaName, "TP", "SI", s10 + 10 + 273.15, (J4) / 10);
            // J6 already carries the J14 / 1450 factor from J22, so multiplying by 1450.0 / J14
            // cancels it. With J14 = 2900, J6 is doubled and this halves it again. J14 = 0 makes
            // the result infinite.
            double H39hbd = (H39h1 - H39h2) * (J6) * (1450.0 / J14) / 3600;

            J39 = H39hbd / V39kg;

            this.isJ39 = 1;
            return 1;
        }

        public int getJ40()
        {
            if (this.isJ40 == 1) return 1;//如果计算过 直接返回结果

            if (this.isJ3 == 0) this.getJ3();
            if (this.isJ4 == 0) this.getJ4();

            // J40 = 1 / (1 − ln(T5 / Tsuction) / ln(J3 / J4)), with temperatures in kelvin from S5
            // and S10 + S8. For example, logs of 0.2 and 1 give 1 / 0.8 = 1.25. J3 equal to J4
            // makes the inner divisor zero.
            J40 = 1 / (1 - Math.Log((s5 + 273.15) / (s10 + s8 + 273.15)) / Math.Log((J3) / (J4)));

            this.isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// Sum of S10 and S8. It runs before getAllOutIndexs restores S10, so it uses the value
        /// from getS10Show.
        /// </summary>
        public int getJ41()
        {
            if (this.isJ41 == 1) return 1;//如果计算过 直接返回结果

            this.J41 = this.s10 + this.s8;

            this.isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// Feeds the "&lt;medium&gt;_SPS_P1" figure at (S10, S5), together with the "SC_J42"
        /// attribute, to MathForSELNEZO.getSPTJ41. It then scales by 400 / S19 for S18 = 50, and by
        /// that times 1.1499 for S18 = 60. Other S18 values leave the result unscaled, so 10 with
        /// S19 = 380 and S18 = 50 gives 10.53.
        /// </summary>
        public int getJ42()
        {
            if (this.isJ42 == 1) return 1;//如果计算过 直接返回结果

            string atTemp = "";
            //查询物理量依赖值
            double dtempN_QRHN = 0;
            string tempvalue_QRHN = xmlReader.getProductAttribute(productType + "/Product", s1_protype, s13 + "_SPS_P1");
            dtempN_QRHN = MathForSELNEZO.getSW5LQ1P1(tempvalue_QRHN, S10, S5);

            atTemp = xmlReader.getProductAttribute(productType + "/Product", s1_protype, "SC_J42");

            J42 = MathForSELNEZO.getSPTJ41(atTemp, dtempN_QRHN);

            if (S18 == 50)
            {
                J42 = J42 * 400 / S19;
            }
            else if (S18 == 60)
            {
                J42 = J42 * 400 / S19 * 1.1499;
            }

            this.isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// J80 to J86 copy S4, S5, S6, S8, S9, S10 and S11. They run after S5 and S10 are restored,
        /// so they echo the caller's inputs.
        /// </summary>
        public double getJ80()
        {
            if (this.isJ80 == 1) return 1;//如果计算过 直接返回结果

            J80 = S4;

            this.isJ80 = 1;
            return J80;
        }

        /// <summary>
        /// S5 here is the caller's original value, not the getS5Show result.
        /// </summary>
        public double getJ81()
        {
            if (this.isJ81 == 1) return 1;//如果计算过 直接返回结果

            J81 = S5;

            this.isJ81 = 1;
            return J81;
        }

        public double getJ82()
        {
            if (this.isJ82 == 1) return 1;//如果计算过 直接返回结果

            J82 = S6;

            this.isJ82 = 1;
            return J82;
        }

        public double getJ83()
        {
            if (this.isJ83 == 1) return 1;//如果计算过 直接返回结果

            J83 = S8;

            this.isJ83 = 1;
            return J83;
        }

        public double getJ84()
        {
            if (this.isJ84 == 1) return 1;//如果计算过 直接返回结果

            J84 = S9;

            this.isJ84 = 1;
            return J84;
        }

        /// <summary>
        /// Like J81, this sees the restored S10 rather than the getS10Show result.
        /// </summary>
        public double getJ85()
        {
            if (this.isJ85 == 1) return 1;//如果计算过 直接返回结果

            J85 = S10;

            this.isJ85 = 1;
            return J85;
        }

        public double getJ86()
        {
            if (this.isJ86 == 1) return 1;//如果计算过 直接返回结果

            J86 = S11;

            this.isJ86 = 1;
            return J86;
        }

        /// <summary>
        /// J87 and J88 copy S14 and S15. When iUnitOption is 1, both are later converted with code
        /// "8".
        /// </summary>
        public int getJ87()
        {
            if (this.isJ87 == 1) return 1;//如果计算过 直接返回结果

            J87 = s14;

            this.isJ87 = 1;
            return 1;
        }

        public int getJ88()
        {
            if (this.isJ88 == 1) return 1;//如果计算过 直接返回结果

            J88 = s15;

            this.isJ88 = 1;
            return 1;
        }
    }
}
