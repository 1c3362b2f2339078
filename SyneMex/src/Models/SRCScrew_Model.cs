/*
 * Computes the selection outputs for one screw compressor model. Inputs s1–s20 (model, control
 * option, temperatures, refrigerant, options) are set through properties; getAllOutIndexs then
 * derives the J outputs from refprop property calls and per-model attributes read from the product
 * XML. Each getJn method computes one output, first calling the getters it depends on, and caches
 * the result behind an isJn flag, so shared values such as J3, J4 and J6 are worked out once per
 * run. getAllOutIndexs clears those flags and swaps in display values for s5 and s10 during the
 * thermodynamic part, which differ from the inputs only when s20 is 1. It restores s5 and s10 for
 * the echoed inputs, runs isLimited to build warning texts in six languages and zero outputs on a
 * hard breach, and finally converts units and rounds. The instance must be built with an XML file
 * path, and the refprop directory reaches the getters only through getAllOutIndexs.
 */
using System;
using SyneMex.Common;
using System.Collections.Generic;
namespace SyneMex.Models
{
    /// <summary>
    /// SRC系列选型表-螺杆机-SRC螺杆机组，产品Model
    /// </summary>
    public class SRCScrew_Model
    {
        #region 变量定义，参数定义
        /// <summary>
        /// Static, so the value is shared by every instance: assigning PRODUCTTYPE on one object
        /// changes it for all of them. The XML lookups in the methods below build their paths from
        /// this field each time they run.
        /// </summary>
        private static string productType = "SRCScrew";
        /// <summary>
        /// 产品类型
        /// </summary>
        public string PRODUCTTYPE
        {
            get { return productType; }
            // Writes the shared static field; strProduct of instances already built keeps the path
            // formed from the old value, because that initializer runs only at construction.
            set { productType = value; }
        }
        /// <summary>
        /// 拼接XML中产品节点的路径
        /// </summary>
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// 显示出来的数字4舍5入
        /// </summary>
        private int iRound = 1;
        /// <summary>
        /// iRound (1) and iRound2 (2) are the decimal-place counts passed to Math.Round at the end
        /// of getAllOutIndexs; each output's choice is fixed on its own line there.
        /// </summary>
        private int iRound2 = 2;
        /// <summary>
        /// Created only by the constructor that takes a file path. With the parameterless
        /// constructor this stays null, and every getter that calls xmlReader.getProductAttribute
        /// then throws NullReferenceException.
        /// </summary>
        private xmlFileReader xmlReader;
        /// <summary>
        /// 错误标识，0表示无错误，1表示由理有错误
        /// </summary>
        public int kError = 0;
        /// <summary>
        /// 单位选项，V3.3中没有此选区，注意！！！
        /// </summary>
        public int iUnitOption;

        /// <summary>
        /// Directory handed to every refprop instance this class creates; it is set only at the top
        /// of getAllOutIndexs, so getters called on their own before a first run pass null.
        /// </summary>
        private string refpropMainDic;
        /// <summary>
        /// 文字信息-中文
        /// </summary>
        public string strTipsChinese;//文字信息
        /// <summary>
        /// 文字信息-英语
        /// </summary>
        public string strTipsEnglish;//文字信息
        /// <summary>
        /// 文字信息-阿拉伯
        /// </summary>
        public string strTipsArabic;//文字信息
        /// <summary>
        /// 文字信息-韩语
        /// </summary>
        public string strTipsKorean;//文字信息
        /// <summary>
        /// 文字信息-意大利
        /// </summary>
        public string strTipsItaly;//文字信息	
        /// <summary>
        /// 文字信息-俄文
        /// </summary>
        public string strTipsRussia;//文字信息
        /// <summary>
        /// Cache flags, one per output: 0 means the value must be computed, 1 means the stored J
        /// field is current and the getter returns at once. getAllOutIndexs resets all of them to
        /// 0; a getter called directly afterwards returns the last run's value instead of
        /// recomputing, even if inputs have changed since.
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
        /// Model name: the key for every product-attribute lookup, and also searched for the
        /// substrings "G", "785", "885" and "985", which change the discharge caps and the current
        /// scaling.
        /// </summary>
        private string s1;
        /// <summary>
        /// 型号
        /// </summary>
        public string S1 { get { return s1; } set { this.s1 = value; } }
        /// <summary>
        /// 控制方式选项
        /// </summary>
        private int s2;
        /// <summary>
        /// 控制方式选项
        /// </summary>
        public int S2 { get { return s2; } set { this.s2 = value; } }
        /// <summary>
        /// 冷却水类型选项
        /// </summary>
        private int s3;
        /// <summary>
        /// 冷却水类型选项
        /// </summary>
        public int S3 { get { return s3; } set { this.s3 = value; } }
        /// <summary>
        /// 冷凝温度℃
        /// </summary>
        private double s4;
        /// <summary>
        /// 冷凝温度℃
        /// </summary>
        public double S4 { get { return s4; } set { this.s4 = value; } }
        /// <summary>
        /// 蒸发温度℃
        /// </summary>
        private double s5;
        /// <summary>
        /// 蒸发温度℃
        /// </summary>
        public double S5 { get { return s5; } set { this.s5 = value; } }
        /// <summary>
        /// 吸气过热度℃
        /// </summary>
        private double s6;
        /// <summary>
        /// 吸气过热度℃
        /// </summary>
        public double S6 { get { return s6; } set { this.s6 = value; } }
        /// <summary>
        /// 过冷度选项
        /// </summary>
        private char s7;
        /// <summary>
        /// 过冷度选项
        /// </summary>
        public char S7 { get { return s7; } set { this.s7 = value; } }
        /// <summary>
        /// 过冷度数值℃
        /// </summary>
        private double s8;
        /// <summary>
        /// 过冷度数值℃
        /// </summary>
        public double S8 { get { return s8; } set { this.s8 = value; } }
        /// <summary>
        /// 自定义ΔT1 ℃
        /// </summary>
        private double s9;
        /// <summary>
        /// 自定义ΔT1 ℃
        /// </summary>
        public double S9 { get { return s9; } set { this.s9 = value; } }
        /// <summary>
        /// 自定义Td1 ℃
        /// </summary>
        private double s10;
        /// <summary>
        /// 自定义Td1 ℃
        /// </summary>
        public double S10 { get { return s10; } set { this.s10 = value; } }
        /// <summary>
        /// 自定义ΔT2 ℃
        /// </summary>
        private double s11;
        /// <summary>
        /// 自定义ΔT2 ℃
        /// </summary>
        public double S11 { get { return s11; } set { this.s11 = value; } }
        /// <summary>
        /// 自定义Td2 ℃
        /// </summary>
        private double s12;
        /// <summary>
        /// 自定义Td2 ℃
        /// </summary>
        public double S12 { get { return s12; } set { this.s12 = value; } }
        /// <summary>
        /// 制冷剂
        /// </summary>
        private string s13;
        /// <summary>
        /// 制冷剂
        /// </summary>
        public string S13 { get { return s13; } set { this.s13 = value; } }
        /// <summary>
        /// 过热度 ℃
        /// </summary>
        private double s14;
        /// <summary>
        /// 过热度 ℃
        /// </summary>
        public double S14 { get { return s14; } set { this.s14 = value; } }
        /// <summary>
        /// 负荷调节 %
        /// </summary>
        private double s15;
        /// <summary>
        /// 负荷调节 %
        /// </summary>
        public double S15 { get { return s15; } set { this.s15 = value; } }
        /// <summary>
        /// 喷射补气温度 ℃
        /// </summary>
        private double s16;
        /// <summary>
        /// 喷射补气温度 ℃
        /// </summary>
        public double S16 { get { return s16; } set { this.s16 = value; } }
        /// <summary>
        /// 滑阀类型
        /// </summary>
        private char s17;
        /// <summary>
        /// 滑阀类型
        /// </summary>
        public char S17 { get { return s17; } set { this.s17 = value; } }
        /// <summary>
        /// 供电频率 Hz
        /// </summary>
        private int s18;
        /// <summary>
        /// 供电频率 Hz
        /// </summary>
        public int S18 { get { return s18; } set { this.s18 = value; } }
        /// <summary>
        /// 供电电压 V
        /// </summary>
        private int s19;
        /// <summary>
        /// 供电电压 V
        /// </summary>
        public int S19 { get { return s19; } set { this.s19 = value; } }
        /// <summary>
        /// 重载能耗启动 0：启动 1：不启动
        /// </summary>
        private int s20;
        /// <summary>
        /// 重载能耗启动 0：启动 1：不启动
        /// </summary>
        public int S20 { get { return s20; } set { this.s20 = value; } }
        //输入：输出
        /// <summary>
        /// 理论循环点1处制冷剂体积流量		m3/s
        /// </summary> 
        private double j1;
        /// <summary>
        /// The setter stores straight into j1 without touching isJ1; getAllOutIndexs overwrites the
        /// value, and its unit conversion and rounding go back through this setter.
        /// </summary>
        public double J1
        {
            get { return this.j1; }
            set { j1 = value; }
        }  //处制冷剂体积流量		m3/s
        /// <summary>
        /// 排气饱和温度		℃
        /// </summary>
        private double j01;
        /// <summary>
        /// Set by getJ01 as the temperature at pressure J3 and the end-of-compression enthalpy;
        /// getJ2 and getJ29 compare it with the discharge cap.
        /// </summary>
        public double J01
        {
            get { return this.j01; }
            set { j01 = value; }
        }
        /// <summary>
        /// 排气温度		℃
        /// </summary>
        private double j2;
        /// <summary>
        /// The capped form of J01 (see getJ2); isLimited compares it with 100 or 135 before any
        /// unit conversion.
        /// </summary>
        public double J2
        {
            get { return this.j2; }
            set { j2 = value; }
        }
        /// <summary>
        /// 吸气压力		bar
        /// </summary>
        private double j3;
        /// <summary>
        /// Held as the refprop pressure times 10; every refprop call that takes it divides by 10
        /// again. Derived from s5.
        /// </summary>
        public double J3
        {
            get { return this.j3; }
            set { j3 = value; }
        }
        /// <summary>
        /// 排气压力		bar
        /// </summary>
        private double j4;
        /// <summary>
        /// Same scaling as J3, but derived from s10.
        /// </summary>
        public double J4
        {
            get { return this.j4; }
            set { j4 = value; }
        }
        /// <summary>
        /// 制冷量		W
        /// </summary>
        private double j5;
        public double J5
        {
            get { return this.j5; }
            set { j5 = value; }
        }
        /// <summary>
        /// 制冷剂质量流量		kg/s
        /// </summary>
        private double j6;
        /// <summary>
        /// J24 divided by a specific volume; getJ1, getJ5 and getJ29 multiply it by enthalpy
        /// differences and divide by 3600.
        /// </summary>
        public double J6
        {
            get { return this.j6; }
            set { j6 = value; }
        }
        /// <summary>
        /// 制冷量与J1之比
        /// </summary>
        private double j7;
        public double J7
        {
            get { return this.j7; }
            set { j7 = value; }
        }
        /// <summary>
        /// 经济器中间压力冷凝温度 t		℃
        /// </summary>
        private double j8;
        public double J8
        {
            get { return this.j8; }
            set { j8 = value; }
        }
        /// <summary>
        /// 喷气量		kg/s
        /// </summary>
        private double j9;
        /// <summary>
        /// Zero when s7 is 'N'; otherwise the result of getJ9's iteration, which also writes J8 and
        /// J32.
        /// </summary>
        public double J9
        {
            get { return this.j9; }
            set { j9 = value; }
        }
        /// <summary>
        /// 理论循环冷凝饱和温度Td1		℃
        /// </summary>
        private double j10;
        public double J10
        {
            get { return this.j10; }
            set { j10 = value; }
        }
        /// <summary>
        /// 轴功率		w
        /// </summary>
        private double j11;
        public double J11
        {
            get { return this.j11; }
            set { j11 = value; }
        }
        /// <summary>
        /// 全部做功量		W
        /// </summary>
        private double j12;
        public double J12
        {
            get { return this.j12; }
            set { j12 = value; }
        }
        /// <summary>
        /// 螺杆外径		mm
        /// </summary>
        private int j13;
        public int J13
        {
            get { return this.j13; }
            set { j13 = value; }
        }
        /// <summary>
        /// 螺杆长径比		mm
        /// </summary>
        private int j14;
        public int J14
        {
            get { return this.j14; }
            set { j14 = value; }
        }
        /// <summary>
        /// 主机PR		/
        /// </summary>
        private int j15;
        public int J15
        {
            get { return this.j15; }
            set { j15 = value; }
        }
        /// <summary>
        /// 总压比		/
        /// </summary>
        private double j16;
        public double J16
        {
            get { return this.j16; }
            set { j16 = value; }
        }
        /// <summary>
        /// 实际运行vi		/
        /// </summary>
        private double j17;
        public double J17
        {
            get { return this.j17; }
            set { j17 = value; }
        }
        /// <summary>
        /// 进油温度		℃
        /// </summary>
        private double j18;
        public double J18
        {
            get { return this.j18; }
            set { j18 = value; }
        }
        /// <summary>
        /// 系统总压降		bar
        /// </summary>
        private double j19;
        public double J19
        {
            get { return this.j19; }
            set { j19 = value; }
        }
        /// <summary>
        /// 冲击损失		/
        /// </summary>
        private double j20;
        public double J20
        {
            get { return this.j20; }
            set { j20 = value; }
        }
        /// <summary>
        /// 油分效率要求		%
        /// </summary>
        private double j21;
        public double J21
        {
            get { return this.j21; }
            set { j21 = value; }
        }
        /// <summary>
        /// 喷油量		L/min
        /// </summary>
        private double j22;
        public double J22
        {
            get { return this.j22; }
            set { j22 = value; }
        }
        /// <summary>
        /// 额定喷油量		L/min
        /// </summary>
        private double j22Rated;
        /// <summary>
        /// No method in this class assigns it; it keeps whatever a caller sets.
        /// </summary>
        public double J22_rated
        {
            get { return this.j22Rated; }
            set { j22Rated = value; }
        }
        /// <summary>
        /// 定喷油量
        /// </summary>
        private double j23;
        public double J23
        {
            get { return this.j23; }
            set { j23 = value; }
        }
        /// <summary>
        /// 单机回油量		L/min
        /// </summary>
        private double j24;
        public double J24
        {
            get { return this.j24; }
            set { j24 = value; }
        }
        /// <summary>
        /// 经济器不变回油量		L/min
        /// </summary>
        private double j25;
        public double J25
        {
            get { return this.j25; }
            set { j25 = value; }
        }
        /// <summary>
        /// 螺旋压力		bar
        /// </summary>
        private double j26;
        public double J26
        {
            get { return this.j26; }
            set { j26 = value; }
        }
        /// <summary>
        /// 控制回油管路压降		bar
        /// </summary>
        private double j27;
        public double J27
        {
            get { return this.j27; }
            set { j27 = value; }
        }
        /// <summary>
        /// 油管压降		bar
        /// </summary>
        private double j28;
        public double J28
        {
            get { return this.j28; }
            set { j28 = value; }
        }
        /// <summary>
        /// 总喷油量		m3/h
        /// </summary>
        private double j29;
        public double J29
        {
            get { return this.j29; }
            set { j29 = value; }
        }
        /// <summary>
        /// 粘度		m2/s
        /// </summary>
        private double j30;
        /// <summary>
        /// getJ30 leaves this untouched, so its value comes only from callers; getJ18 divides by
        /// it.
        /// </summary>
        public double J30
        {
            get { return this.j30; }
            set { j30 = value; }
        }
        /// <summary>
        /// 密度		kg/m3
        /// </summary>
        private double j31;
        /// <summary>
        /// Like J30, assigned only from outside; getJ18 divides by it.
        /// </summary>
        public double J31
        {
            get { return this.j31; }
            set { j31 = value; }
        }
        /// <summary>
        /// 喷油量 单位是L/h		L/h
        /// </summary>
        private double j32;
        /// <summary>
        /// Written by getJ9 as P4 times 10; getJ32 itself only makes sure getJ9 has run.
        /// </summary>
        public double J32
        {
            get { return this.j32; }
            set { j32 = value; }
        }
        /// <summary>
        /// 节流损失		kg/s
        /// </summary>
        private double j33;
        public double J33
        {
            get { return this.j33; }
            set { j33 = value; }
        }
        /// <summary>
        /// 经济器过热度		℃
        /// </summary>
        private double j34;
        public double J34
        {
            get { return this.j34; }
            set { j34 = value; }
        }
        /// <summary>
        /// 经济器过冷度		℃
        /// </summary>
        private double j35;
        public double J35
        {
            get { return this.j35; }
            set { j35 = value; }
        }
        /// <summary>
        /// 经济器喷油量
        /// </summary>
        private double j36;
        public double J36
        {
            get { return this.j36; }
            set { j36 = value; }
        }
        /// <summary>
        /// 经济器热交换量		w
        /// </summary>
        private double j37;
        public double J37
        {
            get { return this.j37; }
            set { j37 = value; }
        }
        /// <summary>
        /// 能量调节%		%
        /// </summary>
        private double j38;
        public double J38
        {
            get { return this.j38; }
            set { j38 = value; }
        }
        /// <summary>
        /// 内容积比		/
        /// </summary>
        private double j39;
        public double J39
        {
            get { return this.j39; }
            set { j39 = value; }
        }
        /// <summary>
        /// 多变效率		%
        /// </summary>
        private double j40;
        public double J40
        {
            get { return this.j40; }
            set { j40 = value; }
        }
        /// <summary>
        /// 多变指数		/
        /// </summary>
        private double j41;
        public double J41
        {
            get { return this.j41; }
            set { j41 = value; }
        }
        /// <summary>
        /// 最大工作电流		A
        /// </summary>
        private double j42;
        public double J42
        {
            get { return this.j42; }
            set { j42 = value; }
        }
        /// <summary>
        /// 蒸发温度		℃
        /// </summary>
        private double j80;
        public double J80
        {
            get { return this.j80; }
            set { j80 = value; }
        }
        /// <summary>
        /// 冷凝温度		℃
        /// </summary>
        private double j81;
        public double J81
        {
            get { return this.j81; }
            set { j81 = value; }
        }
        /// <summary>
        /// 吸气过热度		℃
        /// </summary>
        private double j82;
        public double J82
        {
            get { return this.j82; }
            set { j82 = value; }
        }
        /// <summary>
        /// 中间冷凝温度		℃
        /// </summary>
        private double j83;
        public double J83
        {
            get { return this.j83; }
            set { j83 = value; }
        }
        /// <summary>
        /// 过冷度		℃
        /// </summary>
        private double j84;
        public double J84
        {
            get { return this.j84; }
            set { j84 = value; }
        }
        /// <summary>
        /// 过冷度温差		℃
        /// </summary>
        private double j85;
        public double J85
        {
            get { return this.j85; }
            set { j85 = value; }
        }
        /// <summary>
        /// 负荷调节		%
        /// </summary>
        private double j86;
        public double J86
        {
            get { return this.j86; }
            set { j86 = value; }
        }
        /// <summary>
        /// 喷射补气温度		℃
        /// </summary>
        private double j87;
        public double J87
        {
            get { return this.j87; }
            set { j87 = value; }
        }
        /// <summary>
        /// 过热度		℃
        /// </summary>
        private double j88;
        public double J88
        {
            get { return this.j88; }
            set { j88 = value; }
        }
        /// <summary>
        /// 过热等焓效率		%
        /// </summary>
        private double j1iso;
        public double J1iso
        {
            get { return this.j1iso; }
            set { j1iso = value; }
        }
        /// <summary>
        /// 制冷剂入口温度(吸气温度，充满度fS18=100%[考虑回热器]		℃
        /// </summary>
        private double jetae;
        /// <summary>
        /// Rounded to two places at the end of getAllOutIndexs, but computed by no method here.
        /// </summary>
        public double Jetae
        {
            get { return this.jetae; }
            set { jetae = value; }
        }
        /// <summary>
        /// 进油管内液体制冷剂温度		℃
        /// </summary>
        private double t2cValue;
        /// <summary>
        /// Lower-case property over t2cValue; only rounded by getAllOutIndexs, never computed in
        /// this class.
        /// </summary>
        public double t2c
        {
            get { return this.t2cValue; }
            set { t2cValue = value; }
        }
        /// <summary>
        /// 绝热指数		/
        /// </summary>
        private double jetav;
        public double Jetav
        {
            get { return this.jetav; }
            set { jetav = value; }
        }
        /// <summary>
        /// 与吸气点有关已过热制冷剂气体的  k 值	/
        /// </summary>
        private double jk;
        /// <summary>
        /// Neither assigned nor rounded by any method in this class.
        /// </summary>
        public double Jk
        {
            get { return this.jk; }
            set { jk = value; }
        }
        #endregion
        #region 方法

        /// <summary>
        /// 缺省的构造方法
        /// </summary>
        public SRCScrew_Model()
        { }
        /// <summary>
        /// 带参数的构造方法
        /// </summary>
        /// <param name="filePath">xml文件路径</param>
        public SRCScrew_Model(string filePath)
        {
            // Failures from creating the reader or loading filePath reach the caller; the catch
            // only rethrows the same exception object.
            try
            {
                this.xmlReader = new xmlFileReader();//控制器初始化
                // xfInit loads filePath into the reader that every attribute lookup and
                // isLimited's technical-data query use.
                this.xmlReader.xfInit(filePath);//读取XML文件，生成XMLDOM文档对象
            }
            catch (Exception ex)
            {
                throw ex;
            }//捕获异常，显示异常信息		
        }
        /// <summary>
        /// 获取所有输出
        /// </summary>
        /// <param name="refpropMD">文件位置 format：C:\\Program Files (x86)\\REFPROP;</param>
        /// <returns>完成时返回1</returns>
        public int getAllOutIndexs(string refpropMD)
        {
            // Stored for every refprop instance the getters create during this run and after it.
            refpropMainDic = refpropMD;
            // Clearing every flag forces a full recomputation on each call; without it, a second
            // run with new inputs would return the first run's cached outputs.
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
            // s5 and s10 are saved because the calculation below runs on the values from getS5Show
            // and getS10Show, and the originals are put back before the echoed inputs and the
            // limit check.
            double s5SELNEZO = this.s5;
            double s10SELNEZO = this.s10;
            // s5 is replaced first: getS10Show calls getJ3 and getJ10, which then read the
            // replaced s5 and cache J3 and J10 for every later getter.
            this.s5 = getS5Show();
            this.s10 = getS10Show();
            // getJ1 pulls in J3, J4, J6, J8, J9, J10, J14, J20, J22, J24, J32, J38, J39 and J40
            // through its dependencies, so many of the calls that follow return at once from the
            // cache.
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
            // getJ8, getJ9 and getJ32 have already run through getJ1 whatever s7 is, so the new
            // work in this block is J33 to J37. With s7 other than 'Y', those five keep whatever
            // they held before this call.
            if (this.s7 == 'Y')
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
            // getJ38 to getJ42 still see the replaced s5 and s10, because the restore comes after
            // them.
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();
            // Restoring before getJ80–getJ88 makes those outputs echo the caller's inputs, and
            // isLimited tests the caller's (s10, s5) point against the application polygon.
            this.s5 = s5SELNEZO;
            this.s10 = s10SELNEZO;
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            // Runs before unit conversion and rounding, so the limits compare raw values (for
            // example J2 against 100 in the calculation's own unit), and outputs zeroed on a
            // breach still pass through conversion and rounding afterwards.
            isLimited();
            // With iUnitOption 1, selected outputs pass through GlobalConst.translateUnitOption;
            // the string argument selects the conversion in that method, and outputs given the
            // same string share one conversion. Any other iUnitOption leaves the values as
            // calculated.
            if (iUnitOption == 1)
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
            // Math.Round without a MidpointRounding argument rounds halves to the even digit, so
            // 2.25 at one place becomes 2.2 rather than 2.3.
            this.J1 = Math.Round(this.J1, iRound);
            this.J01 = Math.Round(this.J01, iRound);
            this.J11 = Math.Round(this.J11, iRound);
            this.J12 = Math.Round(this.J12, iRound);
            this.J17 = Math.Round(this.J17, iRound);
            this.J18 = Math.Round(this.J18, iRound);
            this.J19 = Math.Round(this.J19, iRound2);
            this.J2 = Math.Round(this.J2, iRound);
            this.J20 = Math.Round(this.J20, iRound);
            this.J21 = Math.Round(this.J21, iRound);
            this.J22 = Math.Round(this.J22, iRound);
            this.J23 = Math.Round(this.J23, iRound);
            this.J24 = Math.Round(this.J24, iRound);
            this.J25 = Math.Round(this.J25, iRound);
            this.J26 = Math.Round(this.J26, iRound);
            this.J27 = Math.Round(this.J27, iRound);
            this.J28 = Math.Round(this.J28, iRound);
            this.J29 = Math.Round(this.J29, iRound);
            this.J3 = Math.Round(this.J3, iRound2);
            this.J30 = Math.Round(this.J30, iRound);
            this.J31 = Math.Round(this.J31, iRound);
            this.J32 = Math.Round(this.J32, iRound2);
            this.J33 = Math.Round(this.J33, iRound2);
            this.J34 = Math.Round(this.J34, iRound);
            this.J35 = Math.Round(this.J35, iRound);
            this.J36 = Math.Round(this.J36, iRound2);
            this.J37 = Math.Round(this.J37, iRound);
            // J38 and J39 leave their getters as fractions and are scaled to percent here: 0.4567
            // becomes 45.67, shown as 45.7 at one place.
            this.J38 = Math.Round(this.J38 * 100.0, iRound);
            this.J39 = Math.Round(this.J39 * 100.0, iRound);
            this.J4 = Math.Round(this.J4, iRound2);
            this.J40 = Math.Round(this.J40, iRound2);
            this.J41 = Math.Round(this.J41, iRound2);
            this.J42 = Math.Round(this.J42, iRound2);
            this.J5 = Math.Round(this.J5, iRound);
            this.J6 = Math.Round(this.J6, iRound);
            this.J7 = Math.Round(this.J7, iRound2);
            this.J8 = Math.Round(this.J8, iRound2);
            this.J9 = Math.Round(this.J9, iRound);
            this.J80 = Math.Round(this.J80, iRound2);
            this.J81 = Math.Round(this.J81, iRound2);
            this.J82 = Math.Round(this.J82, iRound2);
            this.J83 = Math.Round(this.J83, iRound2);
            this.J84 = Math.Round(this.J84, iRound2);
            this.J85 = Math.Round(this.J85, iRound2);
            this.J86 = Math.Round(this.J86, iRound2);
            this.J87 = Math.Round(this.J87, iRound2);
            this.J88 = Math.Round(this.J88, iRound2);
            this.t2c = Math.Round(this.t2c, iRound2);
            this.Jetav = Math.Round(this.Jetav, iRound2);
            this.Jetae = Math.Round(this.Jetae, iRound2);
            // Always returns 1; problems show up in kError and the strTips fields, or as
            // exceptions thrown from refprop or from parsing XML attributes.
            return 1;
        }
        /// <summary>
        /// 应用边界
        /// </summary>
        public void isLimited()
        {
            // flag1 marks a hard breach, and only the polygon test and the discharge-temperature
            // test set it. The softer notes further down are added only while it is still 0, so
            // they never appear together with a hard-breach message.
            int flag1 = 0;
            // The outputs of any previous call are cleared first, so the texts describe only this
            // check.
            this.kError = 0;
            this.strTipsChinese = "";
            this.strTipsEnglish = "";
            this.strTipsArabic = "";
            this.strTipsKorean = "";
            this.strTipsItaly = "";
            this.strTipsRussia = "";//初始化故障字符串，清空错误消息
            // Boundary polygon for refrigerant s13 and model s1 from the product XML; when it
            // comes back null the range test is skipped and no range message is produced.
            List<Vector> vectors= GlobalConst.getVector(this.xmlReader, productType, "Chinese",this.s13, this.s1);
            if (vectors != null)
            {
                PolygonHelper ph = new PolygonHelper(vectors);
                // The operating point is passed with s10 as its first coordinate and s5 as its
                // second.
                bool isInside = ph.insidePolygon(new Vector(this.s10, this.s5));
                if (!isInside)
                {
                    flag1 = 1;
                    this.strTipsEnglish = this.strTipsEnglish + "Excessive application range;\n";
                    this.strTipsChinese = this.strTipsChinese + "应用范围超出限制;\n";
                    this.strTipsArabic = this.strTipsArabic + "تجاوز نطاق التطبيق الحدود;\n";
                    this.strTipsKorean = this.strTipsKorean + "응용범위 초과;\n";
                    this.strTipsItaly = this.strTipsItaly + "Limite ambito applicazione superato;\n";
                    this.strTipsRussia = this.strTipsRussia + "Диапазон применения превышает предел;\n";
                }
            }
            // Refrigerant names are compared in lower case: "r245fa" and "r1233zde" get a limit of
            // 135 on J2, and every other refrigerant gets 100. A null s13 throws here, outside any
            // try.
            if (s13.ToLower() == "r245fa" || s13.ToLower() == "r1233zde")
            {
                if (this.J2 > 135.0)
                {
                    flag1 = 1;
                    this.strTipsEnglish = this.strTipsEnglish + "Excessive discharge temperature.\n";
                    this.strTipsChinese = this.strTipsChinese + "排气温度超限;\n";
                    this.strTipsArabic = this.strTipsArabic + "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                    this.strTipsKorean = this.strTipsKorean + "배기온도 초과;\n";
                    this.strTipsItaly = this.strTipsItaly + "Limite temperatura scarico superato;\n";
                    this.strTipsRussia = this.strTipsRussia + "температура нагнетания выше предела; \n";
                }
            }
            else
            {
                if (this.J2 > 100.0)
                {
                    flag1 = 1;
                    this.strTipsEnglish = this.strTipsEnglish + "Excessive discharge temperature.\n";
                    this.strTipsChinese = this.strTipsChinese + "排气温度超限;\n";
                    this.strTipsArabic = this.strTipsArabic + "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                    this.strTipsKorean = this.strTipsKorean + "배기온도 초과;\n";
                    this.strTipsItaly = this.strTipsItaly + "Limite temperatura scarico superato;\n";
                    this.strTipsRussia = this.strTipsRussia + "температура нагнетания выше предела; \n";
                }
            }
            // Absolute difference of J3 and J4; for example 8.2 and 4.0 give 4.2, which is below 5
            // and adds the lubrication note. This note and the two after it do not set flag1, so
            // they leave kError at 0 and the outputs intact.
            if (Math.Abs(this.J3 - this.J4) < 5.0)
            {
                if (flag1 == 0)
                {
                    this.strTipsEnglish = this.strTipsEnglish + "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    this.strTipsChinese = this.strTipsChinese + "压差小于5bar，需要强制润滑;\n";
                    this.strTipsArabic = this.strTipsArabic + "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    this.strTipsKorean = this.strTipsKorean + "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    this.strTipsItaly = this.strTipsItaly + "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    this.strTipsRussia = this.strTipsRussia + "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }
            // J18 is tested as calculated; a NaN J18 makes the comparison false, so no note is
            // added.
            if (this.J18 < 20.0)
            {
                if (flag1 == 0)
                {
                    this.strTipsEnglish = this.strTipsEnglish + "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    this.strTipsChinese = this.strTipsChinese + "供油温度过低，需调整设定排气温度;\n";
                    this.strTipsArabic = this.strTipsArabic + "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    this.strTipsKorean = this.strTipsKorean + "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    this.strTipsItaly = this.strTipsItaly + "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    this.strTipsRussia = this.strTipsRussia + "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }
            try
            {
                // Technical-data attributes of model s1 as key/value strings; any failure here or
                // in the loop is swallowed by the outer catch, which silently skips the current
                // check.
                Dictionary<string, string> data = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", s1, "TechnicalData", "Chinese");
                string tt = "";
                string pp = "";
                double gg = 0;
                foreach (KeyValuePair<string, string> pair in data)
                {
                    if (pair.Value != "")
                    {
                        tt = pair.Value;
                        // Picks the current-limit entry: the key containing "argum6" for any
                        // productType except "SS5Crew", which uses "argum7" instead.
                        if ((pair.Key.IndexOf("argum6") > -1 && productType != "SS5Crew") || (pair.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            // The value is split on ';' and its second part is read up to the
                            // first '['; for "x;250[A]" this gives "250", which translateToEurope
                            // prepares before parsing. A value with no ';' or no '[' throws, and
                            // the inner catch swallows it.
                            pp = tt.Split(';')[1];
                            string strIRound = "";
                            try
                            {
                                strIRound = pp.Substring(0, pp.IndexOf("["));
                                strIRound = GlobalConst.translateToEurope(strIRound);
                                gg = Double.Parse(strIRound);
                                double pointMax = gg;
                                double unitValue = 400;
                                // The rated current gg is rescaled to supply voltage S19. Models
                                // containing "785", "885" or "985" use 380 as base and keep gg
                                // unchanged at 50 Hz with 380 or 400 V; other models use 400.
                                // Example for another model at 50 Hz and 415 V: 250 × 400 / 415 =
                                // 240.96, rounded to 241. Any frequency other than 50 also
                                // multiplies by 1.1499, which gives 277.
                                if (s1.IndexOf("785") > -1 || s1.IndexOf("885") > -1 || s1.IndexOf("985") > -1)
                                {
                                    unitValue = 380;
                                    if (S18 == 50)
                                    {
                                        if (S19 == 380 || S19 == 400)
                                            pointMax = gg;
                                        else
                                        {
                                            pointMax = Math.Round((gg * unitValue) / S19, 0);
                                        }
                                    }
                                    else
                                    {
                                        pointMax = Math.Round(((gg * unitValue) / S19) * 1.1499, 0);
                                    }
                                }
                                else
                                {
                                    if (S18 == 50)
                                    {
                                        pointMax = Math.Round((gg * unitValue) / S19, 0);
                                    }
                                    else
                                    {
                                        pointMax = Math.Round(((gg * unitValue) / S19) * 1.1499, 0);
                                    }
                                }
                                // J42 here is getJ42's unrounded value; exceeding pointMax adds a
                                // note only when there is no hard breach, and it does not set
                                // flag1.
                                if (this.J42 > pointMax)
                                {
                                    if (flag1 == 0)
                                    {
                                        this.strTipsEnglish = this.strTipsEnglish + "Exceeding the maximum operating current, not recommended for use.\n";
                                        this.strTipsChinese = this.strTipsChinese + "超过最大工作电流，不推荐使用;\n";
                                        this.strTipsArabic = this.strTipsArabic + "تجاوز الحد الأقصى الحالي ، لا ينصح\n";
                                        this.strTipsKorean = this.strTipsKorean + "최대 작동 전류 초과, 권장하지 않음;\n";
                                        this.strTipsItaly = this.strTipsItaly + "Superare la corrente di funzionamento massima, non raccomandato per l'uso;\n";
                                        this.strTipsRussia = this.strTipsRussia + "Превышение максимального рабочего тока, не рекомендуется использовать;\n";
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                            // The loop stops at the first matching key even when parsing it
                            // failed, so only one limit entry is evaluated.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // On a hard-limit breach the listed outputs are zeroed and J10 is set to 76.00.
            // Outputs not listed keep their computed values. kError is set here and cleared at the
            // start of this method.
            if (flag1 == 1)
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
                this.J10 = 76.00;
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
                this.J36 = 0;
                this.J37 = 0;
                this.J38 = 0;
                this.J39 = 0;
                this.J40 = 0;
                this.J42 = 0;
            }
        }
        /// <summary>
        /// 减少对refprop的调用次数，只对s5进行运算返回，会出现 初始化时直接使用失效的状况
        /// </summary>
        /// <returns>添加补充关系后的s5</returns>
        private double getS5Show()
        {
            // When s20 is not 1, the input s5 is returned unchanged and refprop is not called.
            double s5Show = this.s5;
            if (this.s20 == 1)
            {
                dorefprop.refprop rprop = new dorefprop.refprop();
                rprop.mainDirectory = this.refpropMainDic;//refpropMD;
                string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
                // The two saturation pressures at s5, from the 'Tvap' and 'Tliq' curves, are
                // averaged and turned back into a temperature on the 'Pvap' curve. When both
                // pressures are equal the result is s5 itself; otherwise it lies at the pressure
                // halfway between them.
                double p1 = rprop.Pressure(mediaName, "Tvap", "SI", this.s5 + 273.15);
                double p2 = rprop.Pressure(mediaName, "Tliq", "SI", this.s5 + 273.15);
                double pp = (p1 + p2) / 2.0;
                s5Show = rprop.Temperature(mediaName, "Pvap", "SI", pp) - 273.15;
            }
            return s5Show;
        }

        private double getS10Show()
        {
            // J3 and J10 are needed for h4; they come from the s5 that getS5Show has already
            // replaced, and they stay cached for the rest of getAllOutIndexs.
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ10 == 0)
                getJ10();
            double s10Show = this.s10;
            if (this.s20 == 1)
            {
                dorefprop.refprop rprop = new dorefprop.refprop();
                rprop.mainDirectory = this.refpropMainDic;//refpropMD;
                string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
                double p1 = rprop.Pressure(mediaName, "Tvap", "SI", this.s10 + 273.15);
                double p2 = rprop.Pressure(mediaName, "Tliq", "SI", this.s10 + 273.15);
                double h1 = rprop.Enthalpy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                double h2 = rprop.Enthalpy(mediaName, "Tliq", "SI", this.s10 + 273.15);
                double h4 = 0;
                // h4 is the liquid enthalpy at pressure J3, subcooled by s6 below J10 when s6 is
                // positive; a negative s6 leaves h4 at 0.
                if (this.s6 == 0)
                    h4 = rprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0);
                else if (this.s6 > 0)
                    h4 = rprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10.0);
                // Interpolates between the two saturation pressures at s10 by enthalpy: pp = p1 +
                // (p2 − p1) / 2 × (h1 − h4) / (h1 − h2). If h4 equals h2 the factor is 1 and pp is
                // the midpoint; if h4 equals h1, pp is p1.
                double pp = (h1 - h4) / (h1 - h2) * (p2 - p1) / 2.0 + p1;
                s10Show = rprop.Temperature(mediaName, "Pvap", "SI", pp) - 273.15;
            }
            return s10Show;
        }
        /// <summary>
        /// 获取理论循环点1处制冷剂体积流量
        /// </summary>
        /// <returns></returns>
        public int getJ1()
        {
            // The value is stored before isJ1 is set at the end, so the dependency calls below
            // must not lead back to this method.
            if (this.isJ1 == 1)
                return 1;
            // getJ8, getJ9 and getJ32 run even when s7 is 'N'; getJ9 then sets J9 to 0 and leaves
            // J8 and J32 as they were.
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ4 == 0)
                getJ4();
            if (this.isJ6 == 0)
                getJ6();
            if (this.isJ8 == 0)
                getJ8();
            if (this.isJ9 == 0)
                getJ9();
            if (this.isJ32 == 0)
                getJ32();
            if (this.isJ39 == 0)
                getJ39();
            if (this.isJ40 == 0)
                getJ40();
            string tt = "";
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            // This local S1 is an entropy, and inside this method it hides the S1 model-name
            // property.
            double S1 = 0;
            double P1 = 0;
            double h1 = 0;
            double h2 = 0;
            // vi comes from the product attribute "vi9" of model s1; checkDouble prepares the text
            // before Double.Parse, which throws on text it cannot read.
            tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "vi9");
            double vi = Double.Parse(GlobalConst.checkDouble(tt));

            if (s7 == 'N')
            {
                if (this.s8 > 0)
                {
                    // Suction state at s10 + s8 and pressure J4 (saturation at s10) gives enthalpy
                    // h1 and entropy S1; h2 is the enthalpy at pressure J3 with that same entropy.
                    h1 = rprop.Enthalpy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, J4 / 10.0);
                    S1 = rprop.Entropy(mediaName, "TP", "SI", this.s10 + s8 + 273.15, J4 / 10.0);
                    P1 = rprop.Temperature(mediaName, "PS", "SI", J3 / 10.0, S1);
                    h2 = rprop.Enthalpy(mediaName, "TP", "SI", P1, J3 / 10.0);
                    h2 = rprop.Enthalpy(mediaName, "PS", "SI", J3 / 10.0, S1);
                }
                else
                {
                    // When s8 is not positive, the suction state is saturated vapour at s10.
                    h1 = rprop.Enthalpy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                    S1 = rprop.Entropy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                    P1 = rprop.Temperature(mediaName, "PS", "SI", J3 / 10.0, S1);
                    h2 = rprop.Enthalpy(mediaName, "TP", "SI", P1, J3 / 10.0);
                    h2 = rprop.Enthalpy(mediaName, "PS", "SI", J3 / 10.0, S1);
                }
                // Enthalpy rise times J6, divided by J39 and by 3600. Example: h2 − h1 = 30000, J6
                // = 3600 and J39 = 0.75 give 30000 × 3600 / 0.75 / 3600 = 40000.
                J1 = (h2 - h1) * J6 / J39 / 3600.0;
                // Writes the intermediates to the console on every uncached call.
                Console.WriteLine("getJ1:  h01=" + h1 + " S01=" + S1 + " T01=" + P1 + " h02=" + h2 + " J6=" + J6+" J39="+J39);
            }
            else//带补气系统
            {
                double s1H = 0;
                double h = 0;
                double P3 = 0;
                double S3 = 0;
                double S2H = 0;
                double H2C = 0;
                double S2C = 0;
                double h2a = 0;
                double h2b = 0;
                if (this.s8 > 0)
                {
                    h1 = rprop.Enthalpy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, J4 / 10.0);
                    s1H = rprop.Entropy(mediaName, "TP", "SI", this.s10 + s8 + 273.15, J4 / 10.0);
                }
                else
                {
                    h1 = rprop.Enthalpy(mediaName, "Tvap", "SI", s10 + 273.15);
                    s1H = rprop.Entropy(mediaName, "Tvap", "SI", s10 + 273.15);
                }
                // h is J4 multiplied by vi raised to the power J40.
                h = J4 * Math.Pow(vi, J40);
                // P3 holds an enthalpy: the suction state compressed at constant entropy to the
                // injection pressure J32. S3 then adds that rise divided by J39 to h1, giving the
                // first-stage end enthalpy.
                P3 = rprop.Enthalpy(mediaName, "PS", "SI", J32 / 10.0, s1H);
                S3 = (P3 - h1) / (J39 + 0) + h1;
                // h2 is the injected vapour at J8, either saturated or superheated by s14 at
                // pressure J32; a negative s14 leaves it at 0.
                if (s14 == 0)
                    h2 = rprop.Enthalpy(mediaName, "Tvap", "SI", J8 + 273.15);
                else if (s14 > 0)
                    h2 = rprop.Enthalpy(mediaName, "TP", "SI", J8 + s14 + 273.15, J32 / 10.0);
                // S2H mixes the injected flow J9 at h2 with the main flow J6 at P3, weighted by
                // mass: J9 = 1, J6 = 3, h2 = 400000 and P3 = 440000 give 430000.
                S2H = (h2 * J9 + P3 * J6) / (J9 + J6);
                H2C = (J32 * J9 + h * J6) / (J6 + J9) / 10.0;
                // The mixed state is compressed at constant entropy from J32 to J3 (h2a), and h2b
                // adds that rise divided by J39 to S2H.
                S2C = rprop.Entropy(mediaName, "PH", "SI", J32 / 10.0, S2H);
                h2a = rprop.Enthalpy(mediaName, "PS", "SI", J3 / 10.0, S2C);//绝热压缩后的焓值到压缩机入口压力处来计算
                h2b = (h2a - S2H) / (J39 + 0) + S2H;
                // Sum of two stages: the first over J6, the second over J6 + J9, each divided by
                // 3600.
                J1 = (S3 - h1) * J6 / 3600.0 + (h2b - S2H) * (J6 + J9) / 3600.0;
            }
            isJ1 = 1;
            return 1;
        }
        /// <summary>
        /// 获取理论循环冷凝饱和温度Td1
        /// </summary>
        /// <returns></returns>
        public int getJ01()
        {
            if (isJ01 == 1)
                return 1;
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            // The inputs needed depend on s7, so the dependency calls sit inside each branch.
            if (s7 == 'N')
            {
                if (this.isJ3 == 0)
                    getJ3();
                if (this.isJ4 == 0)
                    getJ4();
                if (this.isJ39 == 0)
                    getJ39();

                double h1 = 0;
                double S1 = 0;
                if (this.s8 > 0)
                {
                    h1 = rprop.Enthalpy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10.0);
                    S1 = rprop.Entropy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10.0);
                }
                else
                {
                    h1 = rprop.Enthalpy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                    S1 = rprop.Entropy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                }
                double h3 = 0;
                h3 = rprop.Enthalpy(mediaName, "PS", "SI", J3 / 10.0, S1);
                // End enthalpy: the rise from h1 to h3 divided by J39 and added to h1. Example: h1
                // = 400000, h3 = 430000 and J39 = 0.75 give hd = 440000; J01 is the temperature at
                // pressure J3 and hd.
                double hd = (h3 - h1) / J39 + h1;
                Console.WriteLine("getJ01:   h1 =" + h1 + " ss1 =" + S1 + " h3 =" + h3 + " hd =" + hd + " J39 =" + J39);
                J01 = rprop.Temperature(mediaName, "PH", "SI", J3 / 10.0, hd) - 273.15;
            }
            else
            {
                if (this.isJ1 == 0)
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
                double h4 = 0;
                // A negative s6 leaves h4 at 0.
                if (this.s6 == 0)
                    h4 = rprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0);
                else if (this.S6 > 0)
                    h4 = rprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10.0);
                // Energy balance for the injection cycle: (J1 + J5) × 3600 spread over the total
                // flow J6 + J9 and added to the liquid enthalpy h4. A zero J6 + J9 makes the
                // result infinite or NaN.
                double Qk = ( J1 + J5) * 3600.0 / (J6 + J9) + h4;
                J01 = rprop.Temperature(mediaName, "PH", "SI", J3 / 10.0, Qk) - 273.15;
            }
            isJ01 = 1;
            return 1;
        }
        /// <summary>
        /// 获取排气温度
        /// </summary>
        /// <returns></returns>
        public int getJ2()
        {
            if (isJ2 == 1)
                return 1;
            if (isJ01 == 0)
                getJ01();
            // J2 starts as J01 and is then capped.
            J2 = J01;
            // The cap is 80, or 125 when the model name contains "G" anywhere, and it applies only
            // when s17 is 'A'; for any other s17 the cap is s16. Example: J01 = 92 with s17 'A'
            // and no "G" in the model gives J2 = 80.
            double maxExhaustTem = 80.0;
            if (S1.IndexOf("G") > -1)
            {
                maxExhaustTem = 125;
            }
            if (s17 == 'A')
            {
                if (J01 >= maxExhaustTem)
                    J2 = maxExhaustTem;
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
        /// 获取吸气压力
        /// </summary>
        /// <returns></returns>
        public int getJ3()
        {
            if (isJ3 == 1)
                return 1;
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            // Saturation pressure at s5 on the 'Tvap' curve; the factor 10 is undone by the J3 /
            // 10.0 that later refprop calls pass.
            double p = rprop.Pressure(mediaName, "Tvap", "SI", this.s5 + 273.15);
            J3 = p * 10;
            isJ3 = 1;
            return 1;
        }
        /// <summary>
        /// 获取排气压力
        /// </summary>
        /// <returns></returns>
        public int getJ4()
        {
            if (isJ4 == 1)
                return 1;
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            // As in getJ3, but at s10.
            double p = rprop.Pressure(mediaName, "Tvap", "SI", this.s10 + 273.15);
            J4 = p * 10;
            isJ4 = 1;
            return 1;
        }
        /// <summary>
        /// 获取制冷量
        /// </summary>
        /// <returns></returns>
        public int getJ5()
        {
            if (isJ5 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ4 == 0)
                getJ4();
            if (this.isJ6 == 0)
                getJ6();
            if (this.isJ8 == 0)
                getJ8();
            if (this.isJ10 == 0)
                getJ10();
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            double h1 = 0;
            // h1 is the same suction state that getJ1 uses.
            if (s8 > 0)
            {
                h1 = rprop.Enthalpy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, J4 / 10.0);
            }
            else
            {
                h1 = rprop.Enthalpy(mediaName, "Tvap", "SI", this.s10 + 273.15);
            }
            double h4 = 0;
            // h4 is the liquid enthalpy at pressure J3, either subcooled by s6 below J10 or
            // saturated when s6 is zero or negative.
            if (this.s6 > 0)
            {
                h4 = rprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10.0);
            }
            else
            {
                h4 = rprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0);
            }
            // With an economizer, h4 is replaced by liquid at J8 + s15, so s6 has no effect on J5
            // in that case.
            if (this.s7 == 'Y')
            {
                h4 = rprop.Enthalpy(mediaName, "TP", "SI", this.J8 + this.s15 + 273.15, this.J3 / 10.0);
            }
            // Example: h1 − h4 = 150000 with J6 = 3600 gives J5 = 150000.
            J5 = (h1 - h4) * J6 / 3600.0;
            isJ5 = 1;
            return 1;
        }
        /// <summary>
        /// 获取制冷剂质量流量
        /// </summary>
        /// <returns></returns>
        public int getJ6()
        {
            if (isJ6 == 1)
                return 1;
            // J24 comes through getJ22 and getJ38, so this getter also needs the "Vt" attribute
            // and the SPS_Q1 table from the XML.
            if (isJ4 == 0)
                getJ4();
            if (isJ24 == 0)
                getJ24();
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            double v = 0;
            if (s8 > 0)
            {
                v = rprop.Volume(mediaName, "TP", "SI", s10 + s8 + 273.15, J4 / 10.0);
            }
            else
            {
                v = rprop.Volume(mediaName, "Tvap", "SI", s10 + 273.15);
            }
            // J24 divided by the specific volume at the suction state; J24 = 360 and v = 0.05 give
            // J6 = 7200.
            J6 = J24 / v;
            isJ6 = 1;
            return 1;
        }
        /// <summary>
        /// 获取总制冷剂质量流量
        /// </summary>
        /// <returns></returns>
        public int getJ7()
        {
            if (isJ7 == 1)
                return 1;
            if (isJ5 == 0)
                getJ5();
            if (isJ1 == 0)
                getJ1();
            // Double division does not throw, so a J1 of 0 yields an infinite or NaN ratio.
            J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }
        /// <summary>
        /// 获取经济器中间压力冷凝温度
        /// </summary>
        /// <returns></returns>
        public int getJ8()
        {
            if (isJ8 == 1)
                return 1;
            // J8 is written by getJ9 during its iteration, and this getter only makes sure getJ9
            // has run. With s7 'N', getJ9 returns before touching J8, so J8 keeps its previous
            // value.
            if (isJ9 == 0)
                getJ9();
            isJ8 = 1;
            return 1;
        }
        /// <summary>
        /// 获取喷气量
        /// </summary>
        /// <returns></returns>
        public int getJ9()
        {
            if (isJ9 == 1)
                return 1;
            // Without the economizer no vapour is injected: J9 is 0, and J8 and J32 are left as
            // they were.
            if (this.s7 == 'N')
            {
                J9 = 0;
                isJ9 = 1;
                return 1;
            }
            if (this.isJ4 == 0)//补气压力
                getJ4();
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ6 == 0)
                getJ6();
            if (this.isJ10 == 0)
                getJ10();//理论循环冷凝饱和温度Td1
            if (isJ40 == 0)
                getJ40();//多变效率
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            double h1 = 0; //点1处的冷凝液焓值 h1			
            // h1 here is the liquid enthalpy at pressure J3, subcooled by s6 below J10 or
            // saturated.
            if (s6 > 0)
            {
                h1 = rprop.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10.0);
            }
            else
            {
                h1 = rprop.Enthalpy(mediaName, "Pliq", "SI", J3 / 10.0);
            }
            string tt = "";
            tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "vi9");
            double vi = Double.Parse(GlobalConst.checkDouble(tt));
            // Math.Pow(vi, 1) is vi, so h is J4 / 10 times vi; it is the base pressure to which
            // P2C is added later.
            double h = J4 / 10.0 * Math.Pow(vi, 1);
            // The per-model attributes "krif" and "sez" become etaK and etaEms in the P2C formula.
            tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "krif");
            double etaK = Double.Parse(GlobalConst.checkDouble(tt));
            tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "sez");
            double etaEms = Double.Parse(GlobalConst.checkDouble(tt));
            // TA and TB bracket the trial injected flow TC, starting from 0 and J6.
            double TA = 0, TB = J6, TC = 0, T3B = 0, T3A = 0, QeA = 0, T3C = 0, P3C = 0,
                h2 = 0, J8K = 0, Q3 = 0, h3 = 0, rhoC = 0, P2C = 0, P4 = 0, h2a = 0, T4 = 0;
            // rhoH is the inverse of the specific volume of saturated vapour at pressure h.
            double rhoH = 1.0 / rprop.Volume(mediaName, "Pvap", "SI", h);
            // Outer bisection on TC until the bracket is 0.5 or narrower; J6 = 40 needs 7 halvings
            // (40 / 128 ≈ 0.31). If J6 is 0.5 or less the loop never runs and h2, h3 and T4 stay
            // 0, giving J9 = −J6, J8 = −273.15 and J32 = 0.
            while (Math.Abs(TA - TB) > 0.5)
            {
                TC = (TA + TB) / 2;
                // Inner bisection on the injection temperature T3C between s5 and s10 in kelvin,
                // until the two are within 0.1 K. A 50 K span takes 9 halvings, so with the 7
                // outer halvings above that is 63 inner steps, each with several refprop calls.
                T3B = s10 + 273.15;
                T3A = s5 + 273.15;
                while (Math.Abs(T3B - T3A) > 0.1)
                {
                    // Energy balance at the trial temperature: h1 over TC + J6 against the
                    // injected vapour J8K = h2 × TC plus the subcooled liquid Q3 = h3 × J6. A
                    // negative balance moves the upper bound T3B down to T3C; otherwise T3A moves
                    // up.
                    QeA = h1 * (TC + J6);
                    T3C = (T3B + T3A) / 2;
                    P3C = rprop.Pressure(mediaName, "Tvap", "SI", T3C);
                    if (s14 == 0)
                    {//20161222 计算时未考虑进油过热度，后来发现少于实际值，现在考虑				
                        h2 = rprop.Enthalpy(mediaName, "Tvap", "SI", T3C);
                    }
                    else if (s14 > 0)
                    {
                        h2 = rprop.Enthalpy(mediaName, "TP", "SI", T3C + s14, P3C);
                    }
                    J8K = h2 * TC;
                    // h3 is the liquid at T3C + s15 and pressure J3.
                    h3 = rprop.Enthalpy(mediaName, "TP", "SI", T3C + s15, J3 / 10.0);
                    Q3 = h3 * J6;
                    if (J8K + Q3 - QeA < 0)
                        T3B = T3C;
                    else
                        T3A = T3C;
                }
                if (s14 == 0)
                {
                    rhoC = 1.0 / rprop.Volume(mediaName, "Tvap", "SI", T3C);
                }
                else if (s14 > 0)
                {
                    rhoC = 1.0 / rprop.Volume(mediaName, "TP", "SI", T3C + s14, P3C);
                }
                // Injection pressure P4 is h plus P2C, which is built from etaK, the vapour
                // density rhoC, TC, etaEms and rhoH.
                P2C = etaK * rhoC * TC / etaEms / rhoH / 10.0;
                P4 = h + P2C;
                // h2a holds a temperature: the state at J3 and h3. If it falls short of T4, the
                // saturation temperature at P4, by more than s15, TB drops to TC; otherwise TA
                // rises to TC.
                h2a = rprop.Temperature(mediaName, "PH", "SI", J3 / 10.0, h3);
                T4 = rprop.Temperature(mediaName, "Pvap", "SI", P4);
                if (h2a - T4 - s15 < 0)
                    TB = TC;
                else
                    TA = TC;
            }
            // The results use values from the last pass: J9 from h1, h3, h2 and J6; J8 is T4 in
            // °C; J32 is P4 scaled by 10, like J3 and J4.
            J9 = (h1 - h3) * J6 / (h2 - h1);
            J8 = T4 - 273.15;
            J32 = P4 * 10.0;
            isJ9 = 1;
            return 1;
        }
        /// <summary>
        /// 获取理论循环蒸发饱和温度
        /// </summary>
        /// <returns></returns>
        public int getJ10()
        {
            if (isJ10 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            // Temperature on the 'Pliq' curve at pressure J3, which comes from s5; getJ1, getJ5,
            // getJ9 and getJ37 subtract s6 from it.
            J10 = rprop.Temperature(mediaName, "Pliq", "SI", J3 / 10.0) - 273.15;
            isJ10 = 1;
            return 1;
        }
        /// <summary>
        /// 获取轴功率
        /// </summary>
        /// <returns></returns>
        public int getJ11()
        {
            if (isJ11 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ4 == 0)
                getJ4();
            // Ratio of J3 to J4, the saturation pressure at s5 over that at s10.
            J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }
        /// <summary>
        /// 获取全部做功量
        /// </summary>
        /// <returns></returns>
        public int getJ12()
        {
            if (isJ12 == 1)
                return 1;
            if (this.isJ1 == 0)
                getJ1();
            if (this.isJ5 == 0)
                getJ5();
            if (this.isJ29 == 0)
                getJ29();
            // Example: J5 = 150000, J29 = 2000 and J1 = 40000 give 188000.
            J12 = (J5 - J29) + J1;
            isJ12 = 1;
            return 1;
        }
        /// <summary>
        /// 获取转子外径
        /// </summary>
        /// <returns></returns>
        public int getJ13()
        {
            if (this.isJ13 == 1)
                return 1;
            // Both J13 and J14 copy the int input s2.
            J13 = this.s2;
            isJ13 = 1;
            return 1;
        }
        /// <summary>
        /// 获取转子外径
        /// </summary>
        /// <returns></returns>
        public int getJ14()
        {
            if (this.isJ14 == 1)
                return 1;
            J14 = this.s2;
            isJ14 = 1;
            return 1;
        }
        /// <summary>
        /// 获取名义压比
        /// </summary>
        /// <returns></returns>
        public int getJ15()
        {
            if (this.isJ15 == 1)
                return 1;
            // Copies s3, the same value that selects the factors in getJ038 and getJ039.
            J15 = this.s3;
            isJ15 = 1;
            return 1;
        }
        /// <summary>
        /// 获取总压比
        /// </summary>
        /// <returns></returns>
        public int getJ16()
        {
            if (this.isJ16 == 1)
                return 1;
            if (this.isJ15 == 0)
                getJ15();
            // Once J15 exists, J16 is the constant 100; J15 does not enter the value.
            J16 = 100.0;
            isJ16 = 1;
            return 1;
        }
        /// <summary>
        /// 获取喷油量控制系数
        /// </summary>
        /// <returns></returns>
        public int getJ17()
        {
            if (this.isJ17 == 1)
                return 1;
            // Sum of the inputs s8 and s9.
            J17 = this.s8 + this.s9;
            isJ17 = 1;
            return 1;
        }
        /// <summary>
        /// 获取操作温度
        /// </summary>
        /// <returns></returns>
        public int getJ18()
        {
            if (this.isJ18 == 1)
                return 1;
            if (this.isJ2 == 0)
                getJ2();
            if (this.isJ28 == 0)
                getJ28();
            if (this.isJ29 == 0)
                getJ29();
            if (this.isJ30 == 0)
                getJ30();
            if (this.isJ31 == 0)
                getJ31();
            double maxExhaustTem = 80.0;
            if (S1.IndexOf("G") > -1)
            {
                maxExhaustTem = 125;
            }
            if (s17 == 'A')
            {
                if (this.J1 > maxExhaustTem)
                    J18 = J2 - ((J29 * 6 * Math.Pow(10, 7)) / (J30 * J31 * J28 * 1));
                else
                    J18 = 45.0;
            }
            else
            {
                if (this.J1 > s16)
                    J18 = J2 - ((J29 * 6 * Math.Pow(10, 7)) / (J30 * J31 * J28 * 1));
                else
                    J18 = 45.0;
            }
            // J18 = J2 − J29 × 6·10^7 / (J30 × J31 × J28); with J29 = 0 and a non-zero denominator
            // it equals J2. getJ30 and getJ31 compute nothing, so J30 and J31 are whatever callers
            // assigned, and a zero among the three factors gives an infinite or NaN J18.
            J18 = J2 - ((J29 * 6 * Math.Pow(10, 7)) / (J30 * J31 * J28 * 1));
            isJ18 = 1;
            return 1;
        }
        /// <summary>
        /// 获取系统总压降
        /// </summary>
        /// <returns></returns>
        public int getJ19()
        {
            if (this.isJ19 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            // J3 less a fixed 1.5.
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }
        /// <summary>
        /// 获取冲击损失
        /// </summary>
        /// <returns></returns>
        public int getJ20()
        {
            if (this.isJ20 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ4 == 0)
                getJ4();
            if (this.isJ40 == 0)
                getJ40();
            // (J3 / J4) raised to 1 / J40; J3 / J4 = 3 with J40 = 1.1 gives about 2.72.
            J20 = Math.Pow(J3 / J4, 1 / J40);
            isJ20 = 1;
            return 1;
        }
        /// <summary>
        /// 获取油分效率要求
        /// </summary>
        /// <returns></returns>
        public int getJ21()
        {
            if (this.isJ21 == 1)
                return 1;
            if (this.isJ20 == 0)
                getJ20();
            // The initial 5 is always replaced: a J20 below 3.8 gives 3.2, and anything else,
            // including NaN, gives 4.40.
            J21 = 5;
            if (J20 < 3.8)
                J21 = 3.2;
            else
                J21 = 4.40;
            isJ21 = 1;
            return 1;
        }
        /// <summary>
        /// 获取喷油量
        /// </summary>
        /// <returns></returns>
        public int getJ22()
        {
            if (this.isJ22 == 1)
                return 1;
            if (this.isJ14 == 0)
                getJ14();
            if (this.isJ20 == 0)
                getJ20();
            string tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "Vt");
            // Vt is the per-model attribute "Vt"; J14 (from s2) scales it against 2960 in float
            // arithmetic, so Vt = 500 gives 500 with s2 = 2960 and 250 with s2 = 1480.
            double Vt = Double.Parse(GlobalConst.checkDouble(tt));
            //喷油量 = 喷油量 * (转子直径 / 2960)
            J22 = Vt * (J14 * 1f / 2960f);
            isJ22 = 1;
            return 1;
        }
        /// <summary>
        /// 获取定喷油量
        /// </summary>
        /// <returns></returns>
        public int getJ23()
        {
            if (this.isJ23 == 1)
                return 1;
            if (this.isJ2 == 0)
                getJ2();
            // Copies J2 after its cap.
            J23 = J2;
            isJ23 = 1;
            return 1;
        }
        /// <summary>
        /// 获取单级回油量
        /// </summary>
        /// <returns></returns>
        public int getJ24()
        {
            if (this.isJ24 == 1)
                return 1;
            if (this.isJ22 == 0)
                getJ22();
            if (this.isJ38 == 0)
                getJ38();
            // Example: J22 = 500 and J38 = 0.8 give 400.
            J24 = J22 * J38;
            isJ24 = 1;
            return 1;
        }
        /// <summary>
        /// 获取经济器不闪发回油量
        /// </summary>
        /// <returns></returns>
        public int getJ25()
        {
            if (isJ25 == 1)
                return 1;
            if (isJ6 == 0)
                getJ6();
            // Copies J6.
            J25 = J6;
            isJ25 = 1;
            return 1;
        }
        /// <summary>
        /// 获取螺旋压力
        /// </summary>
        /// <returns></returns>
        public int getJ26()
        {
            if (this.isJ26 == 1)
                return 1;
            // Fixed at 0 whatever the inputs; getJ27 does the same for J27.
            J26 = 0;
            isJ26 = 1;
            return 1;
        }
        /// <summary>
        /// 获取阀路压降
        /// </summary>
        /// <returns></returns>
        public int getJ27()
        {
            if (this.isJ27 == 1)
                return 1;
            J27 = 0;
            isJ27 = 1;
            return 1;
        }
        /// <summary>
        /// 获取油管压降
        /// </summary>
        /// <returns></returns>
        public int getJ28()
        {
            if (this.isJ28 == 1)
                return 1;
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称

            string tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "k");
            double k = Double.Parse(GlobalConst.checkDouble(tt));
            if (this.isJ4 == 0)
                getJ4();
            if (this.isJ3 == 0)
                getJ3();
            // k is a per-model attribute. A negative J3 − J4 makes Math.Sqrt return NaN, which
            // then reaches J18 through its denominator; k = 2 with J3 − J4 = 9 gives 6.
            J28 = k * Math.Sqrt(J3 - J4);
            isJ28 = 1;
            return 1;
        }
        /// <summary>
        /// 获取总喷油量
        /// </summary>
        /// <returns></returns>
        public int getJ29()
        {
            if (this.isJ29 == 1)
                return 1;
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称

            if (this.isJ01 == 0)
                getJ01();
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ6 == 0)
                getJ6();
            if (this.isJ9 == 0)
                getJ9();
            double h1 = 0, h2 = 0;
            // The cap is chosen as in getJ2: 80, or 125 for models containing "G", when s17 is
            // 'A', and s16 otherwise.
            double comp = 80.0;
            if (S1.IndexOf("G") > -1)
            {
                comp = 125;
            }
            if (s17 == 'A')
            {
                if (this.J01 >= comp)
                {
                    // Enthalpy removed by cooling the gas from J01 to the cap at pressure J3,
                    // taken over J6 alone or over J6 + J9 with an economizer and divided by 3600.
                    // h1 − h2 = 20000 with J6 = 3600 gives 20000; when J01 is below the cap, J29
                    // is 0.
                    h1 = rprop.Enthalpy(mediaName, "TP", "SI", this.J01 + 273.15, this.J3 / 10.0);
                    h2 = rprop.Enthalpy(mediaName, "TP", "SI", comp + 273.15, J3 / 10.0);
                    if (S7 == 'N')
                        J29 = (h1 - h2) * J6 / 3600.0;
                    else
                        J29 = (h1 - h2) * (J6 + J9) / 3600.0;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (this.J01 >= s16)
                {
                    h1 = rprop.Enthalpy(mediaName, "TP", "SI", this.J01 + 273.15, this.J3 / 10.0);
                    h2 = rprop.Enthalpy(mediaName, "TP", "SI", s16 + 273.15, J3 / 10.0);
                    if (S7 == 'N')
                        J29 = (h1 - h2) * J6 / 3600.0;
                    else
                        J29 = (h1 - h2) * (J6 + J9) / 3600.0;
                }
                else
                    J29 = 0;
            }
            isJ29 = 1;
            return 1;
        }
        /// <summary>
        /// 获取粘度
        /// </summary>
        /// <returns></returns>
        public int getJ30()
        {
            if (this.isJ30 == 1)
                return 1;
            // Only marks J30 as done; J30 keeps the value assigned through its property, which is
            // 0 for a fresh instance. getJ31 behaves the same for J31.
            isJ30 = 1;
            return 1;
        }
        /// <summary>
        /// 获取密度
        /// </summary>
        /// <returns></returns>
        public int getJ31()
        {
            if (this.isJ31 == 1)
                return 1;
            isJ31 = 1;
            return 1;
        }
        /// <summary>
        /// 获取喷油量
        /// </summary>
        /// <returns></returns>
        public int getJ32()
        {
            if (this.isJ32 == 1)
                return 1;
            // J32 is written by getJ9; this getter only makes sure getJ9 ran.
            if (this.isJ9 == 0)
                getJ9();
            isJ32 = 1;
            return 1;
        }
        /// <summary>
        /// 获取节流损失
        /// </summary>
        /// <returns></returns>
        public int getJ33()
        {
            if (this.isJ33 == 1)
                return 1;
            if (this.isJ8 == 0)
                getJ8();
            // Copies J8.
            J33 = J8;
            isJ33 = 1;
            return 1;
        }
        /// <summary>
        /// 获取经济器过热度
        /// </summary>
        /// <returns></returns>
        public int getJ34()
        {
            if (this.isJ34 == 1)
                return 1;
            // Echoes the input s14.
            J34 = s14;
            isJ34 = 1;
            return 1;
        }
        /// <summary>
        /// 获取经济器过冷度
        /// </summary>
        /// <returns></returns>
        public int getJ35()
        {
            if (this.isJ35 == 1)
                return 1;
            // Echoes the input s15.
            J35 = s15;
            isJ35 = 1;
            return 1;
        }
        /// <summary>
        /// 获取经济器喷油量
        /// </summary>
        /// <returns></returns>
        public int getJ36()
        {
            if (this.isJ36 == 1)
                return 1;
            if (this.isJ9 == 0)
                getJ9();
            // Copies J9.
            J36 = J9;
            isJ36 = 1;
            return 1;
        }
        /// <summary>
        /// 获取经济器热交换量
        /// </summary>
        /// <returns></returns>
        public int getJ37()
        {
            if (this.isJ37 == 1)
                return 1;
            if (this.isJ4 == 0)
                getJ4();
            if (this.isJ8 == 0)
                getJ8();
            if (this.isJ32 == 0)
                getJ32();
            if (this.isJ9 == 0)
                getJ9();
            if (this.isJ10 == 0)
                getJ10();
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称

            double h1 = 0, h2 = 0;
            // h1 is liquid at J3, subcooled by s6 below J10 or saturated; h2 is the injected
            // vapour at J8 and pressure J32, superheated by s14 or saturated.
            if (s6 > 0)
            {
                h1 = rprop.Enthalpy(mediaName, "TP", "SI", J10 - s6 + 273.15, J3 / 10.0);
            }
            else
            {
                h1 = rprop.Enthalpy(mediaName, "Pliq", "SI", J3 / 10.0);
            }
            if (s14 > 0)
            {
                h2 = rprop.Enthalpy(mediaName, "TP", "SI", J8 + s14 + 273.15, J32 / 10.0);
            }
            else
            {
                h2 = rprop.Enthalpy(mediaName, "Tvap", "SI", J8 + 273.15);
            }
            // Example: J9 = 360 with h2 − h1 = 200000 gives 20000.
            J37 = J9 * (h2 - h1) / 3600.0;
            isJ37 = 1;
            return 1;
        }
        /// <summary>
        /// 根据S3给出能量调节系数
        /// </summary>
        /// <returns></returns>
        public double getJ038()
        {
            // Factor chosen from s3: 25 gives 0.32, 50 gives 0.44, 75 gives 0.58, and any other
            // value 1. getJ38 multiplies by it, and getJ39 divides it back out.
            double value = 1;
            if (this.S3 == 25)
            {
                value = 0.32;
            }
            else if (s3 == 50)
            {
                value = 0.44;
            }
            else if (s3 == 75)
            {
                value = 0.58;
            }
            return value;
        }

        /// <summary>
        /// 获取能量调节
        /// </summary>
        /// <returns></returns>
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
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            string pressureSPSXML = GlobalConst.getXMLName(this.s13);
            double P = 0;
            // Reads the attribute named from getXMLName(s13) plus "_SPS_Q1" and evaluates it at
            // (s10, S5) through MathForSELNEZO; inside getAllOutIndexs these are the replaced s5
            // and s10.
            string tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, pressureSPSXML + "_SPS_Q1");
            P = MathForSELNEZO.getSW5LQ1P1(tt, this.s10, this.S5);
            tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "Vt");
            double Vt = Double.Parse(GlobalConst.checkDouble(tt));
            // Fixed reference state at s10 + 10 K and pressure J4 gives flow = Vt / V1 and h1; H2C
            // is the liquid at J10 − 5 K and pressure J3.
            double V1 = rprop.Volume(mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10.0);
            double flow = Vt / V1;
            double h1 = rprop.Enthalpy(mediaName, "TP", "SI", this.s10 + 10.0 + 273.15, J4 / 10.0);
            double H2C = rprop.Enthalpy(mediaName, "TP", "SI", this.J10 - 5.0 + 273.15, this.J3 / 10.0);
            double gg2 = ((flow / 3600.0) * (h1 - H2C));
            // J38 = P / (flow / 3600 × (h1 − H2C)) × factor. Example: P = 90000, gg2 = 100000 and
            // s3 = 50 give 0.9 × 0.44 = 0.396, shown as 39.6 after getAllOutIndexs scales it by
            // 100.
            double value = P / gg2 * getJ038();
            J38 = value;
            isJ38 = 1;
            return 1;
        }
        /// <summary>
        /// 根据S3给出内容积比系数
        /// </summary>
        /// <returns></returns>
        public double getJ039()
        {
            // Factor chosen from s3: 25 gives 0.57, 50 gives 0.62, 75 gives 0.73, and any other
            // value 1; it multiplies J39 at the end of getJ39.
            double value = 1;
            if (this.S3 == 25)
            {
                value = 0.57;
            }
            else if (s3 == 50)
            {
                value = 0.62;
            }
            else if (s3 == 75)
            {
                value = 0.73;
            }
            return value;
        }
        /// <summary>
        /// 获取内容积比
        /// </summary>
        /// <returns></returns>
        public int getJ39()
        {
            if (this.isJ39 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ4 == 0)
                getJ4();
            if (this.isJ6 == 0)
                getJ6();
            if (this.isJ14 == 0)
                getJ14();
            if (this.isJ38 == 0)
                getJ38();
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            string pressureSPSXML = GlobalConst.getXMLName(this.s13);
            double P = 0;
            // Same lookup as in getJ38, but on the "_SPS_P1" attribute.
            string tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, pressureSPSXML + "_SPS_P1");
            P = MathForSELNEZO.getSW5LQ1P1(tt, this.s10, this.S5);
            tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "Vt");
            double Vt = Double.Parse(GlobalConst.checkDouble(tt));
            // Compression at constant entropy from the fixed reference (s10 + 10 K, J4) to
            // pressure J3: hc is the end enthalpy and hd the start; the end temperature H1 goes
            // only to the console line.
            double S1 = rprop.Entropy(mediaName, "TP", "SI", this.s10 + 10 + 273.15, J4 / 10.0);
            double H1 = rprop.Temperature(mediaName, "PS", "SI", J3 / 10.0, S1);
            double hc = rprop.Enthalpy(mediaName, "PS", "SI", J3 / 10.0, S1);
            double hd = rprop.Enthalpy(mediaName, "TP", "SI", this.s10 + 10 + 273.15, J4 / 10.0);
            double V1 = rprop.Volume(mediaName, "TP", "SI", s10 + 10 + 273.15, J4 / 10.0);
            double flow = Vt / V1;
            // Dividing J38 by getJ038 undoes the factor applied in getJ38, so value equals flow ×
            // P / gg2 as computed there.
            double value = flow * J38 / getJ038();
            double gg2 = (hc - hd) * value / 3600.0;
            // J39 = (hc − hd) × value / 3600 / P, then times getJ039. Example: (hc − hd) × value /
            // 3600 = 75000 with P = 100000 and s3 = 50 gives 0.75 × 0.62 = 0.465.
            J39 = gg2 / P;
            J39 *= getJ039();
            // Console trace of the intermediates on each uncached call.
            Console.WriteLine("getJ39:  S39=" + S1 + " T39=" + H1 + " hc=" + hc + " hd=" + hd + " v39=" + V1 + " q39=" + flow + " m=" + value + " P2=" + gg2 + " P1=" + P + " J39=" + J39 + " getJ039="+getJ039());
            isJ39 = 1;
            return 1;
        }
        /// <summary>
        /// 获取多变效率
        /// </summary>
        /// <returns></returns>
        public int getJ40()
        {
            if (this.isJ40 == 1)
                return 1;
            if (this.isJ3 == 0)
                getJ3();
            if (this.isJ4 == 0)
                getJ4();
            dorefprop.refprop rprop = new dorefprop.refprop();
            rprop.mainDirectory = this.refpropMainDic;//refpropMD;
            string mediaName = GlobalConst.getMediaName(this.s13);//制冷剂名称
            double S = 0;
            // A negative S8 leaves S at 0.
            if (this.S8 == 0)
            {
                S = rprop.Entropy(mediaName, "Tvap", "SI", this.s10 + 273.15);
            }
            else if (this.S8 > 0)
            {
                S = rprop.Entropy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, J4 / 10.0);
            }
            // T is the temperature after compression at constant entropy to pressure J3.
            double T = rprop.Temperature(mediaName, "PS", "SI", J3 / 10.0, S);
            // 1 / (1 − ln(T / T1) / ln(J3 / J4)), with T1 = s10 + s8 in kelvin. T / T1 = 1.1 and
            // J3 / J4 = 3 give 1 / (1 − 0.0953 / 1.0986) ≈ 1.095. Equal J3 and J4 put a zero under
            // the inner division, so J40 becomes 0 or NaN.
            J40 = 1 / (1 - Math.Log((T) / (this.s10 + this.s8 + 273.15)) / Math.Log(J3 / J4));
            isJ40 = 1;
            return 1;
        }
        /// <summary>
        /// 获取多变指数
        /// </summary>
        /// <returns></returns>
        public int getJ41()
        {
            if (this.isJ41 == 1)
                return 1;
            // Sum of the inputs s8 and s10.
            J41 = this.s8 + this.s10;
            isJ41 = 1;
            return 1;
        }
        /// <summary>
        /// 获取最大工作电流
        /// </summary>
        /// <returns></returns>
        public int getJ42()
        {
            if (this.isJ42 == 1)
                return 1;
            if (this.isJ1 == 0)
                getJ1();
            if (this.isJ14 == 0)
                getJ14();
            string pressureSPSXML = GlobalConst.getXMLName(this.s13);
            double P = 0;
            string tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, pressureSPSXML + "_SPS_P1");
            P = MathForSELNEZO.getSW5LQ1P1(tt, this.s10, this.S5);
            // P is set to J1 × 2960 / J14, and that value enters the SC_J42 lookup; J1 = 40000
            // with J14 = 2960 keeps 40000.
            P = J1 * 2960 / J14;
            tt = xmlReader.getProductAttribute(productType + "/Product", this.s1, "SC_J42");
            // SC_J42 is the per-model current curve, evaluated at P by MathForSELNEZO.getSPTJ41.
            J42 = MathForSELNEZO.getSPTJ41(tt, P);
            // Base voltage for rescaling: 400, or for models containing "785", "885" or "985", S19
            // when it is 380 or 400 and 380 otherwise.
            double newHz = 400.0;
            if (this.S1.IndexOf("785") > -1 || this.S1.IndexOf("885") > -1 || this.S1.IndexOf("985") > -1)
            {
                if (S19 == 380 || S19 == 400)
                    newHz = S19;
                else
                    newHz = 380;
            }
            // At 50 Hz the value is multiplied by newHz / S19, and at 60 Hz also by 1.1499; any
            // other frequency leaves the curve value unscaled. For another model at 50 Hz and 380
            // V this gives J42 × 400 / 380 ≈ 1.053 × J42.
            if (this.S18 == 50)
                J42 = this.J42 * newHz / S19;
            else if (this.S18 == 60)
                J42 = (this.J42 * newHz / S19) * 1.1499;
            isJ42 = 1;
            return 1;
        }
        /// <summary>
        /// 蒸发温度
        /// </summary>
        /// <returns></returns>
        public double getJ80()
        {
            // A cached call returns 1.0, not J80; only the first call after a reset returns the
            // value itself, and getJ81 to getJ86 follow the same rule.
            if (this.isJ80 == 1)
                return 1.0;
            // Echoes the input s4.
            J80 = s4;
            isJ80 = 1;
            return J80;
        }
        /// <summary>
        /// 冷凝温度
        /// </summary>
        /// <returns></returns>
        public double getJ81()
        {
            if (this.isJ81 == 1)
                return 1.0;
            // Echoes s5; getAllOutIndexs calls this after the restore, so it is the caller's s5,
            // not the replaced one.
            J81 = s5;
            isJ81 = 1;
            return J81;
        }
        /// <summary>
        /// 吸气过热度
        /// </summary>
        /// <returns></returns>
        public double getJ82()
        {
            if (this.isJ82 == 1)
                return 1.0;
            // Echoes the input s6.
            J82 = s6;
            isJ82 = 1;
            return J82;
        }
        /// <summary>
        /// 中间冷凝温度
        /// </summary>
        /// <returns></returns>
        public double getJ83()
        {
            if (this.isJ83 == 1)
                return 1.0;
            // Echoes the input s8.
            J83 = s8;
            isJ83 = 1;
            return J83;
        }
        /// <summary>
        /// 过冷度
        /// </summary>
        /// <returns></returns>
        public double getJ84()
        {
            if (this.isJ84 == 1)
                return 1.0;
            // Echoes the input s9.
            J84 = s9;
            isJ84 = 1;
            return J84;
        }
        /// <summary>
        /// 过冷度温差
        /// </summary>
        /// <returns></returns>
        public double getJ85()
        {
            if (this.isJ85 == 1)
                return 1.0;
            // Echoes s10 through its property; after the restore this is again the caller's value.
            J85 = S10;
            isJ85 = 1;
            return J85;
        }
        /// <summary>
        /// 负荷调节
        /// </summary>
        /// <returns></returns>
        public double getJ86()
        {
            if (this.isJ86 == 1)
                return 1.0;
            // Echoes the input s11.
            J86 = S11;
            isJ86 = 1;
            return J86;
        }
        /// <summary>
        /// 喷射补气温度
        /// </summary>
        /// <returns></returns>
        public int getJ87()
        {
            if (this.isJ87 == 1)
                return 1;
            // Echoes the input s14.
            J87 = s14;
            isJ87 = 1;
            return 1;
        }
        /// <summary>
        /// 过热度
        /// </summary>
        /// <returns></returns>
        public int getJ88()
        {
            if (this.isJ88 == 1)
                return 1;
            // Echoes the input s15.
            J88 = s15;
            isJ88 = 1;
            return 1;
        }
        #endregion		
    }
}
