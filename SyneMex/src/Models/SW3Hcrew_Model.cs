/*
 * Computes the performance outputs of one screw-compressor selection from the S inputs, per-model
 * attributes read from an XML product file, and refrigerant properties from refprop objects. Each
 * J output has a getJn method that returns at once when its isJn flag is set; otherwise it calls
 * the getters it depends on, stores Jn and sets the flag, so the getters form a cached dependency
 * graph that can be entered in any order within one run. getAllOutIndexs clears every flag and
 * swaps S5 and S10 for display temperatures. It then drives the getters, restores the inputs,
 * checks limits with isLimited, and finally converts units and rounds. Getters that read product
 * attributes need xmlReader, which only the path constructor sets.
 */
using System;
using SyneMex.Common;
using System.Collections.Generic;

namespace SyneMex.Models
{
    /// <summary>
    /// SW3H模型
    /// 
    /// </summary>
    public class SW3Hcrew_Model
    {
        /// <summary>
        /// Product key for every XML lookup below /root/Products, and the producttype value in the
        /// JSON text; being static and fixed, it is the same for every instance.
        /// </summary>
        private static String productType = "SW3Hcrew"; //产品型号名称
        private String strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Product data source, set only by the path constructor; getters read per-model attributes
        /// from it such as Vt, vi9, krif, sez, k and the curve strings keyed by S13.
        /// </summary>
        private xmlFileReader xmlReader;

        /// <summary>
        /// iRound (1 place) is used for most outputs at the end of getAllOutIndexs; iRound2 (2
        /// places) is used for J3, J4, J7, J8, J19, J32, J33, J36, J40–J42, J80–J88, t2c, Jetav and
        /// Jetae.
        /// </summary>
        private int iRound = 1;//保留小数的个数
        private int iRound2 = 2;//保留小数的个数
        /// <summary>
        /// Only the value 1 has an effect: it makes getAllOutIndexs pass a fixed set of outputs
        /// through GlobalConst.translateUnitOption before rounding; any other value leaves them as
        /// computed.
        /// </summary>
        public int iUnitOption;//单位选项

        /// <summary>
        /// 是否有错误产生
        /// </summary>
        public int kError = 0;

        /// <summary>
        /// Warning texts in six languages, one per field; isLimited empties all six on each call
        /// and appends one newline-terminated line per check that applies, so the same findings
        /// appear in every language.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        /// <summary>
        /// Backing fields of the S inputs. In the code below, S1 is the model key for XML lookups
        /// and S13 selects the refrigerant through GlobalConst.getMediaName. S5 and S10 are the
        /// Celsius temperatures from which J3 and J4 are taken. S7 switches the economizer path,
        /// and S20 equal to 1 turns on the display-temperature conversion.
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
        private double s16;
        private char s17;
        private int s18;
        private int s19;
        private int s20;

        /// <summary>
        /// Roles seen in the getters: S8 is added to S10 as suction superheat, S6 is subtracted
        /// from J10 as liquid subcooling, S14 and S15 are added to economizer temperatures, and S16
        /// is the discharge limit when S17 is not 'A'. S18 is compared with 50 and 60, S19 divides
        /// currents, S3 picks the part-load factors, and S2 is copied to J13 and J14.
        /// </summary>
        public string S1 { get { return s1; } set { s1 = value; } }
        public int S2 { get { return s2; } set { s2 = value; } }
        public int S3 { get { return s3; } set { s3 = value; } }
        public double S4 { get { return s4; } set { s4 = value; } }
        public double S5 { get { return s5; } set { s5 = value; } }
        public double S6 { get { return s6; } set { s6 = value; } }
        public char S7 { get { return s7; } set { s7 = value; } }
        public double S8 { get { return s8; } set { s8 = value; } }
        public double S9 { get { return s9; } set { s9 = value; } }
        public double S10 { get { return s10; } set { s10 = value; } }
        public double S11 { get { return s11; } set { s11 = value; } }
        public double S12 { get { return s12; } set { s12 = value; } }
        public string S13 { get { return s13; } set { s13 = value; } }
        public double S14 { get { return s14; } set { s14 = value; } }
        public double S15 { get { return s15; } set { s15 = value; } }
        public double S16 { get { return s16; } set { s16 = value; } }
        public char S17 { get { return s17; } set { s17 = value; } }
        public int S18 { get { return s18; } set { s18 = value; } }
        public int S19 { get { return s19; } set { s19 = value; } }
        public int S20 { get { return s20; } set { s20 = value; } }

        /// <summary>
        /// Outputs, each written by its getJn. J30 and J31 are never computed here, so they hold
        /// whatever the caller assigned; J18 divides by their product, and with either left at 0
        /// the double division gives infinity rather than an exception.
        /// </summary>
        public double J1 { get; set; }
        public double J01 { get; set; }
        public double J2 { get; set; }
        public double J3 { get; set; }
        public double J4 { get; set; }
        public double J5 { get; set; }
        public double J6 { get; set; }
        public double J7 { get; set; }
        public double J8 { get; set; }
        public double J9 { get; set; }
        public double J10 { get; set; }
        public double J11 { get; set; }
        public double J12 { get; set; }
        public int J13 { get; set; }
        public int J14 { get; set; }
        public int J15 { get; set; }
        public double J16 { get; set; }
        public double J17 { get; set; }
        public double J18 { get; set; }
        public double J19 { get; set; }
        public double J20 { get; set; }
        public double J21 { get; set; }
        public double J22 { get; set; }
        public double J23 { get; set; }
        public double J24 { get; set; }
        public double J25 { get; set; }
        public double J26 { get; set; }
        public double J27 { get; set; }
        public double J28 { get; set; }
        public double J29 { get; set; }
        public double J30 { get; set; }
        public double J31 { get; set; }
        public double J32 { get; set; }
        public double J33 { get; set; }
        public double J34 { get; set; }
        public double J35 { get; set; }
        public double J36 { get; set; }
        public double J37 { get; set; }
        public double J38 { get; set; }
        public double J39 { get; set; }
        public double J40 { get; set; }
        public double J41 { get; set; }
        public double J42 { get; set; }
        public double J80 { get; set; }
        public double J81 { get; set; }
        public double J82 { get; set; }
        public double J83 { get; set; }
        public double J84 { get; set; }
        public double J85 { get; set; }
        public double J86 { get; set; }
        public double J87 { get; set; }
        public double J88 { get; set; }
        public double J1iso { get; set; }
        public double Jetae { get; set; }
        public double t2c { get; set; }
        public double Jetav { get; set; }
        public double Jk { get; set; }
        public double J22_rated { get; set; }

        //这些变量用来判断是否已经赋过值了
        int isJ1 = 0;
        /// <summary>
        /// Flag value 0 means the matching J value has not been computed in the current run and 1
        /// means it has. Every getter tests its own flag first and sets it last, so each value is
        /// computed at most once per run however many getters request it.
        /// </summary>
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
        //完

        public SW3Hcrew_Model() { }
        /// <summary>
        /// Loads the product XML once; an exception from the reader is rethrown, so a bad path
        /// fails construction instead of leaving a half-built model.
        /// </summary>
        public SW3Hcrew_Model(String filePath)
        {
            try
            {
                xmlReader = new SyneMex.Common.xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Directory copied into the mainDirectory of every refprop object the getters create; it
        /// is assigned at the start of getAllOutIndexs.
        /// </summary>
        private String refpropMainDic;

        /// <summary>
        /// 获取全部的输出 
        /// </summary>
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>1表示没有发生异常</returns>
        public int getAllOutIndexs(String refpropMD)
        {
            // Stored before any getter runs, because each getter builds its own refprop object
            // from this directory.
            refpropMainDic = refpropMD;
            //把全部的变量置为未赋值状态
            isJ1 = 0;
            // Clearing every flag makes this run recompute all outputs from the current inputs;
            // without it, values cached by a previous run would be returned unchanged.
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

            // The caller's S5 and S10 are saved because the calculation runs on display
            // temperatures written into S5 and S10, and the originals are put back before J80–J88
            // copy them and before isLimited tests the envelope.
            double S5temp, S10temp;
            String productID;
            bool isValidate = true;
            S5temp = S5;
            S10temp = S10;
            // Serial code sent as SELETEDSERIALCODE in the JSON text.
            productID = "SW3H";
            if (productType == "SRCGScrew")
            {
                productID = "SRC-G";
            }
            // Builds a JSON text from the inputs plus fixed fields by string concatenation, each
            // value going through its default string conversion, and writes it to the console; the
            // calculation below does not read it.
            String jsonData = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"APP_USER;APP_SERVICE\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\"" + S1 + "\",\"s2\":\"" + S2 + "\",\"s3\":\"" + S3 + "\",\"s4\":\"" + S4 + "\",\"s5\":\"" + S5 + "\",\"s6\":\"" + S6 + "\",\"s7\":\"" + S7 + "\",\"s8\":\"" + S8 + "\",\"s9\":\"" + S9 + "\",\"s10\":\"" + S10 + "\",\"s11\":\"" + S11 + "\",\"s12\":\"" + S12 + "\",\"s13\":\"" + S13 + "\",\"s14\":\"" + S14 + "\",\"s15\":\"" + S15 + "\",\"s16\":\"" + S16 + "\",\"s17\":\"" + S17 + "\",\"s18\":\"" + S18 + "\",\"s19\":\"" + S19 + "\",\"s20\":\"" + S20 + "\",\"j30\":\"" + J30 + "\",\"j31\":\"" + J31 + "\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"" + productType + "\",\"SELETEDSERIALCODE\":\"" + productID + "\"}";
            Console.WriteLine(jsonData);

            // S5 must be replaced before getS10Show runs, since getS10Show computes and caches J3
            // and J10 from S5; the cached J3 and J10 therefore belong to the display S5 for the
            // rest of the run. With S20 other than 1 both calls return the inputs unchanged.
            S5 = getS5Show();
            S10 = getS10Show();

            // Each getter pulls its own prerequisites, so this list mainly fixes which outputs get
            // filled. For example, getJ1 first triggers J3, J4, J6 (through J24, J22 and J38), J8
            // and J9, J32, J39 and J40. getJ1, getJ5 and getJ29 request the economizer values J8
            // and J9 whatever S7 holds.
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

            // Only an S7 of exactly 'Y' requests this group. J8, J9 and J32 are usually cached by
            // then through getJ1, but J33–J37 are written only here, so for other S7 values they
            // keep whatever they held before.
            if (S7 == 'Y')//带节能器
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
            //完
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();

            //国际单位路径
            S5 = S5temp;
            S10 = S10temp;
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            //判断各项与模型数值
            isLimited();
            //单位转换
            if (iUnitOption == 1)
            {
                // Conversion runs after isLimited and before rounding, so limit thresholds apply
                // to computed values and rounding applies to converted ones. Every call uses
                // direction 0 and a category string; outputs that share a string share a
                // conversion, for example J3, J4, J19, J32, J80 and J86 all use "101".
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

            //保留小数位数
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
            J38 = Math.Round(J38 * 100, 1);
            J39 = Math.Round(J39 * 100, 1);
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



            // The return is always 1; failures surface as exceptions from refprop or number
            // parsing, and out-of-range results are reported through kError and the tip texts.
            return 1;
        }
        /// <summary>
        /// 判断其使用限制 
        /// </summary>
        public void isLimited()
        {
            // Only the envelope check and the discharge-temperature check set this to 1. The
            // pressure-difference, oil-temperature and current checks add their tips only while it
            // is still 0, and at the end a value of 1 zeroes the outputs and sets kError.
            int isElegle = 0;//是否在使用界限之内
            // kError and all six texts are reset so that each call reports only its own findings.
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            // Operating envelope for model S1 with refrigerant S13; a null list skips the envelope
            // test completely.
            List<Common.Vector> limitedList = GlobalConst.getVector(xmlReader, productType, "Chinese", S13, S1);
            if (limitedList != null)
            {
                PolygonHelper polyHelper = new PolygonHelper(limitedList);
                // The point is built as (S10, S5), so the polygon's first coordinate is matched
                // against S10 and the second against S5, both restored to the caller's values at
                // this stage.
                Boolean isIn = polyHelper.insidePolygon(new Common.Vector(S10, S5));
                if (!isIn)
                {
                    isElegle = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";


                }
            }
            // Tests the capped J2, not J01. With S17 'A' the cap is 80, so J2 never exceeds 100
            // and this check never fires; otherwise it fires only when both S16 and J01 exceed
            // 100.
            if (J2 > 100)
            {
                isElegle = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }
            // Compares pressures on the ×10 scale used for J3 and J4; for example J3 12.0 and J4
            // 8.0 differ by 4, so the lubrication tip is added unless a hard limit was already
            // hit.
            if (Math.Abs(J3 - J4) < 5)
            {
                if (isElegle == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }
            // J18 is compared before unit conversion, so 20 applies to the unconverted value.
            if (J18 < 20)
            {
                if (isElegle == 0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            //相对电流检查
            try
            {

                // Reads the TechnicalData attributes of model S1. The first non-empty value whose
                // key contains argum6 (argum7 for SS5Crew) is used, and the loop breaks after it
                // whether parsing worked or not. Any exception from the lookup or parsing is
                // swallowed, so a missing or malformed entry only skips the current check.
                Dictionary<String, String> keyvalue_argums = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", S1, "TechnicalData", "Chinese");
                String argum_str = "";
                double maxDianL = 0;
                foreach (KeyValuePair<String, string> tempkeyvalue in keyvalue_argums)
                {
                    if (tempkeyvalue.Value != "")
                    {
                        argum_str = tempkeyvalue.Value;
                        if (tempkeyvalue.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || tempkeyvalue.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        {
                            // Takes the second ';'-separated field up to its first '['. For
                            // example "36.5[A]" yields "36.5", which passes through
                            // translateToEurope before parsing; a field without '[' makes
                            // Substring throw, and the catch below skips the check.
                            String powerStr = argum_str.Split(';')[1];
                            String dstr = "";
                            try
                            {
                                dstr = powerStr.Substring(0, powerStr.IndexOf("["));

                                dstr = GlobalConst.translateToEurope(dstr);
                                maxDianL = double.Parse(dstr);

                                //根据功率调节相对电流值
                                double maxDian = maxDianL;

                                // Reference voltage for regular models; the branch below replaces
                                // it with 380 for the large models.
                                double testDian = 400;

                                // Models whose S1 contains 30000, 35000 or 40000 use 380 as
                                // reference. At 50 Hz with S19 of 380 or 400 the listed current is
                                // kept; other voltages scale by 380/S19, so 100 at S19 220 becomes
                                // round(100·380/220) = 173.
                                if (S1.IndexOf("30000") > -1 || S1.IndexOf("35000") > -1 || S1.IndexOf("40000") > -1)
                                {
                                    testDian = 380;
                                    if (S18 == 50)// 电源频率为50HZ
                                    {

                                        if (S19 == 380 || S19 == 400)
                                        {
                                            maxDian = maxDianL;
                                        }
                                        else
                                        {
                                            maxDian = Math.Round((maxDianL * testDian / S19), 0);
                                        }
                                    }
                                    else
                                    {
                                        // At any frequency other than 50 the scaled value is also
                                        // multiplied by 1.1499: 100 at S19 460 gives
                                        // round(100·380/460·1.1499) = 95.
                                        maxDian = Math.Round((maxDianL * testDian / S19 * 1.1499), 0);
                                    }
                                }
                                else //如果是常规机型
                                {
                                    // Regular models always scale by 400/S19: at 50 Hz, 100 at S19
                                    // 380 becomes round(100·400/380) = 105.
                                    if (S18 == 50)// 电源频率为50HZ
                                    {
                                        maxDian = Math.Round((maxDianL * testDian / S19), 0);
                                    }
                                    else//电源频率是60HZ
                                    {
                                        maxDian = Math.Round((maxDianL * testDian / S19 * 1.1499), 0);
                                    }
                                }

                                // J42 is compared unconverted and unrounded, and its tip is
                                // suppressed once a hard limit has set isElegle.
                                if (J42 > maxDian)
                                {
                                    if (isElegle == 0)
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
                            break;
                        }
                    }
                }


            }
            catch (Exception)
            {
            }

            // J10 is set to 76 rather than 0. J13–J15, J17, J18, J30, J31, J34, J35, J41 and
            // J80–J88 keep their computed values.
            if (isElegle == 1)//如果超过界限值，则输出清零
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
                J36 = 0;
                J37 = 0;
                J38 = 0;
                J39 = 0;
                J40 = 0;
                J42 = 0;
            }

        }
        /// <summary> 
        /// 获取显示的蒸发温度 
        ///  
        /// </summary>
        /// <returns> 根据过热度计算后的蒸发温度 </returns>
        /// 
        private double getS5Show()
        {
            // With S20 equal to 1, the saturated-vapour and saturated-liquid pressures at S5 are
            // averaged, and S5 becomes the vapour-saturation temperature at that mean pressure.
            // For example, 1.0 and 1.2 give 1.1. Any other S20 returns S5 unchanged.
            double tempS5 = S5;
            if (S20 == 1)
            {
                //创建对象
                dorefprop.refprop RP = new dorefprop.refprop();
                RP.mainDirectory = refpropMainDic;
                //制冷剂的名称
                String mediaName = GlobalConst.getMediaName(S13);
                double pvap = RP.Pressure(mediaName, "Tvap", "SI", tempS5 + 273.15);
                double pliq = RP.Pressure(mediaName, "Tliq", "SI", tempS5 + 273.15);
                double pmid = (pvap + pliq) / 2f;
                tempS5 = RP.Temperature(mediaName, "Pvap", "SI", pmid) - 273.15;
            }
            return tempS5;
        }
        /// <summary> 
        /// 获取显示的饱和温度 
        ///  
        /// </summary>
        /// <returns> 根据过热度计算后的饱和温度 </returns>
        /// 
        private double getS10Show()
        {
            // Requests J3 and J10 from the S5 current at call time; because getAllOutIndexs
            // replaces S5 first, these cached values follow the display S5.
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ10 == 0)
            {
                getJ10();
            }
            double tempS10 = S10;
            if (S20 == 1)
            {
                //创建对象
                dorefprop.refprop RP = new dorefprop.refprop();
                RP.mainDirectory = refpropMainDic;
                double ibw1;
                double iad;
                String mediaName = GlobalConst.getMediaName(S13);
                double pvap = RP.Pressure(mediaName, "Tvap", "SI", tempS10 + 273.15);
                double pliq = RP.Pressure(mediaName, "Tliq", "SI", tempS10 + 273.15);

                double hvap = RP.Enthalpy(mediaName, "Tvap", "SI", tempS10 + 273.15);
                double hliq = RP.Enthalpy(mediaName, "Tliq", "SI", tempS10 + 273.15);
                double hcon = 0;
                // hcon is the liquid leaving the condenser: saturated liquid at J3/10 when S6 is
                // 0, or S6 below J10 at J3/10 when S6 is positive; a negative S6 leaves it at 0.
                if (S6 == 0)
                {
                    hcon = RP.Enthalpy(mediaName, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    hcon = RP.Enthalpy(mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);
                }
                // Moves from pvap toward pliq by the fraction (hvap − hcon)/(hvap − hliq) of half
                // the pressure gap. With fraction 0.8, pvap 1.0 and pliq 1.2 this gives 1.0 +
                // 0.8·0.1 = 1.08, and the vapour-saturation temperature there becomes the display
                // S10.
                ibw1 = (hvap - hcon) / (hvap - hliq) * (pliq - pvap) / 2f + pvap;
                iad = RP.Temperature(mediaName, "Pvap", "SI", ibw1);
                tempS10 = iad - 273.15;
            }
            return tempS10;
        }

        /// <summary>
        /// J1压缩机轴功率 
        /// </summary>
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>功率kW</returns>
        public int getJ1()
        {
            // Shaft power. The prerequisite calls fill J3, J4, J6, J8, J9, J32, J39 and J40 for
            // every S7, so the economizer bisection in getJ9 runs even when no economizer is
            // selected.
            if (isJ1 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ6 == 0)
            {
                getJ6();
            }
            if (isJ8 == 0)
            {
                getJ8();
            }
            if (isJ9 == 0)
            {
                getJ9();
            }
            if (isJ32 == 0)
            {
                getJ32();
            }
            if (isJ39 == 0)
            {
                getJ39();
            }
            if (isJ40 == 0)
            {
                getJ40();
            }
            String strVV = "";
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);
            double H1 = 0;
            double H4 = 0;
            double h4p = 0;
            double H2 = 0;
            double H3 = 0;
            // These locals hide the properties S1, S2 and S3 inside this method: S1 here is an
            // entropy, and the model code has to be read as this.S1.
            double S1 = 0;
            double S2 = 0;
            double S3 = 0;
            double vi9;

            // vi9 is a per-model XML attribute; checkDouble is applied to the text before
            // Double.Parse.
            strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "vi9");
            vi9 = Double.Parse(GlobalConst.checkDouble(strVV));

            // Only 'N' takes this single-stage branch; any other S7 value, not just 'Y', takes the
            // economizer branch below.
            if (this.S7 == 'N')//不带能量器
            {

                if (this.S8 > 0)//如果设置了吸气过热
                {
                    // Suction state is S8 above S10 at J4/10 when S8 is positive; zero or negative
                    // S8 falls back to saturated vapour at S10.
                    H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    S1 = RP.Entropy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    // h4p here holds the temperature reached by isentropic compression to J3/10,
                    // and it is used only to look up the isentropic outlet enthalpy H2.
                    h4p = RP.Temperature(RP_mediaName, "PS", "SI", J3 / 10, S1);
                    H2 = RP.Enthalpy(RP_mediaName, "TP", "SI", h4p, J3 / 10);
                }
                else//没设置吸气过热，那么默认为饱和蒸发状态
                {
                    H1 = RP.Enthalpy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
                    S1 = RP.Entropy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
                    h4p = RP.Temperature(RP_mediaName, "PS", "SI", J3 / 10, S1);
                    H2 = RP.Enthalpy(RP_mediaName, "TP", "SI", h4p, J3 / 10);
                }

                // Isentropic enthalpy rise times J6, divided by efficiency J39 and by 3600: a rise
                // of 40 with J6 3600 and J39 0.8 gives 40·3600/0.8/3600 = 50.
                this.J1 = (H2 - H1) * this.J6 / this.J39 / 3600;
            }
            else//带节能器
            {
                if (this.S8 > 0)  //设置了吸气过热
                {
                    H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    S1 = RP.Entropy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else//没设置吸气过热，那么默认为饱和蒸发状态
                {
                    H1 = RP.Enthalpy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
                    S1 = RP.Entropy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
                }

                double P4 = J4 * Math.Pow(vi9, J40);
                double H41;

                //等熵压缩到补气压力时的焓值
                H41 = RP.Enthalpy(RP_mediaName, "PS", "SI", J32 / 10, S1);


                // The isentropic rise divided by J39 gives the actual first-stage outlet; for
                // example H1 400, H41 430 and J39 0.75 give 440.
                h4p = (H41 - H1) / (J39 + 0) + H1;//第一段压缩后的实际焓值


                // Injected vapour is saturated at J8 when S14 is 0, or S14 above J8 at J32/10 when
                // S14 is positive; a negative S14 leaves H3 at 0.
                if (this.S14 == 0)//没设置节能过热
                {
                    H3 = RP.Enthalpy(RP_mediaName, "Tvap", "SI", J8 + 273.15);

                }

                else if (this.S14 > 0)//设置了节能过热
                {
                    H3 = RP.Enthalpy(RP_mediaName, "TP", "SI", J8 + S14 + 273.15, J32 / 10);
                }

                //混合焓值
                double Hmix = (H3 * J9 + H41 * J6) / (J9 + J6);

                //混合压力
                S3 = (J32 * J9 + P4 * J6) / (J6 + J9) / 10;

                //第二段压缩
                S2 = RP.Entropy(RP_mediaName, "PH", "SI", J32 / 10, Hmix);
                // Hmix is the mass-weighted mix of injected vapour H3 on J9 and isentropic
                // first-stage outlet H41 on J6. H3 400 on 1 and H41 430 on 3 give 422.5. The mix
                // is then compressed isentropically from J32/10 to J3/10, and J39 turns that into
                // the actual outlet H2.
                H4 = RP.Enthalpy(RP_mediaName, "PS", "SI", J3 / 10, S2);
                H2 = (H4 - Hmix) / (J39 + 0) + Hmix;

                // Total power is the first-stage work on J6 plus the second-stage work on J6 + J9,
                // each divided by 3600; the efficiency is already inside h4p and H2, so the sum is
                // not divided by J39 again.
                this.J1 = (h4p - H1) * this.J6 / 3600 + (H2 - Hmix) * (this.J6 + this.J9) / 3600;
            }



            isJ1 = 1;
            return 1;
        }

        /// <summary>
        /// J01排气温度计算  
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>J01计算当前的排气温度</returns>
        public int getJ01()
        {
            // Unlimited discharge temperature in Celsius; getJ2 and getJ29 both build on it.
            if (isJ01 == 1)
            {
                return 1;
            }

            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;

            String RP_mediaName = GlobalConst.getMediaName(S13);

            double H1 = 0;
            double S1 = 0;
            double H1p1 = 0;
            double H1p = 0;
            double TH1p = 0;
            // Single-stage case: outlet enthalpy is H1 plus the isentropic rise divided by J39,
            // and J01 is the temperature at J3/10 with that enthalpy.
            if (this.S7 == 'N')//不带能量器
            {
                if (isJ3 == 0)
                {
                    getJ3();
                }
                if (isJ4 == 0)
                {
                    getJ4();
                }
                if (isJ39 == 0)
                {
                    getJ39();
                }
                //不带节能器的情况则计算
                if (this.S8 > 0)//如果设置了吸气过热
                {
                    H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    S1 = RP.Entropy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else//没设置吸气过热，那么默认为饱和蒸发状态
                {
                    H1 = RP.Enthalpy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
                    S1 = RP.Entropy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
                }

                H1p1 = RP.Enthalpy(RP_mediaName, "PS", "SI", J3 / 10, S1);
                H1p = (H1p1 - H1) / J39 + H1;
                this.J01 = RP.Temperature(RP_mediaName, "PH", "SI", J3 / 10, H1p) - 273.15;
            }
            else
            {
                // Economizer case uses an energy balance instead: power J1 plus capacity J5,
                // spread over J6 + J9, is added to the condenser-outlet liquid enthalpy. J1 50, J5
                // 150 and J6 + J9 3600 give a rise of 200·3600/3600 = 200. A negative S6 leaves
                // that liquid enthalpy at 0.
                if (isJ1 == 0)
                {
                    getJ1();
                }
                if (isJ3 == 0)
                {
                    getJ3();
                }
                if (isJ5 == 0)
                {
                    getJ5();
                }
                if (isJ6 == 0)
                {
                    getJ6();
                }
                if (isJ9 == 0)
                {
                    getJ9();
                }
                if (isJ10 == 0)
                {
                    getJ10();
                }
                H1p1 = 0;
                if (this.S6 == 0)
                {
                    //排气过冷度为0，取冷凝压力对应的饱和液体焓值
                    H1p1 = RP.Enthalpy(RP_mediaName, "Pliq", "SI", J3 / 10);
                }
                else if (this.S6 > 0)//有排气过冷度
                {
                    //冷凝出来的过冷状态下的温度
                    TH1p = J10 - S6 + 273.15;
                    H1p1 = RP.Enthalpy(RP_mediaName, "TP", "SI", TH1p, J3 / 10);
                }
                //由能量平衡求排气焓值
                H1p = (J1 + J5) * 3600 / (J6 + J9) + H1p1;

                this.J01 = RP.Temperature(RP_mediaName, "PH", "SI", J3 / 10, H1p) - 273.15;
            }
            isJ01 = 1;

            return 1;
        }

        /// <summary>
        /// J2限制排气温度计算 
        /// </summary>
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>根据设置的参数计算出来的排气温度</returns>
        public int getJ2()
        {
            // Caps J01 at 80 when S17 is 'A', otherwise at S16. J01 92 with 'A' gives 80, and J01
            // 70 gives 70; reaching the cap exactly also returns the cap.
            if (isJ2 == 1)
            {
                return 1;
            }
            //判断是否需要限制J2
            if (isJ01 == 0)
            {
                getJ01();
            }
            this.J2 = this.J01;
            double iao = 80;
            if (S17 == 'A')
            {
                if (this.J01 >= iao)
                {
                    this.J2 = iao;
                }
                else
                {
                    this.J2 = this.J01;
                }
            }
            else
            {
                if (this.J01 >= this.S16)
                {
                    this.J2 = this.S16;
                }
                else
                {
                    this.J2 = this.J01;
                }
            }
            isJ2 = 1;
            return 1;
        }

        /// <summary>
        /// J3冷凝压力 
        /// </summary>
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的冷凝压力</returns>
        public int getJ3()
        {
            // Saturated-vapour pressure at S5, multiplied by ten. Every refprop call that takes J3
            // divides it by 10 again, and J4 uses the same scale, so J3/J4 ratios and differences
            // stay consistent.
            if (isJ3 == 1)
            {
                return 1;
            }

            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);

            double dblTempValue = RP.Pressure(RP_mediaName, "Tvap", "SI", S5 + 273.15);

            this.J3 = dblTempValue * 10;
            isJ3 = 1;

            return 1;
        }

        /// <summary>
        /// J4蒸发压力 
        /// </summary>
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的蒸发压力</returns>
        public int getJ4()
        {
            // Same as getJ3 but from S10. getS10Show does not request J4, so J4 is first computed
            // after S10 holds its display value.
            if (isJ4 == 1)
            {
                return 1;
            }

            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);

            double dblTempValue = RP.Pressure(RP_mediaName, "Tvap", "SI", S10 + 273.15);
            this.J4 = dblTempValue * 10;
            isJ4 = 1;

            return 1;
        }
        /// <summary>
        /// J5制冷量 
        /// </summary>
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的制冷量kW</returns>
        public int getJ5()
        {
            // Capacity (H1 − H3)·J6/3600, with H1 the suction enthalpy and H3 the liquid entering
            // expansion.
            if (isJ5 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ6 == 0)
            {
                getJ6();
            }
            if (isJ8 == 0)
            {
                getJ8();
            }
            if (isJ10 == 0)
            {
                getJ10();
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);
            double H1 = 0;
            double H3 = 0;
            if (this.S8 > 0)//如果设置了吸气过热
            {
                H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
            }
            else//没设置吸气过热，那么默认为饱和蒸发状态
            {
                H1 = RP.Enthalpy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
            }

            H3 = 0;
            if (this.S6 > 0)
            {
                H3 = RP.Enthalpy(RP_mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);
            }
            else
            {
                H3 = RP.Enthalpy(RP_mediaName, "Pliq", "SI", J3 / 10);
            }
            // With an S7 of exactly 'Y', the liquid is taken at J8 + S15 and J3/10, replacing the
            // subcooling result above; getJ1 and getJ01 instead treat every value other than 'N'
            // as economizer.
            if (this.S7 == 'Y')//如果是带节能器
            {
                H3 = RP.Enthalpy(RP_mediaName, "TP", "SI", J8 + S15 + 273.15, J3 / 10);
            }
            //完

            //除以3600是因为单位不一样
            this.J5 = (H1 - H3) * this.J6 / 3600;

            isJ5 = 1;

            return 1;
        }
        /// <summary>
        /// J6吸气量计算  
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>压缩机的吸气量</returns>
        public int getJ6()
        {
            // Mass flow is the actual suction volume flow J24 divided by the specific volume at
            // suction, and J24 in turn needs J22 and J38.
            if (isJ6 == 1)
            {
                return 1;
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ24 == 0)
            {
                getJ24();
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);
            double VS = 0;
            if (this.S8 > 0)//如果设置了吸气过热
            {
                VS = RP.Volume(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
            }
            else//没设置吸气过热，那么默认为饱和蒸发状态
            {
                VS = RP.Volume(RP_mediaName, "Tvap", "SI", S10 + 273.15);
            }
            // For example J24 100 and VS 0.05 give J6 2000.
            this.J6 = this.J24 / VS;
            isJ6 = 1;

            return 1;
        }

        /// <summary>
        /// J7性能系数 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>制冷量与功率之比</returns>
        public int getJ7()
        {
            // COP J5/J1; a J1 of 0 makes the double division give infinity or NaN instead of
            // throwing.
            if (isJ7 == 1)
            {
                return 1;
            }
            if (isJ5 == 0)
            {
                getJ5();
            }
            if (isJ1 == 0)
            {
                getJ1();
            }
            this.J7 = this.J5 / this.J1;
            isJ7 = 1;
            return 1;
        }

        /// <summary>
        /// J8经济器饱和温度 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>由J9一并计算出来的J8</returns>
        public int getJ8()
        {
            // J8 has no formula of its own: getJ9 writes J8 and J32 as by-products, so this only
            // makes sure getJ9 has run.
            if (isJ8 == 1)
            {
                return 1;
            }
            if (isJ9 == 0)
            {
                getJ9();
            }
            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// J9经济器补气量 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>经济器的补气量</returns>
        public int getJ9()
        {
            // Economizer solution: finds the injection flow and economizer temperature by nested
            // bisection, then writes J9, J8 and J32 together.
            if (isJ9 == 1)
            {
                return 1;
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ6 == 0)
            {
                getJ6();
            }
            if (isJ10 == 0)
            {
                getJ10();
            }
            if (isJ40 == 0)
            {
                getJ40();
            }

            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);

            // Condenser-outlet liquid, chosen the same way as in getJ5 and getJ37; this H1 is a
            // liquid enthalpy, unlike the suction H1 elsewhere.
            double H1 = 0;
            if (this.S6 > 0)//排气过冷
            {
                H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);
            }
            else//排气不带过冷，按照饱和排气计算
            {
                H1 = RP.Enthalpy(RP_mediaName, "Pliq", "SI", J3 / 10);
            }

            // vi9, krif and sez are per-model XML attributes, each passed through checkDouble
            // before parsing.
            String strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "vi9");
            double vi9 = Double.Parse(GlobalConst.checkDouble(strVV));
            // P4 stays on refprop's scale (not ×10), because it is passed straight to RP.Volume
            // and added to HH2p.
            double P4 = J4 / 10 * (Math.Pow(vi9, 1));
            strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "krif");
            double krif = Double.Parse(GlobalConst.checkDouble(strVV));
            strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "sez");
            double sez = Double.Parse(GlobalConst.checkDouble(strVV));

            // Outer bisection on the injection flow V1 between 0 and J6, stopping when the bracket
            // is 0.5 wide or less; J6 2000 needs 12 halvings, since 2000/4096 ≈ 0.49.
            double vv1 = 0;
            double vv2 = J6;
            double V1, T11, T111, V11, P1, Q1;
            double H11, H1image, H2, Q2, D1;
            double HH2p, HH2p1;
            double TH1, TH1p1;
            V1 = 0;
            T11 = 0;
            T111 = 0;
            V11 = 0;
            P1 = 0;
            Q1 = 0;
            H11 = 0;
            H1image = 0;
            H2 = 0;
            Q2 = 0;
            D1 = 0;
            HH2p = 0;
            HH2p1 = 0;
            TH1 = 0;
            TH1p1 = 0;
            //补气压力下的饱和气体密度
            double D4 = 1 / RP.Volume(RP_mediaName, "Pvap", "SI", P4);
            while (Math.Abs(vv1 - vv2) > 0.5) //二分法求补气量
            {
                V1 = (vv1 + vv2) / 2;
                // Inner bisection on the economizer temperature, bracketed by S10 and S5 in kelvin
                // and narrowed to 0.1 K; both bounds reset for each trial flow.
                T11 = S10 + 273.15;
                T111 = S5 + 273.15;
                while (Math.Abs(T11 - T111) > 0.1)//二分法求经济器饱和温度
                {

                    // Energy balance: Q1 is liquid H1 entering on J6 + V1. H1image plus Q2 is
                    // vapour H11 on V1 plus liquid H2 on J6. When the outflow is short, the lower
                    // temperature bound rises; otherwise the upper bound falls.
                    Q1 = H1 * (V1 + J6);
                    V11 = (T11 + T111) / 2;
                    P1 = RP.Pressure(RP_mediaName, "Tvap", "SI", V11);
                    if (this.S14 == 0)//无过热，则由饱和温度计算焓值
                    {
                        H11 = RP.Enthalpy(RP_mediaName, "Tvap", "SI", V11);
                    }
                    else if (this.S14 > 0)//由过热度S14计算焓值
                    {
                        H11 = RP.Enthalpy(RP_mediaName, "TP", "SI", V11 + S14, P1);
                    }

                    H1image = H11 * V1;
                    // Liquid leaving the economizer is taken at the trial temperature plus S15 at
                    // J3/10.
                    H2 = RP.Enthalpy(RP_mediaName, "TP", "SI", V11 + S15, J3 / 10);

                    Q2 = H2 * J6;

                    //经济器能量平衡
                    if (H1image + Q2 - Q1 < 0)
                    {
                        T11 = V11;
                    }
                    else
                    {
                        T111 = V11;
                    }
                }
                if (this.S14 == 0)
                {
                    D1 = 1 / RP.Volume(RP_mediaName, "Tvap", "SI", V11);
                }
                else if (this.S14 > 0)
                {
                    D1 = 1 / RP.Volume(RP_mediaName, "TP", "SI", V11 + S14, P1);
                }
                // A flow-dependent term built from krif, D1, V1, sez and D4 is added to P4 to give
                // the injection pressure HH2p1 on refprop's scale.
                HH2p = krif * D1 * V1 / sez / D4 / 10;
                HH2p1 = P4 + HH2p;
                // Compares the liquid temperature at J3/10 and H2 with the saturation temperature
                // at HH2p1 plus S15; a negative gap lowers the upper flow bound, otherwise the
                // lower bound rises.
                TH1p1 = RP.Temperature(RP_mediaName, "PH", "SI", J3 / 10, H2);
                TH1 = RP.Temperature(RP_mediaName, "Pvap", "SI", HH2p1);

                if (TH1p1 - TH1 - S15 < 0)
                {
                    vv2 = V1;
                }
                else
                {
                    vv1 = V1;
                }
            }



            // J9 comes from the energy balance with the last H11 and H2, not from V1 directly; J8
            // and J32 come from the final TH1 and HH2p1. If J6 is 0.5 or less the loop never runs,
            // the locals stay 0, J8 becomes −273.15 and J32 becomes 0.
            this.J9 = (H1 - H2) * this.J6 / (H11 - H1);

            //饱和温度转换
            this.J8 = TH1 - 273.15;
            this.J32 = HH2p1 * 10;//补气压力换算为bar
            isJ9 = 1;

            return 1;
        }

        /// <summary>
        /// J10冷凝饱和温度 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>根据冷凝压力求出的饱和温度</returns>
        public int getJ10()
        {
            // Saturated-liquid temperature at J3/10, converted to Celsius.
            if (isJ10 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);

            this.J10 = RP.Temperature(RP_mediaName, "Pliq", "SI", J3 / 10) - 273.15;
            isJ10 = 1;
            return 1;

        }

        /// <summary>
        /// J11压缩比 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>压缩机的压缩比</returns>
        public int getJ11()
        {
            // The ×10 scale of J3 and J4 cancels in this ratio.
            if (isJ11 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }

            this.J11 = (J3 / J4);
            isJ11 = 1;

            return 1;
        }

        /// <summary>
        /// J12冷媒热负荷 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>冷媒的热负荷</returns>
        public int getJ12()
        {
            if (isJ12 == 1)
            {
                return 1;
            }
            if (isJ1 == 0)
            {
                getJ1();
            }
            if (isJ5 == 0)
            {
                getJ5();
            }
            if (isJ29 == 0)
            {
                getJ29();
            }
            // For example J5 150, J29 10 and J1 50 give 190.
            this.J12 = (J5) - J29 + J1;

            isJ12 = 1;

            return 1;

        }

        /// <summary>
        /// J13转速
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>取S2</returns>
        public int getJ13()
        {
            // J13 and J14 both copy S2; getJ22 and getJ42 scale by J14 against 2960.
            if (isJ13 == 1)
            {
                return 1;
            }
            this.J13 = S2;
            isJ13 = 1;
            return 1;
        }

        /// <summary>
        /// J14转速
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>取S2</returns>
        public int getJ14()
        {
            if (isJ14 == 1)
            {
                return 1;
            }
            this.J14 = S2;

            isJ14 = 1;
            return 1;
        }

        /// <summary>
        /// J15能量调节百分比 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>取S3</returns>
        public int getJ15()
        {
            // S3 is also the key for the part-load factors in getJ038 and getJ039, which only
            // recognise 25, 50 and 75.
            if (isJ15 == 1)
            {
                return 1;
            }
            this.J15 = S3;

            isJ15 = 1;
            return 1;
        }

        /// <summary>
        /// J16闪蒸气回气压力bar 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>闪蒸器蒸发压力 bar</returns>
        public int getJ16()
        {
            if (isJ16 == 1)
            {
                return 1;
            }
            if (isJ15 == 0)
            {
                getJ15();
            }
            // Sets the constant 100; J15 is requested first but does not enter the value.
            this.J16 = 100;
            isJ16 = 1;

            return 1;
        }

        /// <summary>
        /// J17 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>S8与S9之和</returns>
        public int getJ17()
        {
            if (isJ17 == 1)
            {
                return 1;
            }
            // S8 plus S9.
            this.J17 = (S8 + S9);
            isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// J18供油温度 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的供油温度</returns>
        public int getJ18()
        {
            // Oil supply temperature; needs J2, J28, J29, J30 and J31.
            if (isJ18 == 1)
            {
                return 1;
            }
            if (isJ2 == 0)
            {
                getJ2();
            }
            if (isJ28 == 0)
            {
                getJ28();
            }
            if (isJ29 == 0)
            {
                getJ29();
            }
            if (isJ30 == 0)
            {
                getJ30();
            }
            if (isJ31 == 0)
            {
                getJ31();
            }
            double iao = 80;
            if (S17 == 'A')
            {
                if (J1 > iao)
                {
                    this.J18 = this.J2 - this.J29 * 6 * Math.Pow(10, 7) / (this.J30 * this.J31 * this.J28 * 1);
                }
                else
                {
                    this.J18 = 45;
                }
            }
            else
            {
                if (J1 > this.S16)
                {
                    this.J18 = this.J2 - this.J29 * 6 * Math.Pow(10, 7) / (this.J30 * this.J31 * this.J28 * 1);
                }
                else
                {
                    this.J18 = 45;
                }
            }
            // This assignment applies after whichever branch ran above, so J18 always ends as this
            // expression. For example J2 80, J29 10, J30 2000, J31 900 and J28 50 give 80 −
            // 6·10^8/9·10^7 ≈ 73.3.
            this.J18 = this.J2 - this.J29 * 6 * Math.Pow(10, 7) / (this.J30 * this.J31 * this.J28 * 1);
            isJ18 = 1;
            return 1;
        }

        /// <summary>
        /// J19 
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>冷凝压力减1.5</returns>
        public int getJ19()
        {
            if (isJ19 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            // Subtracts 1.5 on the ×10 pressure scale of J3.
            this.J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// J20理论容积比
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的理论容积比</returns>
        public int getJ20()
        {
            if (isJ20 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ40 == 0)
            {
                getJ40();
            }
            // (J3/J4)^(1/J40); a ratio of 4 with J40 1.25 gives 4^0.8 ≈ 3.03.
            this.J20 = Math.Pow(J3 / J4, 1.0 / J40);
            isJ20 = 1;

            return 1;
        }

        /// <summary>
        /// J21实际容积比
        /// 
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的实际容积比</returns>
        public int getJ21()
        {
            if (isJ21 == 1)
            {
                return 1;
            }
            if (isJ20 == 0)
            {
                getJ20();
            }
            // The initial 5 is always overwritten: J20 below 3.8 gives 3.2, anything else gives
            // 4.4, so 3.03 maps to 3.2.
            this.J21 = 5;
            if (J20 < 3.8)
            {
                this.J21 = 3.2;
            }
            else
            {
                this.J21 = 4.4;
            }

            isJ21 = 1;
            return 1;
        }

        /// <summary>
        /// J22排气量 
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的排气量</returns>
        public int getJ22()
        {
            if (isJ22 == 1)
            {
                return 1;
            }
            if (isJ14 == 0)
            {
                getJ14();
            }
            if (isJ20 == 0)
            {
                getJ20();
            }

            //取出对象中的特定值，不要因为特定值而改变过多的计算代码
            String strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "Vt");
            Double Vt = Double.Parse(GlobalConst.checkDouble(strVV));

            // Vt is scaled by J14/2960, and that ratio is computed in single precision because of
            // the float literals. Vt 500 at J14 3550 gives about 599.7.
            this.J22 = Vt * (J14 * 1.0f / 2960f);
            isJ22 = 1;

            return 1;

        }

        /// <summary>
        /// J23 
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>取排气温度J2</returns>
        public int getJ23()
        {
            if (isJ23 == 1)
            {
                return 1;
            }

            if (isJ2 == 0)
            {
                getJ2();
            }
            // Copies the capped discharge temperature J2.
            this.J23 = this.J2;
            isJ23 = 1;

            return 1;
        }

        /// <summary>
        /// J24实际吸气容积流量 
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的J24</returns>
        public int getJ24()
        {
            if (isJ24 == 1)
            {
                return 1;
            }
            if (isJ22 == 0)
            {
                getJ22();
            }
            if (isJ38 == 0)
            {
                getJ38();
            }
            // Actual suction volume flow is displacement J22 times volumetric efficiency J38,
            // which already contains the part-load factor.
            this.J24 = this.J22 * this.J38;
            isJ24 = 1;

            return 1;
        }

        /// <summary>
        /// J25质量流量 
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的J25</returns>
        public int getJ25()
        {
            if (isJ25 == 1)
            {
                return 1;
            }
            if (isJ6 == 0)
            {
                getJ6();
            }
            // Copies mass flow J6.
            this.J25 = this.J6;
            isJ25 = 1;
            return 1;

        }

        /// <summary>
        /// J26体积流量 m3/s
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的J26</returns>
        public int getJ26()
        {
            if (isJ26 == 1)
            {
                return 1;
            }
            // J26 and J27 are fixed at 0.
            this.J26 = 0;
            isJ26 = 1;
            return 1;
        }

        /// <summary>
        /// J27质量流量kg/s 
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的J27</returns>
        public int getJ27()
        {
            if (isJ27 == 1)
            {
                return 1;
            }
            this.J27 = 0;
            isJ27 = 1;
            return 1;
        }

        /// <summary>
        /// J28相对漏气系数 
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>计算出来的J28</returns>
        public int getJ28()
        {
            if (isJ28 == 1)
            {
                return 1;
            }
            if (isJ1 == 0)
            {
                getJ1();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ6 == 0)
            {
                getJ6();
            }
            if (isJ30 == 0)
            {
                getJ30();
            }
            if (isJ31 == 0)
            {
                getJ31();
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);
            // k is a per-model XML attribute.
            String strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "k");
            Double k = Double.Parse(GlobalConst.checkDouble(strVV));
            if (isJ4 == 0)
            {
                getJ4();
            }

            if (isJ3 == 0)
            {
                getJ3();
            }
            // k·√(J3 − J4) on the ×10 pressure scale: k 10, J3 14 and J4 5 give 30. If J3 is below
            // J4 the square root yields NaN.
            this.J28 = k * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// J29压缩机排气带走的热量
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>压缩机排气带走的热量，J29偏经验型</returns>
        public int getJ29()
        {
            if (isJ29 == 1)
            {
                return 1;
            }

            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);

            if (isJ01 == 0)
            {
                getJ01();
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ6 == 0)
            {
                getJ6();
            }
            if (isJ9 == 0)
            {
                getJ9();
            }

            //J29偏经验型
            double iP1 = 0;
            double iP5 = 0;
            double iao = 80;
            // Heat removed to hold the discharge at the limit (80 for S17 'A', else S16). It is
            // the enthalpy at J01 minus the enthalpy at the limit, both at J3/10, times J6, or J6
            // + J9 when S7 is not 'N', divided by 3600. It is 0 when J01 is below the limit.
            if (this.S17 == 'A')
            {
                if (J01 >= iao)
                {
                    iP1 = RP.Enthalpy(RP_mediaName, "TP", "SI", J01 + 273.15, J3 / 10);
                    iP5 = RP.Enthalpy(RP_mediaName, "TP", "SI", iao + 273.15, J3 / 10);
                    if (S7 == 'N')
                    {
                        this.J29 = (iP1 - iP5) * this.J6 / 3600;
                    }
                    else
                    {
                        J29 = (iP1 - iP5) * (this.J6 + this.J9) / 3600;
                    }
                }
                else
                {
                    J29 = 0;
                }
            }
            else
            {
                if (J01 >= this.S16)
                {
                    iP1 = RP.Enthalpy(RP_mediaName, "TP", "SI", J01 + 273.15, J3 / 10);
                    iP5 = RP.Enthalpy(RP_mediaName, "TP", "SI", this.S16 + 273.15, J3 / 10);
                    if (S7 == 'N')
                    {
                        J29 = (iP1 - iP5) * J6 / 3600;
                    }
                    else
                    {
                        J29 = (iP1 - iP5) * (J6 + J9) / 3600;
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
        /// J30油比热
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>由外部设置，程序中无变化</returns>
        public int getJ30()
        {
            if (isJ30 == 1)
            {
                return 1;
            }
            // Only marks J30 as ready; its value is whatever the caller set, and the same holds
            // for J31 below.
            isJ30 = 1;
            return 1;
        }

        /// <summary>
        /// J31油密度 kg/m3
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>由外部设置，程序中无变化</returns>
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
        /// J32经济器蒸发压力
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>节能器蒸发压力</returns>
        public int getJ32()
        {
            if (isJ32 == 1)
            {
                return 1;
            }
            if (isJ9 == 0)
            {
                getJ9();
            }
            // J32 is written by getJ9 on the ×10 scale; this only ensures getJ9 has run.
            isJ32 = 1;
            return 1;
        }

        /// <summary>
        /// J33经济器蒸发温度
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>节能器蒸发温度</returns>
        public int getJ33()
        {
            if (isJ33 == 1)
            {
                return 1;
            }
            if (isJ8 == 0)
            {
                getJ8();
            }
            // Copies J8, so J33 is set only when getAllOutIndexs reaches the S7 'Y' group.
            this.J33 = J8;
            isJ33 = 1;
            return 1;
        }

        /// <summary>
        /// J34蒸发过热度
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>蒸发过热度</returns>
        public int getJ34()
        {
            if (isJ34 == 1)
            {
                return 1;
            }
            // J34 and J35 copy S14 and S15.
            this.J34 = S14;
            isJ34 = 1;
            return 1;
        }

        /// <summary>
        /// J35冷凝过冷度
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>冷凝过冷度</returns>
        public int getJ35()
        {
            if (isJ35 == 1)
            {
                return 1;
            }
            this.J35 = S15;
            isJ35 = 1;
            return 1;
        }

        /// <summary>
        /// J36经济器补气量
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>取J9</returns>
        public int getJ36()
        {
            if (isJ36 == 1)
            {
                return 1;
            }
            if (isJ9 == 0)
            {
                getJ9();
            }
            // Copies J9.
            this.J36 = J9;
            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// J37补气回路能量器制冷量kW
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>节能器制冷量</returns>
        public int getJ37()
        {
            if (isJ37 == 1)
            {
                return 1;
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);

            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ8 == 0)
            {
                getJ8();
            }
            if (isJ32 == 0)
            {
                getJ32();
            }
            if (isJ9 == 0)
            {
                getJ9();
            }
            if (isJ10 == 0)
            {
                getJ10();
            }

            // H1 is condenser-outlet liquid and H3 is injected vapour, chosen as in getJ1; a
            // negative S14 takes the saturated branch here, not 0.
            double H1 = 0;
            if (this.S6 > 0)
            {
                H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);
            }
            else
            {
                H1 = RP.Enthalpy(RP_mediaName, "Pliq", "SI", J3 / 10);
            }
            double H3 = 0;
            if (this.S14 > 0)
            {
                H3 = RP.Enthalpy(RP_mediaName, "TP", "SI", J8 + S14 + 273.15, J32 / 10);
            }
            else
            {
                H3 = RP.Enthalpy(RP_mediaName, "Tvap", "SI", J8 + 273.15);
            }
            // J9·(H3 − H1)/3600: J9 3600 with a difference of 200 gives 200.
            this.J37 = this.J9 * (H3 - H1) / 3600;
            isJ37 = 1;
            return 1;

        }

        /// <summary>
        /// 容积效率的能量调节系数
        /// </summary>
        /// <returns>根据S3取得的系数</returns>
        public double getJ038()
        {
            // Part-load factor for volumetric efficiency: 25 gives 0.32, 50 gives 0.44, 75 gives
            // 0.58, and every other S3 gives 1. getJ39 divides by it again.
            double factor = 1;
            if (S3 == 25)
            {
                factor = 0.32;
            }
            if (S3 == 50)
            {
                factor = 0.44;
            }
            if (S3 == 75)
            {
                factor = 0.58;
            }
            return factor;
        }

        /// <summary>
        /// J38容积效率
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>实际制冷量与理论制冷量之比</returns>
        public int getJ38()
        {
            if (isJ38 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ10 == 0)
            {
                getJ10();
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);
            double Q1 = 0;
            // Rated capacity Q1 comes from the model's S13-specific attribute string, evaluated by
            // MathForSELNEZO.getSW5LQ1P1 at S10 and S5.
            String strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, S13 + "_SPS_Q1");
            Q1 = MathForSELNEZO.getSW5LQ1P1(strVV, S10, S5);
            strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "Vt");
            double Vt = Double.Parse(GlobalConst.checkDouble(strVV));

            //标准工况：吸气过热10K，过冷5K
            double VS = RP.Volume(RP_mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double massFlow = Vt / VS;
            double H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double H3 = RP.Enthalpy(RP_mediaName, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            double Qtheory = massFlow / 3600 * (H1 - H3);
            // For example Q1 120 and Qtheory 150 give 0.8, and S3 50 then scales it to 0.352.
            this.J38 = Q1 / Qtheory;
            this.J38 *= getJ038();
            isJ38 = 1;
            return 1;
        }

        /// <summary>
        /// 等熵效率的能量调节系数
        /// </summary>
        /// <returns>根据S3取得的系数</returns>
        public double getJ039()
        {
            // Part-load factor for isentropic efficiency: 25 gives 0.57, 50 gives 0.62, 75 gives
            // 0.73, and every other S3 gives 1.
            double factor = 1;
            if (S3 == 25)
            {
                factor = 0.57;
            }
            if (S3 == 50)
            {
                factor = 0.62;
            }
            if (S3 == 75)
            {
                factor = 0.73;
            }
            return factor;
        }

        /// <summary>
        /// J39等熵效率
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>等熵功率与实际功率之比</returns>
        public int getJ39()
        {
            if (isJ39 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            if (isJ6 == 0)
            {
                getJ6();
            }
            if (isJ14 == 0)
            {
                getJ14();
            }
            if (isJ38 == 0)
            {
                getJ38();
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);
            double P1 = 0;
            String strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, S13 + "_SPS_P1");
            P1 = MathForSELNEZO.getSW5LQ1P1(strVV, S10, S5);
            strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "Vt");
            double Vt = Double.Parse(GlobalConst.checkDouble(strVV));

            // Uses the same 10 K superheated suction state as getJ38, so both efficiencies share
            // one reference state.
            double entropyIn = RP.Entropy(RP_mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double T2 = RP.Temperature(RP_mediaName, "PS", "SI", J3 / 10, entropyIn);
            double H2 = RP.Enthalpy(RP_mediaName, "TP", "SI", T2, J3 / 10);
            double H1 = RP.Enthalpy(RP_mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double VS = RP.Volume(RP_mediaName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double massFlow = Vt / VS;
            // Dividing J38 by getJ038 removes the part-load factor, so the flow here is the
            // full-load one.
            double realFlow = massFlow * J38 / getJ038();
            double isoPower = (H2 - H1) * realFlow / 3600;
            // Isentropic power over rated power P1, then the part-load factor: 40 over 50 gives
            // 0.8, and S3 75 makes it 0.584.
            this.J39 = isoPower / P1;
            this.J39 *= getJ039();
            isJ39 = 1;
            return 1;
        }

        /// <summary>
        /// J40多变指数
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>由等熵压缩终温计算的多变指数</returns>
        public int getJ40()
        {
            if (isJ40 == 1)
            {
                return 1;
            }
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ4 == 0)
            {
                getJ4();
            }
            //创建对象
            dorefprop.refprop RP = new dorefprop.refprop();
            RP.mainDirectory = refpropMainDic;
            String RP_mediaName = GlobalConst.getMediaName(S13);
            double entropyIn = 0;
            // A negative S8 matches neither branch, leaving entropyIn at 0.
            if (this.S8 == 0)
            {
                entropyIn = RP.Entropy(RP_mediaName, "Tvap", "SI", S10 + 273.15);
            }
            else if (this.S8 > 0)
            {
                entropyIn = RP.Entropy(RP_mediaName, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
            }
            double T2 = RP.Temperature(RP_mediaName, "PS", "SI", J3 / 10, entropyIn);
            // n = 1/(1 − ln(T2/T1)/ln(J3/J4)) with T1 = S10 + S8 in kelvin. T2/T1 1.2 and J3/J4 4
            // give 1/(1 − 0.1823/1.3863) ≈ 1.15.
            this.J40 = 1 / (1 - Math.Log(T2 / (S10 + S8 + 273.15)) / Math.Log(J3 / J4));
            isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// J41吸气温度
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>蒸发温度加吸气过热度</returns>
        public int getJ41()
        {
            if (isJ41 == 1)
            {
                return 1;
            }
            // Runs before getAllOutIndexs restores S10, so it uses the display S10.
            this.J41 = S8 + S10;
            isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// J42工作电流
        ///
        /// <exception cref="Exception">计算发生了异常</exception>
        /// <returns>根据功率和电源计算出来的电流</returns>
        public int getJ42()
        {
            if (isJ42 == 1)
            {
                return 1;
            }
            // Only these three exact model codes use the power formula; other codes containing the
            // same digits take the curve branch below.
            if (S1 == "SW3H30000" || S1 == "SW3H35000" || S1 == "SW3H40000")
            {
                if (isJ1 == 0)
                {
                    getJ1();
                }
                // J1 100 at S19 400 gives 100/400·1000/1.732/0.9 ≈ 160.4.
                this.J42 = J1 / S19 * 1000 / 1.732 / 0.9;
            }
            else
            {
                if (isJ1 == 0)
                {
                    getJ1();
                }
                if (isJ14 == 0)
                {
                    getJ14();
                }
                double power = 0;
                String strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, S13 + "_SPS_P1");
                power = MathForSELNEZO.getSW5LQ1P1(strVV, S10, S5);
                //换算到额定转速下的功率
                power = J1 * 2960 / J14;
                strVV = xmlReader.getProductAttribute(productType + "/Product", this.S1, "SC_J42");
                // The current comes from the model's SC_J42 curve string at that power.
                this.J42 = MathForSELNEZO.getSPTJ41(strVV, power);
                double testDian = 400;
                // testDian becomes S19 when S19 is 380 or 400, otherwise 380, for codes containing
                // those digits; all other codes keep 400.
                if (S1.IndexOf("30000") > -1 || S1.IndexOf("35000") > -1 || S1.IndexOf("40000") > -1)
                {
                    if (S19 == 380 || S19 == 400)
                    {
                        testDian = S19;
                    }
                    else
                    {
                        testDian = 380;
                    }
                }
                // At 50 Hz the curve current is scaled by testDian/S19, and at 60 Hz also by
                // 1.1499; other frequencies keep the unscaled curve value. Curve 100 with testDian
                // 400 and S19 380 gives about 105.3.
                if (S18 == 50)
                {
                    this.J42 = this.J42 * testDian / S19;
                }
                else if (S18 == 60)
                {
                    this.J42 = this.J42 * testDian / S19 * 1.1499;
                }
            }
            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// J80–J86 copy raw inputs. Each returns the copied value on a fresh call and 1 when its
        /// flag is already set; getAllOutIndexs ignores the return.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1)
            {
                return 1;
            }
            this.J80 = S4;
            isJ80 = 1;
            return this.J80;
        }

        public double getJ81()
        {
            if (isJ81 == 1)
            {
                return 1;
            }
            this.J81 = S5;
            isJ81 = 1;
            return this.J81;
        }

        public double getJ82()
        {
            if (isJ82 == 1)
            {
                return 1;
            }
            this.J82 = S6;
            isJ82 = 1;
            return this.J82;
        }

        public double getJ83()
        {
            if (isJ83 == 1)
            {
                return 1;
            }
            this.J83 = S8;
            isJ83 = 1;
            return this.J83;
        }

        public double getJ84()
        {
            if (isJ84 == 1)
            {
                return 1;
            }
            this.J84 = S9;
            isJ84 = 1;
            return this.J84;
        }

        public double getJ85()
        {
            if (isJ85 == 1)
            {
                return 1;
            }
            this.J85 = S10;
            isJ85 = 1;
            return this.J85;
        }

        public double getJ86()
        {
            if (isJ86 == 1)
            {
                return 1;
            }
            this.J86 = S11;
            isJ86 = 1;
            return this.J86;
        }

        public int getJ87()
        {
            if (isJ87 == 1)
            {
                return 1;
            }
            // J87 and J88 copy S14 and S15 and return 1 like the other getters.
            this.J87 = S14;
            isJ87 = 1;
            return 1;
        }

        public int getJ88()
        {
            if (isJ88 == 1)
            {
                return 1;
            }
            this.J88 = S15;
            isJ88 = 1;
            return 1;
        }
    }
}
