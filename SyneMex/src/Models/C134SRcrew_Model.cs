/*
 * Computes a compressor operating point from the inputs held in S1 to S20, using a product XML
 * file for per-model coefficients and a refprop wrapper for refrigerant properties.
 * getAllOutIndexs drives one run. It clears the isJ cache flags and temporarily replaces S5 and
 * S10 with converted values. It then calls the getJ methods, each of which computes its own
 * dependencies on demand and caches its result in a J field. After that it restores S5 and S10,
 * copies the raw inputs into J80 to J88, runs the envelope check, converts units and rounds. The
 * instance holds all state, so calls on one instance must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// 类名：C134SRcrew_Model
    /// 功能:机组参数模型
    /// </summary>
    public class C134SRcrew_Model
    {
        /// <summary>
        /// Used to build the XPath-style product paths passed to the XML reader and to the envelope
        /// lookup. Because it is fixed to "C134SRcrew", the current-limit check in isLimited takes
        /// its "argum6" branch.
        /// </summary>
        static string productType = "C134SRcrew";
        string strProduct = "/root/Products/" + productType; //共用参数的 subtypeName
        
        /// <summary>
        /// Assigned only by the constructor that takes a file path. With the parameterless
        /// constructor it stays null, and any getter that reads a product attribute then throws
        /// NullReferenceException.
        /// </summary>
        private SyneMex.Common.xmlFileReader xmlReader;
        /// <summary>
        /// Only the value 1 triggers the translateUnitOption pass in getAllOutIndexs. Any other
        /// value leaves the outputs as computed.
        /// </summary>
        public int iUnitOption = 0;         //参数输出单位类型
        /// <summary>
        /// Number of decimals for most outputs. iRound2 is used instead for J3, J4, J19, J7, J8,
        /// J32, J33, J36, J40 to J42, J80 to J88, t2c, Jetav and Jetae.
        /// </summary>
        private int iRound = 1;         //输出参数小数点位数
        private int iRound2 = 2;
        /// <summary>
        /// Passed to every refprop wrapper the getters create. It is set at the start of
        /// getAllOutIndexs, so getters called directly before any run receive whatever value is
        /// left from the previous run, or null.
        /// </summary>
        private string refpropMainDic; //Refprop安装路径
        /// <summary>
        /// isLimited resets it to 0 and sets it to 1 only when the envelope or the J2 &gt; 100
        /// check fails. The advisory checks never set it.
        /// </summary>
        public int kError = 0;
        /// <summary>
        /// These six strings are rebuilt by each isLimited call. Every check appends the same
        /// message in each language, and each message ends with a newline.
        /// </summary>
        public string strTipsChinese; //超出应用范围指示[中文]
        public string strTipsEnglish; //超出应用范围指示[英文]
        public string strTipsArabic; //超出应用范围指示[阿拉伯文]
        public string strTipsKorean; //超出应用范围指示[韩文]
        public string strTipsItaly; //超出应用范围指示[意大利文]
        public string strTipsRussia; //超出应用范围指示[俄文]

        /// <summary>
        /// Input backing fields. Their roles follow from the getters. s1 selects the product node
        /// in the XML, s13 names the medium and prefixes table attribute names, and s5 and s10 are
        /// temperatures in °C (273.15 is added before each refprop call). s7 selects the 'N' or
        /// other branch, s17 selects the 80 cap or the s16 cap, s18 and s19 scale the current, and
        /// s20 == 1 enables the S5/S10 conversion.
        /// </summary>
        string s1;
        int s2;
        int s3;
        double s4;
        double s5;
        double s6;
        char s7;
        double s8;
        double s9;
        double s10;
        double s11;
        double s12;
        string s13;
        double s14;
        double s15;
        double s16;
        char s17;
        int s18;
        int s19;
        int s20;
        public string S1 { set { s1 = value; } get { return s1; } }
        public int S2 { set { s2 = value; } get { return s2; } }
        public int S3 { set { s3 = value; } get { return s3; } }
        public double S4 { set { s4 = value; } get { return s4; } }
        public double S5 { set { s5 = value; } get { return s5; } }
        public double S6 { set { s6 = value; } get { return s6; } }
        public char S7 { set { s7 = value; } get { return s7; } }
        public double S8 { set { s8 = value; } get { return s8; } }
        public double S9 { set { s9 = value; } get { return s9; } }
        public double S10 { set { s10 = value; } get { return s10; } }
        public double S11 { set { s11 = value; } get { return s11; } }
        public double S12 { set { s12 = value; } get { return s12; } }
        public string S13 { set { s13 = value; } get { return s13; } }
        public double S14 { set { s14 = value; } get { return s14; } }
        public double S15 { set { s15 = value; } get { return s15; } }
        public double S16 { set { s16 = value; } get { return s16; } }
        public char S17 { set { s17 = value; } get { return s17; } }
        public int S18 { set { s18 = value; } get { return s18; } }
        public int S19 { set { s19 = value; } get { return s19; } }
        public int S20 { set { s20 = value; } get { return s20; } }

        /// <summary>
        /// Backing fields for the J properties. Getters write through the properties, and isLimited
        /// resets many of them to 0.
        /// </summary>
        double ajy;
        double ajz;
        double aka;
        double akb;
        double akc;
        double akd;
        double ake;
        double akf;
        double akg;
        double akh;
        double aki;
        double akj;
        double akk;
        int akl;
        int akm;
        int akn;
        double ako;
        double akp;
        double akq;
        double akr;
        double aks;
        double akt;
        double aku;
        double akv;
        double akw;
        double akx;
        double aky;
        double akz;
        double ala;
        double alb;
        double alc;
        double ald;
        double ale;
        double alf;
        double alg;
        double alh;
        double ali;
        double alj;
        double alk;
        double all;
        double alm;
        double aln;
        double alo;
        double alp;
        double alq;
        double alr;
        double als;
        double alt;
        double alu;
        double alv;
        double alw;
        double alx;
        double aly;
        double alz;
        double ama;
        double amb;
        double amc;
        double amd;    //制冷标定工况下IP单位

        /// <summary>
        /// Each getJx writes its J property and then sets the matching isJx flag to 1. The order in
        /// which getAllOutIndexs calls them does not change the values, because each getter first
        /// pulls any dependency whose flag is still 0.
        /// </summary>
        public double J1 { get => ajy; set => ajy = value; }
        public double J01 { get => ajz; set => ajz = value; }
        public double J2 { get => aka; set => aka = value; }
        public double J3 { get => akb; set => akb = value; }
        public double J4 { get => akc; set => akc = value; }
        public double J5 { get => akd; set => akd = value; }
        public double J6 { get => ake; set => ake = value; }
        public double J7 { get => akf; set => akf = value; }
        public double J8 { get => akg; set => akg = value; }
        public double J9 { get => akh; set => akh = value; }
        public double J10 { get => aki; set => aki = value; }
        public double J11 { get => akj; set => akj = value; }
        public double J12 { get => akk; set => akk = value; }
        public int J13 { get => akl; set => akl = value; }
        public int J14 { get => akm; set => akm = value; }
        public int J15 { get => akn; set => akn = value; }
        public double J16 { get => ako; set => ako = value; }
        public double J17 { get => akp; set => akp = value; }
        public double J18 { get => akq; set => akq = value; }
        public double J19 { get => akr; set => akr = value; }
        public double J20 { get => aks; set => aks = value; }
        public double J21 { get => akt; set => akt = value; }
        public double J22 { get => aku; set => aku = value; }
        public double J23 { get => akv; set => akv = value; }
        public double J24 { get => akw; set => akw = value; }
        public double J25 { get => akx; set => akx = value; }
        public double J26 { get => aky; set => aky = value; }
        public double J27 { get => akz; set => akz = value; }
        public double J28 { get => ala; set => ala = value; }
        public double J29 { get => alb; set => alb = value; }
        public double J30 { get => alc; set => alc = value; }
        public double J31 { get => ald; set => ald = value; }
        public double J32 { get => ale; set => ale = value; }
        public double J33 { get => alf; set => alf = value; }
        public double J34 { get => alg; set => alg = value; }
        public double J35 { get => alh; set => alh = value; }
        public double J36 { get => ali; set => ali = value; }
        public double J37 { get => alj; set => alj = value; }
        public double J38 { get => alk; set => alk = value; }
        public double J39 { get => all; set => all = value; }
        public double J40 { get => alm; set => alm = value; }
        public double J41 { get => aln; set => aln = value; }
        public double J42 { get => alo; set => alo = value; }
        public double J80 { get => alp; set => alp = value; }
        public double J81 { get => alq; set => alq = value; }
        public double J82 { get => alr; set => alr = value; }
        public double J83 { get => als; set => als = value; }
        public double J84 { get => alt; set => alt = value; }
        public double J85 { get => alu; set => alu = value; }
        public double J86 { get => alv; set => alv = value; }
        public double J87 { get => alw; set => alw = value; }
        public double J88 { get => alx; set => alx = value; }
        public double J1iso { get => aly; set => aly = value; }
        public double Jetae { get => alz; set => alz = value; }
        public double t2c { get => ama; set => ama = value; }
        public double Jetav { get => amb; set => amb = value; }
        public double Jk { get => amc; set => amc = value; }
        public double J22_rated { get => amd; set => amd = value; }

        /// <summary>
        /// Memo flags: 0 means not yet computed in the current run. A getter sets its flag only
        /// after it has finished computing, so the dependency graph between getters must stay
        /// acyclic, or recursion would never end.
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


        /// <summary>
        /// Leaves xmlReader null, so only the S-input copies (getJ13 to getJ17, getJ80 to getJ88)
        /// and refprop-only getters such as getJ3, getJ4 and getJ10 work on such an instance.
        /// </summary>
        public C134SRcrew_Model()
        {


        }

        /// <summary>
        /// 利用完整参数初始化
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public C134SRcrew_Model(string filePath)
        {
            // Any failure from creating or initialising the reader, such as an unreadable path,
            // propagates to the caller, so no half-initialised instance is returned.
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
        /// 查找所有要输出参数值
        /// </summary>
        /// <param name="refpropMD">Refprop安装路径</param>
        /// <returns></returns>
        public int getAllOutIndexs(string refpropMD)
        {
            // Must be stored before any getter runs, because each getter builds a new refprop
            // wrapper from this directory.
            refpropMainDic = refpropMD;

            // Clears every cache flag so that this run recomputes everything from the current
            // inputs. Without this reset, a second call would return the previous run's values for
            // any J whose flag was still 1.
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

            // Holds the raw inputs so they can be put back after the conversion-dependent outputs
            // have been computed.
            double sv5, sv10;       //MR单位计算情况下，S5和S10的值


            // The field s10 and the property S10 are the same storage, so both lines save the raw
            // values.
            sv5 = S5;
            sv10 = s10;
            // S5 must be converted before S10. getS10Show calls getJ3 and getJ10, which read s5,
            // and their flags stay set, so J3 and J10 for this run are based on the converted S5.
            S5 = getS5Show();
            S10 = getS10Show();

            // getJ1 already pulls in J3, J4, J6, J8, J9, J32, J39 and J40, so most of the later
            // calls in this list return immediately from their flag.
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
            // J33 to J37 are written only when s7 is 'Y'. For any other value, this run does not
            // write those fields. J8, J9 and J32 are still computed through getJ1's dependencies.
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


            // These still run against the converted S5/S10. J38 to J40 are normally already cached
            // by this point.
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();

            // The raw inputs are restored before J80 to J88 and isLimited run. As a result, J81
            // and J85 echo what the caller supplied, and the envelope point uses the raw S5/S10.
            S5 = sv5;
            S10 = sv10;

            // Each of these only copies an input into its J field.
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            // Runs after every output exists because it reads J2, J3, J4, J18 and J42. It runs
            // before unit conversion and rounding, so its thresholds are compared against
            // unconverted, unrounded values. When it zeroes outputs, those zeros still pass
            // through the conversion and rounding steps below.
            isLimited();


            //参数单位转换
            if (iUnitOption == 1)
            {
                // Each output is replaced in place with translateUnitOption(0, code, value).
                // Outputs that are passed the same code string receive the same treatment.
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


            // Math.Round uses the default midpoint-to-even rounding, so with iRound 1 the value
            // 2.25 becomes 2.2.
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
            // J38 and J39 are scaled by 100 before rounding. For example, 0.72345 becomes 72.3
            // with iRound 1.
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

            // Always returns 1. Failures surface only as exceptions thrown from the getters.
            return 1;
        }

        /// <summary>
        /// 超出包络范围检索
        /// </summary>
        public void isLimited()
        {
            // Local flag for the blocking checks (envelope and J2). The advisory messages below
            // are appended only while it is still 0, so they never appear together with a blocking
            // message.
            int iError = 0;

            // Clears the previous result first, so repeated calls do not accumulate messages.
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";

            //搜索应用范围
            List<Vector> vectorList = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (vectorList != null)
            {
                // The envelope lookup is keyed by productType, s13 and s1. A null list means no
                // envelope is defined, and the range check is skipped.
                PolygonHelper pol = new PolygonHelper(vectorList);

                // The point is placed with the evaporating temperature on x and the condensing
                // temperature on y, using the caller's S5/S10, which are restored by then.
                bool insideVector = pol.insidePolygon(new Vector(S10, S5));
                if (!insideVector)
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

            //排气温度检测
            if (J2 > 100)
            {
                iError = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }


            //压差检测
            if (Math.Abs(J3 - J4) < 5)
            {
                if (iError == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }


            //供油温度小于20时，强制说明提示
            if (J18 < 20)
            {
                // Advisory only: it adds text but never blocks the outputs.
                if (iError == 0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }


            //最大电流检测
            try
            {
                // Reads the product's TechnicalData attributes. Any exception anywhere in this
                // block is swallowed by the outer catch, so the current check is silently skipped.
                Dictionary<string, string> dicArgum = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", S1, "TechnicalData",
                    "Chinese"
                );

                string snote = "";
                double maxcurrent = 0;

                // Only the first non-empty entry whose key contains the matching argum name is
                // used, because the loop breaks after handling it, even if parsing that entry
                // fails.
                foreach (KeyValuePair<string, string> pair in dicArgum)
                {
                    if (pair.Value != "")
                    {
                        snote = pair.Value;

                        if (
                            (pair.Key.IndexOf("argum6") > -1 && productType != "SS5Crew")
                            ||
                            (pair.Key.IndexOf("argum7") > -1 && productType == "SS5Crew")
                        )
                        {
                            // Takes the second ';'-separated field. A value without ';' throws
                            // here, outside the inner try, and the outer catch ends the whole
                            // check.
                            string sArgum = snote.Split(';')[1];
                            string sValue = "";

                            try
                            {
                                // Keeps the text before '['. For example, "x;125[A]" yields "125",
                                // which is parsed after translateToEurope. A field without '['
                                // throws, and the inner catch drops the check.
                                sValue = sArgum.Substring(0, sArgum.IndexOf("["));
                                sValue = GlobalConst.translateToEurope(sValue);
                                maxcurrent = double.Parse(sValue);

                                //下面计算机组最大电流能否与S18、S19匹配
                                double sv = maxcurrent, s19 = 400;
                                // The local s19 shadows the field and serves as the reference
                                // voltage. For S1 containing "240", "270" or "300", the reference
                                // is 380: S18 == 50 with S19 of 380 or 400 keeps maxcurrent, and
                                // S19 = 415 with maxcurrent 125 gives round(125 × 380 / 415) =
                                // 114. For other models with S18 == 50 and S19 = 400, the limit
                                // stays 125. Any S18 other than 50 also multiplies by 1.1499, so
                                // 125 × 400 / 400 × 1.1499 rounds to 144.
                                if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1)
                                {
                                    s19 = 380;
                                    if (S18 == 50)
                                    {
                                        if (S19 == 380 || S19 == 400)
                                            sv = maxcurrent;
                                        else
                                            sv = Math.Round(maxcurrent * s19 / S19, 0);
                                    }
                                    else
                                        sv = Math.Round(maxcurrent * s19 / S19 * 1.1499, 0);
                                }
                                else
                                {
                                    if (S18 == 50)
                                        sv = Math.Round(maxcurrent * s19 / S19, 0);
                                    else
                                        sv = Math.Round(maxcurrent * s19 / S19 * 1.1499, 0);
                                }

                                // J42 is the current from getJ42, already scaled for S18 and S19.
                                // Exceeding the limit is advisory and does not block the outputs.
                                if (J42 > sv)
                                {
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
                            catch (Exception) { }

                            break;
                        }
                    }
                }
            }
            catch (Exception) { }


            // On a blocking failure, most outputs are zeroed but J10 is set to 76. J13 to J15,
            // J17, J18, J30, J31, J41 and J80 to J88 keep their computed values.
            if (iError == 1)
            {
                kError = 1;

                J01 = 0; J1 = 0; J2 = 0; J3 = 0; J4 = 0;
                J5 = 0; J6 = 0; J7 = 0; J8 = 0; J9 = 0;
                J10 = 76; J11 = 0; J12 = 0; J16 = 0; J19 = 0;
                J20 = 0; J21 = 0; J22 = 0; J23 = 0; J24 = 0;
                J25 = 0; J26 = 0; J27 = 0; J28 = 0; J29 = 0;
                J32 = 0; J33 = 0; J34 = 0; J35 = 0; J36 = 0;
                J37 = 0; J38 = 0; J39 = 0; J40 = 0; J42 = 0;
            }
        }

        /// <summary>
        /// S5(风冷)原始输入值如果MR换算到MF,则取换算值
        /// </summary>
        /// <returns></returns>
        private double getS5Show()
        {
            // Returns s5 unchanged unless s20 is 1. With conversion, it averages the
            // saturated-vapour and saturated-liquid pressures at s5 and returns the vapour-side
            // temperature at that mean pressure in °C. For a medium whose two pressures coincide,
            // the result equals s5.
            double ftemp = s5;
            if (s20 == 1) //MR算
            {
                dorefprop.refprop refprop = new dorefprop.refprop();
                refprop.mainDirectory = refpropMainDic;
                string strMedia = GlobalConst.getMediaName(s13);
                double tp1 = refprop.Pressure(strMedia, "Tvap", "SI", ftemp + 273.15);
                double tp2 = refprop.Pressure(strMedia, "Tliq", "SI", ftemp + 273.15);
                double pp = (tp1 + tp2) / 2;
                ftemp = (refprop.Temperature(strMedia, "Pvap", "SI", pp) - 273.15);
            }

            return ftemp;
        }

        /// <summary>
        /// S10 (水冷) 原始输入值如果MR换算到MF,则取换算值
        /// </summary>
        /// <returns></returns>
        private double getS10Show()
        {
            // J3 and J10 are computed here from the current s5 and stay cached for the rest of the
            // run, and h3 below needs J3. Their flags are not reset by this call.
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();

            double ftemp = s10;
            if (s20 == 1) //MR算
            {
                dorefprop.refprop refprop = new dorefprop.refprop();
                refprop.mainDirectory = refpropMainDic;
                string strMedia = GlobalConst.getMediaName(s13);

                // t1 and t2 are the vapour and liquid saturation pressures at s10, while h1 and h2
                // are the corresponding enthalpies.
                double t1 = refprop.Pressure(strMedia, "Tvap", "SI", ftemp + 273.15);
                double t2 = refprop.Pressure(strMedia, "Tliq", "SI", ftemp + 273.15);
                double h1 = refprop.Enthalpy(strMedia, "Tvap", "SI", ftemp + 273.15);
                double h2 = refprop.Enthalpy(strMedia, "Tliq", "SI", ftemp + 273.15);

                double h3 = 0;

                // h3 is the liquid enthalpy entering at J3: saturated when s6 is 0, or subcooled
                // by s6 below J10 when s6 is positive. A negative s6 leaves h3 at 0.
                if (s6 == 0)
                {
                    h3 = refprop.Enthalpy(strMedia, "Pliq", "SI", J3 / 10);
                }
                else if (s6 > 0)
                {
                    h3 = refprop.Enthalpy(strMedia, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }

                // Moves from t1 toward t2 by half the fraction (h1 − h3)/(h1 − h2). If h3 equals
                // h2, the result is the midpoint of t1 and t2; if h3 equals h1, the result is t1.
                // The pressure found is then turned back into a vapour-side temperature.
                double tp = (h1 - h3) / (h1 - h2) * (t2 - t1) / 2 + t1;
                ftemp = (refprop.Temperature(strMedia, "Pvap", "SI", tp) - 273.15);
            }

            return ftemp;
        }



        /// <summary>
        /// 计算并读取J1制冷量KW
        /// </summary>
        /// <returns></returns>
        public int getJ1()
        {
            // All dependencies are pulled first, including J8, J9 and J32 even on the 'N' branch,
            // because getJ9 is what writes J8 and J32.
            if (isJ1 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();

            string value = "";

            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            // The local s1 shadows the string field s1. The product lookup below therefore goes
            // through the property S1, and later lines in this method use s1 as an entropy.
            double h1 = 0, s1 = 0, t2 = 0, ps = 0, h2 = 0;
            double temp = 0;
            value = xmlReader.getProductAttribute(productType + "/Product", S1, "vi9");
            double beta = double.Parse(GlobalConst.checkDouble(value));

            // Only 'N' takes this single-stage path. Any other s7 value, not just 'Y', uses the
            // two-flow path below.
            if (s7 == 'N')  //干式
            {
                if (s8 > 0)  //吸气有过热
                {
                    h1 = refprop.Enthalpy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    s1 = refprop.Entropy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    // t2 and ps are the temperature and enthalpy at J3 reached at constant suction
                    // entropy from the suction state h1, s1. Suction includes s8 of superheat when
                    // s8 is positive.
                    t2 = refprop.Temperature(strMedia, "PS", "SI", J3 / 10, s1);
                    ps = refprop.Enthalpy(strMedia, "TP", "SI", t2, J3 / 10);
                }
                else //吸气无过热
                {
                    h1 = refprop.Enthalpy(strMedia, "Tvap", "SI", s10 + 273.15);
                    s1 = refprop.Entropy(strMedia, "Tvap", "SI", s10 + 273.15);
                    t2 = refprop.Temperature(strMedia, "PS", "SI", J3 / 10, s1);
                    ps = refprop.Enthalpy(strMedia, "TP", "SI", t2, J3 / 10);
                }

                // The enthalpy rise is divided by the factor J39 and scaled by the hourly flow J6
                // / 3600. For example, ps − h1 = 30, J6 = 3600 and J39 = 0.75 give 30 × 3600 /
                // 0.75 / 3600 = 40.
                J1 = (ps - h1) * J6 / J39 / 3600;   //kW
            }
            else
            {
                if (s8 > 0)  //吸气有过热
                {
                    h1 = refprop.Enthalpy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    s1 = refprop.Entropy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else //吸气无过热
                {
                    h1 = refprop.Enthalpy(strMedia, "Tvap", "SI", s10 + 273.15);
                    s1 = refprop.Entropy(strMedia, "Tvap", "SI", s10 + 273.15);
                }

                temp = J4 * Math.Pow(beta, J40);
                // h2 is the enthalpy at constant suction entropy up to the intermediate pressure
                // J32 written by getJ9. Like J3 and J4, J32 is stored ×10 and divided here.
                h2 = refprop.Enthalpy(strMedia, "PS", "SI", J32 / 10, s1);

                double v1;
                // v1 is the stage-one outlet enthalpy: the isentropic rise divided by J39 and
                // added back to h1.
                v1 = (h2 - h1) / (J39 + 0) + h1;

                double h3 = 0, h4, ps1;
                if (s14 == 0)
                    h3 = refprop.Enthalpy(strMedia, "Tvap", "SI", J8 + 273.15);
                else if (s14 > 0)
                    h3 = refprop.Enthalpy(strMedia, "TP", "SI", J8 + s14 + 273.15, J32 / 10);

                // Mass-weighted mix of the injected flow J9 and the main flow J6. For example, h3
                // = 200, J9 = 100, h2 = 400 and J6 = 300 give (20000 + 120000) / 400 = 350.
                h4 = (h3 * J9 + h2 * J6) / (J9 + J6);
                ps1 = (J32 * J9 + temp * J6) / (J6 + J9) / 10;

                // The local s2 shadows the int field s2. It is the mixed stream's entropy at J32,
                // used for the second isentropic rise to J3.
                double s2 = refprop.Entropy(strMedia, "PH", "SI", J32 / 10, h4);


                double h5 = refprop.Enthalpy(strMedia, "PS", "SI", J3 / 10, s2);
                double v2e = (h5 - h4) / (J39 + 0) + h4;

                // Work of stage one on J6 plus work of stage two on the combined flow J6 + J9,
                // both converted from hourly flow with /3600.
                J1 = (v1 - h1) * J6 / 3600 + (v2e - h4) * (J6 + J9) / 3600;
            }

            isJ1 = 1;

            return 1;
        }

        /// <summary>
        /// 计算并读取J01排气压力bar(a)
        /// </summary>
        /// <returns></returns>
        public int getJ01()
        {
            // Dependencies are pulled inside each branch because the two paths need different
            // inputs.
            if (isJ01 == 1) return 1;

            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            double h1; double ps = 0;


            // Only 'N' uses the isentropic route. Any other s7 value uses the energy balance
            // below, which needs J1 and J5 first.
            if (s7 == 'N')
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();
                double s1 = 0;
                if (s8 > 0)  //有吸气过热
                {
                    h1 = refprop.Enthalpy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    s1 = refprop.Entropy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else  //无吸气过热
                {
                    h1 = refprop.Enthalpy(strMedia, "Tvap", "SI", s10 + 273.15);
                    s1 = refprop.Entropy(strMedia, "Tvap", "SI", s10 + 273.15);
                }

                ps = 0;
                ps = refprop.Enthalpy(strMedia, "PS", "SI", J3 / 10, s1);
                // Actual discharge enthalpy: the isentropic rise divided by J39. For example, h1 =
                // 400, ps = 430 and J39 = 0.75 give hs = 440. The temperature at J3 and hs is then
                // converted to °C.
                double hs = (ps - h1) / J39 + h1;
                J01 = refprop.Temperature(strMedia, "PH", "SI", J3 / 10, hs) - 273.15;
            }
            else   //湿式
            {
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();
                ps = 0;

                // Liquid enthalpy at J3, saturated or subcooled by s6 below J10. A negative s6
                // leaves ps at 0.
                if (s6 == 0)
                {
                    ps = refprop.Enthalpy(strMedia, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    ps = refprop.Enthalpy(strMedia, "TP", "SI",
                        J10 - s6 + 273.15, J3 / 10);
                }

                // Adds the sum J1 + J5 per unit of combined flow to the liquid enthalpy. For
                // example, J1 = 40, J5 = 100, J6 = 3600 and J9 = 400 add 140 × 3600 / 4000 = 126.
                double h2 = (J1 + J5) * 3600 / (J6 + J9) + ps;
                J01 = refprop.Temperature(strMedia, "PH", "SI", J3 / 10, h2) - 273.15;
            }

            isJ01 = 1;

            return 1;
        }

        /// <summary>
        /// 计算并读取J2排气温度℃
        /// </summary>
        /// <returns></returns>
        public int getJ2()
        {
            // J2 is J01 limited from above by a cap; getJ29 applies the same cap.
            if (isJ2 == 1) return 1;
            if (isJ01 == 0) getJ01();

            J2 = J01;

            // The cap is 80 when s17 is 'A' and s16 otherwise. For example, J01 = 92 with 'A'
            // gives 80, and with s16 = 95 gives 92.
            if (s17 == 'A')
            {
                if (J01 >= 80)
                    J2 = 80;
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
        /// 计算并读取J3冷凝压力bar(a)
        /// </summary>
        /// <returns></returns>
        public int getJ3()
        {
            // J3 and J4 feed almost every other getter, and getS10Show may already have cached J3
            // from the converted s5.
            if (isJ3 == 1) return 1;

            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            // Saturated-vapour pressure at s5 in °C. It is stored ×10, and every consumer divides
            // by 10 before passing it back to refprop.
            double ps = refprop.Pressure(strMedia, "Tvap", "SI", s5 + 273.15);
            J3 = ps * 10;

            isJ3 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J4蒸发压力bar(a)
        /// </summary>
        /// <returns></returns>
        public int getJ4()
        {
            if (isJ4 == 1) return 1;
            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            // Same as getJ3 but from s10, again stored ×10.
            double ps = refprop.Pressure(strMedia, "Tvap", "SI", s10 + 273.15);
            J4 = ps * 10;

            isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J5蒸发器侧显热量kW
        /// </summary>
        /// <returns></returns>
        public int getJ5()
        {
            // J10 and J8 are pulled in case the subcooled or s7 == 'Y' liquid state is needed
            // below.
            if (isJ5 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();

            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            double h1 = 0, h2 = 0;

            // Suction enthalpy: with s8 of superheat at J4 when s8 is positive, otherwise
            // saturated vapour at s10.
            if (s8 > 0) //吸气有过热
            {
                h1 = refprop.Enthalpy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                h1 = refprop.Enthalpy(strMedia, "Tvap", "SI", s10 + 273.15);
            }

            // Liquid enthalpy at J3, subcooled by s6 below J10 when s6 is positive, otherwise
            // saturated.
            if (s6 > 0) //液体过冷
            {
                h2 = refprop.Enthalpy(strMedia, "TP", "SI", J10 -
                     s6 + 273.15, J3 / 10);
            }
            else
            {
                h2 = refprop.Enthalpy(strMedia, "Pliq", "SI", J3 / 10);
            }

            // For 'Y', the liquid state is replaced by the state at J8 + s15 and J3, where J8
            // comes from getJ9.
            if (s7 == 'Y')
                h2 = refprop.Enthalpy(strMedia, "TP", "SI", J8 + s15 + 273.15, J3 / 10);

            // Enthalpy difference times hourly flow divided by 3600.
            J5 = (h1 - h2) * J6 / 3600;

            isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J6制冷剂流量kg/h
        /// </summary>
        /// <returns></returns>
        public int getJ6()
        {
            // J6 depends on J24, which in turn needs J22 and J38, so a J6 request triggers the
            // product-file lookups.
            if (isJ6 == 1) return 1;

            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            double den1 = 0;

            // Specific volume at the suction state, superheated by s8 when s8 is positive,
            // otherwise saturated vapour.
            if (s8 > 0)  //吸气有过热度
            {
                den1 = refprop.Volume(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                den1 = refprop.Volume(strMedia, "Tvap", "SI", s10 + 273.15);
            }


            // J24 divided by the suction specific volume. For example, J24 = 500 and volume 0.05
            // give 10000. A zero volume gives infinity.
            J6 = J24 / den1;

            isJ6 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J7制冷能效比
        /// </summary>
        /// <returns></returns>
        public int getJ7()
        {
            if (isJ7 == 1) return 1;
            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();

            // Plain double division, so J1 = 0 gives infinity or NaN rather than an exception.
            J7 = J5 / J1;

            isJ7 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J8干式过热度FSH℃
        /// </summary>
        /// <returns></returns>
        public int getJ8()
        {
            // J8 has no calculation of its own. getJ9 writes it as a side effect, so this getter
            // only makes sure getJ9 has run.
            if (isJ8 == 1) return 1;
            if (isJ9 == 0) getJ9();

            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J9分液分配器液体流量kg/h
        /// </summary>
        /// <returns></returns>
        public int getJ9()
        {
            // Also writes J8 and J32, which getJ8 and getJ32 rely on, so those getters must never
            // be made to run before this one.
            if (isJ9 == 1)
                return 1;
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();

            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            double h1 = 0;
            string value;

            // h1 is the liquid enthalpy at J3, subcooled by s6 below J10 when s6 is positive.
            if (s6 > 0)
            {
                h1 = refprop.Enthalpy(strMedia, "TP", "SI", J10 - s6 +
                     273.15, J3 / 10);
            }
            else
            {
                h1 = refprop.Enthalpy(strMedia, "Pliq", "SI", J3 / 10);
            }

            value = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double beta = double.Parse(GlobalConst.checkDouble(value));
            // Base pressure for the intermediate port: J4 converted back to refprop units and
            // multiplied by the product's "vi9" coefficient raised to the power 1.
            double pBase = J4 / 10 * Math.Pow(beta, 1);

            value = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double k1 = double.Parse(GlobalConst.checkDouble(value));

            value = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double z = double.Parse(GlobalConst.checkDouble(value));

            // Outer bisection bounds for the flow guess t2: from 0 to J6.
            double t1 = 0, t3 = J6, t2 = 0;
            double p1 = 0, ts = 0, G = 0, ps1 = 0, ps = 0, h2 = 0, v2 = 0, ph1 = 0, energy = 0;
            double num = 0, dp = 0, pd = 0, td = 0, hs = 0;

            // den3 is the vapour density at pBase, the reciprocal of the specific volume. It
            // scales the pressure drop below.
            double den3 = 1 / refprop.Volume(strMedia, "Pvap", "SI", pBase);

            // Outer bisection on t2 until the bracket is 0.5 wide or less. If J6 is 0.5 or less,
            // the loop never runs, so hs and pd stay 0, J8 becomes −273.15 and J32 becomes 0.
            while (Math.Abs(t1 - t3) > 0.5)
            {
                t2 = (t1 + t3) / 2;
                p1 = s10 + 273.15;
                ts = s5 + 273.15;
                // Inner bisection on the temperature ps1, in K, between s10 and s5, until the
                // bracket is within 0.1. If s5 and s10 are already within 0.1, it never runs, and
                // ps1, h2 and ph1 keep their previous values, which are 0 on the first pass.
                while (Math.Abs(p1 - ts) > 0.1)
                {
                    G = h1 * (t2 + J6);
                    ps1 = (p1 + ts) / 2;

                    ps = refprop.Pressure(strMedia, "Tvap", "SI", ps1);

                    if (s14 == 0)
                    {
                        h2 = refprop.Enthalpy(strMedia, "Tvap", "SI", ps1);
                    }
                    else if (s14 > 0)
                    {
                        h2 = refprop.Enthalpy(strMedia, "TP", "SI", ps1 + s14, ps);
                    }

                    v2 = h2 * t2;

                    ph1 = refprop.Enthalpy(strMedia, "TP", "SI", ps1 + s15, J3 / 10);
                    energy = ph1 * J6;

                    // The sign of v2 + energy − G decides which half to keep. A negative balance
                    // raises the lower bound p1 to ps1; otherwise the upper bound ts drops to ps1.
                    if (v2 + energy - G < 0)
                        p1 = ps1;
                    else
                        ts = ps1;
                }


                // num is the density at the converged temperature, saturated when s14 is 0 or
                // raised by s14. A negative s14 leaves num unchanged from the previous pass.
                if (S14 == 0)
                {
                    num = 1 / refprop.Volume(strMedia, "Tvap", "SI", ps1);
                }
                else if (S14 > 0)
                {
                    num = 1 / refprop.Volume(strMedia, "TP", "SI", ps1 + s14, ps);
                }

                // Pressure rise from the product coefficients "krif" (k1) and "sez" (z),
                // proportional to the flow guess t2 and the density ratio num / den3, then divided
                // by 10.
                dp = k1 * num * t2 / z / den3 / 10;

                pd = pBase + dp;
                td = refprop.Temperature(strMedia, "PH", "SI",
                    J3 / 10, ph1);
                hs = refprop.Temperature(strMedia, "Pvap", "SI", pd);
                // Compares the temperature of the J3 state with enthalpy ph1 against the
                // saturation temperature at pd plus S15. A shortfall lowers the upper flow bound;
                // otherwise the lower bound rises.
                if (td - hs - S15 < 0)
                    t3 = t2;
                else
                    t1 = t2;
            }

            // Uses h1, ph1, h2, hs and pd from the final iteration. J8 is converted to °C, and J32
            // is stored ×10 like J3 and J4.
            J9 = (h1 - ph1) * J6 / (h2 - h1);
            J8 = hs - 273.15;
            J32 = pd * 10;

            isJ9 = 1;

            return 1;
        }

        /// <summary>
        /// 计算并读取J10冷凝侧冷凝温度℃
        /// </summary>
        /// <returns></returns>
        public int getJ10()
        {
            // Depends only on J3, so getS10Show can compute it early from the converted s5.
            if (isJ10 == 1) return 1;
            if (isJ3 == 0) getJ3();
            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            // Saturated-liquid temperature at the J3 pressure, in °C.
            double ts = refprop.Temperature(strMedia, "Pliq", "SI", J3 / 10) - 273.15;
            J10 = ts;

            isJ10 = 1;

            return 1;
        }

        /// <summary>
        /// 计算并读取J11压力比
        /// </summary>
        /// <returns></returns>
        public int getJ11()
        {
            if (isJ11 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            // Ratio of the two ×10 values, so the scaling cancels. For example, 12 / 3 = 4.
            J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J12冷凝潜热kW
        /// </summary>
        /// <returns></returns>
        public int getJ12()
        {
            if (isJ12 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();
            // J5 minus J29 plus J1, each computed by its own getter in the order listed.
            J12 = (J5 - J29 + J1);

            isJ12 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J13压缩机变速工况下设计工频下的控制频率Hz
        /// </summary>
        /// <returns></returns>
        public int getJ13()
        {
            if (isJ13 == 1) return 1;
            // J13 and J14 both copy s2, and J15 copies s3. J14 scales J22 and J42.
            J13 = s2;
            isJ13 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J14压缩机变速工况下设计工频下的设计频率Hz
        /// </summary>
        /// <returns></returns>
        public int getJ14()
        {
            if (isJ14 == 1) return 1;
            J14 = s2;
            isJ14 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J15压缩机变速工况下设计工频下的工频频率Hz
        /// </summary>
        /// <returns></returns>
        public int getJ15()
        {
            if (isJ15 == 1) return 1;
            J15 = s3;
            isJ15 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J16压缩机变速工况下的百分比%
        /// </summary>
        /// <returns></returns>
        public int getJ16()
        {
            if (isJ16 == 1) return 1;

            if (isJ15 == 0) getJ15();

            // Always 100. J15 is computed first but does not affect the value.
            J16 = 100;

            isJ16 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J17系统过冷度℃
        /// </summary>
        /// <returns></returns>
        public int getJ17()
        {
            if (isJ17 == 1) return 1;
            // Sum of the inputs s8 and s9.
            J17 = s8 + s9;

            isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J18供油温度℃
        /// </summary>
        /// <returns></returns>
        public int getJ18()
        {
            if (isJ18 == 1) return 1;

            // Pulls J2, J28 and J29 to J31 before the expression below divides by J30 × J31 × J28.
            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            if (S17 == 'A')
            {
                if (J1 > 80)
                {
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 *
                        J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }
            }
            else
            {
                if (J1 > S16)
                {
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 *
                        J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }
            }

            // J2 minus J29 × 6×10^7 divided by the product J30 × J31 × J28.
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 *
                J31 * J28 * 1);

            isJ18 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J19油温差C
        /// </summary>
        /// <returns></returns>
        public int getJ19()
        {
            if (isJ19 == 1) return 1;

            if (isJ3 == 0) getJ3();
            // J3 less 1.5, in the same ×10 units.
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J20压缩比
        /// </summary>
        /// <returns></returns>
        public int getJ20()
        {
            if (isJ20 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();
            // Ratio raised to 1/J40. For example, J3/J4 = 4 and J40 = 1.2 give 4^0.833 ≈ 3.17.
            J20 = Math.Pow((J3 / J4), (1 / J40));

            isJ20 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J21回油温差K
        /// </summary>
        /// <returns></returns>
        public int getJ21()
        {
            if (isJ21 == 1) return 1;
            if (isJ20 == 0) getJ20();
            J21 = 5;
            // Threshold on J20: below 3.8 gives 3.2, otherwise 4.4. For example, J20 = 3.17 gives
            // 3.2.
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

        /// <summary>
        /// 计算并读取J22理论输气量
        /// </summary>
        /// <returns></returns>
        public int getJ22()
        {
            if (isJ22 == 1) return 1;

            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();
            // "Vt" is read from the product node selected by s1. checkDouble preprocesses the
            // string before it is parsed.
            string value = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vt = double.Parse(GlobalConst.checkDouble(value));

            // J14 × 1f / 2960f is evaluated in single precision because J14 is an int promoted to
            // float. For example, vt = 100 and J14 = 50 give about 1.689.
            J22 = vt * (J14 * 1f / 2960f);


            isJ22 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J23排气限值℃
        /// </summary>
        /// <returns></returns>
        public int getJ23()
        {
            if (isJ23 == 1) return 1;
            if (isJ2 == 0) getJ2();
            // Copies the capped value J2.
            J23 = J2;
            isJ23 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J24理论吸气量
        /// </summary>
        /// <returns></returns>
        public int getJ24()
        {
            if (isJ24 == 1) return 1;
            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();
            // Product of J22 and J38. J38 carries the s3 factor from getJ038, so this value and J6
            // change with s3.
            J24 = J22 * J38;
            isJ24 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J25制冷剂体积流量
        /// </summary>
        /// <returns></returns>
        public int getJ25()
        {
            if (isJ25 == 1) return 1;
            if (isJ6 == 0) getJ6();
            // Copies J6 without conversion.
            J25 = J6;
            isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J26水温差值℃
        /// </summary>
        /// <returns></returns>
        public int getJ26()
        {
            if (isJ26 == 1) return 1;
            // J26 and J27 are always 0.
            J26 = 0;
            isJ26 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J27水流量m3/h
        /// </summary>
        /// <returns></returns>
        public int getJ27()
        {
            if (isJ27 == 1) return 1;

            J27 = 0;
            isJ27 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J28比例系数
        /// </summary>
        /// <returns></returns>
        public int getJ28()
        {
            if (isJ28 == 1) return 1;
            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            // Coefficient "k" from the product node. The result is b × √(J3 − J4), so b = 2, J3 =
            // 12 and J4 = 3 give 6. When J3 < J4, Math.Sqrt returns NaN.
            string value = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double b = double.Parse(GlobalConst.checkDouble(value));
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();

            J28 = b * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J29保温热损kW
        /// </summary>
        /// <returns></returns>
        public int getJ29()
        {
            if (isJ29 == 1)
                return 1;


            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);


            // J01 decides whether any enthalpy is removed, and J6 and J9 give the flow it is
            // removed from.
            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();

            double t1 = 0, t2 = 0;

            // Uses the same cap as getJ2: 80 for 'A', otherwise s16. When J01 reaches the cap, J29
            // is the enthalpy drop from J01 down to the cap at J3, times the flow divided by 3600;
            // below the cap it is 0.
            if (S17 == 'A')
            {
                if (J01 >= 80)
                {
                    t1 = refprop.Enthalpy(strMedia, "TP", "SI", J01 + 273.15, J3 / 10);
                    t2 = refprop.Enthalpy(strMedia, "TP", "SI", 80 + 273.15, J3 / 10);
                    // 'N' uses the flow J6 alone; every other S7 value uses J6 + J9.
                    if (S7 == 'N')
                        J29 = (t1 - t2) * J6 / 3600;
                    else
                        J29 = (t1 - t2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= S16)
                {
                    t1 = refprop.Enthalpy(strMedia, "TP", "SI", J01 + 273.15, J3 / 10);
                    t2 = refprop.Enthalpy(strMedia, "TP", "SI", S16 + 273.15, J3 / 10);
                    if (S7 == 'N')
                        J29 = (t1 - t2) * J6 / 3600;
                    else
                        J29 = (t1 - t2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }

            isJ29 = 1;

            return 1;
        }

        /// <summary>
        /// 计算并读取J30曲轴箱加热功率W
        /// </summary>
        /// <returns></returns>
        public int getJ30()
        {
            if (isJ30 == 1) return 1;

            // Sets only the flag, so J30 keeps whatever value it already holds. The same holds for
            // J31 in getJ31.
            isJ30 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J31曲轴箱发热li
        /// </summary>
        /// <returns></returns>
        public int getJ31()
        {
            if (isJ31 == 1) return 1;

            isJ31 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J32干式蒸发压力
        /// </summary>
        /// <returns></returns>
        public int getJ32()
        {
            if (isJ32 == 1) return 1;
            // J32 is written by getJ9, so this getter only ensures getJ9 has run.
            if (isJ9 == 0) getJ9();
            isJ32 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J33干式蒸发温度℃
        /// </summary>
        /// <returns></returns>
        public int getJ33()
        {
            if (isJ33 == 1) return 1;
            if (isJ8 == 0) getJ8();
            // Copies J8, the °C value written by getJ9.
            J33 = J8;
            isJ33 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J34干度
        /// </summary>
        /// <returns></returns>
        public int getJ34()
        {
            if (isJ34 == 1) return 1;

            // J34 and J35 copy the inputs s14 and s15.
            J34 = s14;
            isJ34 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取J35干式蒸发器温差K
        /// </summary>
        /// <returns></returns>
        public int getJ35()
        {
            if (isJ35 == 1) return 1;
            J35 = s15;

            isJ35 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读制冷剂循环量m3/h
        /// </summary>
        /// <returns></returns>
        public int getJ36()
        {
            if (isJ36 == 1) return 1;
            if (isJ9 == 0) getJ9();

            // Copies J9 without conversion.
            J36 = J9; //制冷剂循环量=液体流量

            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取湿式过热流量kW
        /// </summary>
        /// <returns></returns>
        public int getJ37()
        {
            if (isJ37 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();

            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            double h1 = 0, h2 = 0;

            // h1 is the liquid enthalpy at J3, subcooled by s6 below J10 when s6 is positive.
            if (s6 > 0) //过冷
            {
                h1 = refprop.Enthalpy(strMedia, "TP", "SI", J10 - s6 +
                     273.15, J3 / 10);
            }
            else
            {
                h1 = refprop.Enthalpy(strMedia, "Pliq", "SI", J3 / 10);
            }

            // h2 is the state at the intermediate pressure J32: J8 raised by s14 when s14 is
            // positive, otherwise saturated vapour at J8.
            if (s14 > 0)  //介入干度
            {
                h2 = refprop.Enthalpy(strMedia, "TP", "SI", J8 + s14 +
                     273.15, J32 / 10);
            }
            else
            {
                h2 = refprop.Enthalpy(strMedia, "Tvap", "SI", J8 + 273.15);
            }

            // Enthalpy rise of the J9 flow divided by 3600.
            J37 = J9 * (h2 - h1) / 3600;

            isJ37 = 1;

            return 1;
        }

        /// <summary>
        /// 计算并读取等熵效率
        /// </summary>
        /// <returns></returns>
        public int getJ38()
        {

            if (isJ38 == 1) return 1;
            if (isJ3 == 0) getJ3(); // 冷凝压力
            if (isJ4 == 0) getJ4(); // 蒸发压力
            if (isJ10 == 0) getJ10();   // 冷凝温度
            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);
            double sw = 0, den1 = 0, k = 0;
            double h1 = 0, h2 = 0;
            // Table attribute named from the medium s13 plus "_SPS_Q1". getSW5LQ1P1 evaluates it
            // at s10 and s5.
            string value = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");

            sw = MathForSELNEZO.getSW5LQ1P1(value, s10, s5);
            value = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");
            double paichijilv = double.Parse(GlobalConst.checkDouble(value));  //排气级率

            // The suction state is fixed at s10 + 10 K at J4, independent of s8.
            den1 = refprop.Volume(strMedia, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            // "Vt" divided by the suction specific volume.
            k = paichijilv / den1;    // 实际气量

            h1 = refprop.Enthalpy(strMedia, "TP", "SI", s10 + 10 + 273.15, J4 / 10); // 空调工况吸气比焓
            // Liquid state 5 K below J10 at J3.
            h2 = refprop.Enthalpy(strMedia, "TP", "SI", J10 - 5 +
                 273.15, J3 / 10); // 制冷工况吸气比焓

            // Computed quantity q1; J38 is the table value sw divided by q1. For example, sw = 50
            // and q1 = 62.5 give 0.8, and s3 = 50 then multiplies by 0.44, giving 0.352.
            double q1 = k / 3600 * (h1 - h2);
            double q = sw / q1;
            J38 = q;
            J38 *= getJ038();
            isJ38 = 1;

            return 1;
        }

        /// <summary>
        /// s3 of 25, 50 or 75 gives 0.32, 0.44 or 0.58; any other value gives 1. getJ39 divides
        /// this factor back out.
        /// </summary>
        public double getJ038()
        {
            double t = 1;
            if (s3 == 25)
                t = 0.32;
            else if (s3 == 50)
                t = 0.44;
            else if (s3 == 75)
                t = 0.58;
            return t;
        }


        /// <summary>
        /// 计算并读取等熵功
        /// </summary>
        /// <returns></returns>
        public int getJ39()
        {
            if (isJ39 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();      // 制冷剂的流量
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);

            double sw = 0, den1 = 0, k = 0, q = 0;
            // The local s1 shadows the string field s1 and holds a suction entropy. Product
            // lookups here go through the property S1.
            double s1 = 0, t2 = 0, h1 = 0, h2 = 0, w = 0;
            string value = xmlReader.getProductAttribute(productType + "/Product", S1, s13 + "_SPS_P1");

            sw = MathForSELNEZO.getSW5LQ1P1(value, s10, s5);
            value = xmlReader.getProductAttribute(productType + "/Product", S1, "Vt");
            double paichijilv = double.Parse(GlobalConst.checkDouble(value));  //排气级率

            // Same suction state as getJ38 (s10 + 10 K at J4). h2 is the enthalpy at J3 after an
            // isentropic rise from it.
            s1 = refprop.Entropy(strMedia, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            t2 = refprop.Temperature(strMedia, "PS", "SI", J3 / 10, s1);
            h2 = refprop.Enthalpy(strMedia, "TP", "SI", t2, J3 / 10);      // 排气比焓

            h1 = refprop.Enthalpy(strMedia, "TP", "SI", s10 + 10 + 273.15, J4 / 10); // 空调工况吸气比焓

            den1 = refprop.Volume(strMedia, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            k = paichijilv / den1;
            // Dividing by getJ038 removes the s3 factor applied in getJ38, so q is k times the
            // unscaled sw / q1 ratio.
            q = k * J38 / getJ038();

            // w is the isentropic enthalpy rise times q / 3600. J39 is w divided by the "_SPS_P1"
            // table value, then multiplied by the s3 factor from getJ039.
            w = (h2 - h1) * q / 3600;
            J39 = w / sw;
            J39 *= getJ039();
            isJ39 = 1;
            return 1;
        }

        /// <summary>
        /// s3 of 25, 50 or 75 gives 0.57, 0.62 or 0.73; any other value gives 1.
        /// </summary>
        public double getJ039()
        {
            double t = 1;
            if (s3 == 25)
                t = 0.57;
            else if (s3 == 50)
                t = 0.62;
            else if (s3 == 75)
                t = 0.73;
            return t;
        }

        /// <summary>
        /// 计算并读取压缩比
        /// </summary>
        /// <returns></returns>
        public int getJ40()
        {
            if (isJ40 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            dorefprop.refprop refprop = new dorefprop.refprop();
            refprop.mainDirectory = refpropMainDic;
            string strMedia = GlobalConst.getMediaName(s13);
            double e = 0;

            // Suction entropy: saturated vapour when S8 is 0, superheated by s8 when positive. A
            // negative S8 leaves e at 0.
            if (S8 == 0)
            {
                e = refprop.Entropy(strMedia, "Tvap", "SI", s10 + 273.15);
            }
            else if (S8 > 0)
            {
                e = refprop.Entropy(strMedia, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }

            // t1 is the temperature at J3 reached at constant suction entropy, in K.
            double t1 = refprop.Temperature(strMedia, "PS", "SI", J3 / 10, e);
            // Exponent n from ln(t1/Ts) = (1 − 1/n)·ln(J3/J4), where Ts = s10 + s8 + 273.15. For
            // example, t1/Ts = 1.2 and J3/J4 = 4 give 1 / (1 − 0.1823 / 1.3863) ≈ 1.151.
            J40 = 1 / (1 - Math.Log(t1 / (s10 + s8 + 273.15)) / Math.Log(J3 / J4));
            isJ40 = 1;

            return 1;
        }

        /// <summary>
        /// 计算并读取冷凝过热度℃
        /// </summary>
        /// <returns></returns>
        public int getJ41()
        {
            if (isJ41 == 1) return 1;
            // Sum of the inputs s8 and s10.
            J41 = s8 + s10;

            isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// 计算并读取当前OT条件下压缩机的工作电流A
        /// </summary>
        /// <returns></returns>
        public int getJ42()
        {
            if (isJ42 == 1) return 1;

            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();


            double nowOT = 0;
            string value = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");

            nowOT = MathForSELNEZO.getSW5LQ1P1(value, s10, s5);
            // Operating value passed to the current curve: J1 × 2960 / J14. For example, J1 = 40
            // and J14 = 50 give 2368.
            nowOT = J1 * 2960 / J14;

            // The product's "SC_J42" curve is evaluated by getSPTJ41 at that value.
            value = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(value, nowOT);


            // The local s19 shadows the field and serves as the reference voltage. It is 400 by
            // default. For S1 containing "240", "270" or "300", it equals S19 when S19 is 380 or
            // 400, making the ratio 1, and 380 otherwise.
            double s19 = 400;
            if (S1.IndexOf("240") > -1 || S1.IndexOf("270") > -1 || S1.IndexOf("300") > -1)
            {
                if (S19 == 380 || S19 == 400)
                    s19 = S19;
                else
                    s19 = 380;
            }


            // S18 == 50 scales by s19 / S19; for example, S19 = 380 on another model gives × 400 /
            // 380 ≈ 1.053. S18 == 60 also multiplies by 1.1499, and any other S18 leaves the curve
            // value unscaled.
            if (S18 == 50)
                J42 = J42 * s19 / S19;
            else if (S18 == 60)
                J42 = J42 * s19 / S19 * 1.1499;


            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// Copies S4. getAllOutIndexs calls J80 to J88 after S5 and S10 are restored, so every copy
        /// reflects the caller's raw input.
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
            // Because S5 has been restored by this point, J81 holds the raw S5, not the converted
            // value used by the earlier getters.
            J81 = S5;
            isJ81 = 1;
            return J81;
        }

        public double getJ82()
        {
            if (isJ82 == 1) return 1;
            // Copies S6, the same subcooling input the liquid-enthalpy branches test.
            J82 = S6;
            isJ82 = 1;
            return J82;
        }

        public double getJ83()
        {
            if (isJ83 == 1) return 1;
            // Copies S8; J84 and J86 copy S9 and S11 the same way.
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
            // Holds the raw S10, restored before this call.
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
            // Copies s14; getJ88 copies s15 the same way.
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
    }
}
