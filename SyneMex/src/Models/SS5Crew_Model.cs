/*
 * Computes the operating figures of a screw refrigeration compressor from the inputs S1–S20, using
 * dorefprop refprop objects for fluid properties and an XML product file for per-model
 * coefficients. getAllOutIndexs is the entry point. It clears the cache flags and, when S20 is 1,
 * swaps S5 and S10 for converted values. It then calls the getJ* methods, restores the inputs,
 * runs isLimited, and finally converts units if asked and rounds. Most getJ* methods compute one
 * output, set their isJ flag so later calls return at once, and first call the getters whose
 * results they read, so dependencies resolve on demand whatever the call order.
 */
using System;
using System.Collections.Generic;
using dorefprop;

using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// SS5Crew参数
    /// </summary>
    public class SS5Crew_Model
    {
        #region 变量定义

        /// <summary>
        /// Selects the product section of the XML file (productType + "/Product") in every
        /// attribute lookup. It is also passed to GlobalConst.getVector and written into the
        /// console string.
        /// </summary>
        private static string productType = "SS5Crew";
        /// <summary>
        /// 产品节点路径
        /// </summary>
        private string strProduct = @"/root/Products/" + productType;

        /// <summary>
        /// xml文件读取器
        /// </summary>
        private xmlFileReader xmlReader;

        /// <summary>
        /// 物性库所在目录
        /// </summary>
        private string refpropMainDic;

        /// <summary>
        /// Warning texts written only by isLimited. It clears all six at its start and appends each
        /// message with a trailing newline, so they hold only the latest run's messages, in
        /// parallel languages.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        /// <summary>
        /// 小数取舍
        /// </summary>
        private int iRound = 1;

        /// <summary>
        /// 小数取舍2
        /// </summary>
        private int iRound2 = 2;

        /// <summary>
        /// isLimited resets this to 0 and sets it to 1 only when the envelope check or the
        /// discharge-temperature check fails; the pressure-difference and oil-temperature notes
        /// never change it.
        /// </summary>
        public int kError = 0;

        /// <summary>
        /// 单位选项(0-SI，1-INTL)，这个变量不注明单位，使用时自动读取
        /// </summary>
        public int iUnitOption = 0;

        /// <summary>
        /// Cache flags, one per output: 0 means not yet computed in this run, 1 means the matching
        /// getter has stored its value and returns at once. getAllOutIndexs clears them all. The
        /// property setters never touch them, so assigning a property directly does not mark it
        /// computed.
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
        private int isJ038 = 0;
        private int isJ39 = 0;
        private int isJ039 = 0;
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
        /// Inputs read directly by the getters. s7 is tested against 'Y' and 'N', s17 against 'A',
        /// s20 against 1, s18 against 50 and 60, and s3 (through S3) against 25, 50 and 75.
        /// </summary>
        private string s1 = null; //机组类型
        private int s2; //驱动模式
        private int s3; //压差辅助冷凝类
        private double s4; //冷凝温度范围
        private double s5; //蒸发器蒸发温度
        private double s6; //蒸发器过热度
        private char s7; //是否双级膨胀
        private double s8; //冷凝器过冷度
        private double s9; //冷凝与环境温差
        private double s10; //冷产品进口温度
        private double s11; //冷产品出口温度
        private double s12; //机组端供油温度
        private string s13 = null; //气体种类
        private double s14; //排气管路温降
        private double s15; //吸气管路升温
        private double s16; //喷油温度控制
        private char s17; //补气方式控制
        private int s18; //机组频率
        private int s19; //变频机电源频率
        private int s20; //二段压比系数

        /// <summary>
        /// Outputs, each filled by a getter. J3, J4, J19 and J32 hold ten times the fluid library's
        /// pressure value, and temperatures are kept in degrees Celsius; 273.15 is added only for
        /// library calls and subtracted from the temperatures the library returns.
        /// </summary>
        private double j1;              //J1-制冷量
        private double j01;             //J01-出机温度
        private double j2;              //J2-排气温度
        private double j3;              //J3-排气压力
        private double j4;              //J4-吸气压力
        private double j5;              //J5-发热量
        private double j6;              //J6-吸气量
        private double j7;              //J7-发热量/制冷量
        private double j8;              //J8-闪发器温度
        private double j9;              //J9-闪发器压力下补气量
        private double j10;             //J10-排气温度
        private double j11;             //J11-压比
        private double j12;             //J12-冷凝负荷
        /// <summary>
        /// J13, J14 and J15 are ints because they copy int inputs or the fixed speeds 2960 and 3550
        /// chosen in getJ14.
        /// </summary>
        private int j13;                //J13-机组参数类型
        private int j14;                //J14-机组运行频率
        private int j15;                //J15-标识
        private double j16;             //J16-供油流量
        private double j17;             //J17-喷油温度
        private double j18;             //J18-进口油温
        private double j19;             //J19-补气后压力
        private double j20;             //J20-一段压比
        private double j21;             //J21-动力机类型
        private double j22;             //J22-转速
        private double j23;             //J23-动力机输出轴输出功率
        private double j24;             //J24-电源消耗功率
        private double j25;             //J25-吸气总质量流量
        private double j26;             //J26-喷液量（0,喷液液体给定压力T）
        private double j27;             //J27-二级单独回油供油的油量
        private double j28;             //J28-出口喷油理论用油量
        private double j29;             //J29-喷油汇总差值
        private double j30;             //J30-喷油点总压降值
        private double j31;             //J31-喷油点截面积
        private double j32;             //J32-闪发器压力
        private double j33;             //J33
        private double j34;             //J34-压差辅助冷凝器(压力取压点为机组排气口压力，
        private double j35;             //J35-压差辅助冷凝压力取压点
        private double j36;             //J36-PDC压机补气量
        private double j37;             //J37-冷凝补气带走的热量
        private double j038;            //J038-电机绕组发热率
        private double j38;             //J38-轴功率
        private double j039;            //J039-油冷却器发热率
        private double j39;             //J39-油冷油量
        private double j40;             //J40-压缩过程指数
        private double j41;             //J41
        private double j42;             //J42
        private double j80;             //J80-冷凝温度范围(S4)（最小冷凝温度）
        private double j81;             //J81-蒸发器蒸发温度(S5)（最大蒸发温度）
        private double j82;             //J82-蒸发器过热度(S6)（最大过热度）
        private double j83;             //J83-冷凝器过冷度(S8)
        private double j84;             //J84-冷凝与环境温差(S9)
        private double j85;             //J85-冷产品进口温度(S10)
        private double j86;             //J86-冷产品出口温度(S11)
        private double j87;             //J87-闪发器过热度(S14)
        private double j88;             //J88-吸气管路升温(S15)
        private double j1iso;           //J1iso-等熵制冷量
        private double jetae;           //Jetae-等熵效率
        private double t2cValue;        //t2c-冷凝器出口温度
        private double jetav;           //Jetav-容积效率
        private double jk;              //Jk-绝热指数
        private double j22_rated;       //J22-rated-转速


        #region 对外访问

        /// <summary>
        /// S1机组形式
        /// </summary>
        public string S1
        {
            get { return s1; }
            set { s1 = value; }
        }

        /// <summary>
        /// S2驱动模式
        /// </summary>
        public int S2
        {
            get { return s2; }
            set { s2 = value; }
        }

        /// <summary>
        /// S3压差辅助冷凝
        /// </summary>
        public int S3
        {
            get { return s3; }
            set { s3 = value; }
        }

        /// <summary>
        /// S4冷凝温度范围
        /// </summary>
        public double S4
        {
            get { return s4; }
            set { s4 = value; }
        }

        /// <summary>
        /// S5蒸发器蒸发温度
        /// </summary>
        public double S5
        {
            // getAllOutIndexs writes the S20-converted value here while the getters run and
            // restores the raw input afterwards, so reads during the calculation see the converted
            // temperature.
            get { return s5; }
            set { s5 = value; }
        }

        /// <summary>
        /// S6蒸发器过热度
        /// </summary>
        public double S6
        {
            get { return s6; }
            set { s6 = value; }
        }

        /// <summary>
        /// S7是否双级膨胀
        /// </summary>
        public char S7
        {
            get { return s7; }
            set { s7 = value; }
        }

        /// <summary>
        /// S8冷凝器过冷度
        /// </summary>
        public double S8
        {
            get { return s8; }
            set { s8 = value; }
        }

        /// <summary>
        /// S9冷凝与环境温差
        /// </summary>
        public double S9
        {
            get { return s9; }
            set { s9 = value; }
        }

        /// <summary>
        /// S10冷产品进口温度
        /// </summary>
        public double S10
        {
            // Like S5, this holds the converted value from getS10Show during the calculation and
            // the raw input before and after it.
            get { return s10; }
            set { s10 = value; }
        }

        /// <summary>
        /// S11冷产品出口温度
        /// </summary>
        public double S11
        {
            get { return s11; }
            set { s11 = value; }
        }

        /// <summary>
        /// S12机组端供油温度
        /// </summary>
        public double S12
        {
            get { return s12; }
            set { s12 = value; }
        }

        /// <summary>
        /// S13气体种类
        /// </summary>
        public string S13
        {
            get { return s13; }
            set { s13 = value; }
        }

        /// <summary>
        /// S14排气管路温降
        /// </summary>
        public double S14
        {
            get { return s14; }
            set { s14 = value; }
        }

        /// <summary>
        /// S15吸气管路升温
        /// </summary>
        public double S15
        {
            get { return s15; }
            set { s15 = value; }
        }

        /// <summary>
        /// S16喷油温度控制
        /// </summary>
        public double S16
        {
            get { return s16; }
            set { s16 = value; }
        }

        /// <summary>
        /// S17补气方式控制
        /// </summary>
        public char S17
        {
            get { return s17; }
            set { s17 = value; }
        }

        /// <summary>
        /// S18机组频率
        /// </summary>
        public int S18
        {
            get { return s18; }
            set { s18 = value; }
        }

        /// <summary>
        /// S19变频机电源频率
        /// </summary>
        public int S19
        {
            get { return s19; }
            set { s19 = value; }
        }

        /// <summary>
        /// S20二段压比系数
        /// </summary>
        public int S20
        {
            get { return s20; }
            set { s20 = value; }
        }

        /// <summary>
        /// J1-制冷量
        /// </summary>
        public double J1
        {
            get { return j1; }
            set { j1 = value; }
        }

        /// <summary>
        /// J01-出机温度
        /// </summary>
        public double J01
        {
            get { return j01; }
            set { j01 = value; }
        }

        /// <summary>
        /// J2-排气温度
        /// </summary>
        public double J2
        {
            get { return j2; }
            set { j2 = value; }
        }

        /// <summary>
        /// J3-排气压力
        /// </summary>
        public double J3
        {
            get { return j3; }
            set { j3 = value; }
        }

        /// <summary>
        /// J4-吸气压力
        /// </summary>
        public double J4
        {
            get { return j4; }
            set { j4 = value; }
        }

        /// <summary>
        /// J5-发热量
        /// </summary>
        public double J5
        {
            get { return j5; }
            set { j5 = value; }
        }

        /// <summary>
        /// J6-吸气量
        /// </summary>
        public double J6
        {
            get { return j6; }
            set { j6 = value; }
        }

        /// <summary>
        /// J7-发热量/制冷量
        /// </summary>
        public double J7
        {
            get { return j7; }
            set { j7 = value; }
        }

        /// <summary>
        /// J8-闪发器温度
        /// </summary>
        public double J8
        {
            get { return j8; }
            set { j8 = value; }
        }

        /// <summary>
        /// J9-闪发器压力下补气量
        /// </summary>
        public double J9
        {
            get { return j9; }
            set { j9 = value; }
        }

        /// <summary>
        /// J10-排气温度
        /// </summary>
        public double J10
        {
            get { return j10; }
            set { j10 = value; }
        }

        /// <summary>
        /// J11-压比
        /// </summary>
        public double J11
        {
            get { return j11; }
            set { j11 = value; }
        }

        /// <summary>
        /// J12-冷凝负荷
        /// </summary>
        public double J12
        {
            get { return j12; }
            set { j12 = value; }
        }

        /// <summary>
        /// J13-机组参数类型
        /// </summary>
        public int J13
        {
            get { return j13; }
            set { j13 = value; }
        }

        /// <summary>
        /// J14-机组运行频率
        /// </summary>
        public int J14
        {
            get { return j14; }
            set { j14 = value; }
        }

        /// <summary>
        /// J15-标识
        /// </summary>
        public int J15
        {
            get { return j15; }
            set { j15 = value; }
        }

        /// <summary>
        /// J16-供油流量
        /// </summary>
        public double J16
        {
            get { return j16; }
            set { j16 = value; }
        }

        /// <summary>
        /// J17-喷油温度
        /// </summary>
        public double J17
        {
            get { return j17; }
            set { j17 = value; }
        }

        /// <summary>
        /// J18-进口油温
        /// </summary>
        public double J18
        {
            get { return j18; }
            set { j18 = value; }
        }

        /// <summary>
        /// J19-补气后压力
        /// </summary>
        public double J19
        {
            get { return j19; }
            set { j19 = value; }
        }

        /// <summary>
        /// J20-一段压比
        /// </summary>
        public double J20
        {
            get { return j20; }
            set { j20 = value; }
        }

        /// <summary>
        /// J21-动力机类型
        /// </summary>
        public double J21
        {
            // A double so it can hold the 3.2 or 4.4 that getJ21 picks from the stage pressure
            // ratio.
            get { return j21; }
            set { j21 = value; }
        }

        /// <summary>
        /// J22-转速
        /// </summary>
        public double J22
        {
            get { return j22; }
            set { j22 = value; }
        }

        /// <summary>
        /// J23-动力机输出轴输出功率
        /// </summary>
        public double J23
        {
            get { return j23; }
            set { j23 = value; }
        }

        /// <summary>
        /// J24-电源消耗功率
        /// </summary>
        public double J24
        {
            get { return j24; }
            set { j24 = value; }
        }

        /// <summary>
        /// J25-吸气总质量流量
        /// </summary>
        public double J25
        {
            get { return j25; }
            set { j25 = value; }
        }

        /// <summary>
        /// J26-喷液量（0,喷液液体给定压力T）
        /// </summary>
        public double J26
        {
            get { return j26; }
            set { j26 = value; }
        }

        /// <summary>
        /// J27-二级单独回油供油的油量
        /// </summary>
        public double J27
        {
            get { return j27; }
            set { j27 = value; }
        }

        /// <summary>
        /// J28-出口喷油理论用油量
        /// </summary>
        public double J28
        {
            get { return j28; }
            set { j28 = value; }
        }

        /// <summary>
        /// J29-喷油汇总差值
        /// </summary>
        public double J29
        {
            get { return j29; }
            set { j29 = value; }
        }

        /// <summary>
        /// J30-喷油点总压降值
        /// </summary>
        public double J30
        {
            // getJ30 computes nothing, so the value assigned here is the one getJ18 divides by,
            // the one the INTL conversion and rounding act on, and the one isLimited clears on
            // failure.
            get { return j30; }
            set { j30 = value; }
        }

        /// <summary>
        /// J31-喷油点截面积
        /// </summary>
        public double J31
        {
            // As with J30, getJ31 leaves this as assigned; getJ18 uses it as a divisor, so 0 makes
            // J18 infinite or NaN rather than throwing.
            get { return j31; }
            set { j31 = value; }
        }

        /// <summary>
        /// J32-闪发器压力
        /// </summary>
        public double J32
        {
            get { return j32; }
            set { j32 = value; }
        }

        /// <summary>
        /// J33
        /// </summary>
        public double J33
        {
            get { return j33; }
            set { j33 = value; }
        }

        /// <summary>
        /// J34-压差辅助冷凝器(压力取压点为机组排气口压力，
        /// </summary>
        public double J34
        {
            get { return j34; }
            set { j34 = value; }
        }

        /// <summary>
        /// J35-压差辅助冷凝压力取压点
        /// </summary>
        public double J35
        {
            get { return j35; }
            set { j35 = value; }
        }

        /// <summary>
        /// J36-PDC压机补气量
        /// </summary>
        public double J36
        {
            get { return j36; }
            set { j36 = value; }
        }

        /// <summary>
        /// J37-冷凝补气带走的热量
        /// </summary>
        public double J37
        {
            get { return j37; }
            set { j37 = value; }
        }

        /// <summary>
        /// J038-电机绕组发热率
        /// </summary>
        public double J038
        {
            get { return j038; }
            set { j038 = value; }
        }

        /// <summary>
        /// J38-轴功率
        /// </summary>
        public double J38
        {
            // After getAllOutIndexs this holds the XML-derived value multiplied by 100 and rounded
            // to one decimal. J24 and J6 were computed from the unscaled value.
            get { return j38; }
            set { j38 = value; }
        }

        /// <summary>
        /// J039-油冷却器发热率
        /// </summary>
        public double J039
        {
            get { return j039; }
            set { j039 = value; }
        }

        /// <summary>
        /// J39-油冷油量
        /// </summary>
        public double J39
        {
            // Used unscaled as the divisor of the isentropic enthalpy rise in getJ1 and getJ01,
            // then multiplied by 100 when getAllOutIndexs rounds it.
            get { return j39; }
            set { j39 = value; }
        }

        /// <summary>
        /// J40-压缩过程指数
        /// </summary>
        public double J40
        {
            get { return j40; }
            set { j40 = value; }
        }

        /// <summary>
        /// J41
        /// </summary>
        public double J41
        {
            get { return j41; }
            set { j41 = value; }
        }

        /// <summary>
        /// J42
        /// </summary>
        public double J42
        {
            get { return j42; }
            set { j42 = value; }
        }

        /// <summary>
        /// J80-冷凝温度范围(S4)（最小冷凝温度）
        /// </summary>
        public double J80
        {
            get { return j80; }
            set { j80 = value; }
        }

        /// <summary>
        /// J81-蒸发器蒸发温度(S5)（最大蒸发温度）
        /// </summary>
        public double J81
        {
            get { return j81; }
            set { j81 = value; }
        }

        /// <summary>
        /// J82-蒸发器过热度(S6)（最大过热度）
        /// </summary>
        public double J82
        {
            get { return j82; }
            set { j82 = value; }
        }

        /// <summary>
        /// J83-冷凝器过冷度(S8)
        /// </summary>
        public double J83
        {
            get { return j83; }
            set { j83 = value; }
        }

        /// <summary>
        /// J84-冷凝与环境温差(S9)
        /// </summary>
        public double J84
        {
            get { return j84; }
            set { j84 = value; }
        }

        /// <summary>
        /// J85-冷产品进口温度(S10)
        /// </summary>
        public double J85
        {
            get { return j85; }
            set { j85 = value; }
        }

        /// <summary>
        /// J86-冷产品出口温度(S11)
        /// </summary>
        public double J86
        {
            get { return j86; }
            set { j86 = value; }
        }

        /// <summary>
        /// J87-闪发器过热度(S14)
        /// </summary>
        public double J87
        {
            get { return j87; }
            set { j87 = value; }
        }

        /// <summary>
        /// J88-吸气管路升温(S15)
        /// </summary>
        public double J88
        {
            get { return j88; }
            set { j88 = value; }
        }

        /// <summary>
        /// J1iso-等熵制冷量
        /// </summary>
        public double J1iso
        {
            get { return j1iso; }
            set { j1iso = value; }
        }

        /// <summary>
        /// Jetae-等熵效率
        /// </summary>
        public double Jetae
        {
            get { return jetae; }
            set { jetae = value; }
        }

        /// <summary>
        /// 冷凝器出口温度
        /// </summary>
        public double t2c
        {
            get { return t2cValue; }
            set { t2cValue = value; }
        }

        /// <summary>
        /// Jetav-容积效率
        /// </summary>
        public double Jetav
        {
            get { return jetav; }
            set { jetav = value; }
        }

        /// <summary>
        /// 绝热系数-Jk
        /// </summary>
        public double Jk
        {
            get { return jk; }
            set { jk = value; }
        }

        /// <summary>
        /// J22-rated(设计转速)
        /// </summary>
        public double J22_rated
        {
            get { return j22_rated; }
            set { j22_rated = value; }
        }
        #endregion

        #endregion

        #region 初始化
        /// <summary>
        /// 无参构造
        /// </summary>
        public SS5Crew_Model()
        {
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        /// <param name="filePath"></param>
        public SS5Crew_Model(string filePath)
        {
            try
            {
                // xfInit loads the product file. Every getter that reads a product attribute
                // dereferences this reader, so after the parameterless constructor xmlReader stays
                // null and those getters throw NullReferenceException.
                xmlReader = new xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception ex)
            {
                // Any failure while loading the file is passed on to the caller, so no object is
                // created from a file that cannot be read.
                throw ex;
            }
        }

        #endregion
        #region 计算中间值

        /// <summary>
        /// 单位选项(0-SI，1-INTL)由外界定义
        /// </summary>
        /// <param name="refpropMD"></param>
        /// <returns></returns>
        public int getAllOutIndexs(string refpropMD)
        {
            // Every refprop object the getters create takes its mainDirectory from this field, so
            // it must be set before any getter runs.
            refpropMainDic = refpropMD;

            // Clearing every flag makes this call recompute all outputs from the current inputs
            // instead of returning values cached by an earlier run on the same object.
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
            isJ038 = 0;
            isJ39 = 0;
            isJ039 = 0;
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

            //显示，蒸发器蒸发温度
            double SSC = S5;
            // SSD, together with SSC, keeps the raw evaporating and inlet temperatures. S5 and S10
            // are overwritten with converted values below and must be restored before J80–J88 and
            // isLimited read them.
            double SSD = s10;

            // With productType fixed at "SS5Crew", serialCode1 keeps "SS5".
            string serialCode1 = "SS5";
            if (productType == "SRCGScrew") serialCode1 = "SRC-G";
            // Builds a JSON-shaped text from the inputs s1–s20 and J30, J31 plus fixed fields, and
            // writes it to the console. Nothing else in this method reads the string.
            String script = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"<AUTHENTICATION>\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\""
                                + s1 + "\",\"s2\":\"" + s2 + "\",\"s3\":\"" + s3 + "\",\"s4\":\"" + s4 + "\",\"s5\":\"" + s5 + "\",\"s6\":\"" + s6 + "\",\"s7\":\"" + s7 + "\",\"s8\":\"" + s8 + "\",\"s9\":\"" + s9 + "\",\"s10\":\"" + s10 + "\",\"s11\":\"" + s11 + "\",\"s12\":\"" + s12 + "\",\"s13\":\"" + s13 + "\",\"s14\":\"" + s14 + "\",\"s15\":\"" + s15 + "\",\"s16\":\"" + s16 + "\",\"s17\":\"" + s17 + "\",\"s18\":\"" + s18 + "\",\"s19\":\"" + s19 + "\",\"s20\":\"" + s20 + "\",\"j30\":\"" + J30 + "\",\"j31\":\"" + J31 + "\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"" + productType + "\",\"SELETEDSERIALCODE\":\"" + serialCode1 + "\"}";
            System.Console.WriteLine(script);

            // getS5Show must run before getS10Show. Once S5 is assigned, getS10Show's call to
            // getJ3 reads the converted s5, so J3 is cached from the converted evaporating
            // temperature for the rest of the run. When S20 is not 1 both return the inputs
            // unchanged.
            S5 = getS5Show();
            S10 = getS10Show();

            //计算参数，若根据机组型号决定，则计算参数时放到isLimited()之后，伴随返回计算的此部分内容
            getJ1();
            // getJ1 already pulls in J3, J4, J6, J8, J9, J32, J39 and J40 and their own
            // prerequisites, such as J24, J22, J38 and J10. Most calls that follow return at once
            // from their flags, and any prerequisite still missing is computed on demand.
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

            // getJ29 also calls getJ9, and getJ1 already did, so J8, J9 and J32 are set in every
            // run whatever s7 holds.
            getJ29();
            getJ30();
            getJ31();

            // Only J33–J37 depend on this test. With s7 other than 'Y' they are not recalculated
            // in this run and keep whatever the fields held before.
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

            // J038 and J039 take their values only when S3 is 25, 50 or 75; any other S3 leaves
            // the previous values in place.
            getJ038();
            getJ039();
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();

            // Restoring the raw inputs here means J80–J88 and the envelope test in isLimited see
            // the values the caller entered, not the converted ones.
            S5 = SSC;
            S10 = SSD;

            // J80–J88 copy the inputs S4, S5, S6, S8, S9, S10, S11, s14 and s15 so they pass
            // through the same unit conversion and rounding as the results.
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            // isLimited runs before unit conversion and rounding, so its thresholds of 100
            // degrees, 5 and 20 are compared with SI values. When it fails, the zeroed outputs
            // still pass through conversion and rounding below.
            isLimited();

            if (iUnitOption == 1)//INTL
            {
                // Each call passes 0, a category code and the SI value to
                // GlobalConst.translateUnitOption and stores the result back in the same property.
                // Values sharing a code are converted the same way. J1, J7 and J11 are not
                // converted.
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
                J01 = GlobalConst.translateUnitOption(0, "0", J01);
                J29 = GlobalConst.translateUnitOption(0, "2", J29);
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

            //数值取舍
            J1 = Math.Round(J1, iRound);
            // iRound keeps one decimal and iRound2 two. Most pressures and ratio-like values (J3,
            // J4, J19, J32, J33, J36, J40, J41, J42, J7, J8), the copied inputs J80–J88, and t2c,
            // Jetav and Jetae use two; the remaining figures use one.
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
            // J38 and J39 are scaled by 100 before rounding, so 0.7354 becomes 73.5. A later run
            // recomputes both from the XML data because the flags were cleared, so the scaling
            // does not compound.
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

            // Returns 1 on every path that does not throw; failures of the design checks are
            // reported through kError and the strTips fields instead.
            return 1;
        }

        /// <summary>
        /// 参考SS5Crew。设计限制
        /// </summary>
        public void isLimited()
        {
            // errorYes records a hard failure from the envelope or discharge-temperature check. It
            // decides both whether the advisory notes 3 and 4 are added and whether the outputs
            // are zeroed.
            int errorYes = 0;
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            //1 压缩机应用范围检查
            List<Vector> vectList = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            //数据文件存在运行区域范围
            if (vectList != null)
            {
                // A null envelope from GlobalConst.getVector skips this test entirely. Otherwise
                // the point passed to insidePolygon uses s10 as its first coordinate and s5 as its
                // second, the same pair the SPS coefficient strings are evaluated at.
                PolygonHelper point = new PolygonHelper(vectList);
                bool isLimitedFlag = point.insidePolygon(new Vector(s10, s5));
                //应用范围检查false,超出运行范围
                if (!isLimitedFlag)
                {
                    // Outside the envelope is a hard failure: the message is appended in every
                    // language and errorYes makes the zeroing step below run.
                    errorYes = 1;
                    strTipsEnglish = strTipsEnglish + "Excessive application range;\n";
                    strTipsChinese = strTipsChinese + "应用范围超出限制;\n";
                    strTipsArabic = strTipsArabic + "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean = strTipsKorean + "응용범위 초과;\n";
                    strTipsItaly = strTipsItaly + "Limite ambito applicazione superato;\n";
                    strTipsRussia = strTipsRussia + "Диапазон применения превышает предел;\n";
                }
            }

            //2 排气温度大于100度
            if (J2 > 100)
            {
                // getJ2 caps J2 at 80 when s17 is 'A' and at s16 otherwise. This check can
                // therefore trip only when s17 is not 'A' and s16 exceeds 100.
                errorYes = 1;
                strTipsEnglish = strTipsEnglish + "Excessive discharge temperature.\n";
                strTipsChinese = strTipsChinese + "排气温度超限;\n";
                strTipsArabic = strTipsArabic + "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean = strTipsKorean + "배기온도 초과;\n";
                strTipsItaly = strTipsItaly + "Limite temperatura scarico superato;\n";
                strTipsRussia = strTipsRussia + "температура нагнетания выше предела; \n";
            }

            //3 压差小于5bar，需要强制润滑
            if (Math.Abs(J3 - J4) < 5.0)
            {
                // J3 and J4 are both ten times the library pressure, the scale these messages call
                // bar. For example, J3 = 12.0 and J4 = 8.5 differ by 3.5, which adds the
                // forced-lubrication note, but only when no hard failure was found.
                if (errorYes == 0)
                {
                    strTipsEnglish = strTipsEnglish + "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese = strTipsChinese + "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic = strTipsArabic + "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean = strTipsKorean + "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly = strTipsItaly + "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia = strTipsRussia + "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }

            //4 供油温度小于20度，需要调整设定排气温度
            if (J18 < 20)
            {
                // J18 at this point is the value derived in getJ18 from J2, J29, J28, J30 and J31,
                // not the s12 input, which getJ18 overwrites.
                if (errorYes == 0)
                {
                    strTipsEnglish = strTipsEnglish + "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese = strTipsChinese + "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic = strTipsArabic + "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean = strTipsKorean + "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly = strTipsItaly + "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia = strTipsRussia + "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            // On a hard failure kError becomes 1 and most outputs are cleared. J10 is set to 76
            // rather than 0, while J01, J13–J15, J17, J18, J34, J35, J038, J039, J38–J42 and
            // J80–J88 keep their computed values.
            if (errorYes == 1)
            {
                kError = 1;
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
                J30 = 0;
                J31 = 0;
                J32 = 0;
                J33 = 0;
                J36 = 0;
                J37 = 0;
            }
        }
        #region 根据干度计算对应的进机与出机温度
        // 干度是指冷凝（蒸发）压力下测得或计算的蒸汽状态饱和度。
        /// <summary>
        /// 出机温度，S20为1时按泡点与露点压力的平均值换算
        /// </summary>
        private double getS5Show()
        {
            // Without S20 = 1 the input passes through unchanged.
            double S5Show = s5;

            if (s20 == 1)
            {
                // Averaging the dew (Tvap) and bubble (Tliq) pressures at s5 and reading the dew
                // temperature at that mean gives a point halfway across the glide in pressure. For
                // a fluid without glide both pressures coincide, and S5Show comes back equal to s5
                // within lookup precision.
                dorefprop.refprop rfp = new dorefprop.refprop();
                rfp.mainDirectory = refpropMainDic;
                string refpropName = GlobalConst.getMediaName(s13);

                //根据蒸发温度计算露点与泡点压力
                double Pvap = rfp.Pressure(refpropName, "Tvap", "SI", S5Show + 273.15);
                double Pliq = rfp.Pressure(refpropName, "Tliq", "SI", S5Show + 273.15);
                double Pv = (Pvap + Pliq) / 2;
                S5Show = rfp.Temperature(refpropName, "Pvap", "SI", Pv) - 273.15;
            }

            return S5Show;
        }

        /// <summary>
        /// 进机温度，S20为1时按冷产品进口干度换算
        /// </summary>
        private double getS10Show()
        {
            double S10Show = s10;

            if (s20 == 1)
            {
                // Ht below needs J3 and J10, so they are forced here. Because S5 has already been
                // replaced, J3 is computed and cached from the converted evaporating temperature.
                if (isJ3 == 0) getJ3();
                if (isJ10 == 0) getJ10();

                dorefprop.refprop rfp = new dorefprop.refprop();
                rfp.mainDirectory = refpropMainDic;
                string refpropName = GlobalConst.getMediaName(s13);

                //冷产品进口干度对应的温度
                double Pvap = rfp.Pressure(refpropName, "Tvap", "SI", S10Show + 273.15);
                double Pliq = rfp.Pressure(refpropName, "Tliq", "SI", S10Show + 273.15);
                double Htu = rfp.Enthalpy(refpropName, "Tvap", "SI", S10Show + 273.15);
                double Hu = rfp.Enthalpy(refpropName, "Tliq", "SI", S10Show + 273.15);
                double Ht = 0;
                // If s6 is negative neither branch runs and Ht stays 0.
                if (s6 == 0) Ht = rfp.Enthalpy(refpropName, "Pliq", "SI", J3 / 10);
                else if (s6 > 0) Ht = rfp.Enthalpy(refpropName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                // (Htu - Ht)/(Htu - Hu) places Ht between the dew and bubble enthalpies, and Pv
                // moves from Pvap toward Pliq by half that fraction. A fraction of 0.4 gives Pv =
                // Pvap + 0.2 × (Pliq - Pvap); the dew temperature at Pv becomes the shown inlet
                // temperature.
                double Pv = (Htu - Ht) / (Htu - Hu) * (Pliq - Pvap) / 2 + Pvap;
                S10Show = rfp.Temperature(refpropName, "Pvap", "SI", Pv) - 273.15;
            }

            return S10Show;
        }
        #endregion


        #endregion


        #region 计算参数
        /// <summary>
        /// 制冷量
        /// </summary>
        /// <returns></returns>
        public int getJ1()
        {
            if (isJ1 == 1)
            {
                return 1;
            }
            else
            {
                // Calling getJ8 and getJ9 here runs the flash-vessel solver in getJ9 even for
                // single-stage units, which also computes J6 and J40 through getJ9's own calls.
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ6 == 0) getJ6();
                if (isJ8 == 0) getJ8();
                if (isJ9 == 0) getJ9();
                if (isJ32 == 0) getJ32();
                if (isJ39 == 0) getJ39();
                if (isJ40 == 0) getJ40();

                string temp = "";
                //Ht1:吸气口焓值  Ht2：压缩机出口焓值

                dorefprop.refprop rfp = new dorefprop.refprop();
                rfp.mainDirectory = refpropMainDic;
                string refpropName = GlobalConst.getMediaName(s13);

                double Ht1 = 0;
                double St1 = 0;
                double T2s = 0;
                double Ht2s = 0;
                double Htm = 0;
                double Ht2 = 0;
                double Hx = 0;
                double hmm = 0;
                double Stm = 0;
                double Ht3s = 0;
                double Ht3 = 0;

                temp = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
                double vi = double.Parse(GlobalConst.checkDouble(temp));

                // Single stage: the suction state is compressed isentropically to J3 (T2s, Ht2s).
                // The enthalpy rise is divided by J39 and multiplied by J6/3600.
                if (s7 == 'N')
                {
                    // With s8 > 0 the suction state is superheated at s10 + s8 and J4; otherwise
                    // it is saturated vapour at s10. getJ01, getJ5, getJ6, getJ9 and getJ40 make
                    // the same split.
                    if (s8 > 0)
                    {
                        Ht1 = rfp.Enthalpy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                        St1 = rfp.Entropy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    }
                    else
                    {
                        Ht1 = rfp.Enthalpy(refpropName, "Tvap", "SI", s10 + 273.15);
                        St1 = rfp.Entropy(refpropName, "Tvap", "SI", s10 + 273.15);
                    }
                    T2s = rfp.Temperature(refpropName, "PS", "SI", J3 / 10, St1);
                    Ht2s = rfp.Enthalpy(refpropName, "TP", "SI", T2s, J3 / 10);

                    J1 = (Ht2s - Ht1) * J6 / J39 / 3600;
                }
                else
                {
                    if (s8 > 0)
                    {
                        Ht1 = rfp.Enthalpy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                        St1 = rfp.Entropy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    }
                    else
                    {
                        Ht1 = rfp.Enthalpy(refpropName, "Tvap", "SI", s10 + 273.15);
                        St1 = rfp.Entropy(refpropName, "Tvap", "SI", s10 + 273.15);
                    }

                    //一级压缩至闪发器压力
                    Htm = rfp.Enthalpy(refpropName, "PS", "SI", J32 / 10, St1);
                    Ht2 = (Htm - Ht1) / J39 + Ht1;

                    //补气焓值
                    if (s14 == 0)
                        Hx = rfp.Enthalpy(refpropName, "Tvap", "SI", J8 + 273.15);
                    else if (s14 > 0)
                        Hx = rfp.Enthalpy(refpropName, "TP", "SI", J8 + s14 + 273.15, J32 / 10);

                    //补气混合后二级压缩至排气压力
                    hmm = (Hx * J9 + Htm * J6) / (J9 + J6);
                    // hmm weights the flash gas Hx by J9 and Htm by J6. Stm is its entropy at J32,
                    // and compressing isentropically to J3 and dividing the rise by J39 gives Ht3.
                    // J1 then adds the first-stage work for J6 to the second-stage work for J6 +
                    // J9.
                    Stm = rfp.Entropy(refpropName, "PH", "SI", J32 / 10, hmm);
                    Ht3s = rfp.Enthalpy(refpropName, "PS", "SI", J3 / 10, Stm);
                    Ht3 = (Ht3s - hmm) / J39 + hmm;
                    J1 = (Ht2 - Ht1) * J6 / 3600 + (Ht3 - hmm) * (J6 + J9) / 3600;
                }
                // The flag is set only after J1 is stored, so an exception from a library lookup
                // leaves J1 uncached and a later call retries.
                isJ1 = 1;
                return 1;
            }
        }

        /// <summary>
        /// 出机温度
        /// </summary>
        /// <returns></returns>
        public int getJ01()
        {
            if (isJ01 == 1) return 1;

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            // Single stage: J01 is the temperature at J3 of the actual discharge enthalpy. Two
            // stage: an energy balance over the total flow J6 + J9 gives it.
            if (s7 == 'N')
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();
                double Ht2u = 0;
                double Ht1 = 0;
                double Ht2u1 = 0;
                double Ht2 = 0;

                if (s8 > 0)
                {
                    Ht2u = rfp.Enthalpy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    // Ht1 receives the suction entropy here, which the PS lookup on the next step
                    // uses to find the isentropic discharge enthalpy Ht2u1.
                    Ht1 = rfp.Entropy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                else
                {
                    //s8为0时，H为饱和态的焓值
                    Ht2u = rfp.Enthalpy(refpropName, "Tvap", "SI", s10 + 273.15);
                    Ht1 = rfp.Entropy(refpropName, "Tvap", "SI", s10 + 273.15);
                }

                Ht2u1 = rfp.Enthalpy(refpropName, "PS", "SI", J3 / 10, Ht1);
                // The actual enthalpy adds the isentropic rise divided by J39. A rise of 40 with
                // J39 = 0.8 puts Ht2 50 above Ht2u.
                Ht2 = (Ht2u1 - Ht2u) / J39 + Ht2u;
                J01 = rfp.Temperature(refpropName, "PH", "SI", J3 / 10, Ht2) - 273.15;
            }
            else
            {
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();

                // h3 stays 0 when s6 is negative, since neither branch below assigns it.
                double h3 = 0;
                double Hmm = 0;

                if (s6 == 0)
                    h3 = rfp.Enthalpy(refpropName, "Pliq", "SI", J3 / 10);
                else if (S6 > 0)
                    h3 = rfp.Enthalpy(refpropName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);

                //排气温度，吸气进气流量
                Hmm = (J1 + J5) * 3600 / (J6 + J9) + h3;
                // Hmm spreads the heat J1 + J5 over the total flow J6 + J9 and adds it to the
                // liquid enthalpy h3. For example, J1 + J5 = 100 and J6 + J9 = 3600 raise h3 by
                // exactly 100.
                J01 = rfp.Temperature(refpropName, "PH", "SI", J3 / 10, Hmm) - 273.15;
            }

            isJ01 = 1;
            return 1;
        }

        /// <summary>
        /// 排气温度，返回J01温度和最高排气温度中值小的那个
        /// </summary>
        /// <returns></returns>
        public int getJ2()
        {
            if (isJ2 == 1) return 1;

            if (isJ01 == 0) getJ01();

            // J2 is J01 limited from above: by 80 when s17 is 'A', otherwise by s16.
            J2 = J01;
            double kk = 80;
            //如果出机温度超过80度，降为80度
            if (s17 == 'A')
            {
                // For example, J01 = 95 with s17 = 'A' gives J2 = 80, and J01 = 72 stays 72.
                // getJ29 uses the same limit to compute the heat removed by oil injection.
                if (J01 >= kk)
                    J2 = kk;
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
        /// 排气压力
        /// </summary>
        /// <returns></returns>
        public int getJ3()
        {
            if (isJ3 == 1)
                return 1;

            double tem;

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            // J3 is the dew-point (Tvap) pressure at s5, stored times ten. Every later library
            // call divides it back by 10, and isLimited compares it with J4 on this scale.
            tem = rfp.Pressure(refpropName, "Tvap", "SI", s5 + 273.15);
            J3 = tem * 10;

            isJ3 = 1;
            return 1;
        }

        /// <summary>
        /// 吸气压力
        /// </summary>
        /// <returns></returns>
        public int getJ4()
        {
            if (isJ4 == 1)
                return 1;

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double tem;
            // Same scaling as J3, but taken at s10. J11 = J3/J4 is therefore unaffected by the
            // factor of ten.
            tem = rfp.Pressure(refpropName, "Tvap", "SI", s10 + 273.15);
            J4 = tem * 10;

            isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// 发热量 =蒸发器换热量计算
        /// </summary>
        /// <returns></returns>
        public int getJ5()
        {
            if (isJ5 == 1)
                return 1;

            // getJ8 is requested even for single-stage units because the s7 = 'Y' branch below
            // reads J8.
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double Ht4 = 0;
            if (s8 > 0)
                Ht4 = rfp.Enthalpy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            else
                Ht4 = rfp.Enthalpy(refpropName, "Tvap", "SI", s10 + 273.15); //s8为0时，H为饱和态的焓值

            // Ht6 is a liquid enthalpy at J3: at J10 lowered by s6 when s6 > 0, else saturated
            // liquid. The single-stage case uses it as the entering enthalpy.
            double Ht6 = 0;
            if (s6 > 0)
                Ht6 = rfp.Enthalpy(refpropName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            else
                Ht6 = rfp.Enthalpy(refpropName, "Pliq", "SI", J3 / 10);

            double Hu = 0;//进冷媒焓值
            // For two-stage units the entering enthalpy is taken at J8 + s15 and J3. J5 then
            // scales the difference from the suction enthalpy Ht4 by J6/3600.
            if (s7 == 'Y')
                Hu = rfp.Enthalpy(refpropName, "TP", "SI", J8 + s15 + 273.15, J3 / 10);
            else
                Hu = Ht6;

            J5 = (Ht4 - Hu) * J6 / 3600;
            isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// 吸气量 =旋转体积/比容
        /// </summary>
        /// <returns></returns>
        public int getJ6()
        {
            if (isJ6 == 1)
                return 1;

            if (isJ4 == 0) getJ4();
            // J24 is J22 × J38, so J6 depends on the XML Vt and Q1 coefficients as well as on
            // fluid properties.
            if (isJ24 == 0) getJ24();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double qV1 = 0;
            if (s8 > 0)
                qV1 = rfp.Volume(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
            else
                qV1 = rfp.Volume(refpropName, "Tvap", "SI", s10 + 273.15);
            // Dividing J24 by the suction specific volume qV1 gives J6. For example, J24 = 500 and
            // qV1 = 0.05 give J6 = 10000.
            J6 = J24 / qV1;

            isJ6 = 1;
            return 1;
        }

        /// <summary>
        /// 发热量/制冷量
        /// </summary>
        /// <returns></returns>
        public int getJ7()
        {
            if (isJ7 == 1)
                return 1;

            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();

            // A J1 of 0 makes J7 infinite or NaN rather than throwing.
            J7 = J5 / J1;

            isJ7 = 1;
            return 1;
        }

        /// <summary>
        /// 闪发器温度
        /// </summary>
        /// <returns></returns>
        public int getJ8()
        {
            if (isJ8 == 1)
                return 1;

            // getJ9 sets J8 (and J32) as side effects; this getter only ensures getJ9 has run.
            if (isJ9 == 0) getJ9();

            isJ8 = 1;
            return 1;
        }

        /// <summary>
        /// 闪发器压力下补气量(旧算法)
        /// </summary>
        /// <returns></returns>
        public int getJ9_old()
        {
            if (isJ9 == 1)
                return 1;

            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double h4 = 0;
            if (s6 > 0)
                h4 = rfp.Enthalpy(refpropName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            else
                h4 = rfp.Enthalpy(refpropName, "Pliq", "SI", J3 / 10);

            string temp;
            temp = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi = double.Parse(GlobalConst.checkDouble(temp));
            // pv is the suction pressure in library units multiplied by vi to the first power, the
            // pressure at the end of the built-in volume ratio.
            double pv = J4 / 10 * Math.Pow(vi, 1);
            temp = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double krif = double.Parse(GlobalConst.checkDouble(temp));
            temp = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double sez = double.Parse(GlobalConst.checkDouble(temp));

            double flowLow = 0;
            double flowHigh = J6;
            double flowMid = 0;
            double tA = 0, tB = 0, hTotal = 0, tm = 0, pm = 0, hm = 0, hmFlow = 0, h4u = 0, h4uFlow = 0;
            double dm = 0, dp = 0, d0 = 0, pInter = 0, t4u = 0, tSat = 0;

            // d0 is the vapour density at pv; the pressure rise dp in the outer loop is scaled by
            // it.
            d0 = 1 / rfp.Volume(refpropName, "Pvap", "SI", pv);

            // The outer bisection searches the flash-gas flow between 0 and J6 and stops when the
            // bracket is no wider than 0.5.
            while (Math.Abs(flowLow - flowHigh) > 0.5)
            {
                flowMid = (flowLow + flowHigh) / 2;
                tA = s10 + 273.15;
                tB = s5 + 273.15;

                // The inner bisection searches, between s10 and s5 in Kelvin, for the temperature
                // that balances the enthalpy of flowMid at hm plus J6 at h4u against h4 × (flowMid
                // + J6), stopping within 0.1 K.
                while (Math.Abs(tA - tB) > 0.1)
                {
                    hTotal = h4 * (flowMid + J6);
                    tm = (tA + tB) / 2;
                    pm = rfp.Pressure(refpropName, "Tvap", "SI", tm);
                    if (s14 == 0)
                        hm = rfp.Enthalpy(refpropName, "Tvap", "SI", tm);
                    else if (s14 > 0)
                        hm = rfp.Enthalpy(refpropName, "TP", "SI", tm + s14, pm);
                    hmFlow = hm * flowMid;
                    h4u = rfp.Enthalpy(refpropName, "TP", "SI", tm + s15, J3 / 10);
                    h4uFlow = h4u * J6;
                    // A negative balance means the outgoing enthalpy is too low, so the lower end
                    // tA moves up to tm.
                    if (hmFlow + h4uFlow - hTotal < 0) tA = tm; else tB = tm;
                }

                if (S14 == 0)
                    dm = 1 / rfp.Volume(refpropName, "Tvap", "SI", tm);
                else if (S14 > 0)
                    dm = 1 / rfp.Volume(refpropName, "TP", "SI", tm + s14, pm);

                // dp is the pressure rise from pushing flowMid of gas at density dm through the
                // krif and sez coefficients; pInter = pv + dp is then the flash pressure for this
                // flow.
                dp = krif * dm * flowMid / sez / d0 / 10;
                pInter = pv + dp;
                t4u = rfp.Temperature(refpropName, "PH", "SI", J3 / 10, h4u);
                tSat = rfp.Temperature(refpropName, "Pvap", "SI", pInter);
                // If the cooled liquid at t4u is less than S15 above saturation at pInter, the
                // flow is too high and flowHigh moves down.
                if (t4u - tSat - S15 < 0) flowHigh = flowMid; else flowLow = flowMid;
            }

            // The results come from the last inner and outer passes. J9 follows the same enthalpy
            // balance as the new solver, and J8 and J32 come from tSat and pInter.
            J9 = (h4 - h4u) * J6 / (hm - h4);
            J8 = tSat - 273.15;
            J32 = pInter * 10;

            isJ9 = 1;
            return 1;
        }

        /// <summary>
        /// 闪发器压力下补气量
        /// </summary>
        /// <returns></returns>
        public int getJ9()
        {
            if (isJ9 == 1)
                return 1;

            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double h4 = 0;//进机焓值，通过蒸发温度和蒸发过热度计算

            // h4 is liquid at J3, taken s6 below s5 when s6 > 0, else saturated liquid at s5.
            if (s6 > 0)
                h4 = rfp.Enthalpy(refpropName, "TP", "SI", s5 - s6 + 273.15, J3 / 10);
            else
                h4 = rfp.Enthalpy(refpropName, "Tliq", "SI", s5 + 273.15);

            string temp;
            temp = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double vi = double.Parse(GlobalConst.checkDouble(temp));

            // The bracket runs between s10 and s5 in Kelvin. The midpoint moves toward whichever
            // end the comparison of B with A selects.
            double tHigh = s10 + 273.15;
            double tLow = s5 + 273.15;
            double tm = 0, pm = 0, hm = 0, t4u = 0, h4u = 0;
            double A = 1, B = 0;
            double vs = 0, ss = 0, t2s = 0, Rg = 0;
            double tPrev = double.NaN;

            // A starts at 1 and B at 0, which forces at least one pass. The loop stops when the
            // two ratios agree within 0.01 or when the bracket can no longer be halved.
            while (Math.Abs(A - B) > 0.01)
            {
                tm = (tHigh + tLow) / 2;
                if (tm == tPrev) break;
                tPrev = tm;
                pm = rfp.Pressure(refpropName, "Tvap", "SI", tm);
                if (s14 == 0)
                    hm = rfp.Enthalpy(refpropName, "Tvap", "SI", tm);
                else if (s14 > 0)
                    hm = rfp.Enthalpy(refpropName, "TP", "SI", tm + s14, pm);

                t4u = tm + s15;
                h4u = rfp.Enthalpy(refpropName, "TP", "SI", t4u, J3 / 10);
                // A is the flash-gas to main-flow ratio that makes h4 × (1 + A) = h4u + A × hm
                // hold, i.e. the flash vessel's enthalpy balance at the trial temperature tm.
                A = (h4 - h4u) / (hm - h4);

                // vs and ss are the suction volume and entropy, with the same s8 split as getJ1.
                // They do not change between passes, nor does t2s, which is computed but not used
                // afterwards.
                if (S8 == 0)
                {
                    vs = rfp.Volume(refpropName, "Tvap", "SI", s10 + 273.15);
                    ss = rfp.Entropy(refpropName, "Tvap", "SI", s10 + 273.15);
                }
                else if (S8 > 0)
                {
                    vs = rfp.Volume(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                    ss = rfp.Entropy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);
                }
                t2s = rfp.Temperature(refpropName, "PS", "SI", J3 / 10, ss);

                //气体常数
                Rg = 8.314 / rfp.MolarMass(refpropName) * 1000;
                // B relates the trial pressure to the pressure at the end of the built-in ratio.
                // pm × 10^6 and J4 × 10^5 reach the same scale because J4 is ten times the library
                // pressure. The whole difference is scaled by 0.4 × vs / (Rg × J40 × vi × tm).
                B = 0.4 * vs * (pm * Math.Pow(10, 6) - J4 * Math.Pow(10, 5) * Math.Pow(vi, J40)) / (Rg * J40 * vi * tm);
                // When B exceeds A, tLow rises to tm; otherwise tHigh falls to tm. If hm equals
                // h4, A becomes infinite or NaN and the loop ends only through the
                // repeated-midpoint test.
                if (B - A > 0) tLow = tm; else tHigh = tm;

                // Prints each pass's trial values to the console.
                System.Console.WriteLine("A=" + A + " B=" + B + " Tm=" + tm + " hm=" + hm + " T4u=" + t4u + " h4u=" + h4u + " h4=" + h4);
            }

            // The results come from the last full pass: J8 back in Celsius, J32 as the dew
            // pressure at tm times ten, and J9 as A times the main flow J6.
            J8 = tm - 273.15;
            J32 = rfp.Pressure(refpropName, "Tvap", "SI", tm) * 10;
            J9 = A * J6;

            System.Console.WriteLine("J40=" + J40 + " J8=" + J8 + " J9=" + J9);
            isJ9 = 1;
            return 1;
        }

        /// <summary>
        /// 排气温度
        /// </summary>
        /// <returns></returns>
        public int getJ10()
        {
            if (isJ10 == 1)
                return 1;

            if (isJ3 == 0) getJ3();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            // J10 is the bubble-point (Pliq) temperature at J3. getS10Show, getJ01, getJ5,
            // getJ9_old and getJ37 lower it by s6 to find a liquid enthalpy.
            J10 = rfp.Temperature(refpropName, "Pliq", "SI", J3 / 10) - 273.15;

            isJ10 = 1;
            return 1;
        }

        /// <summary>
        /// 压比
        /// </summary>
        /// <returns></returns>
        public int getJ11()
        {
            if (isJ11 == 1)
                return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();

            // Both values carry the same factor of ten, so the ratio equals the plain pressure
            // ratio.
            J11 = J3 / J4;

            isJ11 = 1;
            return 1;
        }

        /// <summary>
        /// 冷凝负荷
        /// </summary>
        /// <returns></returns>
        public int getJ12()
        {
            if (isJ12 == 1)
                return 1;

            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();

            // Condenser load adds J1 and J5 and subtracts J29, the heat removed when the discharge
            // temperature is capped.
            J12 = J5 - J29 + J1;

            isJ12 = 1;
            return 1;
        }

        /// <summary>
        /// 机组参数类型
        /// </summary>
        /// <returns></returns>
        public int getJ13()
        {
            if (isJ13 == 1)
                return 1;

            // Copies the drive-mode input unchanged.
            J13 = s2;

            isJ13 = 1;
            return 1;
        }

        /// <summary>
        /// 机组运行频率
        /// </summary>
        /// <returns></returns>
        public int getJ14()
        {
            if (isJ14 == 1)
                return 1;

            // J14 starts as s2 and is replaced by a fixed speed for the supported frequencies: S18
            // = 50 gives 2960 and 60 gives 3550; any other S18 keeps s2.
            J14 = s2;
            if (s18 == 50) J14 = 2960;
            else if (s18 == 60) J14 = 3550;

            isJ14 = 1;
            return 1;
        }

        /// <summary>
        /// 标识
        /// </summary>
        /// <returns></returns>
        public int getJ15()
        {
            if (isJ15 == 1)
                return 1;

            // Copies the S3 input unchanged.
            J15 = s3;

            isJ15 = 1;
            return 1;
        }

        /// <summary>
        /// 供油流量
        /// </summary>
        /// <returns></returns>
        public int getJ16()
        {
            if (isJ16 == 1)
                return 1;

            if (isJ15 == 0) getJ15();

            // A fixed 100, whatever J15 holds.
            J16 = 100;

            isJ16 = 1;
            return 1;
        }

        /// <summary>
        /// 喷油温度
        /// </summary>
        /// <returns></returns>
        public int getJ17()
        {
            if (isJ17 == 1)
                return 1;

            // J17 is the sum of the s8 and s9 inputs, e.g. 5 + 10 gives 15.
            J17 = s8 + s9;

            isJ17 = 1;
            return 1;
        }

        /// <summary>
        /// 进口油温
        /// </summary>
        /// <returns></returns>
        public int getJ18()
        {
            if (isJ18 == 1)
                return 1;

            // This s12 value is overwritten once the prerequisites below are computed.
            J18 = s12;

            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            // J18 lowers J2 by J29 × 6×10^7 / (J30 × J31 × J28). For example, J2 = 80, J29 = 1,
            // J30 = 2000, J31 = 1000 and J28 = 30 give 80 - 1 = 79. A zero in any divisor gives
            // infinity or NaN.
            J18 = J2 - (J29 * 6 * Math.Pow(10, 7)) / (J30 * J31 * J28 * 1);

            isJ18 = 1;
            return 1;
        }

        /// <summary>
        /// 补气后压力
        /// </summary>
        /// <returns></returns>
        public int getJ19()
        {
            if (isJ19 == 1)
                return 1;

            if (isJ3 == 0) getJ3();

            // The float literal 1.5f is exact, so J3 = 12.34 gives J19 = 10.84 on the same
            // times-ten scale.
            J19 = J3 - 1.5f;

            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// 一段压比
        /// </summary>
        /// <returns></returns>
        public int getJ20()
        {
            if (isJ20 == 1)
                return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();

            // J20 is the J40-th root of the overall pressure ratio, e.g. J3/J4 = 9 with J40 = 2
            // gives 3.
            J20 = Math.Pow(J3 / J4, 1 / J40);

            isJ20 = 1;
            return 1;
        }

        /// <summary>
        /// 动力机类型
        /// </summary>
        /// <returns></returns>
        public int getJ21()
        {
            if (isJ21 == 1)
                return 1;

            if (isJ20 == 0) getJ20();

            J21 = 5;
            // The initial 5 is always replaced: a ratio below 3.8 gives 3.2, otherwise 4.4. J20 =
            // 3 therefore gives 3.2.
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
        /// 转速
        /// </summary>
        /// <returns></returns>
        public int getJ22()
        {
            if (isJ22 == 1)
                return 1;

            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();

            // Vt comes from the model's XML entry and is scaled by the speed ratio J14/2960. At
            // 2960 J22 equals Vt; at 3550, Vt = 1000 gives about 1199.3.
            string temp = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double Vt = double.Parse(GlobalConst.checkDouble(temp));
            J22 = Vt * (J14 / 2960.0f);

            isJ22 = 1;
            return 1;
        }

        /// <summary>
        /// 动力机输出轴输出功率
        /// </summary>
        /// <returns></returns>
        public int getJ23()
        {
            if (isJ23 == 1)
                return 1;

            if (isJ2 == 0) getJ2();

            // Copies the capped discharge temperature J2.
            J23 = J2;

            isJ23 = 1;
            return 1;
        }

        /// <summary>
        /// 电源消耗功率
        /// </summary>
        /// <returns></returns>
        public int getJ24()
        {
            if (isJ24 == 1)
                return 1;

            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();

            // J22 × J38 is the J24 that getJ6 divides by the suction specific volume, so J38 here
            // is the unscaled XML value.
            J24 = J22 * J38;

            isJ24 = 1;
            return 1;
        }

        /// <summary>
        /// 吸气总质量流量
        /// </summary>
        /// <returns></returns>
        public int getJ25()
        {
            if (isJ25 == 1)
                return 1;

            if (isJ6 == 0) getJ6();

            // Copies the suction flow J6.
            J25 = J6;

            isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// 喷液量（0,喷液液体给定压力T）
        /// </summary>
        /// <returns></returns>
        public int getJ26()
        {
            if (isJ26 == 1)
                return 1;

            // A fixed 0; getAllOutIndexs does not call this getter.
            J26 = 0;

            isJ26 = 1;
            return 1;
        }

        /// <summary>
        /// 二级单独回油供油的油量
        /// </summary>
        /// <returns></returns>
        public int getJ27()
        {
            if (isJ27 == 1)
                return 1;

            // A fixed 0; getAllOutIndexs does not call this getter.
            J27 = 0;

            isJ27 = 1;
            return 1;
        }

        /// <summary>
        /// 出口喷油理论用油量
        /// </summary>
        /// <returns></returns>
        public int getJ28()
        {
            if (isJ28 == 1) return 1;

            J28 = 0;

            if (isJ01 == 0) getJ01();

            string temp2 = "k";
            // The coefficient name depends on J01: at or below 80 the ksmall attribute is read,
            // above it kbig.
            if (J01 <= 80)
                temp2 = "ksmall";
            else
                temp2 = "kbig";
            string temp1 = xmlReader.getProductAttribute(productType + "/Product", s1, temp2);
            double temp = double.Parse(GlobalConst.checkDouble(temp1));

            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();

            // J28 = k × √(J3 - J4), e.g. k = 10 and J3 - J4 = 16 give 40. J3 below J4 gives NaN.
            J28 = temp * Math.Sqrt((J3 - J4));

            isJ28 = 1;
            return 1;
        }

        /// <summary>
        /// 喷油汇总差值
        /// </summary>
        /// <returns></returns>
        public int getJ29()
        {
            if (isJ29 == 1)
                return 1;

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();

            double h40 = 0;
            double h7 = 0;
            double kk = 80;

            // The limit mirrors getJ2: 80 when s17 is 'A', otherwise s16. J29 is the enthalpy drop
            // at J3 from J01 to that limit times the mass flow over 3600, and 0 when J01 is below
            // it.
            if (s17 == 'A')
            {
                if (J01 >= kk)
                {
                    //如果出机温度超过80度，则降为80度
                    h40 = rfp.Enthalpy(refpropName, "TP", "SI", J01 + 273.15, J3 / 10);
                    h7 = rfp.Enthalpy(refpropName, "TP", "SI", kk + 273.15, J3 / 10);
                    // Single-stage units use the suction flow J6 alone; two-stage units add the
                    // flash gas J9.
                    if (S7 == 'N')
                        J29 = (h40 - h7) * J6 / 3600;
                    else
                        J29 = (h40 - h7) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                // For example, s16 = 70 and J01 = 85 give J29 = (h(85 °C) - h(70 °C)) × flow /
                // 3600; J01 = 65 gives 0.
                if (J01 >= s16)
                {
                    //如果出机温度超过S16度，则降为S16度
                    h40 = rfp.Enthalpy(refpropName, "TP", "SI", J01 + 273.15, J3 / 10);
                    h7 = rfp.Enthalpy(refpropName, "TP", "SI", s16 + 273.15, J3 / 10);

                    if (S7 == 'N')
                        J29 = (h40 - h7) * J6 / 3600;
                    else
                        J29 = (h40 - h7) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }

            isJ29 = 1;
            return 1;
        }

        /// <summary>
        /// 喷油点总压降值
        /// </summary>
        /// <returns></returns>
        public int getJ30()
        {
            if (isJ30 == 1)
                return 1;

            // Nothing is computed; J30 keeps the value assigned through its property.
            isJ30 = 1;
            return 1;
        }

        /// <summary>
        /// 喷油点截面积
        /// </summary>
        /// <returns></returns>
        public int getJ31()
        {
            if (isJ31 == 1)
                return 1;

            // Nothing is computed; J31 keeps the value assigned through its property.
            isJ31 = 1;
            return 1;
        }

        /// <summary>
        /// 闪发器压力
        /// </summary>
        /// <returns></returns>
        public int getJ32()
        {
            if (isJ32 == 1)
                return 1;

            // getJ9 sets J32 as the dew pressure at the solved flash temperature times ten; this
            // getter only ensures it has run.
            if (isJ9 == 0) getJ9();

            isJ32 = 1;
            return 1;
        }

        /// <summary>
        /// 返回闪发器温度
        /// </summary>
        /// <returns></returns>
        public int getJ33()
        {
            if (isJ33 == 1)
                return 1;

            if (isJ8 == 0) getJ8();
            // Copies J8, the flash temperature from getJ9.
            J33 = J8;

            isJ33 = 1;
            return 1;
        }

        /// <summary>
        /// 返回闪发器过热度
        /// </summary>
        /// <returns></returns>
        public int getJ34()
        {
            if (isJ34 == 1)
                return 1;

            // Copies the s14 input.
            J34 = s14;

            isJ34 = 1;
            return 1;
        }

        /// <summary>
        /// 压差辅助冷凝器(压力取压点为机组排气口压力，压差辅助冷凝压力取压点为“J35”。
        /// </summary>
        /// <returns></returns>
        public int getJ35()
        {
            if (isJ35 == 1)
                return 1;

            // Copies the s15 input.
            J35 = s15;

            isJ35 = 1;
            return 1;
        }

        /// <summary>
        /// PDC压机补气量
        /// </summary>
        /// <returns></returns>
        public int getJ36()
        {
            if (isJ36 == 1)
                return 1;

            if (isJ9 == 0) getJ9();
            // Copies J9, the flash-gas flow from getJ9.
            J36 = J9;

            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// 冷凝补气带走的热量
        /// </summary>
        /// <returns></returns>
        public int getJ37()
        {
            if (isJ37 == 1)
                return 1;

            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            // ht3 is the liquid at J3 (J10 lowered by s6, or saturated liquid), and ht7 is the
            // flash gas at J8 and J32 (superheated by s14, or saturated). J37 is J9 times their
            // difference over 3600.
            double ht3 = 0, ht7 = 0;

            if (s6 > 0)
                ht3 = rfp.Enthalpy(refpropName, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            else
                ht3 = rfp.Enthalpy(refpropName, "Pliq", "SI", J3 / 10);

            //补气压力状态点的焓值
            if (s14 > 0)
                ht7 = rfp.Enthalpy(refpropName, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            else
                ht7 = rfp.Enthalpy(refpropName, "Tvap", "SI", J8 + 273.15);

            //补气焓值-排气焓值
            J37 = J9 * (ht7 - ht3) / 3600;

            isJ37 = 1;
            return 1;
        }
        /// <summary>
        /// 电机绕组发热率
        /// </summary>
        /// <returns></returns>
        public int getJ038()
        {
            if (isJ038 == 1)
                return 1;
            // S3 = 25, 50 or 75 maps to 0.32, 0.44 or 0.58; any other S3 leaves J038 unchanged.
            if (S3 == 25) J038 = 0.32;
            if (S3 == 50) J038 = 0.44;
            if (S3 == 75) J038 = 0.58;
            isJ038 = 1;
            return 1;
        }

        /// <summary>
        /// 计算轴功率
        /// </summary>
        /// <returns></returns>
        public int getJ38()
        {
            if (isJ38 == 1)
                return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();
            if (isJ038 == 0) getJ038();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double qJ38 = 0;

            // The attribute name joins the fluid s13 with "_SPS_Q1", so each fluid has its own
            // coefficient string per model s1. MathForSELNEZO.getSW5LQ1P1 evaluates it at (s10,
            // s5).
            string temp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
            qJ38 = MathForSELNEZO.getSW5LQ1P1(temp, s10, s5);

            J38 = qJ38;

            isJ38 = 1;
            return 1;
        }

        /// <summary>
        /// 油冷却器发热率
        /// </summary>
        /// <returns></returns>
        public int getJ039()
        {
            if (isJ039 == 1)
                return 1;

            // S3 = 25, 50 or 75 maps to 0.57, 0.62 or 0.73; any other S3 leaves J039 unchanged.
            if (S3 == 25) J039 = 0.57;
            if (S3 == 50) J039 = 0.62;
            if (S3 == 75) J039 = 0.73;

            isJ039 = 1;
            return 1;
        }

        /// <summary>
        /// 油冷油量
        /// </summary>
        /// <returns></returns>
        public int getJ39()
        {
            if (isJ39 == 1)
                return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            if (isJ039 == 0) getJ039();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double qJ39 = 0;
            // Like getJ38 but with the "_SPS_P1" attribute. The value becomes the divisor in getJ1
            // and getJ01, so a zero result makes those enthalpies infinite.
            string temp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
            qJ39 = MathForSELNEZO.getSW5LQ1P1(temp, s10, s5);

            J39 = qJ39;

            isJ39 = 1;
            return 1;
        }

        /// <summary>
        /// 压缩过程指数
        /// </summary>
        /// <returns></returns>
        public int getJ40()
        {
            if (isJ40 == 1)
                return 1;

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();

            dorefprop.refprop rfp = new dorefprop.refprop();
            rfp.mainDirectory = refpropMainDic;
            string refpropName = GlobalConst.getMediaName(s13);

            double y40 = 0;
            double tp40 = 0;

            if (S8 == 0)
                y40 = rfp.Entropy(refpropName, "Tvap", "SI", s10 + 273.15); //s8为0时，熵为饱和态的值
            else if (S8 > 0)
                y40 = rfp.Entropy(refpropName, "TP", "SI", s10 + s8 + 273.15, J4 / 10);

            // tp40 is the isentropic discharge temperature at J3 from the suction entropy y40,
            // which uses the same s8 split as getJ1.
            tp40 = rfp.Temperature(refpropName, "PS", "SI", J3 / 10, y40);
            // Solving T2/T1 = (p2/p1)^((n - 1)/n) for n gives n = 1/(1 - ln(T2/T1)/ln(p2/p1)). For
            // example, ln(T2/T1)/ln(p2/p1) = 0.2 gives J40 = 1.25. The times-ten scale cancels in
            // J3/J4.
            J40 = 1 / (1 - (Math.Log(tp40 / (s10 + s8 + 273.15))) / (Math.Log(J3 / J4)));

            isJ40 = 1;
            return 1;
        }

        /// <summary>
        /// J41
        /// </summary>
        /// <returns></returns>
        public int getJ41()
        {
            if (isJ41 == 1)
                return 1;

            // The sum of the s8 and s10 inputs, the suction temperature including s8.
            J41 = s8 + s10;

            isJ41 = 1;
            return 1;
        }

        /// <summary>
        /// Normalises J1 to the 2960 speed, evaluates the model's SC_J42 coefficient string at that
        /// value with MathForSELNEZO.getSPTJ41, and rescales by supply voltage S19.
        /// </summary>
        public int getJ42()
        {
            if (isJ42 == 1)
                return 1;

            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();
            double tmpJ1 = 0;
            // At 3550 (S18 = 60), J1 = 100 becomes about 83.4. At 2960 it stays 100.
            tmpJ1 = J1 * 2960 / J14;
            string temp = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(temp, tmpJ1);
            if (S18 == 50)
            {
                // Scales by 400/S19, e.g. S19 = 380 multiplies by about 1.053. S19 = 0 gives
                // infinity.
                J42 = J42 * 400 / S19;
            }
            else if (S18 == 60)
            {
                // At 60 Hz the same 400/S19 scaling is multiplied further by 1.1499. For any other
                // S18, J42 keeps the evaluated value.
                J42 = J42 * 400 / S19 * 1.1499;
            }
            isJ42 = 1;
            return 1;
        }

        /// <summary>
        /// J80
        /// </summary>
        /// <returns></returns>
        public double getJ80()
        {
            // A repeated call returns 1 rather than J80's value; callers read the property
            // instead.
            if (isJ80 == 1)
                return 1;

            // Runs after S5 and S10 are restored, so J80–J86 copy the raw inputs.
            J80 = S4;

            isJ80 = 1;
            return J80;
        }

        /// <summary>
        /// J81
        /// </summary>
        /// <returns></returns>
        public double getJ81()
        {
            if (isJ81 == 1)
                return 1;

            J81 = S5;

            isJ81 = 1;
            return J81;
        }

        /// <summary>
        /// J82
        /// </summary>
        /// <returns></returns>
        public double getJ82()
        {
            if (isJ82 == 1)
                return 1;

            J82 = S6;

            isJ82 = 1;
            return J82;
        }

        /// <summary>
        /// J83
        /// </summary>
        /// <returns></returns>
        public double getJ83()
        {
            if (isJ83 == 1)
                return 1;

            J83 = S8;

            isJ83 = 1;
            return J83;
        }

        /// <summary>
        /// J84
        /// </summary>
        /// <returns></returns>
        public double getJ84()
        {
            if (isJ84 == 1)
                return 1;

            J84 = S9;

            isJ84 = 1;
            return J84;
        }

        /// <summary>
        /// J85
        /// </summary>
        /// <returns></returns>
        public double getJ85()
        {
            if (isJ85 == 1)
                return 1;

            J85 = S10;

            isJ85 = 1;
            return J85;
        }

        /// <summary>
        /// J86
        /// </summary>
        /// <returns></returns>
        public double getJ86()
        {
            if (isJ86 == 1)
                return 1;

            J86 = S11;

            isJ86 = 1;
            return J86;
        }

        /// <summary>
        /// J87
        /// </summary>
        /// <returns></returns>
        public int getJ87()
        {
            if (isJ87 == 1)
                return 1;

            // Copies the s14 input, like J34.
            J87 = s14;

            isJ87 = 1;
            return 1;
        }

        /// <summary>
        /// J88
        /// </summary>
        /// <returns></returns>
        public int getJ88()
        {
            if (isJ88 == 1)
                return 1;

            // Copies the s15 input, like J35.
            J88 = s15;

            isJ88 = 1;
            return 1;
        }
        #endregion
    }
}
