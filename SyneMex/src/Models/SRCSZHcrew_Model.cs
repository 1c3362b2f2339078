/*
 * Computes one compressor selection for a refrigerant product: the caller fills the S inputs, then
 * getAllOutIndexs derives pressures, flows, enthalpy-based results and current into the J outputs
 * and checks them against limits. Each getJ method fills one output on demand. It first calls the
 * getters it depends on, then sets its isJ flag so later requests reuse the cached value; only
 * getAllOutIndexs clears those flags. Fluid properties come from a refprop object created inside
 * each getter with the directory recorded by getAllOutIndexs, and product constants come from the
 * XML file opened by the path constructor. isLimited tests the results, writes warnings in six
 * languages and zeroes most outputs on a hard error, after which getAllOutIndexs converts units
 * and rounds.
 */
using System;
using System.Collections.Generic;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// Inputs and outputs live in plain fields behind pass-through properties; nothing validates
    /// inputs before use, and values written through the J properties are overwritten by the next
    /// getAllOutIndexs.
    /// </summary>
    public class SRCSZHcrew_Model
    {

        /// <summary>
        /// Static product key, used to build the XML paths (productType + "/Product") and the
        /// strProduct root below.
        /// </summary>
        private static string productType = "SRCSZHcrew";

        /// <summary>
        /// Created only by the path constructor; every getter that reads a product attribute, and
        /// isLimited, go through it.
        /// </summary>
        private xmlFileReader xmlReader;
        /// <summary>
        /// When 1, getAllOutIndexs passes a fixed set of outputs through
        /// GlobalConst.translateUnitOption after the limit checks; any other value leaves them as
        /// computed.
        /// </summary>
        public int iUnitOption;
        /// <summary>
        /// refpropMainDic is set from the argument of getAllOutIndexs and copied into every refprop
        /// instance's mainDirectory, so getters called before a first getAllOutIndexs run pass an
        /// unset directory; strProduct is the root path isLimited uses for technical data.
        /// </summary>
        private string refpropMainDic, strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Warning text in six languages, cleared and rebuilt by each isLimited call; every entry
        /// ends with a newline so several can be appended.
        /// </summary>
        public string strTipsChinese, strTipsEnglish, strTipsArabic, strTipsKorean, strTipsItaly, strTipsRussia;// tips

        /// <summary>
        /// Input Param
        /// </summary>
        private string s1;		//input
        private int s2;			//input
        private int s3;			//input
        /// <summary>
        /// s4 is read only by getJ80, which copies it to J80.
        /// </summary>
        private double s4;			//input
        /// <summary>
        /// s5 and s10 are temperatures in °C (every use adds 273.15 before calling refprop); getJ3
        /// derives its pressure from s5, getJ4 from s10, and together they form the point tested
        /// against the application polygon.
        /// </summary>
        private double s5;			//input
        /// <summary>
        /// s6 above zero selects a liquid state s6 below J10 at pressure J3; zero selects the Pliq
        /// state. For a negative s6, getJ5, getJ9 and getJ37 fall to the Pliq call, while getJ01
        /// and getS10Show leave their liquid enthalpy at 0.
        /// </summary>
        private double s6;			//input
        /// <summary>
        /// s7 selects the model path: getAllOutIndexs and getJ5 test for 'Y', while getJ1, getJ01
        /// and getJ29 test for 'N', so any other character takes their two-stream branches but
        /// skips the 'Y'-only outputs.
        /// </summary>
        private char s7;			//input
        /// <summary>
        /// s8 above zero moves the suction state from the Tvap state at s10 to s10 + s8 at pressure
        /// J4 in getJ1, getJ01, getJ5, getJ6 and getJ40; getJ17 adds it to s9 and getJ41 to s10.
        /// </summary>
        private double s8;			//input
        private double s9;			//input
        private double s10;			//input
        private double s11;			//input
        private double s12;			//input
        /// <summary>
        /// s13 names the refrigerant: GlobalConst.getMediaName maps it for refprop, it prefixes the
        /// _SPS_Q1 and _SPS_P1 attribute names, and it selects the polygon in isLimited.
        /// </summary>
        private string s13;	//input
        /// <summary>
        /// s14 above zero offsets the extra-stream state from J8 (or from the bisection temperature
        /// in getJ9) by s14; zero uses the Tvap state.
        /// </summary>
        private double s14;		//input
        /// <summary>
        /// s15 is the offset added to the bisection temperature for the liquid state at J3 in
        /// getJ9, subtracted again in its tsl test, and added to J8 for the liquid enthalpy in
        /// getJ5 when s7 is 'Y'.
        /// </summary>
        private double s15;		//input
        /// <summary>
        /// s16 is the cap for J2 and the reference temperature for J29 whenever s17 is not 'A';
        /// with 'A' both use 80.
        /// </summary>
        private double s16;		//input
        private char s17;
        /// <summary>
        /// s18 and s19 scale the current in getJ42 and the limit in isLimited: s18 of 50 or 60
        /// picks the plain or the 1.1499-scaled ratio, and s19 is the divisor of that ratio.
        /// </summary>
        private int s18;          
        private int s19;          
        /// <summary>
        /// s20 equal to 1 makes getS5Show and getS10Show replace s5 and s10 with adjusted
        /// temperatures while the outputs are derived; other values keep the raw inputs.
        /// </summary>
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

        public double S16
        {
            get { return s16; }
            set { s16 = value; }
        }

        public char S17
        {
            get { return s17; }
            set { s17 = value; }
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
        /// Output Param
        /// </summary>
        private double j1;		//output
        private double j01;		//output
        private double j2;		//output
        private double j3;		//output
        private double j4;		//output
        private double j5;		//output
        private double j6;		//output
        private double j7;		//output
        private double j8;		//output
        private double j9;		//output
        private double j10;		//output
        private double j11;		//output
        private double j12;		//output
        private int j13;
        private int j14;
        private int j15;
        private double j16;		//output
        private double j17;
        private double j18;		//output
        private double j19;		//output
        private double j20;		//output
        private double j21;		//output
        private double j22;		//output
        private double j23;		//output
        private double j24;		//output
        private double j25;		//output
        private double j26;		//output
        private double j27;		//output
        private double j28;		//output
        private double j29;		//output
        private double j30;		//output
        private double j31;		//output
        private double j32;		//output
        private double j33;		//output
        private double j34;		//output
        private double j35;		//output
        private double j36;		//output
        private double j37;		//output
        private double j38;		//output
        private double j39;		//output
        private double j40;		//output
        private double j41;		//output
        private double j42;		//output

        /// <summary>
        /// J80 to J88 echo inputs (s4, s5, s6, s8, s9, s10, s11, s14, s15); getAllOutIndexs fills
        /// them after restoring s5 and s10, so they show the values as entered.
        /// </summary>
        private double j80;
        private double j81;
        private double j82;
        private double j83;
        private double j84;
        private double j85;
        private double j86;
        private double j87;
        private double j88;

        private double j1iso;
        private double jetae;
        private double t2cValue;
        private double jetav;
        private double jk;
        private double j22_rated;

        public double J1
        {
            get { return j1; }
            set { j1 = value; }
        }
        public double J01
        {
            get { return j01; }
            set { j01 = value; }
        }
        public double J2
        {
            get { return j2; }
            set { j2 = value; }
        }
        public double J3
        {
            get { return j3; }
            set { j3 = value; }
        }
        public double J4
        {
            get { return j4; }
            set { j4 = value; }
        }
        public double J5
        {
            get { return j5; }
            set { j5 = value; }
        }
        public double J6
        {
            get { return j6; }
            set { j6 = value; }
        }
        public double J7
        {
            get { return j7; }
            set { j7 = value; }
        }
        public double J8
        {
            get { return j8; }
            set { j8 = value; }
        }
        public double J9
        {
            get { return j9; }
            set { j9 = value; }
        }
        public double J10
        {
            get { return j10; }
            set { j10 = value; }
        }
        public double J11
        {
            get { return j11; }
            set { j11 = value; }
        }
        public double J12
        {
            get { return j12; }
            set { j12 = value; }
        }
        public int J13
        {
            get { return j13; }
            set { j13 = value; }
        }
        public int J14
        {
            get { return j14; }
            set { j14 = value; }
        }
        public int J15
        {
            get { return j15; }
            set { j15 = value; }
        }
        public double J16
        {
            get { return j16; }
            set { j16 = value; }
        }
        public double J17
        {
            get { return j17; }
            set { j17 = value; }
        }
        public double J18
        {
            get { return j18; }
            set { j18 = value; }
        }
        public double J19
        {
            get { return j19; }
            set { j19 = value; }
        }
        public double J20
        {
            get { return j20; }
            set { j20 = value; }
        }
        public double J21
        {
            get { return j21; }
            set { j21 = value; }
        }
        public double J22
        {
            get { return j22; }
            set { j22 = value; }
        }
        public double J23
        {
            get { return j23; }
            set { j23 = value; }
        }
        public double J24
        {
            get { return j24; }
            set { j24 = value; }
        }
        public double J25
        {
            get { return j25; }
            set { j25 = value; }
        }
        public double J26
        {
            get { return j26; }
            set { j26 = value; }
        }
        public double J27
        {
            get { return j27; }
            set { j27 = value; }
        }
        public double J28
        {
            get { return j28; }
            set { j28 = value; }
        }
        public double J29
        {
            get { return j29; }
            set { j29 = value; }
        }
        public double J30
        {
            get { return j30; }
            set { j30 = value; }
        }
        public double J31
        {
            get { return j31; }
            set { j31 = value; }
        }
        public double J32
        {
            get { return j32; }
            set { j32 = value; }
        }
        public double J33
        {
            get { return j33; }
            set { j33 = value; }
        }
        public double J34
        {
            get { return j34; }
            set { j34 = value; }
        }
        public double J35
        {
            get { return j35; }
            set { j35 = value; }
        }
        public double J36
        {
            get { return j36; }
            set { j36 = value; }
        }
        public double J37
        {
            get { return j37; }
            set { j37 = value; }
        }
        public double J38
        {
            get { return j38; }
            set { j38 = value; }
        }
        public double J39
        {
            get { return j39; }
            set { j39 = value; }
        }
        public double J40
        {
            get { return j40; }
            set { j40 = value; }
        }
        public double J41
        {
            get { return j41; }
            set { j41 = value; }
        }
        public double J42
        {
            get { return j42; }
            set { j42 = value; }
        }
        public double J80
        {
            get { return j80; }
            set { j80 = value; }
        }
        public double J81
        {
            get { return j81; }
            set { j81 = value; }
        }
        public double J82
        {
            get { return j82; }
            set { j82 = value; }
        }
        public double J83
        {
            get { return j83; }
            set { j83 = value; }
        }
        public double J84
        {
            get { return j84; }
            set { j84 = value; }
        }
        public double J85
        {
            get { return j85; }
            set { j85 = value; }
        }
        public double J86
        {
            get { return j86; }
            set { j86 = value; }
        }
        public double J87
        {
            get { return j87; }
            set { j87 = value; }
        }
        public double J88
        {
            get { return j88; }
            set { j88 = value; }
        }
        public double J1iso
        {
            get { return j1iso; }
            set { j1iso = value; }
        }
        public double Jetae
        {
            get { return jetae; }
            set { jetae = value; }
        }
        public double t2c
        {
            get { return t2cValue; }
            set { t2cValue = value; }
        }
        public double Jetav
        {
            get { return jetav; }
            set { jetav = value; }
        }
        public double Jk
        {
            get { return jk; }
            set { jk = value; }
        }
        public double J22_rated
        {
            get { return j22_rated; }
            set { j22_rated = value; }
        }

        /// <summary>
        /// Calculated Param, For internal use
        /// </summary>
        private int iRound = 1;
        /// <summary>
        /// Decimal places for the final rounding: iRound (1) for most outputs and iRound2 (2) for
        /// the ones paired with it in getAllOutIndexs.
        /// </summary>
        private int iRound2 = 2;
        /// <summary>
        /// Set to 1 by isLimited when a hard limit fails and reset to 0 at its start; after
        /// getAllOutIndexs it tells callers that most outputs were zeroed.
        /// </summary>
        public int kError = 0;
        /// <summary>
        /// Cache flags: each getter returns at once when its flag is 1. getAllOutIndexs clears them
        /// all first, so calling a getter directly after changing inputs, without that reset,
        /// returns the previous result.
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
        /// Leaves xmlReader unset; the getters that read product attributes need an instance from
        /// the path constructor.
        /// </summary>
        public SRCSZHcrew_Model()
        {

        }
        /// <summary>
        /// Opens the product XML through xmlFileReader.xfInit; any exception from it is rethrown,
        /// so a failed load produces no instance.
        /// </summary>
        public SRCSZHcrew_Model(string filePath)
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

        /// <summary>
        /// 计算产品所有输出结果值
        /// </summary>
        /// <param name="refpropMD"></param>
        /// <returns></returns>
        public int getAllOutIndexs(string refpropMD)
        {
            // The refprop directory must be stored before any getter runs, since each getter
            // copies it into a new refprop object; the flag reset that follows makes this call
            // recompute everything from the current inputs.
            refpropMainDic = refpropMD;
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

            // s5 and s10 are swapped for adjusted values while the J outputs are derived, then
            // restored. S5 is replaced first because getS10Show calls getJ3, which reads s5; J3
            // and J10 get cached at that point and keep values based on the adjusted s5.
            double temS5 = 0d, temS10 = 0d;
            temS5 = s5;
            temS10 = s10;
            S5 = getS5Show();
            S10 = getS10Show();

            // The order here only decides which getter first reaches a shared dependency; through
            // the flags getJ1 alone already computes J3, J4, J6, J8, J9, J32, J39 and J40 and,
            // beneath them, J10, J14, J20, J22, J24 and J38.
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
            // Only the 'Y' path requests these, but J8, J9 and J32 are already set by now, because
            // getJ1, getJ5 and getJ29 request them on every path.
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

            // J38, J39 and J40 are cached already; J41 and J42 are first computed here, and J42
            // has to exist before isLimited compares it with the current limit.
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();

            // The entered s5 and s10 come back before the echoes and isLimited, so J81, J85 and
            // the polygon test use the raw inputs.
            S5 = temS5;
            S10 = temS10;

            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();

            // Runs before unit conversion and rounding, so every limit compares values in the
            // units the getters produce.
            isLimited();

            // 与B不同的特殊产品在此更正单位
            if (iUnitOption == 1)
            {
                // GlobalConst.translateUnitOption rewrites each output according to the category
                // code passed; outputs sharing a code share a conversion, and unlisted ones such
                // as J7, J10, J11 and J20 stay as computed.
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
            // Math.Round with its default midpoint-to-even rule; rounding comes last so the
            // conversion above works on full precision.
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
            // J38 and J39 are used unscaled by getJ24, getJ1 and getJ39 and multiplied by 100 only
            // here, e.g. 0.724 becomes 72.4.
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
            // Returns 1 whenever it completes; limit failures are reported through kError and the
            // tip strings instead.
            return 1;
        }
        /// <summary>
        /// Resets kError and all tip strings, then checks in order: the polygon and J2 tests set
        /// isError and always add text, while the later pressure, oil and current notices are added
        /// only while isError is still 0, so a hard error hides them.
        /// </summary>
        public void isLimited()
        {
            int isError = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            // The polygon is looked up by product, refrigerant s13 and model s1; when
            // GlobalConst.getVector returns null the range check is skipped rather than failed.
            List<Vector> vec = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (vec != null)
            {
                PolygonHelper p = new PolygonHelper(vec);
                // The point is tested with s10 as x and s5 as y, in the entered values because
                // getAllOutIndexs restored them before this call.
                bool yInP = p.insidePolygon(new Vector(s10, s5));
                if (!yInP)
                {
                    isError = 1;
                    //tips
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }
            // getJ2 caps J2 at 80 when s17 is 'A' and at s16 otherwise, so this bound can only
            // trip when s17 is not 'A' and s16 exceeds 100.
            if (J2 > 100)
            {
                isError = 1;
                //tips
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }
            // The comparison treats J3 and J4 in bar, as the message states; e.g. J3 12.0 and J4
            // 8.0 give 4.0, below 5, so the lubrication notice is added.
            if (Math.Abs(J3 - J4) < 5)
            {
                if (isError == 0)	//tips
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }
            // J18 comes from getJ18 using J2, J29, J28, J30 and J31; below 20 the oil notice is
            // added only when no hard error was found.
            if (J18 < 20)
            {
                if (isError == 0)	//tips
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }
            try
            {
                // 在此获取最大电流值
                Dictionary<string, string> clist = xmlReader.getnodeAttrList(strProduct + "/Product", s1, "TechnicalData", "Chinese");

                // 筛选出电压对应的电流值
                String strData = "";
                // strValue receives the second ';'-separated field of the matched entry; the text
                // before '[' in it is the start current.
                String strValue = "";
                double startusingcurrent = 0d;// 启动电流
                foreach (KeyValuePair<string, string> kp in clist)
                {
                    if (kp.Value != "")
                    {
                        strData = kp.Value;
                        // With productType fixed at SRCSZHcrew, the first alternative applies: the
                        // first non-empty entry whose key contains argum6 is used.
                        if (kp.Key.IndexOf("argum6") > -1 && productType != "SS5Crew" ||
                            (kp.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            strValue = strData.Split(';')[1];
                            String strArgum = "";
                            try
                            {
                                // If the field has no '[' or holds no number, Substring or
                                // double.Parse throws, the inner catch swallows it and no current
                                // notice is added; the loop still stops at the break below.
                                strArgum = strValue.Substring(0, strValue.IndexOf("["));
                                strArgum = GlobalConst.translateToEurope(strArgum);
                                startusingcurrent = double.Parse(strArgum);

                                // For models whose s1 contains 785, 885 or 985: with S18 50 and
                                // S19 380 or 400 the value is used as read, otherwise it is
                                // multiplied by 380/S19, and by 1.1499 as well when S18 is not 50.
                                // Results are rounded to whole numbers.
                                double temS18 = startusingcurrent;
                                double tempvoltage = 400;
                                if (S1.IndexOf("785") > -1 || S1.IndexOf("885") > -1 || S1.IndexOf("985") > -1)
                                {
                                    tempvoltage = 380;
                                    if (S18 == 50)
                                    {
                                        if (S19 == 380 || S19 == 400)
                                            temS18 = startusingcurrent;
                                        else
                                        {
                                            temS18 = Math.Round(startusingcurrent * tempvoltage / S19, 0);
                                        }
                                    }
                                    else
                                    {
                                        temS18 = Math.Round(startusingcurrent * tempvoltage / S19 * 1.1499, 0);
                                    }
                                }
                                else
                                {
                                    // Other models always use 400/S19, e.g. 120 with S19 230 and
                                    // S18 50 gives round(120*400/230) = 209; any S18 other than 50
                                    // adds the 1.1499 factor.
                                    if (S18 == 50)
                                    {
                                        temS18 = Math.Round(startusingcurrent * 400 / S19, 0);
                                    }
                                    else
                                    {
                                        temS18 = Math.Round(startusingcurrent * 400 / S19 * 1.1499, 0);
                                    }
                                }
                                // J42 was already scaled by getJ42 for S18 and S19; exceeding the
                                // rescaled limit adds only a soft notice.
                                if (J42 > temS18)
                                {
                                    if (isError == 0)	//tips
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
                            catch (Exception e)
                            {
                            }

                            // Only the first matching entry is considered, whether or not its
                            // value parsed.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            // On a hard error J10 is set to 76 and the listed outputs to 0; J13 to J15, J17, J18,
            // J30, J31, J34, J35, J41 and the echoes J80 to J88 keep their computed values.
            if (isError == 1)
            {
                kError = 1;
                J01 = J1 = J2 = J3 = J4 = J5 = J6 = J7 = J8 = J9 = 0;
                J10 = 76;
                J11 = J12 = J16 = J19 = J20 = J21 = J22 = J23 = J24 = J25
                = J26 = J27 = J28 = J29 = J32 = J33 = J36 = J37 = J38 = J39 = J40 = J42 = 0;
            }
        }


        /// <summary>
        /// With s20 equal to 1, the pressures refprop gives for s5 with the Tvap and Tliq inputs
        /// are averaged and the Pvap temperature at that mean pressure is returned in °C; otherwise
        /// s5 comes back unchanged. It reads only s5, s13, s20 and refpropMainDic and caches
        /// nothing.
        /// </summary>
        private double getS5Show()
        {
            double tempS5;
            tempS5 = s5;
            if (s20 == 1)
            {
                dynamic rp1 = new dorefprop.refprop();
                rp1.mainDirectory = refpropMainDic;
                String mediaType = GlobalConst.getMediaName(s13);

                double tempvogP = rp1.Pressure(mediaType, "Tvap", "SI", tempS5 + 273.15);
                double tempLigqP = rp1.Pressure(mediaType, "Tliq", "SI", tempS5 + 273.15);
                double tempPvop = (tempvogP + tempLigqP) / 2; //Pressure of midpoint         

                tempS5 = rp1.Temperature(mediaType, "Pvap", "SI", tempPvop) - 273.15;
            }

            return tempS5;
        }
        /// <summary>
        /// Returns the s10 used during the calculation. With s20 equal to 1 it computes and caches
        /// J3 and J10 from the already adjusted s5, interpolates a pressure between the Tvap and
        /// Tliq pressures at s10 by where the state-3 enthalpy lies, and returns the Pvap
        /// temperature at that pressure.
        /// </summary>
        private double getS10Show()
        {
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            double tempS10 = 0, xx = 0;
            tempS10 = s10;
            if (s20 == 1)
            {
                dynamic rp1 = new dorefprop.refprop();
                rp1.mainDirectory = refpropMainDic;
                String mediaType = GlobalConst.getMediaName(s13);

                //根据Tsat=xx, 查询焓Hg，Hl; 由3状态的焓插值计算对应的压力
                double tempvogP = rp1.Pressure(mediaType, "Tvap", "SI", tempS10 + 273.15);
                double tempLigqP = rp1.Pressure(mediaType, "Tliq", "SI", tempS10 + 273.15);
                double tempvogH = rp1.Enthalpy(mediaType, "Tvap", "SI", tempS10 + 273.15);
                double tempLigqH = rp1.Enthalpy(mediaType, "Tliq", "SI", tempS10 + 273.15);
                double tempH3S3 = 0; //Enthalpy of state 3                                                    
                if (s6 == 0)
                    tempH3S3 = rp1.Enthalpy(mediaType, "Pliq", "SI", J3 / 10);
                else if (s6 > 0)
                    tempH3S3 = rp1.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);

                // With f = (hv - h3)/(hv - hl) the pressure is pv + f*(pl - pv)/2: h3 equal to hv
                // gives pv, h3 equal to hl gives the midpoint of pv and pl. J3 is divided by 10
                // here and in every refprop call because getJ3 stores it multiplied by 10.
                double tempx = (tempvogH - tempH3S3) / (tempvogH - tempLigqH) * (tempLigqP - tempvogP) / 2 + tempvogP;
                xx = rp1.Temperature(mediaType, "Pvap", "SI", tempx) - 273.15;
                tempS10 = xx;
            }
            return tempS10;
        }

        /// <summary>
        /// Builds J1 from enthalpy rises across compression times the mass flow J6, divided by 3600
        /// and by J39; the dependency calls first make J3, J4, J6, J8, J9, J32, J39 and J40
        /// available to both branches.
        /// </summary>
        public int getJ1()
        {
            if (isJ1 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();
            String krif;
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double had = 0; double hd = 0; double sv = 0;

            // krc is parsed from the vi9 attribute; getJ9 reads the same attribute to scale its
            // base pressure p1.
            krif = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double krc = double.Parse(GlobalConst.checkDouble(krif));
            // 'N' path: suction state from s10 (plus s8 when positive), isentropic end state at J3
            // from its entropy, and J1 = (hd - had)*J6/J39/3600; e.g. 40, 360 and 0.8 give
            // 40*360/0.8/3600 = 5.
            if (s7 == 'N')
            {
                if (s8 > 0)//载冷的相关计算
                {
                    //比焓获取单位：kJ/kg
                    had = rp1.Enthalpy(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);//蒸发压力和载冷的温度               
                    //熵值获取单位：kJ/(kg·K)      
                    sv = rp1.Entropy(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    // pre1 is the temperature at J3 with the suction entropy sv, the isentropic
                    // end state whose enthalpy hd follows.
                    double pre1 = rp1.Temperature(mediaType, "PS", "SI", J3 / 10, sv);
                    //比焓获取单位：kJ/kg
                    hd = rp1.Enthalpy(mediaType, "TP", "SI", pre1, J3 / 10);//冷凝压力
                }
                else//未启动载冷的相关计算
                {
                    //比焓获取单位：kJ/kg     
                    had = rp1.Enthalpy(mediaType, "Tvap", "SI", s10 + 273.15);
                    //熵值获取单位：kJ/(kg·K)    
                    sv = rp1.Entropy(mediaType, "Tvap", "SI", s10 + 273.15);
                    double pre2 = rp1.Temperature(mediaType, "PS", "SI", J3 / 10, sv);
                    //比焓获取单位：kJ/kg
                    hd = rp1.Enthalpy(mediaType, "TP", "SI", pre2, J3 / 10);
                }
                J1 = (hd - had) * J6 / J39 / 3600d; //单位：W
            }
            else
            {
                // Other s7 values: the main stream is compressed isentropically to J32, mixed with
                // the J9 stream, and the mixture compressed to J3; each stage's actual rise is its
                // isentropic rise divided by J39.
                if (s8 > 0)//载冷的相关计算
                {
                    had = rp1.Enthalpy(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);//比焓获取单位：kJ/kg           
                    sv = rp1.Entropy(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);//熵值获取单位：kJ/(kg·K)      
                }
                else
                {
                    had = rp1.Enthalpy(mediaType, "Tvap", "SI", s10 + 273.15);
                    sv = rp1.Entropy(mediaType, "Tvap", "SI", s10 + 273.15);
                }
                // 主路压缩到补气压力
                hd = rp1.Enthalpy(mediaType, "PS", "SI", J32 / 10, sv);
                // hMain is the actual enthalpy after the first stage; the mixing below weights hd,
                // the isentropic first-stage enthalpy.
                double hMain = (hd - had) / J39 + had;

                double hEco = 0;
                if (s14 == 0)
                    hEco = rp1.Enthalpy(mediaType, "Tvap", "SI", J8 + 273.15);
                else if (s14 > 0)
                    hEco = rp1.Enthalpy(mediaType, "TP", "SI", J8 + s14 + 273.15, J32 / 10);

                // 主路与补气混合后压缩到冷凝压力
                double hMix = (hEco * J9 + hd * J6) / (J9 + J6);
                // hMix is the flow-weighted mean of hEco (weight J9) and hd (weight J6), e.g. J6
                // 300 and J9 60 give (60*hEco + 300*hd)/360; its entropy at J32 gives the
                // isentropic end state at J3.
                double sMix = rp1.Entropy(mediaType, "PH", "SI", J32 / 10, hMix);
                double hdMix = rp1.Enthalpy(mediaType, "PS", "SI", J3 / 10, sMix);
                double hOut = (hdMix - hMix) / J39 + hMix;

                // J1 adds the first stage carried by J6 and the second stage carried by J6 + J9,
                // both divided by 3600.
                J1 = (hMain - had) * J6 / 3600d + (hOut - hMix) * (J6 + J9) / 3600d;
            }
            isJ1 = 1;
            return 1;
        }
        /// <summary>
        /// J01 is a temperature in °C at pressure J3, which getJ2 caps to give J2. 'N' takes it
        /// from the actual enthalpy after compression with J39; other s7 values take it from an
        /// energy balance on J1, J5 and the total flow J6 + J9.
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1) return 1;
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            // Only the 'N' branch requests J39 directly; the other branch relies on J1, which
            // already contains it.
            if (s7 == 'N')
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();
                double hos = 0, hs = 0;
                if (s8 > 0)
                {
                    hos = rp1.Enthalpy(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    hs = rp1.Entropy(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    hos = rp1.Enthalpy(mediaType, "Tvap", "SI", s10 + 273.15);
                    hs = rp1.Entropy(mediaType, "Tvap", "SI", s10 + 273.15);
                }
                double hd0 = rp1.Enthalpy(mediaType, "PS", "SI", J3 / 10, hs);
                // hd adds the isentropic rise divided by J39 to the suction enthalpy, the same
                // relation getJ1 uses for its 'N' path.
                double hd = (hd0 - hos) / J39 + hos;
                J01 = rp1.Temperature(mediaType, "PH", "SI", J3 / 10, hd) - 273.15;
            }
            else
            {
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();

                double vd0 = 0.0F;


                if (s6 == 0)
                {
                    vd0 = rp1.Enthalpy(mediaType, "Pliq", "SI", J3 / 10);
                }
                else if (S6 > 0)
                {
                    vd0 = rp1.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }


                // Enthalpy = liquid enthalpy + (J1 + J5)*3600/(J6 + J9); e.g. 10, 360 and 250 give
                // 10*3600/360 + 250 = 350. A negative s6 runs neither branch above, leaving vd0 at
                // 0.
                double vg0 = (J1 + J5) * 3600 / (J6 + J9) + vd0;
                J01 = rp1.Temperature(mediaType, "PH", "SI", J3 / 10, vg0) - 273.15;
            }
            isJ01 = 1;
            return 1;
        }
        /// <summary>
        /// J2 is J01 capped at 80 when s17 is 'A' or at s16 otherwise: J01 95 with 'A' gives 80,
        /// J01 70 gives 70, and with s16 90 J01 95 gives 90. getJ29 uses the same threshold.
        /// </summary>
        public int getJ2()
        {
            if (isJ2 == 1) return 1;
            if (isJ01 == 0) getJ01();
            double G18 = 80d;

            if (s17 == 'A')
            {
                if (J01 >= G18)
                    J2 = G18;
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
        /// J3 is the Tvap pressure at s5 times 10. It reads s5 as it stands when first requested,
        /// which inside getAllOutIndexs is the adjusted value from getS5Show.
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1) return 1;
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double pd0 = rp1.Pressure(mediaType, "Tvap", "SI", s5 + 273.15);
            J3 = pd0 * 10;
            isJ3 = 1;
            return 1;
        }
        /// <summary>
        /// J4 is the Tvap pressure at s10 times 10; getS10Show does not request it, so inside
        /// getAllOutIndexs it is first computed, through getJ1, from the adjusted s10.
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1) return 1;
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double pd0 = rp1.Pressure(mediaType, "Tvap", "SI", s10 + 273.15);
            J4 = pd0 * 10;
            isJ4 = 1;
            return 1;
        }
        /// <summary>
        /// J5 = (suction enthalpy - liquid enthalpy)*J6/3600. The liquid state is s6 below J10 at
        /// J3 (Pliq when s6 is not positive), replaced when s7 is 'Y' by the state at J8 + s15 and
        /// J3.
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double g3;
            double d1;
            if (s8 > 0)//载冷的相关计算
            {
                g3 = rp1.Enthalpy(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                g3 = rp1.Enthalpy(mediaType, "Tvap", "SI", s10 + 273.15);
            }


            double h124 = 0;
            if (s6 > 0)
            {
                h124 = rp1.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                h124 = rp1.Enthalpy(mediaType, "Pliq", "SI", J3 / 10);
            }
            // Applied after the s6 choice, so with s7 'Y' the s6 setting no longer affects J5.
            if (s7 == 'Y')
            {
                h124 = rp1.Enthalpy(mediaType, "TP", "SI", J8 + s15 + 273.15, J3 / 10);
            }
            // Example: g3 400, h124 250 and J6 360 give 150*360/3600 = 15.
            d1 = (g3 - h124) * J6 / 3600d;
            J5 = d1;


            isJ5 = 1;
            return 1;
        }
        /// <summary>
        /// J6 divides J24 by the suction specific volume from refprop; e.g. J24 0.1 and v3 0.05
        /// give 2. J24 in turn needs J22 and J38.
        /// </summary>
        public int getJ6() // 计算压缩机流量
        {
            if (isJ6 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double v3 = 0;
            if (s8 > 0)
            {
                v3 = rp1.Volume(mediaType, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                v3 = rp1.Volume(mediaType, "Tvap", "SI", s10 + 273.15);
            }
            //压缩机吸气口工况点3计算完毕
            J6 = J24 / v3;
            isJ6 = 1;
            return 1;
        }
        /// <summary>
        /// J7 is J5/J1; both are doubles, so a J1 of zero gives infinity or NaN rather than an
        /// exception.
        /// </summary>
        public int getJ7()
        {
            if (isJ7 == 1) return 1;
            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();
            double sl = J5 / J1;
            J7 = sl;
            isJ7 = 1;
            return 1;
        }
        /// <summary>
        /// J8 is a side result of getJ9, together with J32, so this only makes sure getJ9 has run.
        /// </summary>
        public int getJ8()
        {
            if (isJ8 == 1) return 1;
            if (isJ9 == 0) getJ9();
            isJ8 = 1;
            return 1;
        }
        /// <summary>
        /// Finds the extra flow J9, its temperature J8 and pressure J32 by nested bisection. The
        /// outer loop halves y between 0 and J6 until within 0.5; for each y the inner loop halves
        /// a temperature between s10 and s5 in kelvin until within 0.1 to balance enthalpy flows.
        /// The pressure p1 + gmft then gives rp, and the sign of ph - rp - s15 decides which half
        /// of y to keep.
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double g3 = 0;

            if (s6 > 0)
            {
                g3 = rp1.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                g3 = rp1.Enthalpy(mediaType, "Pliq", "SI", J3 / 10);
            }


            // Three product constants come from the XML: vi9 scales p1 from J4, while krif and sez
            // enter gmft; each text goes through GlobalConst.checkDouble before double.Parse.
            String krp1 = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double krc = double.Parse(GlobalConst.checkDouble(krp1));
            // Math.Pow(krc, 1) equals krc, so p1 is J4/10 times the vi9 value.
            double p1 = J4 / 10 * Math.Pow(krc, 1);

            krp1 = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double e = double.Parse(GlobalConst.checkDouble(krp1));
            krp1 = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double p = double.Parse(GlobalConst.checkDouble(krp1));

            double q = 0, gm = J6, y = 0, e1 = 0, gm2 = 0, xz0v = 0, gmft = 0, gmk = 0, x2 = 0;
            double v1 = 0, p1t = 0, xx = 0, x = 0;
            double hd0 = 0, hs15 = 0;
            double ph, rp = 0, tsl;
            // p1c is the density (1/volume) of the Pvap state at p1 and divides gmft below.
            double p1c = 1 / rp1.Volume(mediaType, "Pvap", "SI", p1);

            // gm starts at J6, so the search keeps y between 0 and J6. If |J6| is 0.5 or less the
            // loop never runs and hd0, hs15, rp and gm2 stay 0, making J8 -273.15.
            while (Math.Abs(q - gm) > 0.5)
            {
                y = (q + gm) / 2;
                v1 = s10 + 273.15;
                p1t = s5 + 273.15;

                // The inner search needs the balance to change sign between s10 and s5; otherwise
                // xx converges to one end.
                while (Math.Abs(v1 - p1t) > 0.1)
                {
                    e1 = g3 * (y + J6);
                    xx = (v1 + p1t) / 2;
                    x = rp1.Pressure(mediaType, "Tvap", "SI", xx);
                    if (s14 == 0)
                    {
                        hd0 = rp1.Enthalpy(mediaType, "Tvap", "SI", xx);
                    }
                    else if (s14 > 0)
                    {
                        hd0 = rp1.Enthalpy(mediaType, "TP", "SI", xx + s14, x);
                    }
                    x2 = hd0 * y;
                    hs15 = rp1.Enthalpy(mediaType, "TP", "SI", xx + s15, J3 / 10);
                    gmk = hs15 * J6;
                    // Energy balance: flow y at hd0 plus J6 at hs15 against (y + J6) at g3; a
                    // negative result moves the lower bound v1 up to xx.
                    if (x2 + gmk - e1 < 0)
                        v1 = xx;
                    else
                        p1t = xx;
                }
                if (S14 == 0)
                    xz0v = 1 / rp1.Volume(mediaType, "Tvap", "SI", xx);
                else if (S14 > 0)
                    xz0v = 1 / rp1.Volume(mediaType, "TP", "SI", xx + s14, x);
                // gmft = krif * density at xx * y / sez / p1c / 10, so the trial pressure gm2
                // rises linearly with y.
                gmft = e * xz0v * y / p / p1c / 10;
                gm2 = p1 + gmft;
                rp = rp1.Temperature(mediaType, "Pvap", "SI", gm2);

                ph = rp1.Temperature(mediaType, "PH", "SI", J3 / 10, hs15);

                // ph is the temperature of the state with enthalpy hs15 at J3; a negative tsl
                // lowers the upper bound gm to y, otherwise the lower bound q rises to y.
                tsl = ph - rp - S15;
                if (tsl < 0)
                    gm = y;
                else
                    q = y;

            }
            // Final values come from the last iteration: J9 from the energy balance (g3 -
            // hs15)*J6/(hd0 - g3), J8 in °C, and J32 times 10 like J3 and J4.
            J9 = (g3 - hs15) * J6 / (hd0 - g3);
            J8 = rp - 273.15;
            J32 = gm2 * 10;
            isJ9 = 1;
            return 1;
        }
        /// <summary>
        /// J10 is the Pliq temperature at J3 in °C; other getters use J10 - s6 or J10 - 5 as a
        /// liquid temperature at J3.
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1) return 1;
            if (isJ3 == 0) getJ3();
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double g9 = rp1.Temperature(mediaType, "Pliq", "SI", J3 / 10) - 273.15;
            J10 = g9;
            isJ10 = 1;
            return 1;
        }

        /// <summary>
        /// Pressure ratio, e.g. J3 15 and J4 3 give 5; a J4 of zero gives infinity.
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
        /// J12 is J5 plus J1 minus J29; J29 is non-zero only when J01 reached the J2 cap.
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
        /// <summary>
        /// J13 and J14 both copy s2 and J15 copies s3; J14 enters J22, J39 and J42 together with
        /// the constant 2960.
        /// </summary>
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
        /// J16 is fixed at 100 whatever s3 holds.
        /// </summary>
        public int getJ16()
        {
            if (isJ16 == 1) return 1;
            if (isJ15 == 0) getJ15();
            J16 = 100;
            isJ16 = 1;
            return 1;
        }
        /// <summary>
        /// J17 is the sum of s8 and s9.
        /// </summary>
        public int getJ17()
        {
            if (isJ17 == 1) return 1;
            J17 = s8 + s9;
            isJ17 = 1;
            return 1;
        }
        /// <summary>
        /// J18 = J2 - J29*6e7/(J30*J31*J28), as the inline comment's original function states; it
        /// needs J28 and J29 computed first.
        /// </summary>
        public int getJ18()
        {
            if (isJ18 == 1) return 1;
            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            //原函数：OIL_OUT = EXH_TEMP - HEAT_LOSS*6*10^7 / ( OIL_SURF_AREA * OIL_HEAT_TRANSF_RATIO * K_FACT*1);
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1d);
            isJ18 = 1;
            return 1;
        }
        /// <summary>
        /// J19 is J3 less 1.5 in J3's stored scale, e.g. 15.0 gives 13.5.
        /// </summary>
        public int getJ19()
        {
            if (isJ19 == 1) return 1;
            if (isJ3 == 0) getJ3();
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }
        /// <summary>
        /// J20 = (J3/J4)^(1/J40); e.g. a ratio of 5 and J40 1.128 give 5^0.887 ≈ 4.17.
        /// </summary>
        public int getJ20()
        {
            if (isJ20 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();
            // 多变压缩因子
            J20 = Math.Pow((J3 / J4), 1 / J40);
            isJ20 = 1;
            return 1;
        }
        /// <summary>
        /// J21 is 3.2 when J20 is below 3.8 and 4.4 otherwise, so 4.17 gives 4.4.
        /// </summary>
        public int getJ21()
        {
            if (isJ21 == 1) return 1;
            if (isJ20 == 0) getJ20();
            if (J20 < 3.8) J21 = 3.2;
            else J21 = 4.4;
            isJ21 = 1;
            return 1;
        }
        /// <summary>
        /// J22 = Vt*J14/2960, with the J14 factor computed in float before widening; J14 2960 gives
        /// Vt and 1480 gives Vt/2.
        /// </summary>
        public int getJ22()
        {
            if (isJ22 == 1) return 1;
            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();
            String vt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double v = double.Parse(GlobalConst.checkDouble(vt));

            J22 = v * (J14 * 1f / 2960f);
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
        /// J24 = J22*J38, using J38 before the *100 output scaling.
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
        /// <summary>
        /// J25 repeats J6 as a separate output.
        /// </summary>
        public int getJ25()
        {
            if (isJ25 == 1) return 1;
            if (isJ6 == 0) getJ6();
            J25 = J6;
            isJ25 = 1;
            return 1;
        }
        /// <summary>
        /// J26 and J27 are always 0.
        /// </summary>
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
        /// J28 = k*sqrt(J3 - J4); if J4 exceeds J3 the square root is NaN, which then carries into
        /// J18.
        /// </summary>
        public int getJ28()
        {
            if (isJ28 == 1) return 1;
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            String k = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double kk = double.Parse(GlobalConst.checkDouble(k));
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            J28 = kk * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// Enthalpy drop at J3 from J01 down to the cap (80 with s17 'A', s16 otherwise), times J6
        /// for s7 'N' or J6 + J9 for other s7 values, over 3600. J01 below the cap gives 0, so J29
        /// is non-zero only when getJ2 clamped J2.
        /// </summary>
        public int getJ29()
        {
            if (isJ29 == 1) return 1;
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();
            double h1 = 0;
            double h2 = 0;
            double G18 = 80;
            if (s17 == 'A')
            {
                if (J01 >= G18)
                {
                    h1 = rp1.Enthalpy(mediaType, "TP", "SI", J01 + 273.15, J3 / 10);
                    h2 = rp1.Enthalpy(mediaType, "TP", "SI", G18 + 273.15, J3 / 10);

                    if (S7 == 'N')
                        J29 = (h1 - h2) * J6 / 3600;
                    else
                        J29 = (h1 - h2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= s16)
                {
                    h1 = rp1.Enthalpy(mediaType, "TP", "SI", J01 + 273.15, J3 / 10);
                    h2 = rp1.Enthalpy(mediaType, "TP", "SI", s16 + 273.15, J3 / 10);

                    if (S7 == 'N')
                        J29 = (h1 - h2) * J6 / 3600;
                    else
                        J29 = (h1 - h2) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            isJ29 = 1;
            return 1;
        }
        /// <summary>
        /// getJ30 and getJ31 compute nothing; J30 and J31 keep whatever was set through their
        /// properties, and getJ18 divides by both.
        /// </summary>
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
        /// <summary>
        /// J32 is filled by getJ9 as gm2*10.
        /// </summary>
        public int getJ32()
        {
            if (isJ32 == 1) return 1;
            if (isJ9 == 0) getJ9();
            isJ32 = 1;
            return 1;
        }
        /// <summary>
        /// J33 repeats J8, while J34 and J35 copy s14 and s15; getAllOutIndexs requests all three
        /// only when s7 is 'Y'.
        /// </summary>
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
        /// <summary>
        /// J36 repeats J9.
        /// </summary>
        public int getJ36()
        {
            if (isJ36 == 1) return 1;
            if (isJ9 == 0) getJ9();
            J36 = J9;
            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// J37 = J9*(extra-stream enthalpy - liquid enthalpy)/3600, with the extra state at J8
        /// (plus s14) and J32, and the liquid state from s6 and J10 at J3, which is cached through
        /// getJ9.
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1) return 1;
            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double xd0 = 0.0F;
            if (s6 > 0)
            {
                xd0 = rp1.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                xd0 = rp1.Enthalpy(mediaType, "Pliq", "SI", J3 / 10);
            }
            double rp = 0;
            if (s14 > 0)
            {
                rp = rp1.Enthalpy(mediaType, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            }
            else
            {
                rp = rp1.Enthalpy(mediaType, "Tvap", "SI", J8 + 273.15);
            }

            //J37的公式为P9*(P21-XD0)/3600
            J37 = J9 * (rp - xd0) / 3600;
            isJ37 = 1;
            return 1;
        }
        /// <summary>
        /// Factor chosen by s3: 25, 50 and 75 map to 0.32, 0.44 and 0.58, any other value to 1;
        /// getJ38 multiplies by it and getJ39 divides it out again.
        /// </summary>
        public double getJ038()
        {
            double eg6 = 1;
            if (s3 == 25) eg6 = 0.32;
            else if (s3 == 50) eg6 = 0.44;
            else if (s3 == 75) eg6 = 0.58;
            return eg6;
        }
        /// <summary>
        /// J38 is a table value for (s10, s5) from the &lt;s13&gt;_SPS_Q1 attribute divided by gz,
        /// then scaled by getJ038.
        /// </summary>
        public int getJ38()
        {
            if (isJ38 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double rqga = 0;

            String rswp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            // MathForSELNEZO.getSW5LQ1P1 reads the attribute text at the point (s10, s5), which
            // inside getAllOutIndexs are the adjusted values.
            rqga = MathForSELNEZO.getSW5LQ1P1(rswp, s10, s5);
            String vt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vv = double.Parse(GlobalConst.checkDouble(vt));

            // The reference states are fixed: 10 above s10 at J4 and 5 below J10 at J3,
            // independent of s8 and s6.
            double vgz = rp1.Volume(mediaType, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double xs = vv / vgz;
            double h1 = rp1.Enthalpy(mediaType, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double h2 = rp1.Enthalpy(mediaType, "TP", "SI", J10 - 5 + 273.15, J3 / 10);


            // gz = Vt/vgz/3600*(h1 - h2); e.g. Vt/vgz 3600 and an enthalpy difference of 150 give
            // 150, and a table value of 120 then gives 0.8 before the s3 factor.
            double gz = xs / 3600 * (h1 - h2);
            J38 = rqga / gz * getJ038();

            isJ38 = 1;
            return 1;
        }
        /// <summary>
        /// Second s3 factor: 0.57, 0.62 and 0.73 for 25, 50 and 75, otherwise 1; it is applied to
        /// J39 last.
        /// </summary>
        public double getJ039()
        {
            double eg7 = 1;
            if (s3 == 25) eg7 = 0.57;
            else if (s3 == 50) eg7 = 0.62;
            else if (s3 == 75) eg7 = 0.73;
            return eg7;
        }
        /// <summary>
        /// J39 is an isentropic power at a reference state divided by the &lt;s13&gt;_SPS_P1 table
        /// value at (s10, s5), then multiplied by getJ039.
        /// </summary>
        public int getJ39()
        {
            if (isJ39 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            dynamic rp1 = new dorefprop.refprop();
            rp1.mainDirectory = refpropMainDic;
            String mediaType = GlobalConst.getMediaName(s13);
            double rqla = 0;

            String rswp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            rqla = MathForSELNEZO.getSW5LQ1P1(rswp, s10, s5);

            String vt = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double vv = double.Parse(GlobalConst.checkDouble(vt));

            // The entropy at 10 above s10 and J4 gives tlog, the isentropic end temperature at J3,
            // whose enthalpy is h2.
            double vgzg = rp1.Entropy(mediaType, "TP", "SI", s10 + 10 + 273.15, J4 / 10);
            double tlog = rp1.Temperature(mediaType, "PS", "SI", J3 / 10, vgzg);
            double h1 = rp1.Enthalpy(mediaType, "TP", "SI", s10 + 10 + 273.15, J4 / 10);

            double vgz = rp1.Volume(mediaType, "TP", "SI", S10 + 10 + 273.15, J4 / 10);

            double h2 = rp1.Enthalpy(mediaType, "TP", "SI", tlog, J3 / 10);

            double xs = vv / vgz;
            // Dividing J38 by getJ038 removes its s3 factor, e.g. J38 0.352 with s3 50 gives 0.8,
            // so s3 reaches J39 only through getJ039.
            double eta1s = xs * J38 / getJ038();
            double gm = (h2 - h1) * eta1s / 3600;

            // Computed power over the table value; a table value of 0 gives infinity or NaN.
            double rnxe = gm / rqla;
            J39 = rnxe;
            J39 *= getJ039();
            isJ39 = 1;
            return 1;
        }

        /// <summary>
        /// Polytropic exponent n from T2/T1 = (J3/J4)^((n-1)/n), solved as n = 1/(1 -
        /// ln(T2/T1)/ln(J3/J4)); e.g. T2/T1 1.2 and a ratio of 5 give 1/(1 - 0.182/1.609) ≈ 1.128.
        /// </summary>
        public int getJ40()
        {
            if (isJ40 == 1) return 1;
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            // 多变压缩因子
            dynamic rp = new dorefprop.refprop();
            rp.mainDirectory = refpropMainDic;
            String media = GlobalConst.getMediaName(s13);
            double resSE = 0;
            //熵值获取单位：kJ/(kg·K)          
            if (S8 == 0)
                resSE = rp.Entropy(media, "Tvap", "SI", s10 + 273.15);                    
            else if (S8 > 0)            
                resSE = rp.Entropy(media, "TP", "SI", s10 + s8 + 273.15, J4 / 10);

            // KON is the temperature at J3 with the suction entropy; a negative S8 runs neither
            // branch above and leaves resSE at 0.
            double KON = rp.Temperature(media, "PS", "SI", J3 / 10, resSE);
            // 多变压缩因子                  
            J40 = 1 / (1 - (Math.Log(KON / (s10 + s8 + 273.15)) / Math.Log(J3 / J4)));
            isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// J41 is s10 + s8 using s10 as it stands inside getAllOutIndexs, i.e. the adjusted value
        /// when s20 is 1.
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1) return 1;
            J41 = s8 + s10;
            isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// J42 comes from the SC_J42 table via MathForSELNEZO.getSPTJ41 with input J1*2960/J14,
        /// then is scaled: for s1 containing 785, 885 or 985 the reference is S19 when it is 380 or
        /// 400 and 380 otherwise, and other models use 400. S18 50 multiplies by reference/S19, S18
        /// 60 also by 1.1499, and other S18 values leave it unscaled.
        /// </summary>
        public int getJ42() // 计算压缩机工作电流
        {
            if (isJ42 == 1) return 1;
            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();
            double cEval = 0;
            String strSPS = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1"); // 相关计算表数据
            cEval = MathForSELNEZO.getSW5LQ1P1(strSPS, s10, s5);

            // Example: J1 10 with J14 1480 gives 20 as the table input.
            cEval = J1 * 2960 / J14;
            string strSPTDta = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(strSPTDta, cEval);

            double tempvoltage = 400;
            if (S1.IndexOf("785") > -1 || S1.IndexOf("885") > -1 || S1.IndexOf("985") > -1)
            {
                if (S19 == 380 || S19 == 400) tempvoltage = S19; 
                else tempvoltage = 380;
            }
            // Example for other models: 30 with S19 230 gives 30*400/230 ≈ 52.2 at S18 50, and
            // about 60.0 at S18 60.
            if (S18 == 50)
                J42 = J42 * tempvoltage / S19;
            else if (S18 == 60)
                J42 = J42 * tempvoltage / S19 * 1.1499;
            isJ42 = 1;
            return 1;
        }
        /// <summary>
        /// Copies S4 into J80; getAllOutIndexs calls it after s5 and s10 are restored.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1) return 1;
            J80 = S4;
            isJ80 = 1;
            return J80;

        }
        /// <summary>
        /// J81 reports s5 as entered, not the adjusted value used for J3.
        /// </summary>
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
        /// <summary>
        /// J85 reports s10 as entered, not the adjusted value used for J4.
        /// </summary>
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
        /// J87 and J88 copy s14 and s15.
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1) return 1;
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
