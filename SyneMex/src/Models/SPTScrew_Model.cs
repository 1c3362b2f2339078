/*
 * Calculates screw compressor performance for one operating point. The caller fills the S inputs,
 * sets iUnitOption and calls getAllOutIndexs with the refprop directory, then reads the J outputs
 * from the properties. Each getJn method computes one output from the inputs, from refrigerant
 * properties taken from a new dorefprop.refprop instance, and from per-product tables read through
 * xmlFileReader, and it first calls any getter it depends on. A per-output flag caches each result
 * so it is computed once per run, and getAllOutIndexs clears those flags at the start. After the
 * getters, isLimited checks the point against an envelope polygon, a discharge temperature limit
 * and a current limit, writes warning texts in six languages and zeroes most outputs when the
 * point is outside the envelope; unit conversion and rounding come last.
 */
using System;
using System.Collections.Generic;
using SyneMex.Common;
using System.Windows.Forms;


namespace SyneMex.Models
{
    public class SPTScrew_Model
    {
        /// <summary>
        /// Used to build the XML paths for product attributes, as productType + "/Product", and
        /// passed to GlobalConst.getVector as the envelope key.
        /// </summary>
        private static String productType = "SPTScrew";
        /// <summary>
        /// Only the file-path constructor sets this. With the parameterless constructor it stays
        /// null, so any getter that reads product tables (getJ22, getJ38, getJ39, getJ41, getJ42)
        /// and isLimited would throw a NullReferenceException.
        /// </summary>
        private xmlFileReader xmlReader;
        /// <summary>
        /// 产品服务类型与搜索数据库时的服务系列名称
        /// S1：服务系列
        /// S2：压缩机名义转速
        /// S3：排气压力
        /// S4：吸气压力
        /// S5：冷凝温度
        /// S6：过冷度,过冷度,K
        /// S7:一次回路，'Y'一次回路    'N'二次回路
        /// S8：过热度,过热度,K
        /// S9：排气压力损失,K
        /// S10：蒸发温度,蒸发温度,℃
        /// S11：吸气压力损失,K
        /// S12:过热度
        /// S13：制冷剂1,R404A
        /// S14：混合制冷剂比重
        /// S15：混合制冷剂容积比
        /// S16:喷液标志 '0'：无喷液  '1'：节流喷液
        /// S17:排量标志 'A'：准确排量 'R'：非准确排量
        /// S18:排量
        /// S19:频率
        /// S20：过冷标志 'Y'，有过冷，'N'，无过冷。
        /// S21：吸气温度
        /// </summary>
        public string S1 { get => s1; set { s1 = value; } }
        public int S2 { get => s2; set { s2 = value; } }
        public double S3 { get => s3; set { s3 = value; } }
        public double S4 { get => s4; set { s4 = value; } }
        public double S5 { get => s5; set { s5 = value; } }
        public double S6 { get => s6; set { s6 = value; } }
        public char S7 { get => s7; set { s7 = value; } }
        public double S8 { get => s8; set { s8 = value; } }
        public double S9 { get => s9; set { s9 = value; } }
        public double S10 { get => s10; set { s10 = value; } }
        public double S11 { get => s11; set { s11 = value; } }
        public double S12 { get => s12; set { s12 = value; } }
        public string S13 { get => s13; set { s13 = value; } }
        public double S14 { get => s14; set { s14 = value; } }
        public double S15 { get => s15; set { s15 = value; } }
        public int S18 { get => s18; set { s18 = value; } }
        public int S19 { get => s19; set { s19 = value; } }
        public char S20 { get => s20; set { s20 = value; } }
        public double S21 { get => s21; set { s21 = value; } }
        public double S22 { get => s22; set { s22 = value; } }
        public double J1 { get => j1; set => j1 = value; }
        public double J01 { get => j01; set => j01 = value; }
        public double J2 { get => j2; set => j2 = value; }
        public double J3 { get => j3; set => j3 = value; }
        public double J4 { get => j4; set => j4 = value; }
        public double J5 { get => j5; set => j5 = value; }
        public double J6 { get => j6; set => j6 = value; }
        public double J7 { get => j7; set => j7 = value; }
        public double J11 { get => j11; set => j11 = value; }
        public double J12 { get => j12; set => j12 = value; }
        public double J13 { get => j13; set => j13 = value; }
        public int J14 { get => j14; set => j14 = value; }
        public double J17 { get => j17; set => j17 = value; }
        public double J22 { get => j22; set => j22 = value; }
        public double J23 { get => j23; set => j23 = value; }
        public double J24 { get => j24; set => j24 = value; }
        public double J25 { get => j25; set => j25 = value; }
        public double J38 { get => j38; set => j38 = value; }
        public double J39 { get => j39; set => j39 = value; }
        public double J40 { get => j40; set => j40 = value; }
        public double J41 { get => j41; set => j41 = value; }
        public double J42 { get => j42; set => j42 = value; }
        public double J43 { get => j43; set => j43 = value; }
        public double J44 { get => j44; set => j44 = value; }
        public double J45 { get => j45; set => j45 = value; }
        public double J46 { get => j46; set => j46 = value; }
        public double J80 { get => j80; set => j80 = value; }
        public double J81 { get => j81; set => j81 = value; }
        public double J82 { get => j82; set => j82 = value; }
        public double J83 { get => j83; set => j83 = value; }
        public double J84 { get => j84; set => j84 = value; }
        public double J85 { get => j85; set => j85 = value; }
        public double J86 { get => j86; set => j86 = value; }
        public double J87 { get => j87; set => j87 = value; }
        public double J88 { get => j88; set => j88 = value; }
        public double J89 { get => j89; set => j89 = value; }
        /// <summary>
        /// Absolute form of the product path, used only by isLimited for the TechnicalData lookup.
        /// The getters pass the relative productType + "/Product" instead.
        /// </summary>
        private String strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Number of decimals for the coarser outputs in getAllOutIndexs; iRound2 gives two
        /// decimals for the rest.
        /// </summary>
        int iRound = 1;
        int iRound2 = 2;
        /// <summary>
        /// Set to 1 by isLimited when the operating point is outside the envelope, and reset to 0
        /// at the start of every isLimited call.
        /// </summary>
        public int kError = 0;
        public List<Vector> coords = new List<Vector>();
        private string s1;
        private int s2;
        private double s3;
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
        private char s20;
        private double s21;
        private double s22;
        private double j1;
        private double j01;
        private double j2;
        private double j3;
        private double j4;
        private double j5;
        private double j6;
        private double j7;
        private double j11;
        private double j12;
        private double j13;
        private int j14;
        private double j17;
        private double j22;
        private double j23;
        private double j24;
        private double j25;
        private double j38;
        private double j39;
        private double j40;
        private double j41;
        private double j42;
        private double j43;
        private double j44;
        private double j45;
        private double j46;
        private double j80;
        private double j81;
        private double j82;
        private double j83;
        private double j84;
        private double j85;
        private double j86;
        private double j87;
        private double j88;
        private double j89;
        /// <summary>
        /// 描述产品是否已经取出过数据标志，0：未查找过；1：已查找过；减少重复查询数据库与IO操作
        /// </summary>
        private int isJ1 = 0, isJ01 = 0, isJ2 = 0, isJ3 = 0, isJ4 = 0, isJ5 = 0, isJ6 = 0, isJ7 = 0, isJ8 = 0,
            isJ9 = 0, isJ10 = 0, isJ11 = 0, isJ12 = 0, isJ13 = 0, isJ14 = 0, isJ15 = 0, isJ16 = 0, isJ17 = 0, isJ18 = 0,
            isJ19 = 0, isJ20 = 0, isJ21 = 0, isJ22 = 0, isJ23 = 0, isJ24 = 0, isJ25 = 0, isJ26 = 0, isJ27 = 0, isJ28 = 0,
            isJ29 = 0, isJ30 = 0, isJ31 = 0, isJ32 = 0, isJ33 = 0, isJ34 = 0, isJ35 = 0, isJ36 = 0, isJ37 = 0, isJ38 = 0,
            isJ39 = 0, isJ40 = 0, isJ41 = 0, isJ42 = 0, isJ43 = 0, isJ44 = 0, isJ45 = 0, isJ46 = 0, isJ80 = 0,
            isJ81 = 0, isJ82 = 0, isJ83 = 0, isJ84 = 0, isJ85 = 0, isJ86 = 0, isJ87 = 0, isJ88 = 0, isJ89 = 0;
        /// <summary>
        /// These extra flags are reset together with the isJn flags in getAllOutIndexs.
        /// </summary>
        private int isJ1iso = 0;
        private int isJetae = 0;
        private int ist2c = 0;
        private int isJk = 0;
        private int isJ22_rated = 0; //额定负载系数，用极限点

        /// <summary>
        /// Only the value 1 triggers the output conversion block in getAllOutIndexs; any other
        /// value leaves results in the units the getters produce.
        /// </summary>
        public int iUnitOption;
        /// <summary>
        /// Assigned by getAllOutIndexs and copied into every refprop instance the getters create.
        /// Calling a getter directly before getAllOutIndexs leaves it null.
        /// </summary>
        private String refpropMainDic;//refrireg的引用地址
        public SPTScrew_Model()
        {
        }

        /// <summary>
        /// Loads the product XML through xfInit. Any exception from the reader propagates to the
        /// caller, so a half-built model is not returned.
        /// </summary>
        public SPTScrew_Model(String filePath)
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

        /// <summary>
        /// Warning texts filled by isLimited, one per language. They are cleared at the start of
        /// each check and lines are appended with a trailing newline.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        /// <summary>
        /// Runs a full calculation and always returns 1; exceptions from refprop or table parsing
        /// propagate. The order is: clear all cache flags so every getter recomputes, compute J44
        /// and possibly update s8, run the getters, run isLimited, then convert units and round.
        /// Because isLimited runs before conversion, its comparisons (J2 &gt; 140, J41 against the
        /// rated current) use the values in the getters' own units.
        /// </summary>
        public int getAllOutIndexs(String refpropMD)
        {
            refpropMainDic = refpropMD;
            //状态位置0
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
            isJ43 = 0;
            isJ44 = 0;
            isJ45 = 0;
            isJ46 = 0;
            isJ80 = 0;
            isJ81 = 0;
            isJ82 = 0;
            isJ83 = 0;
            isJ84 = 0;
            isJ85 = 0;
            isJ86 = 0;
            isJ87 = 0;
            isJ88 = 0;
            isJ89 = 0;
            isJ1iso = 0;
            isJetae = 0;
            ist2c = 0;
            isJk = 0;
            isJ22_rated = 0;
            //---

            string strSerieCode = "SPT";
            // A JSON-style request text is built from the current inputs plus fixed fields, and
            // written to the console. Nothing else in this method reads it.
            string strRequestStr = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"YOUR_AUTH_USER;YOUR_AUTH_SERVICE\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\"" + s1 + "\",\"s2\":\"" + s2 + "\",\"s3\":\"" + s3 + "\",\"s4\":\"" + s4 + "\",\"s5\":\"" + s5 + "\",\"s6\":\"" + s6 + "\",\"s7\":\"N\",\"s8\":\"" + s8 + "\",\"s9\":\"" + s9 + "\",\"s10\":\"" + s10 + "\",\"s11\":\"" + s11 + "\",\"s12\":\"" + s12 + "\",\"s13\":\"" + s13 + "\",\"s14\":\"" + s14 + "\",\"s15\":\"" + s15 + "\",\"s16\":\"0\",\"s17\":\"A\",\"s18\":\"" + S18 + "\",\"s19\":\"" + s19 + "\",\"s20\":\"" + s20 + "\",\"j30\":\"2019.5\",\"j31\":\"910\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"" + productType + "\",\"SELETEDSERIALCODE\":\"" + strSerieCode + "\"}";
            Console.WriteLine(strRequestStr);
            // getJ44 must run before any other getter. When s20 is 'Y', s8 is replaced by J44 -
            // s10, and every later suction-state call then uses that superheat. Example: J44 = 50
            // and s10 = -10 give s8 = 60.
            getJ44();
            if (s20 == 'Y')
                s8 = J44 - s10;
            //-------------------------***********start inner**********-------------------------
            getJ1();
            getJ01();
            getJ2();
            getJ3();
            getJ4();
            getJ5();
            getJ6();
            getJ7();
            getJ11();
            getJ12();
            getJ13();
            getJ14();
            getJ17();
            getJ22();
            getJ24();
            getJ25();
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();
            getJ43();
            getJ45();
            getJ46();
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            getJ89();

            //判断参数是否超出限制
            isLimited();

            #region 单位转换
            //单位转换
            if (iUnitOption == 1)
            {
                // Conversion happens only when iUnitOption is 1. Every call passes 0 as its first
                // argument, and outputs that share a code get the same conversion: "2" for J5, J12
                // and J45; "101" for the J3/J4-type values. J1, J7, J11, J13, J25 and J38–J41 are
                // not converted.
                J5 = GlobalConst.translateUnitOption(0, "2", J5);
                J12 = GlobalConst.translateUnitOption(0, "2", J12);
                J45 = GlobalConst.translateUnitOption(0, "2", J45);
                J22 = GlobalConst.translateUnitOption(0, "4", J22);
                J2 = GlobalConst.translateUnitOption(0, "0", J2);
                J24 = GlobalConst.translateUnitOption(0, "4", J24);
                J6 = GlobalConst.translateUnitOption(0, "5", J6);
                J3 = GlobalConst.translateUnitOption(0, "101", J3);
                J4 = GlobalConst.translateUnitOption(0, "101", J4);
                J42 = GlobalConst.translateUnitOption(0, "101", J42);
                J17 = GlobalConst.translateUnitOption(0, "8", J17);;
                J87 = GlobalConst.translateUnitOption(0, "8", J87); ;
                J88 = GlobalConst.translateUnitOption(0, "8", J88); ;
                J84 = GlobalConst.translateUnitOption(0, "8", J84); ;
                J83 = GlobalConst.translateUnitOption(0, "8", J83); ;
                J82 = GlobalConst.translateUnitOption(0, "8", J82); ;
                J80 = GlobalConst.translateUnitOption(0, "101", J80); ;
                J86 = GlobalConst.translateUnitOption(0, "101", J86); ;
                J89 = GlobalConst.translateUnitOption(0, "101", J89); ;
                J81 = GlobalConst.translateUnitOption(0, "0", J81); ;
                J85 = GlobalConst.translateUnitOption(0, "0", J85); ;
                J43 = GlobalConst.translateUnitOption(0, "0", J43); ;
                J44 = GlobalConst.translateUnitOption(0, "0", J44); ;
                J46 = GlobalConst.translateUnitOption(0, "0", J46); ;
            }
            #endregion 单位转换

            //保留小数
            J1 = Math.Round(J1, iRound);
            // Outputs are rounded to one decimal (iRound) or two (iRound2). J1 and the other
            // one-decimal values finish here, after conversion.
            J01 = Math.Round(J01, iRound);
            J11 = Math.Round(J11, iRound);
            J12 = Math.Round(J12, iRound);
            J13 = Math.Round(J13, iRound);
            J17 = Math.Round(J17, iRound);
            J2 = Math.Round(J2, iRound);
            J22 = Math.Round(J22, iRound);
            J23 = Math.Round(J23, iRound);
            J24 = Math.Round(J24, iRound);
            J25 = Math.Round(J25, iRound);
            J3 = Math.Round(J3, iRound2);
            // J38 and J39 are stored as fractions by their getters and scaled by 100 here before
            // rounding. For example, 0.8734 becomes 87.3.
            J38 = Math.Round(J38 * 100, iRound);
            J39 = Math.Round(J39 * 100, iRound);
            J4 = Math.Round(J4, iRound2);
            J40 = Math.Round(J40, iRound2);
            J41 = Math.Round(J41, iRound2);
            J42 = Math.Round(J42, iRound2);
            J43 = Math.Round(J43, iRound2);
            J44 = Math.Round(J44, iRound2);
            J45 = Math.Round(J45, iRound2);
            J46 = Math.Round(J46, iRound2);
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
            J89 = Math.Round(J89, iRound2);
            //-------------------------***********end inner**********-------------------------
            return 1;
        }



        /// <summary>
        /// Checks the point against three limits and fills the warning texts. The envelope check
        /// decides iError and, through it, kError and the zeroing at the end. The discharge
        /// temperature check only adds text. The current check adds text only when the envelope
        /// check passed.
        /// </summary>
        public void isLimited()
        {
            int iError = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            // Loads the envelope polygon for this refrigerant and model. A null result skips the
            // envelope check entirely, so the point counts as inside.
            List<Vector> result = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (result != null)
            {
                PolygonHelper ph = new PolygonHelper(result);
                double C = 0, D = 0;
                // The point tested is (evaporating temperature S10, discharge pressure). When S7
                // is 'N' the pressure is the computed J3, otherwise the input S3, matching the
                // pressure choice made in the getters.
                C = S10;
                D = J3;
                if (S7 == 'N')
                {
                    D = J3;
                }
                else
                {
                    D = S3;
                }
                // The polygon test runs on the raw J3, which is ten times what refprop returns.
                // The envelope data must therefore use the same scale.
                bool xxx = ph.insidePolygon(new Vector(C, D));
                if (!xxx)
                {
                    iError = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }
            //排气温度限制
            if (J2 > 140)
            {
                // Exceeding 140 on J2 adds a warning only. It does not set iError, so the outputs
                // are not zeroed for this reason.
                strTipsEnglish += "The Discharge temperature is greater than 140.\n";
                strTipsChinese += "排气温度大于140℃;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "Температура нагнетания более 140 ℃;\n";
            }
            //电流限制
            try
            {
                // Reads the TechnicalData attributes of product S1. Any exception here, including
                // one from a missing product, is caught by the outer handler, and the current
                // check is skipped silently.
                Dictionary<string, string> ss = xmlReader.getnodeAttrList(strProduct + "/Product", S1, "TechnicalData", "Chinese");
                string str = "";
                double dou = 0, max = 0;

                foreach (KeyValuePair<string, string> k in ss)
                {
                    if (k.Value != "")
                    {
                        str = k.Value;
                        if (k.Key.IndexOf("argum6") > -1)
                        {
                            // The rated current is the second ';'-separated field of the first
                            // non-empty attribute whose key contains "argum6". If that field is
                            // missing, the exception is caught by the outer handler, which also
                            // ends the loop.
                            string tempStr = str.Split(';')[1];
                            string strTemp = "";
                            try
                            {
                                // Keeps only the text before '['. If there is no '[', Substring
                                // throws and the inner catch skips the comparison, but the break
                                // below still ends the search.
                                strTemp = tempStr.Substring(0, tempStr.IndexOf("["));
                                strTemp = GlobalConst.translateToEurope(strTemp);
                                dou = Double.Parse(strTemp);
                                max = dou;
                                // The rated value is scaled to the run frequency S19 relative to
                                // 400. Example: a rating of 100 with S19 = 400 gives 100 at S18 =
                                // 50; any other S18 gives round(100 × 1.1499) = 115. Math.Round
                                // with 0 digits rounds to a whole number.
                                if (S18 == 50)
                                {
                                    max = Math.Round(dou * 400 / S19, 0);
                                }
                                else
                                {
                                    max = Math.Round(dou * 400 / S19 * 1.1499, 0);
                                }
                                if (J41 > max)
                                {
                                    // The current warning is suppressed when the envelope warning
                                    // was already issued.
                                    if (iError == 0)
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
                            catch (Exception e1) { }
                            // Only the first matching non-empty "argum6" attribute is considered,
                            // whether or not its parsing succeeded.
                            break;
                        }
                    }
                }
            }
            catch (Exception e1) { }
            // Outside the envelope, the performance results are zeroed and kError is set to 1 until
            // the next check clears it. J13, J41 and J43/J44 keep their values.
            if (iError == 1)
            {
                // The zeroed outputs are later converted and rounded like any others, so they stay
                // 0 after getAllOutIndexs.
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
                J38 = 0;
                J39 = 0;
                J40 = 0;
                J42 = 0;
                J45 = 0;
                J46 = 0;
            }
        }
        /// <summary>
        /// Computes (isentropic discharge enthalpy − suction enthalpy) × J6 / J39 / 3600, that is,
        /// the isentropic power divided by the J39 efficiency. The mass flow J6 is per hour, so the
        /// division by 3600 gives a per-second value. J39 must be computed first, which in turn
        /// needs J6 and J38.
        /// </summary>
        public int getJ1()
        {
            if (isJ1 == 1)
                return 1;
            else
            {
                //需要用到的说明书定义
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                if (isJ6 == 0)
                    getJ6();
                if (isJ39 == 0)
                    getJ39();
                String strXPath = "";
                dorefprop.refprop rp = new dorefprop.refprop();
                // Each getter builds its own refprop instance, and each instance needs the
                // directory passed to getAllOutIndexs.
                rp.mainDirectory = refpropMainDic;//因为allPriveZa目录中要用到refprop，所以地址不需改变
                String media = GlobalConst.getMediaName(s13);
                // Ts is the discharge-side pressure in the ×10 scale: J3 when S7 is 'N', S3
                // otherwise. It is divided by 10 before it reaches refprop.
                double J1In = 0, J1Out = 0, P = J4, P01 = 0,
                    Ts = J3;
                if (s7 == 'N')
                    Ts = J3;
                else
                    Ts = S3;

                // With positive superheat S8, the suction state is taken at temperature S10 + S8
                // (converted to kelvin) and pressure J4. Otherwise saturated vapour at S10 is
                // used. In both branches the entropy at suction is carried to the discharge
                // pressure to find the isentropic discharge state.
                if (S8 > 0)
                {
                    J1In = rp.Enthalpy(media, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    J1Out = rp.Entropy(media, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    P01 = rp.Temperature(media, "PS", "SI", Ts / 10, J1Out);
                    J1Out = rp.Enthalpy(media, "TP", "SI", P01, Ts / 10);
                }
                else
                {
                    J1In = rp.Enthalpy(media, "Tvap", "SI", S10 + 273.15);
                    J1Out = rp.Entropy(media, "Tvap", "SI", S10 + 273.15);
                    P01 = rp.Temperature(media, "PS", "SI", Ts / 10, J1Out);
                    J1Out = rp.Enthalpy(media, "TP", "SI", P01, Ts / 10);
                }


                J1 = (J1Out - J1In) * J6 / J39 / 3600;

                isJ1 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Computes the actual discharge temperature in °C. The isentropic enthalpy rise (P −
        /// t2out) is divided by the J39 efficiency, added to the suction enthalpy, and turned into
        /// a temperature at the discharge pressure. Despite their names, t2out holds the suction
        /// enthalpy and P01 the suction entropy.
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1)
                return 1;
            else
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                if (isJ39 == 0)
                    getJ39();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                String media = GlobalConst.getMediaName(s13);
                double P = 0, P01 = 0, t2out = 0,
                    Ts = 0;
                if (s7 == 'N')
                    Ts = J3;
                else
                    Ts = S3;

                // When S8 is negative, neither branch runs, and t2out and P01 remain 0 when passed
                // to the next call.
                if (S8 > 0)
                {
                    //压缩机出口状态
                    t2out = rp.Enthalpy(media, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    P01 = rp.Entropy(media, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else if (S8 == 0)
                {
                    //压缩机出口状态
                    t2out = rp.Enthalpy(media, "Tvap", "SI", S10 + 273.15);
                    P01 = rp.Entropy(media, "Tvap", "SI", S10 + 273.15);
                }
                //计算油散热需要用
                P = rp.Enthalpy(media, "PS", "SI", Ts / 10, P01);

                //计算理论比功需要用
                J01 = 0;
                // A refprop failure on the final state leaves J01 at 0 instead of propagating, and
                // isJ01 is still set, so J2 also becomes 0.
                try
                {
                    J01 = rp.Temperature(media, "PH", "SI", Ts / 10, (((double)P - t2out) / J39) + (double)t2out) - 273.15;
                }
                catch (Exception e)
                {
                    J01 = 0;
                }
                isJ01 = 1;
                return 1;
            }
        }
        public int getJ2()
        {
            if (isJ2 == 1)
                return 1;
            else
            {
                if (isJ01 == 0)
                    getJ01();

                // The discharge temperature output J2 is the same value as J01.
                J2 = J01;

                isJ2 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Condensing pressure: the saturated liquid pressure at condensing temperature s5,
        /// multiplied by 10. Every caller divides it by 10 before passing it back to refprop. When
        /// s7 is not 'N', J3 is set to 0, and callers use S3 instead.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1)
                return 1;
            else
            {
                if (s7 == 'N')
                {
                    dorefprop.refprop rp = new dorefprop.refprop();
                    rp.mainDirectory = refpropMainDic;
                    String media = GlobalConst.getMediaName(s13);
                    double P = rp.Pressure(media, "Tliq", "SI", s5 + 273.15);
                    J3 = P * 10;
                }
                else
                    J3 = 0;
                isJ3 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Evaporating pressure: the saturated vapour pressure at s10, in the same ×10 scale as J3.
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1)
                return 1;
            else
            {
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                String media = GlobalConst.getMediaName(s13);
                double P = rp.Pressure(media, "Tvap", "SI", s10 + 273.15);
                J4 = P * 10;
                isJ4 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Computes (HInside − HOutside) × J6 / 3600. HInside is the suction enthalpy; HOutside is
        /// the enthalpy of the liquid or fluid entering the evaporator side.
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1)
                return 1;
            else
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                if (isJ6 == 0)
                    getJ6();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                String media = GlobalConst.getMediaName(s13);
                double HInside = 0, HOutside = 0;
                // For S7 'N', HOutside is liquid at S5 − S6 and pressure J3 when the subcooling S6
                // is positive, otherwise saturated liquid at S5.
                if (s7 == 'N')
                {
                    if (S8 > 0)
                    {
                        HInside = rp.Enthalpy(media, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    }
                    else
                    {
                        HInside = rp.Enthalpy(media, "Tvap", "SI", S10 + 273.15);
                    }

                    if (S6 > 0)
                    {
                        HOutside = rp.Enthalpy(media, "TP", "SI", S5 - S6 + 273.15, J3 / 10);
                    }
                    else
                    {
                        HOutside = rp.Enthalpy(media, "Tliq", "SI", S5 + 273.15);
                    }
                }
                else
                {

                    // In the S7 not-'N' branch J46 is needed. Its dependency chain runs through
                    // J45, J44 and J6, so it is computed before the enthalpies.
                    if (isJ46 == 0)
                        getJ46();
                    if (S8 > 0)
                    {
                        HInside = rp.Enthalpy(media, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    }
                    else
                    {
                        HInside = rp.Enthalpy(media, "Tvap", "SI", S10 + 273.15);
                    }

                    //油冷器出口
                    HOutside = rp.Enthalpy(media, "TP", "SI", S4 + 273.15, S3 / 10);
                    // With s20 'Y', both ends change: suction is taken at S21 and J4, and the
                    // outlet at the computed J46 and S3.
                    if (s20 == 'Y')
                    {
                        HInside = rp.Enthalpy(media, "TP", "SI", S21 + 273.15, J4 / 10);
                        HOutside = rp.Enthalpy(media, "TP", "SI", J46 + 273.15, S3 / 10);
                    }
                }

                J5 = (HInside - HOutside) * J6 / 3600;
                isJ5 = 1;
                return 1;
            }

        }
        /// <summary>
        /// Mass flow equals the actual suction volume flow J24 divided by the suction specific
        /// volume. The suction state follows the same S8 rule as getJ1. J24 pulls in J22 and J38.
        /// </summary>
        public int getJ6()//质量流量=J6,质量流量,kg/h
        {
            if (isJ6 == 1)
                return 1;
            else
            {
                if (isJ4 == 0)
                    getJ4();
                if (isJ24 == 0)
                    getJ24();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                String media = GlobalConst.getMediaName(s13);
                double V = 0;

                if (S8 > 0)
                {
                    V = rp.Volume(media, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else
                {
                    V = rp.Volume(media, "Tvap", "SI", S10 + 273.15);
                }
                J6 = J24 / V;
                isJ6 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Ratio of J5 to J1. If J1 is 0, double division gives infinity or NaN rather than
        /// throwing.
        /// </summary>
        public int getJ7()
        {
            if (isJ7 == 1)
                return 1;
            else
            {
                if (isJ5 == 0)
                    getJ5();
                if (isJ1 == 0)
                    getJ1();
                J7 = J5 / J1;
                isJ7 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Pressure ratio: discharge pressure (J3 or S3) divided by J4. Both sides use the ×10
        /// scale, so the ratio is unaffected. Example: 15 / 3 = 5.
        /// </summary>
        public int getJ11()
        {
            if (isJ11 == 1)
                return 1;
            else
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                double ti = 0;
                if (s7 == 'N')
                    ti = J3;
                else
                    ti = S3;
                J11 = ti / J4;
                isJ11 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Sum of J5 and J1, each already computed once through its flag.
        /// </summary>
        public int getJ12()
        {
            if (isJ12 == 1)
                return 1;
            else
            {
                if (isJ1 == 0)
                    getJ1();
                if (isJ5 == 0)
                    getJ5();
                J12 = J5 + J1;
                isJ12 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Computes (enthalpy at discharge temperature J2 − enthalpy at S4) × J6 / 3600, both at
        /// pressure s3. isLimited does not zero this output.
        /// </summary>
        public int getJ13()
        {
            if (isJ13 == 1)
                return 1;
            else
            {
                if (isJ2 == 0)
                    getJ2();
                if (isJ6 == 0)
                    getJ6();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                String media = GlobalConst.getMediaName(s13);
                double HDis = 0, HSuc = 0;
                HDis = rp.Enthalpy(media, "TP", "SI", J2 + 273.15, s3 / 10);
                HSuc = rp.Enthalpy(media, "TP", "SI", s4 + 273.15, s3 / 10);
                J13 = (HDis - HSuc) * J6 / 3600;
                isJ13 = 1;
                return 1;
            }

        }
        /// <summary>
        /// J14 is the speed input s2, copied.
        /// </summary>
        public int getJ14()
        {
            if (isJ14 == 1)
                return 1;
            else
            {
                J14 = s2;
                isJ14 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J17 is s8 + s9, using s8 after any update made by getAllOutIndexs.
        /// </summary>
        public int getJ17()
        {
            if (isJ17 == 1)
                return 1;
            else
            {
                J17 = s8 + s9;
                isJ17 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Scales the product's displacement Vt, read from the table, by speed relative to 1450.
        /// Example: Vt = 100 and J14 = 2900 give 200. The ratio is computed in single precision,
        /// because of the float literals, before being widened.
        /// </summary>
        public int getJ22()
        {
            if (isJ22 == 1)
                return 1;
            else
            {
                if (isJ14 == 0)
                    getJ14();
                string temps = "";
                //1450rpm的吸气容积
                temps = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
                double Vt = Double.Parse(GlobalConst.checkDouble(temps));
                J22 = Vt * (J14 * 1.0f / 1450f);
                isJ22 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Actual suction volume flow: the theoretical volume J22 multiplied by the volumetric
        /// efficiency fraction J38.
        /// </summary>
        public int getJ24()
        {
            if (isJ24 == 1)
                return 1;
            else
            {
                if (isJ22 == 0)
                    getJ22();
                if (isJ38 == 0)
                    getJ38();

                J24 = J22 * J38;
                isJ24 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J25 is the mass flow J6, copied.
        /// </summary>
        public int getJ25()
        {
            if (isJ25 == 1)
                return 1;
            else
            {
                if (isJ6 == 0)
                    getJ6();
                J25 = J6;
                isJ25 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Volumetric efficiency as a fraction. Suction is fixed at S10 + 10 K and pressure J4
        /// here, whatever S8 is. m is the theoretical mass flow Vt / specific volume. The table
        /// value tm is looked up with the key s13 + "_Q1_S" or s13 + "_M1_T", depending on S7.
        /// </summary>
        public int getJ38()//处理条件计算与获取容积效率
        {
            if (isJ38 == 1)
                return 1;
            else
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string media = GlobalConst.getMediaName(s13);
                string tempString = "";
                double ol = 0, m = 0;
                double aa = 0;
                double tm = 0, bb = 0;
                string strtemp = "";
                //1450rpm的吸气容积
                strtemp = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
                double Vt = Double.Parse(GlobalConst.checkDouble(strtemp));
                double tp = 0, tq = 0;


                // For S7 'N', tm is divided by m × (suction enthalpy − saturated liquid enthalpy
                // at S5) / 3600. The efficiency is the ratio of the table value to that computed
                // figure.
                if (s7 == 'N')  //此时进口是过冷液态
                {


                    tempString = s13 + "_Q1_S";
                    ol = rp.Volume(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
                    m = Vt / ol;
                    tp = rp.Enthalpy(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
                    tq = rp.Enthalpy(media, "Tliq", "SI", S5 + 273.15);
                    aa = m / 3600f * (tp - tq);
                    strtemp = xmlReader.getProductAttribute(productType + "/Product", s1, tempString);
                    tm = MathForSELNEZO.getSW5LQ1P1(strtemp, S10, S5);
                    J38 = tm / aa;
                }
                else            //此时进口是过热气态
                {
                    // Otherwise the table is evaluated at (S10, S3), and tm is divided by m alone.
                    tempString = s13 + "_M1_T";
                    ol = rp.Volume(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
                    m = Vt / ol;
                    strtemp = xmlReader.getProductAttribute(productType + "/Product", s1, tempString);
                    tm = MathForSELNEZO.getSW5LQ1P1(strtemp, S10, S3); //过热气态一次回路时，由于横坐标是压力，所以不需要温度参数
                    J38 = tm / m;
                }
                isJ38 = 1;
                return 1;
            }
        }
        /// <summary>
        /// 新增函数，不删除了，因为一次回路、亚/过冷液态的容积效率切换到这个函数求解，也就是不再向下传参进口温度，而是冷凝温度-5下的液态
        /// </summary>
        /// <returns></returns>
        public int getJ38_V1()//处理条件计算与获取容积效率
        {
            if (isJ38 == 1)
                return 1;
            else
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string media = GlobalConst.getMediaName(s13);
                string tempString = "";

                double tr = 0, ts = 0;
                if (s7 == 'N')  //此时进口是过冷液态
                {
                    tr = J3;
                    tempString = s13 + "_Q1_S";
                    ts = S5;
                }
                else
                {
                    tr = S3;
                    tempString = s13 + "_Q1_T";
                    ts = S3;   //这里要千万注意，insidepolytop这个函数存在有横坐标为0的点，则模糊匹配结果不准的问题
                }

                double px = 0;
                String strP1 = xmlReader.getProductAttribute(productType + "/Product", s1, tempString);
                px = MathForSELNEZO.getSW5LQ1P1(strP1, S10, ts);
                //读取理论吸气比容
                string strvt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
                double Vt = Double.Parse(GlobalConst.checkDouble(strvt));


                double ol = rp.Volume(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
                double m = Vt / ol;
                double tP = rp.Enthalpy(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10); //吸气焓值

                // The liquid-side enthalpy is taken at S5 − 5 and J3 for S7 'N', and otherwise at
                // 298.15 K (25 °C) and S3. The result is px / (m × (tP − tQ) / 3600).
                double tQ = 0;
                if (s7 == 'N')  //此时进口是过冷液态
                {
                    tQ = rp.Enthalpy(media, "TP", "SI", S5 - 5 + 273.15, tr / 10);
                }
                else //此时进口是过热气态
                {
                    tQ = rp.Enthalpy(media, "TP", "SI", 298.15, tr / 10);//默认冷凝器出口焓值25℃
                }


                double aa = m / 3600f * (tP - tQ);

                J38 = px / aa;
                isJ38 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Looks up the power table for the refrigerant: key s13 + "_P1_S" evaluated at (S10, S5)
        /// when S7 is 'N', otherwise key s13 + "_P1_T" evaluated at (S10, S3). Both getJ39 and
        /// getJ41 use this value.
        /// </summary>
        private double getP01()
        {
            string tempString = "";
            double tl = 0, tk = 0;
            if (s7 == 'N')  //此时进口是过冷液态
            {
                tl = J3;
                tempString = s13 + "_P1_S";
                tk = S5;
            }
            else
            {
                tl = S3;
                tempString = s13 + "_P1_T";
                tk = S3;   //这里要千万注意，insidepolytop这个函数存在有横坐标为0的点，则模糊匹配结果不准的问题
            }

            double tm = 0;
            String strP1 = xmlReader.getProductAttribute(productType + "/Product", s1, tempString);
            tm = MathForSELNEZO.getSW5LQ1P1(strP1, S10, tk);
            return tm;
        }

        /// <summary>
        /// Efficiency as a fraction: the isentropic power of the actual mass flow (Vt / suction
        /// volume × J38), taken from suction at S10 + 10 K to pressure P1, divided by the table
        /// power from getP01. Inside this method, S1 is a local entropy value and hides the S1
        /// model property.
        /// </summary>
        public int getJ39()
        {
            if (isJ39 == 1)
                return 1;
            else
            {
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
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                String media = GlobalConst.getMediaName(s13);
                double P = getP01();
                double P1 = 0;
                if (s7 == 'N')
                {
                    P1 = J3;
                }
                else
                {
                    P1 = S3;
                }

                double S1 = rp.Entropy(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
                double tT = rp.Temperature(media, "PS", "SI", P1 / 10, S1);
                double H1 = rp.Enthalpy(media, "TP", "SI", tT, P1 / 10);
                double H0 = rp.Enthalpy(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
                string temps = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
                double Vt = Double.Parse(GlobalConst.checkDouble(temps));



                double xV = rp.Volume(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
                double tt = Vt / xV * J38;
                double tc = (H1 - H0) * tt / 3600;
                J39 = tc / P;
                isJ39 = 1;
                return 1;
            }

        }
        /// <summary>
        /// Polytropic-type exponent from temperature and pressure ratios. Example: S5 = 40, S10 =
        /// 0, S8 = 10 and a pressure ratio of 10 give ln(313.15 / 283.15) / ln 10 ≈ 0.0437, so J40
        /// ≈ 1 / 0.9563 ≈ 1.046.
        /// </summary>
        public int getJ40()//压缩机绝热指数
        {
            if (isJ40 == 1)
                return 1;
            else
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                // A result of infinity or NaN is possible here. The natural log of the pressure
                // ratio is zero when the discharge pressure equals J4. When S7 is not 'N', the
                // discharge pressure is taken from S3.
                J40 = 1 / (1 - Math.Log((S5 + 273.15) / (S10 + S8 + 273.15)) / Math.Log((s7 == 'N' ? J3 : S3) / J4));
                isJ40 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Current is read from the s13 + "_J41M" table as a function of the table power getP01. It
        /// is then scaled to frequency S19: × 400 / S19 when S18 is 50, with an extra × 1.1499 when
        /// S18 is 60; any other S18 leaves it unscaled. Example: 100 at S19 = 380 and S18 = 50
        /// gives 105.26.
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1)
                return 1;
            else
            {
                double tempD = getP01();
                String temps2 = s13 + "_J41M";
                String temps = xmlReader.getProductAttribute(productType + "/Product", s1, temps2);
                J41 = MathForSELNEZO.getSPTJ41(temps, tempD);
                if (S18 == 50)
                    J41 = J41 * 400 / S19;
                else if (S18 == 60)
                    J41 = J41 * 400 / S19 * 1.1499;
                isJ41 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Reads the "NH_J42" table at (S10, S4). When S7 is 'Y', values of 75 or less are raised
        /// to 75.
        /// </summary>
        public int getJ42()
        {
            if (isJ42 == 1)
                return 1;
            else
            {
                String temps2 = "NH_J42";
                String temps = xmlReader.getProductAttribute(productType + "/Product", s1, temps2);
                J42 = MathForSELNEZO.getSPTJ42(temps, S10, S4);
                if (S7 == 'Y')
                {
                    if (J42 <= 75)
                        J42 = 75;
                }
                isJ42 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Copies S4. The first call returns J80 itself, and later calls before a reset return 1;
        /// getAllOutIndexs ignores the return value.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1)
                return 1;
            else
            {
                J80 = S4;
                isJ80 = 1;
                return J80;
            }
        }
        /// <summary>
        /// Sum of s10 and s8, using the possibly updated s8. isLimited does not zero this output.
        /// </summary>
        public int getJ43()
        {
            if (isJ43 == 1)
                return 1;
            else
            {
                J43 = s10 + s8;
                isJ43 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Interpolates between S21 and S4 by the fraction S22. Example: S21 = 30, S4 = 80 and S22
        /// = 0.4 give 0.4 × 50 + 30 = 50.
        /// </summary>
        public double getJ44()
        {
            if (isJ44 == 1)
                return 1;
            else
            {
                J44 = S22 * (S4 - S21) + S21;
                isJ44 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Computes (enthalpy at J44 − enthalpy at S21) × J6 / 3600, both at evaporating pressure
        /// J4, so J44 must be known first.
        /// </summary>
        public double getJ45()
        {
            if (isJ45 == 1)
                return 1;
            else
            {
                if (isJ44 == 0)
                    getJ44();
                if (isJ4 == 0)
                    getJ4();
                if (isJ6 == 0)
                    getJ6();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string media = GlobalConst.getMediaName(s13);
                double h1 = 0, h2 = 0;

                h1 = rp.Enthalpy(media, "TP", "SI", S21 + 273.15, J4 / 10);
                h2 = rp.Enthalpy(media, "TP", "SI", J44 + 273.15, J4 / 10);
                J45 = (h2 - h1) * J6 / 3600;

                isJ45 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Removes the per-kilogram heat J45 × 3600 / J6 from the enthalpy at S4 and S3, then
        /// converts the result back to a temperature at S3, in °C. If J6 is 0, the division yields
        /// infinity before refprop is called.
        /// </summary>
        public double getJ46()
        {
            if (isJ46 == 1)
                return 1;
            else
            {
                if (isJ45 == 0)
                    getJ45();
                if (isJ6 == 0)
                    getJ6();
                dorefprop.refprop rp = new dorefprop.refprop();
                rp.mainDirectory = refpropMainDic;
                string media = GlobalConst.getMediaName(s13);
                double h1 = 0, h2 = 0;
                h1 = rp.Enthalpy(media, "TP", "SI", S4 + 273.15, S3 / 10);
                h2 = h1 - J45 * 3600 / J6;
                J46 = rp.Temperature(media, "PH", "SI", S3 / 10, h2) - 273.15;
                isJ46 = 1;
                return 1;
            }

        }
        /// <summary>
        /// Copies S5. The return value follows the same pattern as getJ80.
        /// </summary>
        public double getJ81()
        {
            if (isJ81 == 1)
                return 1;
            else
            {
                J81 = S5;
                isJ81 = 1;
                return J81;
            }
        }
        /// <summary>
        /// Copies S6; same return pattern as getJ80.
        /// </summary>
        public double getJ82()
        {
            if (isJ82 == 1)
                return 1;
            else
            {
                J82 = S6;
                isJ82 = 1;
                return J82;
            }
        }
        /// <summary>
        /// Copies S8 after any update made by getAllOutIndexs; same return pattern as getJ80.
        /// </summary>
        public double getJ83()
        {
            if (isJ83 == 1)
                return 1;
            else
            {
                J83 = S8;
                isJ83 = 1;
                return J83;
            }
        }
        /// <summary>
        /// Copies S9; same return pattern as getJ80.
        /// </summary>
        public double getJ84()
        {
            if (isJ84 == 1)
                return 1;
            else
            {
                J84 = S9;
                isJ84 = 1;
                return J84;
            }
        }
        /// <summary>
        /// Copies S10; same return pattern as getJ80.
        /// </summary>
        public double getJ85()
        {
            if (isJ85 == 1)
                return 1;
            else
            {
                J85 = S10;
                isJ85 = 1;
                return J85;
            }
        }
        /// <summary>
        /// Copies S11; same return pattern as getJ80.
        /// </summary>
        public double getJ86()
        {
            if (isJ86 == 1)
                return 1;
            else
            {
                J86 = S11;
                isJ86 = 1;
                return J86;
            }
        }
        /// <summary>
        /// Copies s14 and always returns 1.
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1)
                return 1;
            else
            {
                J87 = s14;
                isJ87 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Copies s15 and always returns 1.
        /// </summary>
        public int getJ88()
        {
            if (isJ88 == 1)
                return 1;
            else
            {
                J88 = s15;
                isJ88 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Copies the input s3, not the computed J3. It is converted with the same "101" code as J3
        /// and J4.
        /// </summary>
        public int getJ89()
        {
            if (isJ89 == 1)
                return 1;
            else
            {
                J89 = s3;
                isJ89 = 1;
                return 1;
            }
        }
    }
}
