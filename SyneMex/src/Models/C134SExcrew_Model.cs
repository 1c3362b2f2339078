/*
 * Computes a fixed set of output values J1 to J88 from the input properties S1 to S20. It combines
 * fluid property lookups through the refprop wrapper with per-product coefficients read from an
 * XML file. getAllOutIndexs drives a run: it clears every done flag, may replace S5 and S10 with
 * adjusted temperatures, calls the getJ methods, restores S5 and S10, then runs isLimited,
 * converts units and rounds. Each getJ method computes its value at most once per run, first
 * calling any getter it reads whose flag is still 0. isLimited builds kError and six tip strings,
 * and it zeroes most outputs when a hard check fails.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using dorefprop;

using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// Inputs and outputs both live on the instance as mutable properties, so a caller sets the S
    /// values, calls getAllOutIndexs and then reads the J values, kError and the tip strings back.
    /// </summary>
    public class C134SExcrew_Model
    {
        /// <summary>
        /// Key of the product node in the XML; every attribute lookup combines it with S1, and the
        /// range-polygon lookup also passes S13.
        /// </summary>
        private static string productType = "C134SExcrew";
        private string strProduct = "/root/Products/" + productType;

        /// <summary>
        /// Created only by the path constructor. With the parameterless constructor it stays null,
        /// so getters that read product attributes (getJ1, getJ9, getJ22, getJ28, getJ38, getJ39,
        /// getJ42) throw NullReferenceException.
        /// </summary>
        private xmlFileReader xmlReader = null;

        /// <summary>
        /// When 1, getAllOutIndexs passes a fixed list of outputs through
        /// GlobalConst.translateUnitOption after the range checks; any other value leaves them as
        /// computed.
        /// </summary>
        public int iUnitOption = 0;

        /// <summary>
        /// Decimal places used in the final rounding of getAllOutIndexs: one place with this field,
        /// two places with iRound2 for the values listed with it.
        /// </summary>
        private int iRound = 1;

        private int iRound2 = 2;

        /// <summary>
        /// Directory given to every refprop instance created here. It is set only at the start of
        /// getAllOutIndexs, so getters called on their own before that work with an unset
        /// directory.
        /// </summary>
        private string refpropMainDic;
        /// <summary>
        /// Set to 1 by isLimited only when the polygon check or the J2 check fails, otherwise reset
        /// to 0 at the start of each isLimited call.
        /// </summary>
        public int kError = 0;


        /// <summary>
        /// Tip texts in six languages, emptied at the start of every isLimited call; each check
        /// that fires appends one line to all six.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        /// <summary>
        /// Done flags, one per output: 0 means not yet computed in this run, 1 means the field
        /// holds this run's value. getAllOutIndexs resets them all, and each getter sets its flag
        /// only after storing its value, so dependent getters can test the flag instead of
        /// recomputing.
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
        /// Input properties. In the shown code S1 selects the product entry, S13 is turned into the
        /// fluid name by GlobalConst.getMediaName, and S5, S10 and the offsets added to them are °C
        /// values, with 273.15 added before each property lookup.
        /// </summary>
        private string s1;
        public string S1
        {
            get { return s1; }
            set { s1 = value; }
        }
        private int s2;
        public int S2
        {
            get { return s2; }
            set { s2 = value; }
        }
        private int s3;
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
        private double s5;
        public double S5
        {
            get { return s5; }
            set { s5 = value; }
        }
        private double s6;
        public double S6
        {
            get { return s6; }
            set { s6 = value; }
        }
        /// <summary>
        /// Compared with 'Y' in getAllOutIndexs and getJ5 and with 'N' in getJ1, getJ01 and getJ29,
        /// so any other character takes the non-'N' formulas in those three while skipping the 'Y'
        /// block.
        /// </summary>
        private char s7;
        public char S7
        {
            get { return s7; }
            set { s7 = value; }
        }
        private double s8;
        public double S8
        {
            get { return s8; }
            set { s8 = value; }
        }
        private double s9;
        public double S9
        {
            get { return s9; }
            set { s9 = value; }
        }
        private double s10;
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
        private string s13;
        public string S13
        {
            get { return s13; }
            set { s13 = value; }
        }
        private double s14;
        public double S14
        {
            get { return s14; }
            set { s14 = value; }
        }
        private double s15;
        public double S15
        {
            get { return s15; }
            set { s15 = value; }
        }
        private double s16;
        public double S16
        {
            get { return s16; }
            set { s16 = value; }
        }
        /// <summary>
        /// 'A' makes getJ2 and getJ29 use the fixed limit 80; any other character uses S16 as the
        /// limit instead.
        /// </summary>
        private char s17;
        public char S17
        {
            get { return s17; }
            set { s17 = value; }
        }
        /// <summary>
        /// 50 or 60 selects the current scaling in getJ42; isLimited scales the listed maximum as
        /// for 60 whenever this is not 50.
        /// </summary>
        private int s18;
        public int S18
        {
            get { return s18; }
            set { s18 = value; }
        }
        /// <summary>
        /// Divisor in the 400/S19 current scaling of getJ42 and isLimited; with 0 the floating
        /// division gives infinity rather than throwing.
        /// </summary>
        private int s19;
        public int S19
        {
            get { return s19; }
            set { s19 = value; }
        }

        /// <summary>
        /// When 1, getS5Show and getS10Show supply adjusted temperatures for S5 and S10 during the
        /// main computation; any other value keeps the inputs.
        /// </summary>
        private int s20;
        public int S20
        {
            get { return s20; }
            set { s20 = value; }
        }

        /// <summary>
        /// Outputs. Each is written by its own getJ method, except J8 and J32, which getJ9 writes.
        /// isLimited may zero them, and getAllOutIndexs then converts and rounds them in place.
        /// </summary>
        private double j1;
        public double J1
        {
            get { return j1; }
            set { j1 = value; }
        }
        private double j01;
        public double J01
        {
            get { return j01; }
            set { j01 = value; }
        }
        private double j2;
        public double J2
        {
            get { return j2; }
            set { j2 = value; }
        }
        private double j3;
        public double J3
        {
            get { return j3; }
            set { j3 = value; }
        }
        private double j4;
        public double J4
        {
            get { return j4; }
            set { j4 = value; }
        }
        private double j5;
        public double J5
        {
            get { return j5; }
            set { j5 = value; }
        }
        private double j6;
        public double J6
        {
            get { return j6; }
            set { j6 = value; }
        }
        private double j7;
        public double J7
        {
            get { return j7; }
            set { j7 = value; }
        }
        private double j8;
        public double J8
        {
            get { return j8; }
            set { j8 = value; }
        }
        private double j9;
        public double J9
        {
            get { return j9; }
            set { j9 = value; }
        }
        private double j10;
        public double J10
        {
            get { return j10; }
            set { j10 = value; }
        }

        private double j11;
        public double J11
        {
            get { return j11; }
            set { j11 = value; }
        }
        private double j12;
        public double J12
        {
            get { return j12; }
            set { j12 = value; }
        }
        private int j13;
        public int J13
        {
            get { return j13; }
            set { j13 = value; }
        }
        private int j14;
        public int J14
        {
            get { return j14; }
            set { j14 = value; }
        }
        private int j15;
        public int J15
        {
            get { return j15; }
            set { j15 = value; }
        }
        private double j16;
        public double J16
        {
            get { return j16; }
            set { j16 = value; }
        }
        private double j17;
        public double J17
        {
            get { return j17; }
            set { j17 = value; }
        }
        private double j18;
        public double J18
        {
            get { return j18; }
            set { j18 = value; }
        }
        private double j19;
        public double J19
        {
            get { return j19; }
            set { j19 = value; }
        }
        private double j20;
        public double J20
        {
            get { return j20; }
            set { j20 = value; }
        }
        private double j21;
        public double J21
        {
            get { return j21; }
            set { j21 = value; }
        }
        private double j22;
        public double J22
        {
            get { return j22; }
            set { j22 = value; }
        }
        private double j23;
        public double J23
        {
            get { return j23; }
            set { j23 = value; }
        }
        private double j24;
        public double J24
        {
            get { return j24; }
            set { j24 = value; }
        }
        private double j25;
        public double J25
        {
            get { return j25; }
            set { j25 = value; }
        }
        private double j26;
        public double J26
        {
            get { return j26; }
            set { j26 = value; }
        }
        private double j27;
        public double J27
        {
            get { return j27; }
            set { j27 = value; }
        }
        private double j28;
        public double J28
        {
            get { return j28; }
            set { j28 = value; }
        }
        private double j29;
        public double J29
        {
            get { return j29; }
            set { j29 = value; }
        }
        private double j30;
        public double J30
        {
            get { return j30; }
            set { j30 = value; }
        }
        private double j31;
        public double J31
        {
            get { return j31; }
            set { j31 = value; }
        }
        private double j32;
        public double J32
        {
            get { return j32; }
            set { j32 = value; }
        }
        private double j33;
        public double J33
        {
            get { return j33; }
            set { j33 = value; }
        }
        private double j34;
        public double J34
        {
            get { return j34; }
            set { j34 = value; }
        }
        private double j35;
        public double J35
        {
            get { return j35; }
            set { j35 = value; }
        }
        private double j36;
        public double J36
        {
            get { return j36; }
            set { j36 = value; }
        }
        private double j37;
        public double J37
        {
            get { return j37; }
            set { j37 = value; }
        }
        private double j38;
        public double J38
        {
            get { return j38; }
            set { j38 = value; }
        }
        private double j39;
        public double J39
        {
            get { return j39; }
            set { j39 = value; }
        }

        private double j40;
        public double J40
        {
            get { return j40; }
            set { j40 = value; }
        }
        private double j41;
        public double J41
        {
            get { return j41; }
            set { j41 = value; }
        }
        private double j42;
        public double J42
        {
            get { return j42; }
            set { j42 = value; }
        }

        private double j80;
        public double J80
        {
            get { return j80; }
            set { j80 = value; }
        }
        private double j81;
        public double J81
        {
            get { return j81; }
            set { j81 = value; }
        }
        private double j82;
        public double J82
        {
            get { return j82; }
            set { j82 = value; }
        }

        private double j83;
        public double J83
        {
            get { return j83; }
            set { j83 = value; }
        }
        private double j84;
        public double J84
        {
            get { return j84; }
            set { j84 = value; }
        }
        private double j85;
        public double J85
        {
            get { return j85; }
            set { j85 = value; }
        }
        private double j86;
        public double J86
        {
            get { return j86; }
            set { j86 = value; }
        }

        private double j87;
        public double J87
        {
            get { return j87; }
            set { j87 = value; }
        }
        private double j88;
        public double J88
        {
            get { return j88; }
            set { j88 = value; }
        }


        private double j1iso;
        public double J1iso
        {
            get { return j1iso; }
            set { j1iso = value; }
        }

        private double jetae;
        public double Jetae
        {
            get { return jetae; }
            set { jetae = value; }
        }

        private double t2cValue;
        public double t2c
        {
            get { return t2cValue; }
            set { t2cValue = value; }
        }

        private double jetav;
        public double Jetav
        {
            get { return jetav; }
            set { jetav = value; }
        }

        private double jk;
        public double Jk
        {
            get { return jk; }
            set { jk = value; }
        }

        private double j22Rated;
        public double J22_rated
        {
            get { return j22Rated; }
            set { j22Rated = value; }
        }

        public C134SExcrew_Model() { }

        /// <summary>
        /// Opens the product XML at filePath; an exception from xfInit reaches the caller.
        /// </summary>
        public C134SExcrew_Model(string filePath)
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
        /// Runs one full calculation with refpropMD as the property directory and returns 1.
        /// Because every flag is cleared first, calling it again after changing S values recomputes
        /// everything; outputs no getter writes in this run keep their earlier values.
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {
            this.refpropMainDic = refpropMD;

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

            // Keep the caller's S5 and S10 so they can be put back once the adjusted values have
            // fed the getters.
            double tS5 = 0;
            double tS10 = 0;
            {

                tS5 = this.S5;
                tS10 = this.s10;
                // getS5Show must run first: getS10Show calls getJ3 and getJ10, which read s5, so
                // the cached J3 and J10 come from the adjusted S5.
                this.S5 = getS5Show();
                this.S10 = getS10Show();

                    // The order of these calls hardly matters, because each getter pulls in what
                    // it reads. getJ1 alone triggers getJ3, getJ4, getJ6, getJ8, getJ9, getJ32,
                    // getJ39 and getJ40, so J8, J9 and J32 are filled even when S7 is not 'Y'.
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
                    getJ17(); getJ18(); getJ19();
                    getJ20();
                    getJ21();
                    getJ22();
                    getJ23();
                    getJ24();
                    getJ25();
                    getJ28(); getJ29();
                    getJ30(); getJ31();

                    // Only with S7 = 'Y' are J33 to J37 computed; otherwise they keep whatever
                    // they held before this run.
                    if (this.s7 == 'Y')
                    {
                        getJ8(); getJ9();

                        getJ32(); getJ33(); getJ34(); getJ35();
                        getJ36(); getJ37();
                    }
                    getJ38(); getJ39();
                    getJ40();
                    getJ41();
                    getJ42();
                    this.S5 = tS5; this.S10 = tS10;//还原冷凝温度与蒸发温度
                    // These run after the restore, so J80 to J88 echo the caller's original S
                    // values rather than the adjusted temperatures.
                    getJ80(); getJ81(); getJ82();
                    getJ83(); getJ84(); getJ85(); getJ86(); getJ87();
                    getJ88();
                    // Range checks see unconverted, unrounded values, so the thresholds 100, 5 and
                    // 20 in isLimited apply in the units the getters produce.
                    isLimited();
                    // Conversion comes after isLimited, so values it zeroed pass through here too;
                    // each output is paired with its own code string.
                    if (this.iUnitOption == 1)
                    {
                        this.J5 = GlobalConst.translateUnitOption(0, "2", this.J5);
                        this.J12 = GlobalConst.translateUnitOption(0, "2", this.J12);
                        this.J18 = GlobalConst.translateUnitOption(0, "0", this.J18);
                        this.J22 = GlobalConst.translateUnitOption(0, "4", this.J22);
                        this.J2 = GlobalConst.translateUnitOption(0, "0", this.J2);
                        this.J24 = GlobalConst.translateUnitOption(0, "4", this.J24);
                        this.J6 = GlobalConst.translateUnitOption(0, "5", this.J6);
                        this.J26 = GlobalConst.translateUnitOption(0, "3", this.J26);
                        this.J27 = GlobalConst.translateUnitOption(0, "3", this.J27);
                        this.J28 = GlobalConst.translateUnitOption(0, "3", this.J28);
                        this.J29 = GlobalConst.translateUnitOption(0, "2", this.J29);

                        this.J01 = GlobalConst.translateUnitOption(0, "0", this.J01);
                        this.J8 = GlobalConst.translateUnitOption(0, "0", this.J8);

                        this.J9 = GlobalConst.translateUnitOption(0, "5", this.J9);

                        this.J37 = GlobalConst.translateUnitOption(0, "2", this.J37);

                        this.J19 = GlobalConst.translateUnitOption(0, "101", this.J19);
                        this.J3 = GlobalConst.translateUnitOption(0, "101", this.J3);
                        this.J4 = GlobalConst.translateUnitOption(0, "101", this.J4);

                        this.J32 = GlobalConst.translateUnitOption(0, "101", this.J32);

                        this.J30 = GlobalConst.translateUnitOption(0, "7", this.J30);
                        this.J31 = GlobalConst.translateUnitOption(0, "6", this.J31);

                        this.J17 = GlobalConst.translateUnitOption(0, "8", this.J17);

                        this.J34 = GlobalConst.translateUnitOption(0, "8", this.J34);
                        this.J35 = GlobalConst.translateUnitOption(0, "8", this.J35);

                        this.J87 = GlobalConst.translateUnitOption(0, "8", this.J87);
                        this.J88 = GlobalConst.translateUnitOption(0, "8", this.J88);
                        this.J84 = GlobalConst.translateUnitOption(0, "8", this.J84);
                        this.J83 = GlobalConst.translateUnitOption(0, "8", this.J83);
                        this.J82 = GlobalConst.translateUnitOption(0, "8", this.J82);

                        this.J80 = GlobalConst.translateUnitOption(0, "101", this.J80);
                        this.J86 = GlobalConst.translateUnitOption(0, "101", this.J86);
                        this.J81 = GlobalConst.translateUnitOption(0, "0", this.J81);
                        this.J85 = GlobalConst.translateUnitOption(0, "0", this.J85);
                    }

                    // J38 and J39 are multiplied by 100 before rounding, e.g. J38 = 0.8234 becomes
                    // 82.3; getJ39 has already read J38 before this scaling.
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
        /// 检查输入参数是否超出范围
        /// </summary>
        public void isLimited()
        {
            // kEr records only the two hard failures, the polygon check and the J2 check. The
            // pressure-difference, oil-temperature and current tips are appended only while kEr is
            // still 0, so a hard failure suppresses them.
            int kEr = 0;
            this.kError = 0;
            this.strTipsChinese = "";
            this.strTipsEnglish = "";
            this.strTipsArabic = "";
            this.strTipsKorean = "";
            this.strTipsItaly = "";
            this.strTipsRussia = "";

            // Fetches the allowed region for this product, fluid S13 and entry S1; when null comes
            // back the region check is skipped entirely.
            List<Vector> vcChinese = GlobalConst.getVector(xmlReader, productType, "Chinese", this.s13, this.s1);

            if (vcChinese != null)
            {
                PolygonHelper polygonChinese = new PolygonHelper(vcChinese);
                // The tested point is (S10, S5), with S10 as the first coordinate. getAllOutIndexs
                // has already restored the original temperatures, and a point for which
                // insidePolygon returns false counts as a hard failure.
                bool isLimited = polygonChinese.insidePolygon(new Vector(this.s10, this.s5));
                if (!isLimited)
                {
                    kEr = 1;
                    this.strTipsEnglish += "Excessive application range;\n";
                    this.strTipsChinese += "应用范围超出限制;\n";
                    this.strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    this.strTipsKorean += "응용범위 초과;\n";
                    this.strTipsItaly += "Limite ambito applicazione superato;\n";
                    this.strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }
            //J2
            if (this.J2 > 100d)
            {
                // Can fire only when S17 is not 'A' and both J01 and S16 exceed 100, since getJ2
                // caps J2 at 80 for 'A' and at S16 otherwise.
                kEr = 1;
                this.strTipsEnglish += "Excessive discharge temperature.\n";
                this.strTipsChinese += "排气温度超限;\n";
                this.strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                this.strTipsKorean += "배기온도 초과;\n";
                this.strTipsItaly += "Limite temperatura scarico superato;\n";
                this.strTipsRussia += "температура нагнетания выше предела; \n";
            }
            //J3-J4 < 5
            if (Math.Abs(this.J3 - this.J4) < 5)
            {
                // A soft tip only: kError stays 0 and no output is cleared.
                if (kEr == 0)
                {
                    this.strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    this.strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    this.strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    this.strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    this.strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    this.strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }
            //J18 < 20
            if (this.J18 < 20)
            {
                // Compared in the getters' units before conversion; like the previous tip it never
                // sets kError.
                if (kEr == 0)
                {
                    this.strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    this.strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    this.strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    this.strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    this.strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    this.strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            //J42
            try
            {
                // Scans the Chinese TechnicalData attributes of entry S1 for the first non-empty
                // value whose key contains argum6 (argum7 when the product type is SS5Crew). The
                // loop stops at that entry whether parsing succeeds or not, and a failing lookup
                // lands in the outer empty catch.
                Dictionary<string, string> nodeAttrList = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", this.S1, "TechnicalData", "Chinese");
                string strarg = "";
                double argument = 0;
                foreach (KeyValuePair<string, string> kv in nodeAttrList)
                {
                    if (kv.Value != "")
                    {
                        strarg = kv.Value;
                        if (kv.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" || (kv.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            // Takes the second ';' field up to '[', e.g. "a;32[x]" gives "32"
                            // before translateToEurope and parsing. A missing field or bad number
                            // is swallowed and the current check is skipped.
                            String str = strarg.Split(';')[1];
                            string strarg1 = "";
                            try
                            {
                                strarg1 = str.Substring(0, str.IndexOf("["));
                                strarg1 = GlobalConst.translateToEurope(strarg1);
                                argument = double.Parse(strarg1);
                                double current = argument;
                                // Scales the listed maximum like getJ42 scales J42, e.g. 32 with
                                // S19 = 380 gives round(33.68) = 34 for S18 = 50, or round(38.73)
                                // = 39 otherwise.
                                if (this.S18 == 50)
                                    current = Math.Round(argument * 400f / this.S19, 0);
                                else
                                    current = Math.Round(argument * 400f / this.S19 * 1.1499, 0);

                                // J42 already carries its own 400/S19 scaling from getJ42;
                                // exceeding the limit only adds a tip and never sets kError.
                                if (this.J42 > current)
                                {
                                    if (kEr == 0)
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
                            catch (Exception) { }

                            break;
                        }
                    }
                }
            }
            catch (Exception) { }
            // A hard failure sets kError and blanks most outputs. J10 is set to 76 instead of 0,
            // and J13 to J15, J17, J18, J30, J31, J41 and J80 to J88 keep their values.
            if (kEr == 1)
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
                this.J8 = 0;
                this.J9 = 0;
                this.J10 = 76;
                this.J11 = 0;
                this.J12 = 0;
                this.J16 = 0;
                this.J19 = 0;
                this.J20 = 0;
                this.J21 = 0;
                this.J22 = 0;
                this.J23 = 0;
                this.J24 = 0;
                this.J25 = 0;
                this.J26 = 0;
                this.J27 = 0;
                this.J28 = 0;
                this.J29 = 0;
                this.J32 = 0;
                this.J33 = 0;
                this.J34 = 0;
                this.J35 = 0;
                this.J36 = 0;
                this.J37 = 0;
                this.J38 = 0;
                this.J39 = 0;
                this.J40 = 0;
                this.J42 = 0;
            }
        }
        /// <summary>
        /// With S20 = 1, returns the 'Pvap' temperature at the mean of the two pressures looked up
        /// at S5 in the 'Tvap' and 'Tliq' modes, e.g. 1.50 and 1.40 give 1.45. Otherwise s5 comes
        /// back unchanged.
        /// </summary>
        private double getS5Show()
        {
            double newS5 = s5;
            if (s20 == 1)
            {
                refprop p = new refprop();
                p.mainDirectory = refpropMainDic;
                string strMName = GlobalConst.getMediaName(S13);
                double m_pb = p.Pressure(strMName, "Tvap", "SI", S5 + 273.15);
                double m_pt = p.Pressure(strMName, "Tliq", "SI", S5 + 273.15);
                double m_pm = (m_pb + m_pt) / 2;
                newS5 = p.Temperature(strMName, "Pvap", "SI", m_pm) - 273.15;
            }
            return newS5;
        }
        /// <summary>
        /// Computes J3 and J10 first because the liquid enthalpy m_hm needs them. With S20 = 1 it
        /// picks a pressure between the 'Tvap' and 'Tliq' pressures at S10, weighted by where m_hm
        /// lies between the two enthalpies at S10, and turns it back into a temperature.
        /// </summary>
        private double getS10Show()
        {
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ10 == 0)
                getJ10();
            double newS10 = s10;
            if (s20 == 1)
            {
                refprop p = new refprop();
                p.mainDirectory = refpropMainDic;
                string strMName = GlobalConst.getMediaName(S13);
                double m_pb = p.Pressure(strMName, "Tvap", "SI", S10 + 273.15);
                double m_pt = p.Pressure(strMName, "Tliq", "SI", S10 + 273.15);
                double m_hb = p.Enthalpy(strMName, "Tvap", "SI", S10 + 273.15);
                double m_ht = p.Enthalpy(strMName, "Tliq", "SI", S10 + 273.15);

                // With s6 below 0 neither branch runs and m_hm stays 0.
                double m_hm = 0;
                if (this.s6 == 0)
                    m_hm = p.Enthalpy(strMName, "Pliq", "SI", J3 / 10);
                else if(this.s6 > 0)
                    m_hm = p.Enthalpy(strMName, "TP", "SI", J10-s6+273.15, J3 / 10);

                // e.g. m_hb = 420, m_ht = 220 and m_hm = 270 give a weight of 150/200 = 0.75; with
                // a pressure gap of 0.10 this adds 0.75 × 0.05 = 0.0375 to m_pb.
                double m_hm2 = (m_hb - m_hm) / (m_hb - m_ht) * (m_pt - m_pb) / 2 + m_pb;
                newS10 = p.Temperature(strMName, "Pvap", "SI", m_hm2) - 273.15;
            }
            return newS10;
        }
        /// <summary>
        /// Stores in J1 enthalpy rises times the flow J6 (and J9), divided by 3600, with J39
        /// dividing each rise. With S7 = 'N' the rise is one step from the suction state to J3;
        /// otherwise there are two steps through J32, with J9 joining at the middle.
        /// </summary>
        public int getJ1()
        {
            if (isJ1 == 1)
                return 1;
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ6 == 0)
                getJ6();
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


            string cn = "";
            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);
            double h0 = 0, Sr0 = 0, ph = 0, pS = 0, hs = 0, hm = 0, x5 = 0, hmix = 0, Smix = 0, hmix2 = 0, hout = 0;

            cn = this.xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vn = double.Parse(GlobalConst.checkDouble(cn));
            // Suction state: when s8 > 0, temperature s10 + s8 at pressure J4; otherwise the
            // 'Tvap' state at s10, so a negative s8 is treated like 0.
            if (this.s7 == 'N')
            {
                if (this.s8 > 0)
                {
                    h0 = p.Enthalpy(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    Sr0 = p.Entropy(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    pS = p.Temperature(strMName, "PS", "SI", J3 / 10, Sr0);
                    ph = p.Enthalpy(strMName, "TP", "SI", pS, J3 / 10);
                }
                else
                {
                    h0 = p.Enthalpy(strMName, "Tvap", "SI", s10 + 273.15);
                    Sr0 = p.Entropy(strMName, "Tvap", "SI", s10 + 273.15);

                    pS = p.Temperature(strMName, "PS", "SI", J3 / 10, Sr0);
                    ph = p.Enthalpy(strMName, "TP", "SI", pS, J3 / 10);
                }

                // e.g. ph − h0 = 30, J6 = 3600 and J39 = 0.75 give 30 × 3600 / 0.75 / 3600 = 40.
                J1 = (ph - h0) * J6 / J39 / 3600;
            }
            else
            {
                if (this.s8 > 0)
                {
                    h0 = p.Enthalpy(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    Sr0 = p.Entropy(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    h0 = p.Enthalpy(strMName, "Tvap", "SI", s10 + 273.15);
                    Sr0 = p.Entropy(strMName, "Tvap", "SI", s10 + 273.15);
                }

                // hs is the enthalpy at J32 with the suction entropy, and hm applies J39 to that
                // rise. The second step starts from hmix, a J9/J6 weighted mix of x5 and hs, e.g.
                // x5 = 410, J9 = 1000, hs = 430 and J6 = 3000 give 425. With s14 below 0, x5 stays
                // 0.
                hs = p.Enthalpy(strMName, "PS", "SI", J32 / 10, Sr0);
                hm = (hs - h0) / (J39 + 0) + h0;
                if (s14 == 0)
                    x5 = p.Enthalpy(strMName, "Tvap", "SI", J8 + 273.15);
                else if (s14 > 0)
                    x5 = p.Enthalpy(strMName, "TP", "SI", J8 + s14 + 273.15, J32 / 10);

                hmix = (x5 * J9 + hs * J6) / (J9 + J6);
                Smix = p.Entropy(strMName, "PH", "SI", J32 / 10, hmix);
                hmix2 = p.Enthalpy(strMName, "PS", "SI", J3 / 10, Smix);
                hout = (hmix2 - hmix) / (J39 + 0) + hmix;
                // The first step carries J6 and the second J6 + J9, each divided by 3600.
                J1 = (hm - h0) * J6 / 3600 + (hout - hmix) * (J6 + J9) / 3600;
            }

            isJ1 = 1;

            return 1;
        }

        /// <summary>
        /// Temperature in °C at J3 after the rise. With 'N' it adds the isentropic rise divided by
        /// J39 to h0, e.g. a rise of 30 with J39 = 0.75 gives h0 + 40. Otherwise it adds (J1 + J5)
        /// × 3600 / (J6 + J9) to the liquid enthalpy X2 at J3.
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1)
                return 1;
            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);
            if (this.s7 == 'N')
            {
                if (isJ3 == 0)
                    getJ3();
                if (isJ4 == 0)
                    getJ4();
                if (isJ39 == 0)
                    getJ39();

                double h0 = 0;
                double Sr0 = 0;
                if (this.s8 > 0)
                {
                    h0 = p.Enthalpy(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    Sr0 = p.Entropy(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    h0 = p.Enthalpy(strMName, "Tvap", "SI", s10 + 273.15);
                    Sr0 = p.Entropy(strMName, "Tvap", "SI", s10 + 273.15);
                }
                double ph = p.Enthalpy(strMName, "PS", "SI", J3 / 10, Sr0);
                double hd1 = (ph - h0) / J39 + h0;
                J01 = p.Temperature(strMName, "PH", "SI", J3 / 10, hd1) - 273.15;
            }
            else
            {
                if(this.isJ1 == 0)
                    getJ1();
                if (this.isJ3 == 0)
                    getJ3();
                if (this.isJ5 == 0)
                    getJ5();
                if (this.isJ6 == 0)
                    getJ6();
                if (this.isJ9 == 0)
                    getJ9();
                if (this.isJ10 == 0)
                    getJ10();
                double X2 = 0;
                // With S6 below 0 X2 stays 0.
                if (S6 == 0)
                {
                    X2 = p.Enthalpy(strMName, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    X2 = p.Enthalpy(strMName, "TP", "SI", J10 - S6 + 273.15, J3 / 10);
                }
                double hd2 = (J1 + J5) * 3600 / (J6 + J9) + X2;
                J01 = p.Temperature(strMName, "PH", "SI", J3 / 10, hd2) - 273.15;
            }
            isJ01 = 1;
            return 1;
        }

        public int getJ2()
        {
            if (isJ2 == 1)
                return 1;
            // Called without checking isJ01; getJ01's own flag makes a repeat call return at once.
            getJ01();
            J2 = J01;
            double t6 = 80;
            // e.g. J01 = 95 gives 80 when S17 is 'A', and 90 with any other S17 and S16 = 90.
            if (S17 == 'A')
            {
                if (J01 >= t6)
                    J2 = t6;
                else
                    J2 = J01;
            }
            else
            {
                if (J01 >= S16)
                    J2 = S16;
                else
                    J2 = J01;
            }
            isJ2 = 1;
            return 1;
        }

        /// <summary>
        /// J3 is the 'Tvap' pressure at s5 times 10; every consumer divides J3 by 10 before passing
        /// it back to refprop, so the two scales must stay paired.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1)
                return 1;
            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(S13);
            double hh = p.Pressure(strMediaName, "Tvap", "SI", s5 + 273.15);

            J3 = hh * 10;

            isJ3 = 1;
            return 1;
        }

        /// <summary>
        /// Same scaling as J3, looked up at s10.
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1)
                return 1;

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);
            double hh = p.Pressure(strMName, "Tvap", "SI", s10 + 273.15);

            J4 = hh * 10;

            isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// J5 = (hd − hf) × J6 / 3600. hd is the suction-state enthalpy and hf a liquid-side
        /// enthalpy at J3: s6 below J10 when s6 &gt; 0, else the 'Pliq' state.
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1)
                return 1;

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

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMediaName = GlobalConst.getMediaName(S13);
            double hd = 0;
            if (s8 > 0)
            {
                hd = p.Enthalpy(strMediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                hd = p.Enthalpy(strMediaName, "Tvap", "SI", s10 + 273.15);
            }

            double hf = 0;
            if (this.s6 > 0)
                hf = p.Enthalpy(strMediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            else
                hf = p.Enthalpy(strMediaName, "Pliq", "SI", J3 / 10);
                
            // The 'Y' override reads J8, which exists because the getJ8 call above always forces
            // getJ9.
            if (this.s7 == 'Y')
            {
                hf = p.Enthalpy(strMediaName, "TP", "SI", J8 + s15 + 273.15, J3 / 10);
            }

            J5 = (hd - hf) * J6 / 3600;
            isJ5 = 1;
            return 1;
        }

        public int getJ6()
        {
            if (isJ6 == 1)
                return 1;

            if (isJ4 == 0)
                getJ4();
            // J24 pulls in getJ22 and getJ38, so J6 already depends on the product's Vt and
            // _SPS_Q1 attributes.
            if (isJ24 == 0)
                getJ24();

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);

            double vh = 0;
            if (s8 > 0)
            {
                vh = p.Volume(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                vh = p.Volume(strMName, "Tvap", "SI", s10 + 273.15);
            }

            // e.g. J24 = 100 and vh = 0.05 give J6 = 2000.
            J6 = J24 / vh;
            isJ6 = 1;
            return 1;
        }

        /// <summary>
        /// Ratio J5/J1; when J1 is 0 the double division yields infinity or NaN instead of
        /// throwing.
        /// </summary>
        public int getJ7()
        {
            if (isJ7 == 1)
                return 1;

            if (isJ5 == 0)
                getJ5();
            if (isJ1 == 0)
                getJ1();

            J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }

        /// <summary>
        /// J8 is written by getJ9 together with J9 and J32, so this only ensures getJ9 has run and
        /// marks J8 done.
        /// </summary>
        public int getJ8()
        {
            if (isJ8 == 1)
                return 1;

            if (isJ9 == 0)
                getJ9();

            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// Finds the side flow J9 by nested bisection and also writes J8 (°C) and J32 (pressure
        /// times 10). The outer loop halves the range from 0 to J6 for x2 until it is no wider than
        /// 0.5. For each x2 the inner loop halves the temperature range from s10 to s5 in kelvin
        /// until it is no wider than 0.1.
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1)
                return 1;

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

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);

            double hh1 = 0;
            if (s6 > 0)
            {
                hh1 = p.Enthalpy(strMName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                hh1 = p.Enthalpy(strMName, "Pliq", "SI", J3 / 10);
            }

            // Three product constants: vi9 scales J4/10 into the base pressure kx, while krif and
            // sez enter the pressure rise dP.
            string strarg = this.xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double c3 = double.Parse(GlobalConst.checkDouble(strarg));
            double kx = J4 / 10 * Math.Pow(c3, 1);
            strarg = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double kxr = double.Parse(GlobalConst.checkDouble(strarg));
            strarg = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double sez = double.Parse(GlobalConst.checkDouble(strarg));

            double x = 0, x1 = J6, x2 = 0;
            double tLow = 0, tHigh = 0, hLiq = 0, pS1 = 0, pS2 = 0, hd = 0, hdm = 0, h0m = 0, hw = 0;
            double rhoEco = 0, dP = 0, rho0 = 0, pSd2 = 0, curY0 = 0, toutM9 = 0;
            // Density at kx, taken as the reciprocal of the returned volume.
            rho0 = 1 / p.Volume(strMName, "Pvap", "SI", kx);
            // With J6 = 2000 the outer range needs 12 halvings to reach 0.5 or less; a 50 K span
            // needs 9 to reach 0.1. If J6 is 0.5 or less the body never runs and J8, J9 and J32
            // come from the zero initial values.
            while (Math.Abs(x - x1) > 0.5)
            {
                x2 = (x + x1) / 2;
                tLow = s10 + 273.15;
                tHigh = s5 + 273.15;
                while (Math.Abs(tLow - tHigh) > 0.1)
                {
                    hLiq = hh1 * (x2 + J6);
                    pS1 = (tLow + tHigh) / 2;
                    pS2 = p.Pressure(strMName, "Tvap", "SI", pS1);
                    if (s14 == 0)
                    {
                        hd = p.Enthalpy(strMName, "Tvap", "SI", pS1);
                    }
                    else if (s14 > 0)
                    {
                        hd = p.Enthalpy(strMName, "TP", "SI", pS1 + s14, pS2);
                    }
                    hdm = hd * x2;
                    hw = p.Enthalpy(strMName, "TP", "SI", pS1 + s15, J3 / 10);
                    h0m = hw * J6;
                    // If hd·x2 + hw·J6 falls short of hh1·(x2 + J6), pS1 becomes the new lower
                    // bound, otherwise the new upper bound.
                    if (hdm + h0m - hLiq < 0)
                        tLow = pS1;
                    else
                        tHigh = pS1;
                }

                if (S14 == 0)
                {
                    rhoEco = 1 / p.Volume(strMName, "Tvap", "SI", pS1);
                }
                else if (S14 > 0)
                {
                    rhoEco = 1 / p.Volume(strMName, "TP", "SI", pS1 + s14, pS2);
                }

                // dP grows linearly with x2 and with the density rhoEco at pS1, and pSd2 adds it
                // to kx.
                dP = kxr * rhoEco * x2 / sez / rho0 / 10;
                pSd2 = kx + dP;

                curY0 = p.Temperature(strMName, "PH", "SI", J3 / 10, hw);
                toutM9 = p.Temperature(strMName, "Pvap", "SI", pSd2);
                // When curY0 − toutM9 is below S15, x2 becomes the upper end x1, otherwise the
                // lower end x.
                if (curY0 - toutM9 - S15 < 0)
                    x1 = x2;
                else
                    x = x2;
            }
            // Uses the values from the last inner iteration, e.g. hh1 = 250, hw = 200, J6 = 2000
            // and hd = 400 give 100000 / 150 ≈ 666.7.
            J9 = (hh1 - hw) * J6 / (hd - hh1);
            J8 = toutM9 - 273.15;
            J32 = pSd2 * 10;
            isJ9 = 1;
            return 1;
        }

        /// <summary>
        /// 'Pliq' temperature at J3/10, converted to °C.
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);
            J10 = (p.Temperature(strMName, "Pliq", "SI", J3 / 10)) - 273.15;
            isJ10 = 1;
            return 1;
        }

        /// <summary>
        /// Both pressures carry the same factor of 10, so it cancels in the ratio.
        /// </summary>
        public int getJ11()
        {
            if (isJ11 == 1)
                return 1;

            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            J11 = J3 / J4;

            isJ11 = 1;
            return 1;
        }

        /// <summary>
        /// J5 minus J29 plus J1, all taken from this run.
        /// </summary>
        public int getJ12()
        {
            if (isJ12 == 1)
                return 1;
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
        /// J13 and J14 both copy S2; J14 is the divisor used in getJ22 and getJ42.
        /// </summary>
        public int getJ13()
        {
            if (isJ13 == 1)
                return 1;
            J13 = S2;

            isJ13 = 1;
            return 1;
        }

        public int getJ14()
        {
            if (isJ14 == 1)
                return 1;

            J14 = S2;

            isJ14 = 1;
            return 1;
        }

        /// <summary>
        /// Copies S3.
        /// </summary>
        public int getJ15()
        {
            if (isJ15 == 1)
                return 1;

            J15 = S3;

            isJ15 = 1;
            return 1;
        }

        public int getJ16()
        {
            if (isJ16 == 1)
                return 1;
            if (isJ15 == 0)
                getJ15();

            J16 = 100;
            isJ16 = 1;
            return 1;
        }

        /// <summary>
        /// Sum of S8 and S9.
        /// </summary>
        public int getJ17()
        {
            if (isJ17 == 1)
                return 1;
            J17 = S8 + S9;

            isJ17 = 1;
            return 1;
        }
        public int getJ18()
        {
            if (isJ18 == 1)
                return 1;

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

            const double t6 = 80;

            if (s17 == 'A')
            {
                if (J1 > t6)
                {
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                }
                else
                    J18 = 45;
            }
            else
            {
                if (J1 > S16)
                {
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                }
                else
                    J18 = 45;
            }

            // Final J18: J2 less J29 × 6·10^7 divided by J30·J31·J28, e.g. J29 = 2 with a product
            // of 3·10^6 gives J2 − 40. J30 and J31 are read as stored on the instance.
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
            isJ18 = 1;
            return 1;
        }

        /// <summary>
        /// Kept on the same ×10 scale as J3.
        /// </summary>
        public int getJ19()
        {
            if (isJ19 == 1)
                return 1;
            if (isJ3 == 0)
                getJ3();
            J19 = J3 - 1.5;

            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// (J3/J4)^(1/J40), e.g. a ratio of 4 with J40 = 1.151 gives about 3.33.
        /// </summary>
        public int getJ20()
        {
            if (isJ20 == 1)
                return 1;
            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ40 == 0)
                getJ40();
            J20 = Math.Pow(J3 / J4, 1 / J40);

            isJ20 = 1;
            return 1;
        }

        /// <summary>
        /// 3.2 below 3.8, else 4.4; a NaN J20 fails the comparison and also gets 4.4.
        /// </summary>
        public int getJ21()
        {
            if (isJ21 == 1)
                return 1;

            if (isJ20 == 0)
                getJ20();
            J21 = 5;
            if (J20 < 3.8)
                J21 = 3.2;
            else
                J21 = 4.4;

            isJ21 = 1;
            return 1;
        }

        /// <summary>
        /// Vt attribute scaled by J14/2960, e.g. Vt = 500 and J14 = 1480 give 250; the ratio is
        /// computed in float before it multiplies the double.
        /// </summary>
        public int getJ22()
        {
            if (isJ22 == 1)
                return 1;

            if (isJ14 == 0)
                getJ14();
            if (isJ20 == 0)
                getJ20();

            string cn = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vn = double.Parse(GlobalConst.checkDouble(cn));

            J22 = vn * (J14 * 1f / 2960f);
            isJ22 = 1;
            return 1;
        }

        /// <summary>
        /// Copies J2 after its cap.
        /// </summary>
        public int getJ23()
        {
            if (isJ23 == 1)
                return 1;
            if (isJ2 == 0)
                getJ2();

            J23 = J2;
            isJ23 = 1;
            return 1;
        }

        /// <summary>
        /// Uses J38 with the getJ038 factor applied but before the ×100 of the final rounding.
        /// </summary>
        public int getJ24()
        {
            if (isJ24 == 1)
                return 1;

            if (isJ22 == 0)
                getJ22();
            if (isJ38 == 0)
                getJ38();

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
                return 1;
            if (isJ6 == 0)
                getJ6();

            J25 = J6;
            isJ25 = 1;
            return 1;
        }

        public int getJ26()
        {
            if (isJ26 == 1)
                return 1;

            J26 = 0;
            isJ26 = 1;
            return 1;
        }

        public int getJ27()
        {
            if (isJ27 == 1)
                return 1;

            J27 = 0;
            isJ27 = 1;
            return 1;
        }

        /// <summary>
        /// k attribute times the square root of J3 − J4, e.g. k = 2 and a difference of 16 give 8;
        /// if J4 exceeds J3 the root is NaN.
        /// </summary>
        public int getJ28()
        {
            if (isJ28 == 1)
                return 1;
            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);
            string strarg = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double k = double.Parse(GlobalConst.checkDouble(strarg));

            if (isJ4 == 0)
                getJ4();
            if (isJ3 == 0)
                getJ3();
            J28 = k * Math.Sqrt(J3- J4);
            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// Non-zero only when J01 reaches the limit (80 for S17 'A', else S16). It is the enthalpy
        /// drop at J3 from J01 to the limit, times J6 for S7 'N' or J6 + J9 otherwise, over 3600;
        /// e.g. a drop of 20 with 3600 gives 20.
        /// </summary>
        public int getJ29()
        {
            if (isJ29 == 1)
                return 1;
            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);
            double h2 =0, hf=0;
            if (isJ01 == 0)
                getJ01();
            if (isJ3 == 0)
                getJ3();
            if (isJ6 == 0)
                getJ6();
            if (isJ9 == 0)
                getJ9();

            const double t6 = 80;
            if (s17 == 'A')
            {
                if (J01 >= t6)
                {
                    h2 = p.Enthalpy(strMName, "TP", "SI", J01 + 273.15, J3 / 10);
                    hf = p.Enthalpy(strMName, "TP", "SI", t6 + 273.15, J3 / 10);
                    if (S7 == 'N')
                        J29 = (h2 - hf) * J6 /3600;
                    else
                        J29 = (h2 - hf) * (J6+J9) / 3600;
                }
                else
                {
                    J29 = 0;
                }
            }
            else
            {
                if (J01 >= S16)
                {
                    h2 = p.Enthalpy(strMName, "TP", "SI", J01 + 273.15, J3 / 10);
                    hf = p.Enthalpy(strMName, "TP", "SI", S16 + 273.15, J3 / 10);

                    if (S7 == 'N')
                        J29 = (h2 - hf) * J6 /3600;
                    else
                        J29 = (h2-hf) * (J6+J9) / 3600;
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
        /// Only marks J30 done; its value stays whatever is stored on the instance.
        /// </summary>
        public int getJ30()
        {
            if (isJ30 == 1)
                return 1;

            isJ30 = 1;
            return 1;
        }

        /// <summary>
        /// Only marks J31 done; its value stays whatever is stored on the instance.
        /// </summary>
        public int getJ31()
        {
            if (isJ31 == 1)
                return 1;

            isJ31 = 1;
            return 1;
        }

        /// <summary>
        /// J32 is written by getJ9, so this only ensures that call has happened.
        /// </summary>
        public int getJ32()
        {
            if (isJ32 == 1)
                return 1;

            if (isJ9 == 0)
                getJ9();
            isJ32 = 1;
            return 1;
        }

        /// <summary>
        /// Copies J8. In getAllOutIndexs this getter and getJ34 to getJ37 run only for S7 = 'Y'.
        /// </summary>
        public int getJ33()
        {
            if (isJ33 == 1)
                return 1;

            if (isJ8 == 0)
                getJ8();
            J33 = J8;

            isJ33 = 1;
            return 1;
        }

        /// <summary>
        /// Copies S14.
        /// </summary>
        public int getJ34()
        {
            if (isJ34 == 1)
                return 1;

            J34 = S14;
            isJ34 = 1;
            return 1;
        }

        /// <summary>
        /// Copies S15.
        /// </summary>
        public int getJ35()
        {
            if (isJ35 == 1)
                return 1;
            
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
                return 1;

            if (isJ9 == 0)
                getJ9();
            J36 = J9;
            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// J9 × (hEco − ph2) / 3600. hEco is the state at J8 (plus s14 when positive) at J32, and
        /// ph2 the liquid-side enthalpy at J3 chosen as in getJ5.
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1)
                return 1;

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

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);
            double ph2 = 0;

            if (this.s6 > 0)
                ph2 = p.Enthalpy(strMName, "TP", "SI", J10-s6+273.15, J3/10);
            else
                ph2 = p.Enthalpy(strMName, "Pliq", "SI", J3 / 10);

            double hEco = 0;
            if (s14 > 0)
                hEco = p.Enthalpy(strMName, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            else
                hEco = p.Enthalpy(strMName, "Tvap", "SI", J8 + 273.15);

            J37 = J9 * (hEco - ph2) / 3600;
            isJ37=1;
            return 1;
        }
        /// <summary>
        /// Factor by S3: 25 gives 0.32, 50 gives 0.44, 75 gives 0.58, any other value gives 1.
        /// </summary>
        public double getJ038()
        {
            double jx = 1;
            if (this.s3 == 25)
                jx = 0.32;
            else if (this.s3 == 50)
                jx = 0.44;
            else if (this.s3 == 75)
                jx = 0.58;
            return jx;
        }
        /// <summary>
        /// Ratio of the product table value hd1 (attribute s13 + "_SPS_Q1", evaluated at s10 and
        /// s5) to a reference ns2, then scaled by getJ038. e.g. hd1 = 80, ns2 = 100 and S3 = 50
        /// give 0.8 × 0.44 = 0.352.
        /// </summary>
        public int getJ38()
        {
            if (isJ38 == 1)
                return 1;

            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();
            if (isJ10 == 0)
                getJ10();

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);

            double hd1 = 0;
            string cfnx = this.xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            hd1 = MathForSELNEZO.getSW5LQ1P1(cfnx, this.s10, this.s5);

            string strarg = this.xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double ns = double.Parse(GlobalConst.checkDouble(strarg));

            double vx = p.Volume(strMName, "TP", "SI", s10 + 10 + 273.15, J4/10);
            double ns1 = ns / vx;

            double hd2 = p.Enthalpy(strMName, "TP", "SI", s10 + 10 + 273.15, J4/10);

            double hdx = p.Enthalpy(strMName, "TP", "SI", J10 - 5 + 273.15, J3 / 10);

            // The reference uses Vt over the volume at s10 + 10 and J4, times the drop to the
            // state J10 − 5 at J3, e.g. ns1 = 3600 and a drop of 150 give 150.
            double ns2 = ns1 / 3600 * (hd2 - hdx);

            J38 = hd1 / ns2;
            J38 *= getJ038();

            isJ38 = 1;
            return 1;
        }
        /// <summary>
        /// Factor by S3: 25 gives 0.57, 50 gives 0.62, 75 gives 0.73, any other value gives 1.
        /// </summary>
        public double getJ039()
        {
            double jx1 = 1;
            if (this.s3 == 25)
                jx1 = 0.57;
            else if (this.s3 == 50)
                jx1 = 0.62;
            else if (this.s3 == 75)
                jx1 = 0.73;
            return jx1;
        }

        /// <summary>
        /// Divides the isentropic work rate aa, from s10 + 10 at J4 up to J3, by the table value hx
        /// (attribute s13 + "_SPS_P1"), then scales by getJ039.
        /// </summary>
        public int getJ39()
        {
            if (isJ39 == 1)
                return 1;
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

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);

            double hx = 0;
            string cfnx = this.xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            hx = MathForSELNEZO.getSW5LQ1P1(cfnx, this.s10, this.s5);

            string strarg = this.xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double ns = double.Parse(GlobalConst.checkDouble(strarg));

            double Sr3 = p.Entropy(strMName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);

            double pS3 = p.Temperature(strMName, "PS", "SI", J3 / 10, Sr3);

            double hd4 = p.Enthalpy(strMName, "TP", "SI", pS3, J3 / 10);

            double hd2 = p.Enthalpy(strMName, "TP", "SI", s10 + 10 + 273.15, J4 / 10);

            double vx2 = p.Volume(strMName, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double ns2 = ns / vx2;

            // Dividing by getJ038 removes the factor getJ38 applied, so ns3 uses the unscaled
            // ratio.
            double ns3 = ns2 * J38 / getJ038();

            double aa = (hd4 - hd2) * ns3 / 3600;
            J39 = aa / hx;
            J39 *= getJ039();
            isJ39 = 1;
            return 1;
        }

        /// <summary>
        /// Solves t0/T1 = (J3/J4)^((n−1)/n) for n, with T1 = s10 + s8 in K and t0 the temperature
        /// at J3 with the suction entropy. e.g. t0/T1 = 1.2 and J3/J4 = 4 give 1/(1 −
        /// 0.1823/1.3863) ≈ 1.151.
        /// </summary>
        public int getJ40()
        {
            if (isJ40 == 1)
                return 1;

            if (isJ3 == 0)
                getJ3();
            if (isJ4 == 0)
                getJ4();

            refprop p = new refprop();
            p.mainDirectory = refpropMainDic;
            string strMName = GlobalConst.getMediaName(S13);

            double Sr0 = 0;
            // Here s8 below 0 leaves Sr0 at 0, and T1 in the ratio still includes the negative s8.
            if (this.s8 == 0)
            {
                Sr0 = p.Entropy(strMName, "Tvap", "SI", s10 + 273.15);
            }
            else if (this.s8 > 0)
            {
                Sr0 = p.Entropy(strMName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            double t0 = p.Temperature(strMName, "PS", "SI", J3 / 10, Sr0);
            J40 = 1/(1- Math.Log(t0/ (s10 + s8 + 273.15)) / Math.Log(J3/J4));
            isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// Sum of s10 and s8.
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1)
                return 1;

            J41 = s10 + s8;
            isJ41 = 1;
            return 1;
        }

        public int getJ42()
        {
            if (isJ42 == 1)
                return 1;
            if (isJ1 == 0)
                getJ1();
            if (isJ14 == 0)
                getJ14();
            double y;
            string cfnx = this.xmlReader.getProductAttribute(productType + "/Product", this.s1, this.s13 + "_SPS_P1");
            y = MathForSELNEZO.getSW5LQ1P1(cfnx, this.s10, this.s5);

            // y is J1 rescaled by 2960/J14, e.g. J1 = 30 with J14 = 1480 gives 60.
            y = J1 * 2960 / J14;

            string strarg = this.xmlReader.getProductAttribute(productType + "/Product", this.s1, "SC_J42");
            // getSPTJ41 evaluates the SC_J42 attribute at y. The result is then scaled by 400/S19
            // (and by 1.1499 more for S18 = 60), while any other S18 leaves it unscaled; e.g. 20
            // with S19 = 400 and S18 = 60 gives about 23.0.
            J42 = MathForSELNEZO.getSPTJ41(strarg, y);

            if (this.s18 == 50)
                J42 = J42 * 400f / S19;
            else if (this.s18 == 60)
                J42 = J42 * 400f / S19 * 1.1499;

            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// Echoes S4 into J80 and returns it; a repeat call in the same run returns 1 instead, and
        /// getAllOutIndexs ignores the return value.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1)
                return 1;


            J80 = S4;
            isJ80 = 1;
            return J80;
        }

        /// <summary>
        /// Echoes S5; it runs after the restore, so it holds the caller's value, not the adjusted
        /// one.
        /// </summary>
        public double getJ81()
        {
            if (isJ81 == 1)
                return 1;


            J81 = S5;
            isJ81 = 1;
            return J81;
        }
        /// <summary>
        /// Echoes S6.
        /// </summary>
        public double getJ82()
        {
            if (isJ82 == 1)
                return 1;

            J82 = S6;
            isJ82 = 1;
            return J82;
        }

        /// <summary>
        /// Echoes S8.
        /// </summary>
        public double getJ83()
        {
            if (isJ83 == 1)
                return 1;

            J83 = S8;
            isJ83 = 1;
            return J83;
        }
        /// <summary>
        /// Echoes S9.
        /// </summary>
        public double getJ84()
        {
            if (isJ84 == 1)
                return 1;

            J84 = S9;
            isJ84 = 1;
            return J84;
        }
        /// <summary>
        /// Echoes S10; like J81 it sees the restored input.
        /// </summary>
        public double getJ85()
        {
            if (isJ85 == 1)
                return 1;

            J85 = S10;
            isJ85 = 1;
            return J85;
        }
        /// <summary>
        /// Echoes S11.
        /// </summary>
        public double getJ86()
        {
            if (isJ86 == 1)
                return 1;

            J86 = S11;
            isJ86 = 1;
            return J86;
        }

        /// <summary>
        /// Echoes S14.
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1)
                return 1;

            J87 = S14;
            isJ87 = 1;
            return 1;
        }
        /// <summary>
        /// Echoes S15.
        /// </summary>
        public int getJ88()
        {
            if (isJ88 == 1)
                return 1;

            J88 = S15;
            isJ88 = 1;
            return 1;
        }
    }
}
