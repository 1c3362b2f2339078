/*
 * Computes performance and limit outputs for one compressor model from user inputs, refrigerant
 * property calls and per-model attributes read from a product XML file. Callers set the S inputs,
 * then call getAllOutIndexs. It clears every isJ cache flag, substitutes displayed saturation
 * temperatures, runs the getJ methods in a fixed order and checks operating limits in isLimited.
 * Each getJ method fills one backing field and pulls in the fields it needs through those flags,
 * so the J fields are shared state between getters within one run. Results are optionally passed
 * through a unit conversion and then rounded. Only the constructor that takes a path sets
 * xmlReader, and every getter that reads product data needs it.
 */
using System;
using System.Collections.Generic;
using dorefprop;
using System.Windows.Forms;
using SyneMex.Common;

namespace SyneMex.Models
{
    public class C134SWExcrew_Model
    {
        /// <summary>
        /// Product data source, assigned only by the path constructor. getJ1, getJ9, getJ22,
        /// getJ28, getJ38, getJ39, getJ42 and isLimited all read attributes through it.
        /// </summary>
        xmlFileReader xmlReader;

        /// <summary>
        /// When 1, getAllOutIndexs passes a fixed list of outputs through
        /// GlobalConst.translateUnitOption before rounding. Any other value leaves them as
        /// computed.
        /// </summary>
        public int iUnitOption = 0;
        /// <summary>
        /// Directory given to every refprop instance as mainDirectory. It is stored at the start of
        /// getAllOutIndexs, so a getter called directly on a fresh object sees it as null.
        /// </summary>
        string refpropMainDic;

        /// <summary>
        /// Limit and advisory messages in six languages. isLimited clears and rebuilds them on each
        /// call, and every message ends in a newline so several can be appended.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        /// <summary>
        /// Product key used to build attribute paths and the envelope-polygon lookup. isLimited
        /// also compares it with "SS5Crew", which it does not equal as initialised.
        /// </summary>
        private static string productType = "C134SWExcrew";

        string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Decimal places for most exported outputs. iRound2 gives two places to the finer ones,
        /// such as J3, J4, J7 and J42.
        /// </summary>
        int iRound = 1;
        int iRound2 = 2;

        #region inputs

        /// <summary>
        /// Model identifier. It selects the product node for every attribute lookup and, with S13,
        /// the envelope polygon in isLimited.
        /// </summary>
        string s1;
        public string S1
        {
            get { return s1; }
            set { s1 = value; }
        }
        /// <summary>
        /// Copied into J13 and J14. Through J14 it scales Vt in getJ22 and J1 in getJ42 against a
        /// reference of 2960.
        /// </summary>
        int s2;
        public int S2
        {
            get { return s2; }
            set { s2 = value; }
        }
        /// <summary>
        /// Copied into J15. An exact 25, 50 or 75 selects the correction factors in getJ038 and
        /// getJ039.
        /// </summary>
        int s3;
        public int S3
        {
            get { return s3; }
            set { s3 = value; }
        }
        /// <summary>
        /// Copied into J80 once S5 and S10 have been restored.
        /// </summary>
        double s4;
        public double S4
        {
            get { return s4; }
            set { s4 = value; }
        }
        /// <summary>
        /// Temperature in °C whose vapour saturation pressure becomes J3. It is also the y
        /// coordinate in the envelope check. During getAllOutIndexs it temporarily holds the value
        /// from getS5Show.
        /// </summary>
        double s5;
        public double S5
        {
            get { return s5; }
            set { s5 = value; }
        }
        /// <summary>
        /// Subcooling below J10. Zero selects saturated liquid at J3, and a positive value selects
        /// liquid at J10 - s6 and J3.
        /// </summary>
        double s6;
        public double S6
        {
            get { return s6; }
            set { s6 = value; }
        }

        /// <summary>
        /// Economizer switch. getAllOutIndexs and getJ5 test for 'Y', while getJ1 and getJ01 take
        /// the economizer branch for any value other than 'N'.
        /// </summary>
        char s7;
        public char S7
        {
            get { return s7; }
            set { s7 = value; }
        }
        /// <summary>
        /// Superheat added to s10 for the suction state. A positive value uses temperature and
        /// pressure J4, and zero uses saturated vapour at s10.
        /// </summary>
        double s8;
        public double S8
        {
            get { return s8; }
            set { s8 = value; }
        }
        /// <summary>
        /// Added to s8 to give J17.
        /// </summary>
        double s9;
        public double S9
        {
            get { return s9; }
            set { s9 = value; }
        }
        /// <summary>
        /// Temperature in °C whose vapour saturation pressure becomes J4. It is also the x
        /// coordinate in the envelope check, and getS10Show may replace it for the duration of a
        /// run.
        /// </summary>
        double s10;
        public double S10
        {
            get { return s10; }
            set { s10 = value; }
        }
        double s11;
        public double S11
        {
            get { return s11; }
            set { s11 = value; }
        }
        double s12;
        public double S12
        {
            get { return s12; }
            set { s12 = value; }
        }
        /// <summary>
        /// Refrigerant key. GlobalConst.getMediaName turns it into the refprop fluid name, and it
        /// prefixes the "_SPS_Q1" and "_SPS_P1" attribute names.
        /// </summary>
        string s13;
        public string S13
        {
            get { return s13; }
            set { s13 = value; }
        }

        /// <summary>
        /// Superheat of the economizer vapour over its saturation temperature. Zero means saturated
        /// vapour. It is copied into J34 and J87.
        /// </summary>
        double s14;
        public double S14
        {
            get { return s14; }
            set { s14 = value; }
        }
        /// <summary>
        /// Required margin in getJ9 between the liquid temperature and the economizer saturation
        /// temperature, and the subcooling offset above J8 in getJ5. It is copied into J35 and J88.
        /// </summary>
        double s15;
        public double S15
        {
            get { return s15; }
            set { s15 = value; }
        }
        /// <summary>
        /// Discharge temperature cap that getJ2 and getJ29 use whenever s17 is not 'A'.
        /// </summary>
        double s16;
        public double S16
        {
            get { return s16; }
            set { s16 = value; }
        }
        /// <summary>
        /// Cap mode. 'A' fixes the cap at 80 in getJ2, getJ18 and getJ29, and any other value uses
        /// s16.
        /// </summary>
        char s17;
        public char S17
        {
            get { return s17; }
            set { s17 = value; }
        }
        /// <summary>
        /// Selects the current scaling. 50 uses the plain 400 / S19 factor, and 60 adds 1.1499. In
        /// isLimited, any value other than 50 gets the 1.1499 factor.
        /// </summary>
        int s18;
        public int S18
        {
            get { return s18; }
            set { s18 = value; }
        }
        /// <summary>
        /// Divisor paired with 400 in the current scaling of getJ42 and isLimited.
        /// </summary>
        int s19;
        public int S19
        {
            get { return s19; }
            set { s19 = value; }
        }
        /// <summary>
        /// A value of 1 makes getS5Show and getS10Show replace s5 and s10 with averaged saturation
        /// values. Any other value leaves them unchanged.
        /// </summary>
        int s20;
        public int S20
        {
            get { return s20; }
            set { s20 = value; }
        }
        #endregion

        #region outputs

        /// <summary>
        /// Backing fields carry short names that do not match their properties. zt backs J1, zu
        /// backs J01, and the rest follow in declaration order.
        /// </summary>
        double zt;
        public double J1
        {
            get { return zt; }
            set { zt = value; }
        }

        double zu;
        public double J01
        {
            get { return zu; }
            set { zu = value; }
        }
        double zv;
        public double J2
        {
            get { return zv; }
            set { zv = value; }
        }
        double zw;
        public double J3
        {
            get { return zw; }
            set { zw = value; }
        }
        double zx;
        public double J4
        {
            get { return zx; }
            set { zx = value; }
        }
        double zy;
        public double J5
        {
            get { return zy; }
            set { zy = value; }
        }
        double zz;
        public double J6
        {
            get { return zz; }
            set { zz = value; }
        }
        double aaa;
        public double J7
        {
            get { return aaa; }
            set { aaa = value; }
        }
        double aab;
        public double J8
        {
            get { return aab; }
            set { aab = value; }
        }
        double aac;
        public double J9
        {
            get { return aac; }
            set { aac = value; }
        }
        double aad;
        public double J10
        {
            get { return aad; }
            set { aad = value; }
        }
        double aae;
        public double J11
        {
            get { return aae; }
            set { aae = value; }
        }
        double aaf;
        public double J12
        {
            get { return aaf; }
            set { aaf = value; }
        }
        int aag;
        public int J13
        {
            get { return aag; }
            set { aag = value; }
        }
        int aah;
        public int J14
        {
            get { return aah; }
            set { aah = value; }
        }
        int aai;
        public int J15
        {
            get { return aai; }
            set { aai = value; }
        }
        double aaj;
        public double J16
        {
            get { return aaj; }
            set { aaj = value; }
        }
        double aak;
        public double J17
        {
            get { return aak; }
            set { aak = value; }
        }
        double aal;
        public double J18
        {
            get { return aal; }
            set { aal = value; }
        }
        double aam;
        public double J19
        {
            get { return aam; }
            set { aam = value; }
        }
        double aan;
        public double J20
        {
            get { return aan; }
            set { aan = value; }
        }
        double aao;
        public double J21
        {
            get { return aao; }
            set { aao = value; }
        }
        double aap;
        public double J22
        {
            get { return aap; }
            set { aap = value; }
        }
        double aaq;
        public double J23
        {
            get { return aaq; }
            set { aaq = value; }
        }
        double aar;
        public double J24
        {
            get { return aar; }
            set { aar = value; }
        }
        double aas;
        public double J25
        {
            get { return aas; }
            set { aas = value; }
        }
        double aat;
        public double J26
        {
            get { return aat; }
            set { aat = value; }
        }
        double aau;
        public double J27
        {
            get { return aau; }
            set { aau = value; }
        }
        double aav;
        public double J28
        {
            get { return aav; }
            set { aav = value; }
        }
        double aaw;
        public double J29
        {
            get { return aaw; }
            set { aaw = value; }
        }
        double aax;
        public double J30
        {
            get { return aax; }
            set { aax = value; }
        }
        double aay;
        public double J31
        {
            get { return aay; }
            set { aay = value; }
        }
        double aaz;
        public double J32
        {
            get { return aaz; }
            set { aaz = value; }
        }
        double aba;
        public double J33
        {
            get { return aba; }
            set { aba = value; }
        }
        double abb;
        public double J34
        {
            get { return abb; }
            set { abb = value; }
        }
        double abc;
        public double J35
        {
            get { return abc; }
            set { abc = value; }
        }
        double abd;
        public double J36
        {
            get { return abd; }
            set { abd = value; }
        }
        double abe;
        public double J37
        {
            get { return abe; }
            set { abe = value; }
        }
        double abf;
        public double J38
        {
            get { return abf; }
            set { abf = value; }
        }
        double abg;
        public double J39
        {
            get { return abg; }
            set { abg = value; }
        }
        double abh;
        public double J40
        {
            get { return abh; }
            set { abh = value; }
        }
        double abi;
        public double J41
        {
            get { return abi; }
            set { abi = value; }
        }
        double abj;
        public double J42
        {
            get { return abj; }
            set { abj = value; }
        }
        /// <summary>
        /// J80 to J88 echo inputs after S5 and S10 are restored, so they show the entered values
        /// rather than the shown ones.
        /// </summary>
        double abk;
        public double J80
        {
            get { return abk; }
            set { abk = value; }
        }
        double abl;
        public double J81
        {
            get { return abl; }
            set { abl = value; }
        }
        double abm;
        public double J82
        {
            get { return abm; }
            set { abm = value; }
        }
        double abn;
        public double J83
        {
            get { return abn; }
            set { abn = value; }
        }
        double abo;
        public double J84
        {
            get { return abo; }
            set { abo = value; }
        }
        double abp;
        public double J85
        {
            get { return abp; }
            set { abp = value; }
        }
        double abq;
        public double J86
        {
            get { return abq; }
            set { abq = value; }
        }
        double abr;
        public double J87
        {
            get { return abr; }
            set { abr = value; }
        }
        double abs;
        public double J88
        {
            get { return abs; }
            set { abs = value; }
        }
        double abt;
        public double J1iso
        {
            get { return abt; }
            set { abt = value; }
        }
        double abu;
        public double Jetae
        {
            get { return abu; }
            set { abu = value; }
        }
        double abv;
        public double t2c
        {
            get { return abv; }
            set { abv = value; }
        }
        double abw;
        public double Jetav
        {
            get { return abw; }
            set { abw = value; }
        }
        double abx;
        public double Jk
        {
            get { return abx; }
            set { abx = value; }
        }
        double aby;
        public double J22_rated
        {
            get { return aby; }
            set { aby = value; }
        }
        #endregion

        #region isCalc
        /// <summary>
        /// Set to 1 by isLimited when a hard limit is hit and reset to 0 at its start. Callers read
        /// it after getAllOutIndexs because the return value is always 1.
        /// </summary>
        public int kError = 0;
        /// <summary>
        /// Cache flags. 0 means the output is not yet computed in this run, and 1 means its backing
        /// field is current. A getter called outside getAllOutIndexs keeps returning its old value
        /// once its flag is 1.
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

        /// <summary>
        /// Leaves xmlReader null, so only getters that read no product data, such as getJ13 or
        /// getJ17, work on an instance built this way.
        /// </summary>
        public C134SWExcrew_Model() { }

        /// <summary>
        /// Exceptions from loading the product XML are passed back to the caller.
        /// </summary>
        public C134SWExcrew_Model(string filePath)
        {
            try
            {

                xmlReader = new xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception e)
            { throw e; }

        }

        /// <summary>
        /// Resets all cached results, then computes everything in dependency order and rounds the
        /// values for export. It always returns 1.
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {

            // Stored first because every getter builds its own refprop instance with this
            // directory.
            refpropMainDic = refpropMD;

            #region

            // Without this reset, each getter would exit at its flag check and report the previous
            // call's value.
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

            double s5value, s10value;

            bool calc = true;
            s5value = s5;
            s10value = s10;
            // S5 and S10 are overwritten with their shown values while the J outputs are computed,
            // then restored after getJ42. getJ80 onward and isLimited therefore read the values
            // the user entered, not the shown ones. Moving getJ81 or getJ85 above the restore
            // would change what they report.
            S5 = getS5Show();
            // By this point s5 already holds its shown value. The J3 and J10 that getS10Show
            // computes and caches, and that all later getters reuse, are therefore based on the
            // shown s5.
            S10 = getS10Show();

            // Each getter pulls its own dependencies, so this list mainly decides which outputs
            // are filled at all. J11, J17 and J19, for example, are requested by no other getter
            // and are set only because they appear here.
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
            // Economizer outputs are calculated only when s7 is 'Y'. getJ1 calls getJ8, getJ9 and
            // getJ32 anyway, so getJ9 always runs.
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
            S5 = s5value;
            S10 = s10value;
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            // Runs after the restore and before unit conversion. Its tests on J2, J3, J4, J18 and
            // J42 therefore compare values in the model's own units, and any outputs it zeroes are
            // still converted and rounded afterwards.
            isLimited();

            //转换为自定义单位制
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

            //数据导出精确度设置
            J1 = Math.Round(J1, iRound);
            // Rounding comes last, so conversion and the limit tests work at full precision. J10
            // and J13 to J16 are not rounded here.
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
            // J38 and J39 are reported as percentages.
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

            // The result carries no failure signal, so callers must read kError and the tip
            // strings.
            return 1;
        }

        /// <summary>
        /// Hard limits are the envelope polygon and J2 above 100. Either one sets kLimited, which
        /// suppresses the advisory tips below and triggers the zeroing at the end. The
        /// maximum-current message is only a tip and never sets kLimited.
        /// </summary>
        public void isLimited()
        {
            // Becomes 1 once any hard limit fails. It gates every later advisory message and the
            // final zeroing.
            int kLimited = 0;

            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";

            // The lookup always passes "Chinese" together with S13 and S1. A null result skips the
            // envelope test entirely.
            List<Vector> lv = GlobalConst.getVector(xmlReader, productType, "Chinese", S13, S1);
            if (lv != null)
            {
                PolygonHelper ph = new PolygonHelper(lv);
                // The operating point uses s10 as x and s5 as y. It is tested against the envelope
                // polygon for refrigerant S13 and model S1, and no polygon means no range check.
                bool result = ph.insidePolygon(new Vector(s10, s5));
                if (!result)
                {
                    kLimited = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

            // getJ2 caps J2 at 80 or s16. This test can therefore fire only when s17 is not 'A',
            // s16 is above 100 and J01 is above 100.
            if (J2 > 100)
            {
                kLimited = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }


            // J3 and J4 are both in bar. Abs makes this a 5 bar test in either direction, so J3 =
            // 12 with J4 = 8 triggers it.
            if (Math.Abs(J3 - J4) < 5)
            {

                // Advisory tips are appended only while no hard limit has been hit. Hard limits
                // are checked first for that reason.
                if (kLimited == 0)
                {

                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }

            if (J18 < 20)
            {

                if (kLimited == 0)
                {

                    strTipsEnglish +=
                        "The oil supply temperature is too low, and the discharge temperature " +
                        "needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }


            try
            {
                // Reads product S1's TechnicalData attributes as key and value strings. Any
                // exception, including one from a null dictionary in the foreach, is caught by the
                // outer handler and skips the whole current check.
                Dictionary<string, string> dic = xmlReader.getnodeAttrList(
                    string.Concat("/root/Products/", productType, "/Product"),
                    S1, "TechnicalData", "Chinese");
                string argum;
                double value = 0;

                foreach (KeyValuePair<string, string> kv in dic)
                {

                    // Entries with empty values are skipped before their key is examined.
                    if (kv.Value != "")
                    {

                        argum = kv.Value;

                    }
                    else
                        continue;


                    // Only the first matching key is checked, because of the break. The &&
                    // operators bind tighter than ||.
                    if (kv.Key.IndexOf("argum6") > -1
                        && productType != "SS5Crew"
                        || kv.Key.IndexOf("argum7") > -1
                        && productType == "SS5Crew")
                    {

                        // The entry is expected as "x;value[unit". A missing part throws and is
                        // swallowed, so the current check is silently skipped.
                        string v1 = argum.Split(';')[1];
                        string v = "";

                        try
                        {

                            // With v1 = "250[A]", v becomes "250" before it passes through
                            // GlobalConst.translateToEurope and double.Parse.
                            v = v1.Substring(0, v1.IndexOf("["));
                            v = GlobalConst.translateToEurope(v);

                            value = double.Parse(v);

                            double pp = value;
                            // The current limit gets the same voltage scaling as J42, except that
                            // any S18 other than 50 is treated with the 60 factor.
                            if (S18 == 50)
                                pp = Math.Round((value * 400 / S19), 0);
                            else
                                pp = Math.Round((value * 400 / S19 * 1.1499), 0);



                            // getJ42 has already applied the same voltage scaling to J42, so both
                            // sides share one basis when S18 is 50 or 60.
                            if (J42 > pp)
                            {
                                if (kLimited == 0)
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
            catch (Exception)
            { }


            // A hard limit zeros the outputs and sets J10 to 76. kError is cleared at the start of
            // each check.
            if (kLimited == 1)
            {
                // J13 to J15, J17, J18, J30, J31, J41 and J80 to J88 are not zeroed, so they still
                // show input copies or computed values.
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
        /// Returns s5 as entered unless s20 is 1. As an example, saturation pressures of 1.0 and
        /// 1.1 at s5 average to 1.05, and the vapour temperature at 1.05 becomes the shown s5. It
        /// relies on refpropMainDic already being set.
        /// </summary>
        private double getS5Show()
        {

            double _return = s5;

            if (s20 == 1)
            {
                refprop r = new refprop();
                r.mainDirectory = refpropMainDic;
                string media = GlobalConst.getMediaName(s13);

                // When s20 is 1, s5 is replaced by the temperature at the mean of its vapour and
                // liquid saturation pressures. This gives a single temperature for a refrigerant
                // whose vapour and liquid lines differ at the same temperature.
                _return = r.Temperature(media, "Pvap", "SI",
                        ( r.Pressure(media, "Tvap", "SI", s5 + 273.15) +
                        r.Pressure(media, "Tliq", "SI", s5 + 273.15)) / 2) - 273.15;


            }

            return _return;
        }

        /// <summary>
        /// Returns s10 as entered unless s20 is 1. In that case it converts an interpolated
        /// pressure between the vapour and liquid lines at s10 back to a vapour-line temperature.
        /// </summary>
        private double getS10Show()
        {
            // getS10Show runs before the main sequence. J3 and J10 are therefore computed and
            // cached from the s5 value that applies before S5 is reset to its shown value at the
            // top of getAllOutIndexs. getS5Show itself does not touch these caches.
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            double _return = s10;

            if (s20 == 1)
            {
                refprop r = new refprop();
                r.mainDirectory = refpropMainDic;
                string media = GlobalConst.getMediaName(s13);

                // dlT and dlT2 are the vapour and liquid saturation pressures at s10, and dt and
                // dt2 are the matching saturated enthalpies.
                double dlT = r.Pressure(media, "Tvap", "SI", s10 + 273.15);
                double dlT2 = r.Pressure(media, "Tliq", "SI", s10 + 273.15);


                double dt = r.Enthalpy(media, "Tvap", "SI", s10 + 273.15);
                double dt2 = r.Enthalpy(media, "Tliq", "SI", s10 + 273.15);


                // dhs is the liquid enthalpy at the discharge pressure J3 / 10. It is saturated
                // when s6 is 0, subcooled to J10 - s6 when s6 is positive, and left at 0 for a
                // negative s6.
                double dhs = 0;
                if (s6 == 0)
                {
                    dhs = r.Enthalpy(media, "Pliq", "SI", J3/10);
                }
                else if (s6 > 0)
                {

                    dhs = r.Enthalpy(media, "TP", "SI", J10 - s6 + 273.15, J3/10);
                }


                // Interpolates between the vapour and liquid saturation pressures at s10 by where
                // the liquid-line enthalpy falls between the saturated vapour and liquid
                // enthalpies, then halves that span. With dlT = 2.0, dlT2 = 2.2 and an enthalpy
                // fraction of 0.5, the pressure is 2.0 + 0.5 * 0.2 / 2 = 2.05.
                double dhss = (dt - dhs) / (dt - dt2) * (dlT2 - dlT) / 2 + dlT;

                _return = r.Temperature(media, "Pvap", "SI", dhss) - 273.15;

            }

            return _return;

        }

        /// <summary>
        /// Computes J1 from isentropic enthalpy rises between suction at J4 and discharge at J3,
        /// divided by the efficiency-like J39. There is one stage without an economizer and two
        /// stages with one. It always requests J8, J9, J32 and J40, whatever s7 is.
        /// </summary>
        public int getJ1()
        {
            // Each getter is cached by its isJ flag, so it runs once per getAllOutIndexs call.
            // Dependencies are pulled in on demand.
            if (isJ1 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();

            string _return = "";

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dH1 = 0;
            double dH2 = 0;
            double ddH2 = 0;
            double dH4;
            double dH16 = 0;
            double dH16_ = 0;
            double ddH16 = 0;
            double dH17 = 0;

            // vi9 is read on every call but only the economizer branch uses it, to set the
            // intermediate pressure dp9.
            _return = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(_return));

            // Only 'N' takes this single-stage path. For example, ddH2 - dH1 = 30, J6 = 3600 and
            // J39 = 0.75 give J1 = 30 * 3600 / 0.75 / 3600 = 40.
            if (s7 == 'N')
            {


                // A positive s8 takes the suction state at s10 + s8 and pressure J4 / 10.
                // Otherwise it takes saturated vapour at s10.
                if (s8 > 0)
                {
                    dH1 = r.Enthalpy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    dH2 = r.Entropy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    // dH4 is the temperature reached by isentropic compression to J3, and ddH2 is
                    // the enthalpy at that temperature and pressure.
                    dH4 = r.Temperature(media, "PS", "SI", J3 / 10, dH2);

                    ddH2 = r.Enthalpy(media, "TP", "SI", dH4, J3 / 10);
                }
                else
                {

                    dH1 = r.Enthalpy(media, "Tvap", "SI", s10 + 273.15);
                    dH2 = r.Entropy(media, "Tvap", "SI", s10 + 273.15);
                    dH4 = r.Temperature(media, "PS", "SI", J3 / 10, dH2);

                    ddH2 = r.Enthalpy(media, "TP", "SI", dH4, J3 / 10);
                }

                // Without an economizer, J1 is the isentropic enthalpy rise times the mass flow
                // J6, divided by J39 and by 3600.
                J1 = (ddH2 - dH1) * J6 / J39 / 3600;

            }
            else
            {

                if (s8 > 0)
                {
                    dH1 = r.Enthalpy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    dH2 = r.Entropy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    dH1 = r.Enthalpy(media, "Tvap", "SI", s10 + 273.15);
                    dH2 = r.Entropy(media, "Tvap", "SI", s10 + 273.15);
                }

                // Intermediate pressure in bar from suction pressure times vi9 raised to the J40
                // exponent. Note that getJ9 uses exponent 1 for the same quantity.
                double dp9 = J4 * Math.Pow(vi9, J40);
                // dwpo is the isentropic enthalpy at the economizer pressure J32 / 10 starting
                // from the suction entropy dH2.
                double dwpo = r.Enthalpy(media, "PS", "SI", J32 / 10, dH2);

                dH17 = (dwpo - dH1) / (J39 + 0) + dH1;

                // dH16_ is the economizer vapour enthalpy at J8. It is saturated when s14 is 0,
                // superheated by s14 when positive, and left at 0 for a negative s14.
                if (s14 == 0)
                    dH16_ = r.Enthalpy(media, "Tvap", "SI", J8 + 273.15);
                else if (s14 > 0)
                {
                    dH16_ = r.Enthalpy(media, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                }
                else
                {
                }

                // Mixed enthalpy of the economizer flow J9 and the main flow J6 at the
                // intermediate state, weighted by mass flow.
                ddH16 = (dH16_ * J9 + dwpo * J6) / (J9 + J6);

                dH16 = (J32 * J9 + dp9 * J6) / (J6 + J9) / 10;

                // p9 is the entropy of the mixed state at J32, p10 the enthalpy after isentropic
                // compression from there to J3, and p12 that rise divided by J39.
                double p9 = r.Entropy(media, "PH", "SI", J32 / 10, ddH16);

                double p10 = r.Enthalpy(media, "PS", "SI", J3 / 10, p9);


                double p12 = (p10 - ddH16) / (J39 + 0) + ddH16;


                // The economizer case sums two compression stages. Suction to intermediate uses
                // flow J6, and the mixed state to discharge uses flow J6 + J9. Each isentropic
                // rise is divided by J39, and dividing by 3600 changes the per-hour flow to
                // per-second.
                J1 =
                     (dH17 - dH1) * J6 / 3600
                    + (p12 - ddH16) * (J6 + J9) / 3600;
            }

            isJ1 = 1;

            return 1;
        }

        /// <summary>
        /// Computes the temperature in °C at J3 after compression. Without an economizer it uses
        /// the suction state and J39. Otherwise it uses an energy balance on J1 and J5 over the
        /// combined flow J6 + J9.
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1) return 1;

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            if (s7 == 'N')
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();

                double dH1 = 0;
                double dS1 = 0;

                if (s8 > 0)
                {
                    dH1 = r.Enthalpy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    dS1 = r.Entropy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    dH1 = r.Enthalpy(media, "Tvap", "SI", s10 + 273.15);
                    dS1 = r.Entropy(media, "Tvap", "SI", s10 + 273.15);
                }

                double dH2 = 0;
                dH2 = r.Enthalpy(media, "PS", "SI", J3 / 10, dS1);

                // dH3 spreads the isentropic rise over J39. For example, dH1 = 400, dH2 = 430 and
                // J39 = 0.75 give dH3 = 440.
                double dH3 = (dH2 - dH1) / J39 + dH1;

                J01 = r.Temperature(media, "PH", "SI", J3 / 10, dH3) - 273.15;
            }
            else
            {

                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();

                double dH2 = 0;

                // A negative s6 leaves dH2 at 0 in this branch.
                if (s6 == 0)
                    dH2 = r.Enthalpy(media, "Pliq", "SI", J3 / 10);
                else if (S6 > 0)
                {
                    dH2 = r.Enthalpy(media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }

                // With an economizer, J01 comes from energy conservation: (J1 + J5) * 3600 over
                // the total flow, added to the liquid enthalpy. J1 and J5 must already be
                // computed.
                double dH17 = (J1 + J5) * 3600 / (J6 + J9) + dH2;

                J01 = r.Temperature(media, "PH", "SI", J3 / 10, dH17) - 273.15;

            }

            isJ01 = 1;

            return 1;
        }

        public int getJ2()
        {
            if (isJ2 == 1) return 1;

            if (isJ01 == 0) getJ01();

            J2 = J01;

            double maxd = 80;
            // J2 is capped at 80 in mode 'A' and at s16 otherwise. J29 uses the same cap to size
            // the heat that must be removed.
            if (s17 == 'A')
            {
                // In mode 'A', J01 = 92.3 gives J2 = 80, while J01 = 75 passes through unchanged.
                if (J01 >= maxd)
                    J2 = maxd;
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
        /// During getAllOutIndexs, s5 holds the shown value, so J3 follows getS5Show whenever s20
        /// is 1.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1) return 1;

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dP = r.Pressure(media, "Tvap", "SI", s5 + 273.15);


            // Pressure from refprop is multiplied by 10 to store bar. Every later use divides by
            // 10 to return to MPa.
            J3 = dP * 10;

            isJ3 = 1;

            return 1;
        }

        /// <summary>
        /// Same conversion as getJ3 but at s10, giving the suction pressure in bar.
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1) return 1;

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dP = r.Pressure(media, "Tvap", "SI", s10 + 273.15);

            J4 = dP * 10;

            isJ4 = 1;

            return 1;
        }

        /// <summary>
        /// J5 is the enthalpy difference between the suction vapour and the liquid entering, times
        /// J6, per second. For example, (400 - 250) * 3600 / 3600 gives 150.
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dH16 = 0;

            if (s8 > 0)
                dH16 = r.Enthalpy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            else
                dH16 = r.Enthalpy(media, "Tvap", "SI", s10 + 273.15);


            double dwpo = 0;

            if (s6 > 0)
            {
                dwpo = r.Enthalpy(media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                dwpo = r.Enthalpy(media, "Pliq", "SI", J3 / 10);
            }

            // With an economizer, the liquid entering the evaporator is subcooled to J8 + s15.
            if (s7 == 'Y')
                dwpo = r.Enthalpy(media, "TP", "SI", J8 + s15 + 273.15, J3 / 10);

            J5 = (dH16 - dwpo) * J6 / 3600;

            isJ5 = 1;

            return 1;
        }

        /// <summary>
        /// J6 depends on J24, which in turn depends on J22 and J38. Every flow-based output
        /// therefore depends on the product's Vt attribute and the SPS_Q1 lookup.
        /// </summary>
        public int getJ6()
        {
            if (isJ6 == 1) return 1;

            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dV1 = 0;

            if (s8 > 0)
                dV1 = r.Volume(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            else
                dV1 = r.Volume(media, "Tvap", "SI", s10 + 273.15);

            // Mass flow is the volume flow J24 divided by the specific volume at suction.
            J6 = J24 / dV1;

            isJ6 = 1;


            return 1;
        }

        /// <summary>
        /// Ratio of J5 to J1. For example, J5 = 150 and J1 = 40 give 3.75.
        /// </summary>
        public int getJ7()
        {
            if (isJ7 == 1) return 1;

            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();

            J7 = J5 / J1;

            isJ7 = 1;

            return 1;
        }

        public int getJ8()
        {
            if (isJ8 == 1) return 1;

            if (isJ9 == 0) getJ9();
            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// Solves for the economizer flow J9, its saturation temperature J8 and pressure J32 by
        /// nested bisection. The product attributes vi9, krif and sez set the pressure at the port.
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1) return 1;

            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            // dH6_ is the liquid enthalpy at J3, either subcooled by s6 or saturated. It is the
            // enthalpy of the whole flow before the economizer splits it.
            double dH6_ = 0;
            if (s6 > 0)
                dH6_ = r.Enthalpy(media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            else
                dH6_ = r.Enthalpy(media, "Pliq", "SI", J3 / 10);

            string vi = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(vi));
            // J4 is divided by 10 first, so dp9 is already in the refprop pressure unit. Raising
            // vi9 to the power 1 leaves it as vi9.
            double dp9 = J4 / 10 * Math.Pow(vi9, 1);

            string krif = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double k = double.Parse(GlobalConst.checkDouble(krif));

            string sez = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double p = double.Parse(GlobalConst.checkDouble(sez));

            // vu and dv5 bound the bisection on dm9, from 0 up to J6. For J6 = 2000, about 12
            // halvings bring the gap under 0.5. If J6 is within 0.5 of zero, the loop never runs
            // and the results come from the zero-initialised locals.
            double vu = 0;
            double dv5 = J6;


            double dm9 = 0;
            double t7 = 0;
            double t8 = 0;
            double dH5 = 0;
            double dv6 = 0;
            double dp6 = 0;
            double dH81 = 0;
            double dH8 = 0;
            double dH82 = 0;
            double dH10 = 0;
            double dd81 = 0;
            double t2 = 0;
            double dH32 = 0;
            double dT14 = 0;
            double dT9 = 0;


            // pc is the vapour density at dp9. It is fixed before the loops and used only in the
            // port pressure rise t2.
            double pc = 1 / r.Volume(media, "Pvap", "SI", dp9);

            // Outer bisection on the economizer mass flow dm9, between 0 and J6, stopping within
            // 0.5. The inner loop bisects the intermediate saturation temperature between s10 and
            // s5 (in K) to 0.1 K until the enthalpy balance dH8 + dH10 = dH5 is met. The outer
            // loop then compares the resulting port temperature against s15.
            while (Math.Abs(vu - dv5) > 0.5)
            {

                dm9 = (vu + dv5) / 2;
                t7 = s10 + 273.15;
                t8 = s5 + 273.15;
                // The bounds are s10 and s5 in kelvin. A 50 K span needs 9 halvings to get under
                // 0.1 K.
                while (Math.Abs(t7 - t8) > 0.1)
                {
                    dH5 = dH6_ * (dm9 + J6);
                    dv6 = (t7 + t8) / 2;

                    dp6 = r.Pressure(media, "Tvap", "SI", dv6);

                    if (s14 == 0)
                        dH81 = r.Enthalpy(media, "Tvap", "SI", dv6);
                    else if (s14 > 0)
                    {
                        // dv6 and s14 are added directly. dv6 is already in kelvin, and dp6 is the
                        // saturation pressure at dv6.
                        dH81 = r.Enthalpy(media, "TP", "SI", dv6 + s14, dp6);
                    }
                    else
                    {
                    }

                    dH8 = dH81 * dm9;

                    dH82 = r.Enthalpy(media, "TP", "SI", dv6 + s15, J3 / 10);

                    dH10 = dH82 * J6;

                    // If the vapour plus the subcooled liquid carry less enthalpy than the
                    // incoming liquid, the lower bound rises to dv6. Otherwise the upper bound
                    // drops to it.
                    if (dH8 + dH10 - dH5 < 0)
                        t7 = dv6;
                    else
                        t8 = dv6;

                }

                if (S14 == 0)
                    dd81 = 1 / r.Volume(media, "Tvap", "SI", dv6);
                else if (S14 > 0)
                {
                    dd81 = 1 / r.Volume(media, "TP", "SI", dv6 + s14, dp6);
                }
                else
                {
                }

                // Pressure rise over the port from the product constants krif and sez, the vapour
                // density and the mass flow. The density pc is taken at dp9, which is J4 / 10
                // times vi9.
                t2 = k * dd81 * dm9 / p / pc / 10;

                dH32 = dp9 + t2;

                dT14 = r.Temperature(media, "PH", "SI", J3 / 10, dH82);

                dT9 = r.Temperature(media, "Pvap", "SI", dH32);



                // If the liquid temperature dT14 sits less than S15 above the port saturation
                // temperature dT9, the upper bound drops to dm9. Otherwise the lower bound rises
                // to it.
                if (dT14 - dT9 - S15 < 0)
                    dv5 = dm9;
                else
                    vu = dm9;


            }

            // The mass flow balance uses dH81 and dH82 from the last inner iteration. Those values
            // must still hold here, so the loop order matters.
            J9 = (dH6_ - dH82) * J6 / (dH81 - dH6_);


            // With dH6_ = 250, dH82 = 200, dH81 = 410 and J6 = 2000, the balance above gives J9 =
            // 50 * 2000 / 160 = 625. J8 is the last dT9 in °C.
            J8 = dT9 - 273.15;

            // J8 and J32 are set here as a side effect of getJ9. getJ8 and getJ32 only make sure
            // getJ9 has run.
            J32 = dH32 * 10;



            isJ9 = 1;

            return 1;
        }

        /// <summary>
        /// Liquid-line saturation temperature at J3 in °C. getJ01, getJ5, getJ9, getJ37 and
        /// getS10Show all subtract s6 from it for subcooled liquid.
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1) return 1;

            if (isJ3 == 0) getJ3();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            J10 = r.Temperature(media, "Pliq", "SI", J3 / 10) - 273.15;

            isJ10 = 1;

            return 1;
        }

        /// <summary>
        /// Pressure ratio in bar over bar. For example, 15 / 2 gives 7.5.
        /// </summary>
        public int getJ11()
        {
            if (isJ11 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();

            J11 = J3 / J4;
            isJ11 = 1;

            return 1;
        }

        /// <summary>
        /// For example, J5 = 150, J29 = 10 and J1 = 40 give J12 = 180.
        /// </summary>
        public int getJ12()
        {
            if (isJ12 == 1) return 1;

            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();

            J12 = J5 - J29 + J1;

            isJ12 = 1;

            return 1;
        }

        public int getJ13()
        {
            if (isJ13 == 1) return 1;
            J13 = s2;

            isJ13 = 1;

            return 1;
        }

        public int getJ14()
        {
            if (isJ14 == 1) return 1;
            J14 = s2;

            isJ14 = 1;

            return 1;
        }

        public int getJ15()
        {
            if (isJ15 == 1) return 1;
            J15 = s3;

            isJ15 = 1;

            return 1;
        }

        /// <summary>
        /// Sets J16 to 100 regardless of J15, which it requests first.
        /// </summary>
        public int getJ16()
        {
            if (isJ16 == 1) return 1;
            if (isJ15 == 0) getJ15();
            J16 = 100;
            isJ16 = 1;

            return 1;
        }

        public int getJ17()
        {
            if (isJ17 == 1) return 1;

            J17 = s8 + s9;

            isJ17 = 1;

            return 1;
        }

        /// <summary>
        /// isLimited compares the result with 20 and shows an oil-supply tip when it is lower.
        /// </summary>
        public int getJ18()
        {

            if (isJ18 == 1) return 1;

            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            double maxd = 80;

            if (s17 == 'A')
            {
                if (J1 > maxd)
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

            // This unconditional assignment overrides both branches above, so J18 never becomes
            // 45. J30 and J31 are never assigned here and stay 0 unless set from outside, in which
            // case this divides by zero and gives an infinite or NaN result.
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);

            isJ18 = 1;

            return 1;
        }

        /// <summary>
        /// Subtracts a fixed 1.5 bar from J3. For example, 12.34 gives 10.84.
        /// </summary>
        public int getJ19()
        {
            if (isJ19 == 1) return 1;

            if (isJ3 == 0) getJ3();

            J19 = J3 - 1.5;

            isJ19 = 1;

            return 1;
        }

        public int getJ20()
        {
            if (isJ20 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();

            // Derives J20 from the pressure ratio and the exponent J40. For example, J3 / J4 = 8
            // with J40 = 1.1 gives 8^(1 / 1.1), about 6.6.
            J20 = Math.Pow(J3 / J4, 1 / J40);

            isJ20 = 1;

            return 1;
        }

        public int getJ21()
        {
            if (isJ21 == 1) return 1;

            if (isJ20 == 0) getJ20();

            J21 = 5;
            // The initial 5 is always replaced. The threshold on J20 is 3.8.
            if (J20 < 3.8)
                J21 = 3.2;
            else
                J21 = 4.4;

            isJ21 = 1;

            return 1;
        }

        public int getJ22()
        {
            if (isJ22 == 1) return 1;

            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();

            // If checkDouble returns text that is not a number, double.Parse throws out of
            // getAllOutIndexs.
            string vt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(vt));
            // Scales Vt linearly from a reference speed of 2960. For example, J14 = 1480 gives Vt
            // * 0.5.
            J22 = Vt * (J14 * 1f / 2960f);

            isJ22 = 1;

            return 1;
        }

        public int getJ23()
        {
            if (isJ23 == 1) return 1;

            if (isJ2 == 0) getJ2();

            J23 = J2;

            isJ23 = 1;

            return 1;
        }

        /// <summary>
        /// J38 is still a fraction here, because the ×100 for display happens only at the end of
        /// getAllOutIndexs. For example, J22 = 200 and J38 = 0.9 give J24 = 180.
        /// </summary>
        public int getJ24()
        {
            if (isJ24 == 1) return 1;

            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();

            J24 = J22 * J38;

            isJ24 = 1;


            return 1;

        }

        public int getJ25()
        {

            if (isJ25 == 1) return 1;

            if (isJ6 == 0) getJ6();

            J25 = J6;

            isJ25 = 1;

            return 1;

        }

        public int getJ26()
        {
            if (isJ26 == 1) return 1;

            J26 = 0;

            isJ26 = 1;

            return 1;

        }

        public int getJ27()
        {
            if (isJ27 == 1) return 1;

            J27 = 0;

            isJ27 = 1;

            return 1;

        }

        /// <summary>
        /// The local named Vt holds the k attribute. For example, k = 2 and J3 - J4 = 9 give J28 =
        /// 6.
        /// </summary>
        public int getJ28()
        {

            if (isJ28 == 1) return 1;

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            string k = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double Vt = double.Parse(GlobalConst.checkDouble(k));

            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();

            // J3 - J4 below 0 gives NaN from Math.Sqrt. This happens when s5 is under s10.
            J28 = Vt * Math.Sqrt(J3 - J4);

            isJ28 = 1;


            return 1;

        }

        /// <summary>
        /// J29 is the enthalpy flow that must be removed to bring J01 down to the cap, which is 80
        /// in mode 'A' and s16 otherwise. It is 0 below the cap. The flow is J6 for s7 'N' and J6 +
        /// J9 otherwise, so 20 * 1800 / 3600 gives 10.
        /// </summary>
        public int getJ29()
        {

            if (isJ29 == 1) return 1;

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);


            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();

            double dH1 = 0;
            double dH2 = 0;

            double maxd = 80;

            if (s17 == 'A')
            {
                if (J01 >= maxd)
                {
                    dH1 = r.Enthalpy(media, "TP", "SI", J01 + 273.15, J3 / 10);
                    dH2 = r.Enthalpy(media, "TP", "SI", maxd + 273.15, J3 / 10);

                    if (S7 == 'N')
                        J29 = (dH1 - dH2) * J6 / 3600;
                    else
                        J29 = (dH1 - dH2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= s16)
                {
                    dH1 = r.Enthalpy(media, "TP", "SI", J01 + 273.15, J3 / 10);
                    dH2 = r.Enthalpy(media, "TP", "SI", s16 + 273.15, J3 / 10);

                    if (S7 == 'N')
                        J29 = (dH1 - dH2) * J6 / 3600;
                    else
                        J29 = (dH1 - dH2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }

            isJ29 = 1;

            return 1;
        }

        public int getJ30()
        {

            if (isJ30 == 1) return 1;

            isJ30 = 1;

            return 1;
        }

        public int getJ31()
        {

            if (isJ31 == 1) return 1;

            isJ31 = 1;

            return 1;
        }

        public int getJ32()
        {

            if (isJ32 == 1) return 1;

            if (isJ9 == 0) getJ9();

            isJ32 = 1;

            return 1;
        }

        public int getJ33()
        {

            if (isJ33 == 1) return 1;

            if (isJ8 == 0) getJ8();

            J33 = J8;

            isJ33 = 1;

            return 1;
        }

        public int getJ34()
        {

            if (isJ34 == 1) return 1;

            J34 = s14;

            isJ34 = 1;

            return 1;
        }

        public int getJ35()
        {

            if (isJ35 == 1) return 1;

            J35 = s15;

            isJ35 = 1;

            return 1;
        }

        public int getJ36()
        {

            if (isJ36 == 1) return 1;

            if (isJ9 == 0) getJ9();

            J36 = J9;

            isJ36 = 1;

            return 1;
        }

        /// <summary>
        /// J37 is J9 times the rise from liquid at J3 to economizer vapour at J8 and J32, per
        /// second. For example, 625 * (410 - 250) / 3600 is about 27.8.
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1) return 1;

            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dH1 = 0;

            if (s6 > 0)
            {
                dH1 = r.Enthalpy(media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                dH1 = r.Enthalpy(media, "Pliq", "SI", J3 / 10);
            }


            double dH2 = 0;

            if (s14 > 0)
            {
                dH2 = r.Enthalpy(media, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            }
            else
            {
                dH2 = r.Enthalpy(media, "Tvap", "SI", J8 + 273.15);
            }

            J37 = J9 * (dH2 - dH1) / 3600;

            isJ37 = 1;

            return 1;
        }

        /// <summary>
        /// Matches only exact values, so s3 = 100 or 60 gives 1.
        /// </summary>
        public double getJ038()
        {
            double kc = 1;
            // Part-load correction for J38.
            if (s3 == 25)
                kc = 0.32;
            else if (s3 == 50)
                kc = 0.44;
            else if (s3 == 75)
                kc = 0.58;
            return kc;

        }

        /// <summary>
        /// J38 is the SPS_Q1 value from getSW5LQ1P1 at (s10, S5), divided by a reference enthalpy
        /// flow built from the displacement Vt. S5 is the shown value during a run.
        /// </summary>
        public int getJ38()
        {

            if (isJ38 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dSQ1 = 0;

            string q1 = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            dSQ1 = MathForSELNEZO.getSW5LQ1P1(q1, s10, S5);


            string vt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(vt));

            // The suction state here is fixed at 10 K above s10, whatever s8 is.
            double v = r.Volume(media, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double a = Vt / v;

            double dcpE = r.Enthalpy(media, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double dcpS = r.Enthalpy(media, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            // a is a mass flow from the displacement Vt divided by the specific volume at suction
            // + 10 K. The enthalpy difference to liquid at J10 - 5 is taken per second.
            double dcpE_ = (dcpE - dcpS) / 3600 * (a);
            // For example, dSQ1 = 90 and dcpE_ = 100 give 0.9, which becomes 0.396 after the s3 =
            // 50 factor.
            J38 = dSQ1 / dcpE_;

            // The factor depends on s3: 25 gives 0.32, 50 gives 0.44, 75 gives 0.58, and any other
            // value gives 1.
            J38 *= getJ038();

            isJ38 = 1;

            return 1;

        }

        public double getJ039()
        {

            double kc = 1;
            if (s3 == 25)
                kc = 0.57;
            else if (s3 == 50)
                kc = 0.62;
            else if (s3 == 75)
                kc = 0.73;

            return kc;
        }


        /// <summary>
        /// J39 is an ideal compression enthalpy flow at suction + 10 K divided by the SPS_P1 value.
        /// getJ1 and getJ01 divide their isentropic rises by it.
        /// </summary>
        public int getJ39()
        {

            if (isJ39 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dSP1 = 0;

            string p1 = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            dSP1 = MathForSELNEZO.getSW5LQ1P1(p1, s10, S5);

            string vt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(vt));



            double dH2 = r.Entropy(media, "TP", "SI", s10 + 10 + 273.15, J4 / 10);

            double dds = r.Temperature(media, "PS", "SI", J3 / 10, dH2);

            double dH4c = r.Enthalpy(media, "TP", "SI", dds, J3 / 10);

            double dH5c = r.Enthalpy(media, "TP", "SI", s10 + 10 + 273.15, J4 / 10);

            // S10 reads the same field as s10.
            double vc = r.Volume(media, "TP", "SI", S10 + 10 + 273.15, J4 / 10);

            double ac = Vt / vc;

            // Dividing out getJ038 recovers the J38 value before the s3 correction, so the two
            // corrections are not applied twice.
            double aac = ac * J38 / getJ038();

            double ddd = (dH4c - dH5c) * aac / 3600;

            // For example, ddd = 75 and dSP1 = 100 give 0.75, which becomes 0.465 after the s3 =
            // 50 factor.
            J39 = ddd / dSP1;

            // The s3 factor is 0.57, 0.62 or 0.73 for 25, 50 or 75, and 1 for any other value.
            J39 *= getJ039();

            isJ39 = 1;

            return 1;

        }

        /// <summary>
        /// The reference temperature always includes s8, even in the saturated branch taken when S8
        /// is 0. A negative S8 leaves dff at 0.
        /// </summary>
        public int getJ40()
        {

            if (isJ40 == 1) return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();

            refprop r = new refprop();
            r.mainDirectory = refpropMainDic;
            string media = GlobalConst.getMediaName(s13);

            double dff = 0;

            if (S8 == 0)
                dff = r.Entropy(media, "Tvap", "SI", s10 + 273.15);
            else if (S8 > 0)
                dff = r.Entropy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);

            double dde = r.Temperature(media, "PS", "SI", J3 / 10, dff);

            // Derives a polytropic exponent from the isentropic discharge temperature. It solves
            // T2 / T1 = (p2 / p1)^(1 - 1 / n) for n.
            J40 = 1 / (1 - Math.Log(dde / (s10 + s8 + 273.15)) / Math.Log(J3 / J4));

            isJ40 = 1;

            return 1;
        }

        /// <summary>
        /// Suction temperature in °C, superheat included.
        /// </summary>
        public int getJ41()
        {

            if (isJ41 == 1) return 1;

            J41 = s8 + s10;

            isJ41 = 1;

            return 1;
        }

        /// <summary>
        /// Looks up J42 in the SC_J42 table. For example, J1 = 40 at J14 = 1480 gives dSNL = 80.
        /// </summary>
        public int getJ42()
        {
            if (isJ42 == 1) return 1;

            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();


            double dSNL = 0;

            string snl = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            dSNL = MathForSELNEZO.getSW5LQ1P1(snl, s10, S5);

            // Overwrites the lookup value two lines up. Only J1 scaled to a speed of 2960 reaches
            // getSPTJ41.
            dSNL = J1 * 2960 / J14;

            snl = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(snl, dSNL);

            // Rescales to the supply voltage S19 against 400. At 60 the extra factor is 1.1499.
            // Any S18 other than 50 or 60 leaves J42 unscaled.
            if (S18 == 50)
                J42 = (J42 * 400 / S19);
            else if (S18 == 60)
                J42 = (J42 * 400 / S19 * 1.1499);

            isJ42 = 1;

            return 1;
        }

        /// <summary>
        /// Copies S4. getAllOutIndexs calls this after the restore, like the other J80 to J88
        /// getters.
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
            J81 = S5;
            isJ81 = 1;

            return J81;

        }

        public double getJ82()
        {
            if (isJ82 == 1) return 1;
            J82 = S6;
            isJ82 = 1;

            return J82;

        }

        public double getJ83()
        {
            if (isJ83 == 1) return 1;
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

        /// <summary>
        /// Copies s14, the same input that getJ34 shows.
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1) return 1;

            J87 = s14;
            isJ87 = 1;

            return 1;
        }

        /// <summary>
        /// Copies s15, the same input that getJ35 shows.
        /// </summary>
        public int getJ88()
        {
            if (isJ88 == 1) return 1;

            J88 = s15;
            isJ88 = 1;

            return 1;
        }
    }
}
