/*
 * Computes the operating point of a screw refrigeration compressor with an optional economiser.
 * Callers set the inputs S1–S20 and the externally supplied J30 and J31, then call
 * getAllOutIndexs, which fills the outputs J1–J42 and J80–J88 from refprop property calls and from
 * model data read out of the XML configuration. Each getJn calculator is memoised by its isJn
 * flag: on 1 it returns at once, otherwise it calls the getters it depends on, writes its output
 * and sets the flag, so each output is computed at most once per run whatever order the calls come
 * in. getAllOutIndexs clears the flags, converts S5 and S10 by the temperature definition while
 * the calculation runs, restores them, copies inputs into echo outputs, then calls isLimited,
 * converts units when iUnitOption is 1 and rounds for display. Pressures J3, J4 and J32 are
 * refprop pressures multiplied by 10, and each refprop call that takes them divides by 10 again;
 * xmlReader is only set by the file-path constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.XPath;
using SyneMex.Common;

namespace SyneMex.Models
{
    // SRCSW螺杆压缩机（经济器）Model层
    public class SRCSWExcrew_Model
    {
        // 机组Type
        private static string productType = "SRCSWExcrew";

        // 读取Config的XML数据
        private xmlFileReader xmlReader;

        // 单位切换选项
        public int iUnitOption;

        // refprop的主目录
        private string refpropMainDic;

        // 超限提示信息
        public string strTipsChinese;
        /// <summary>
        /// The six strTips strings are cleared and rebuilt by isLimited on each run; each message
        /// ends with a newline, and an empty string means no limit or advisory was hit.
        /// </summary>
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;

        // 机组输入输出Property
        private string strProduct = "/root/Products/" + productType;

        // UI界面显示位数
        private int iRound = 1;
        /// <summary>
        /// Outputs that are pressures, efficiencies, ratios, currents and input echoes get two
        /// decimals; the others get one.
        /// </summary>
        private int iRound2 = 2;
        // 值是否合适
        public int kError = 0;
        // 用来判断各值是否已经取过
        private int isJ1 = 0;
        /// <summary>
        /// An isJn flag is 0 until getJn has produced Jn in the current run and 1 afterwards.
        /// Getters return early on 1, and getAllOutIndexs sets every flag back to 0 so a new run
        /// recomputes from the current inputs instead of reusing stale results.
        /// </summary>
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

        /// <summary>
        /// Flags for the input-echo getters J80–J88, which copy inputs into outputs after the
        /// entered temperatures have been restored.
        /// </summary>
        private int isJ80 = 0;
        private int isJ81 = 0;
        private int isJ82 = 0;
        private int isJ83 = 0;
        private int isJ84 = 0;
        private int isJ85 = 0;
        private int isJ86 = 0;
        private int isJ87 = 0;
        private int isJ88 = 0;

        /// <summary>
        /// These flags are reset with the others at the start of each run in getAllOutIndexs.
        /// </summary>
        private int isJ1iso = 0;
        private int isJetae = 0;
        private int ist2c = 0;
        private int isJk = 0;
        private int isJ22_rated = 0;

        // 机组输入
        public string S1 { get { return s1; } set { s1 = value; } }
        /// <summary>
        /// Speed used by getJ22 and getJ42 to scale to and from 2960; getJ42 divides by it through
        /// J14, so a zero speed makes the scaled power infinite or NaN.
        /// </summary>
        public int S2 { get { return s2; } set { s2 = value; } }
        /// <summary>
        /// Only the values 25, 50 and 75 change the correction factors in getJ038 and getJ039; any
        /// other value, including 100, leaves both factors at 1.
        /// </summary>
        public int S3 { get { return s3; } set { s3 = value; } }
        public double S4 { get { return s4; } set { s4 = value; } }
        public double S5 { get { return s5; } set { s5 = value; } }
        public double S6 { get { return s6; } set { s6 = value; } }
        /// <summary>
        /// getJ1, getJ01 and getJ29 test for 'N' and treat any other character as the economiser
        /// case, while getAllOutIndexs and getJ5 test for 'Y'.
        /// </summary>
        public char S7 { get { return s7; } set { s7 = value; } }
        public double S8 { get { return s8; } set { s8 = value; } }
        public double S9 { get { return s9; } set { s9 = value; } }
        public double S10 { get { return s10; } set { s10 = value; } }
        public double S11 { get { return s11; } set { s11 = value; } }
        public double S12 { get { return s12; } set { s12 = value; } }
        /// <summary>
        /// The refrigerant name is mapped to a refprop medium by GlobalConst.getMediaName and also
        /// prefixes the product attribute names read for the polynomials, such as S13 followed by
        /// "_SPS_Q1" and "_SPS_P1".
        /// </summary>
        public string S13 { get { return s13; } set { s13 = value; } }
        public double S14 { get { return s14; } set { s14 = value; } }
        public double S15 { get { return s15; } set { s15 = value; } }
        public double S16 { get { return s16; } set { s16 = value; } }
        /// <summary>
        /// 'A' caps the discharge temperature at a fixed 80 in getJ2 and getJ29; any other
        /// character uses S16 as the cap.
        /// </summary>
        public char S17 { get { return s17; } set { s17 = value; } }
        /// <summary>
        /// getJ42 scales the current only for 50 and 60, while the nameplate check in isLimited
        /// treats every value other than 50 with the 60 formula.
        /// </summary>
        public int S18 { get { return s18; } set { s18 = value; } }
        /// <summary>
        /// Divisor in both current calculations, in getJ42 and in the nameplate limit in isLimited,
        /// so it must be non-zero for a finite result.
        /// </summary>
        public int S19 { get { return s19; } set { s19 = value; } }
        /// <summary>
        /// When 1, getS5Show and getS10Show convert S5 and S10 through refprop for the duration of
        /// the run; any other value leaves them as entered.
        /// </summary>
        public int S20 { get { return s20; } set { s20 = value; } }
        
        // 机组输出
        public double J1 { get { return afm; } set { afm = value; } }
        /// <summary>
        /// Calculated discharge temperature before the cap; J2 and J23 hold the capped value, and
        /// J29 is the heat needed to cool from J01 down to the cap.
        /// </summary>
        public double J01 { get { return afn; } set { afn = value; } }
        public double J2 { get { return afo; } set { afo = value; } }
        public double J3 { get { return afp; } set { afp = value; } }
        public double J4 { get { return afq; } set { afq = value; } }
        public double J5 { get { return afr; } set { afr = value; } }
        public double J6 { get { return afs; } set { afs = value; } }
        public double J7 { get { return aft; } set { aft = value; } }
        public double J8 { get { return afu; } set { afu = value; } }
        public double J9 { get { return afv; } set { afv = value; } }
        public double J10 { get { return afw; } set { afw = value; } }
        public double J11 { get { return afx; } set { afx = value; } }
        public double J12 { get { return afy; } set { afy = value; } }
        /// <summary>
        /// J13 to J15 are integers copied from S2 and S3, so they skip the rounding step.
        /// </summary>
        public int J13 { get { return afz; } set { afz = value; } }
        public int J14 { get { return aga; } set { aga = value; } }
        public int J15 { get { return agb; } set { agb = value; } }
        public double J16 { get { return agc; } set { agc = value; } }
        public double J17 { get { return agd; } set { agd = value; } }
        public double J18 { get { return age; } set { age = value; } }
        public double J19 { get { return agf; } set { agf = value; } }
        public double J20 { get { return agg; } set { agg = value; } }
        public double J21 { get { return agh; } set { agh = value; } }
        public double J22 { get { return agi; } set { agi = value; } }
        public double J23 { get { return agj; } set { agj = value; } }
        public double J24 { get { return agk; } set { agk = value; } }
        public double J25 { get { return agl; } set { agl = value; } }
        public double J26 { get { return agm; } set { agm = value; } }
        public double J27 { get { return agn; } set { agn = value; } }
        public double J28 { get { return ago; } set { ago = value; } }
        public double J29 { get { return agp; } set { agp = value; } }
        public double J30 { get { return agq; } set { agq = value; } }
        public double J31 { get { return agr; } set { agr = value; } }
        public double J32 { get { return ags; } set { ags = value; } }
        public double J33 { get { return agt; } set { agt = value; } }
        public double J34 { get { return agu; } set { agu = value; } }
        public double J35 { get { return agv; } set { agv = value; } }
        public double J36 { get { return agw; } set { agw = value; } }
        public double J37 { get { return agx; } set { agx = value; } }
        public double J38 { get { return agy; } set { agy = value; } }
        public double J39 { get { return agz; } set { agz = value; } }
        public double J40 { get { return aha; } set { aha = value; } }
        public double J41 { get { return ahb; } set { ahb = value; } }
        public double J42 { get { return ahc; } set { ahc = value; } }

        /// <summary>
        /// J80–J88 echo inputs; they are filled after S5 and S10 are restored, so J81 and J85 show
        /// the user's own temperatures.
        /// </summary>
        public double J80 { get { return ahd; } set { ahd = value; } }
        public double J81 { get { return ahe; } set { ahe = value; } }
        public double J82 { get { return ahf; } set { ahf = value; } }
        public double J83 { get { return ahg; } set { ahg = value; } }
        public double J84 { get { return ahh; } set { ahh = value; } }
        public double J85 { get { return ahi; } set { ahi = value; } }
        public double J86 { get { return ahj; } set { ahj = value; } }
        public double J87 { get { return ahk; } set { ahk = value; } }
        public double J88 { get { return ahl; } set { ahl = value; } }

        /// <summary>
        /// t2c, Jetav and Jetae are rounded at the end of getAllOutIndexs along with the other
        /// outputs.
        /// </summary>
        public double J1iso { get { return ahm; } set { ahm = value; } }
        public double Jetae { get { return ahn; } set { ahn = value; } }
        public double t2c { get { return aho; } set { aho = value; } }
        public double Jetav { get { return ahp; } set { ahp = value; } }

        public double Jk { get { return ahq; } set { ahq = value; } }

        /// <summary>
        /// Rated counterpart of J22, backed by the field ahr.
        /// </summary>
        public double J22_rated { get { return ahr; } set { ahr = value; } }

        // 机组输入
		private string s1; // 机组型号
		private int s2; // 压缩机转速
		private int s3; // 能量调节百分比
		/// <summary>
		/// Read only by getJ80, which echoes it into J80.
		/// </summary>
		private double s4; // 压力（显示用）
		private double s5; // 冷凝温度
		private double s6; // 过冷度
		private char s7; // 是否使用经济器：Y、N
		private double s8; // 吸气过热度
		/// <summary>
		/// Added to S8 in getJ17 and echoed into J84.
		/// </summary>
		private double s9; // 温差（显示用）
		private double s10; // 蒸发温度
		/// <summary>
		/// Read only by getJ86, which echoes it into J86.
		/// </summary>
		private double s11; // 水压损
		private double s12; // 压力损失
		private string s13; // 制冷剂类型
		/// <summary>
		/// getJ1 and getJ9 handle only zero and positive values and leave the injection enthalpy at
		/// 0 for a negative one, while getJ37 treats any non-positive value as saturated vapour.
		/// </summary>
		private double s14; // 经济器过热度
		/// <summary>
		/// The liquid leaving the economiser is taken at J8 + S15 and the condensing pressure, and
		/// getJ9 also requires this approach at the injection port pressure.
		/// </summary>
		private double s15; // 经济器液体温差
		private double s16; // 排气温度限值
		private char s17; // 排气温度限值切换状态
		private int s18; // 电源Hz 50·60
		private int s19; // 电源voltage
		private int s20; // 温度定义切换选项

        // 机组输出
		private double afm,afn,afo,afp,afq,afr,afs,aft,afu,afv,afw,afx,afy;
		/// <summary>
		/// These three integer fields back J13, J14 and J15.
		/// </summary>
		private int afz,aga,agb;
		private double agc,agd,age,agf,agg,agh,agi,agj,agk,agl,agm,agn,ago,agp,agq,agr,ags,agt,agu,agv,agw,agx,agy,agz,aha;
        private double ahb, ahc;
        private double ahd, ahe, ahf, ahg, ahh, ahi, ahj, ahk, ahl;
        private double ahm, ahn, aho, ahp, ahq, ahr;

		/// <summary>
		/// Leaves xmlReader null, so any getter that reads product attributes (getJ1, getJ9,
		/// getJ22, getJ28, getJ38, getJ39, getJ42) throws NullReferenceException until a configured
		/// instance is used.
		/// </summary>
		public SRCSWExcrew_Model()
		{
		}

		// 构造方法
		public SRCSWExcrew_Model(string filePath){
			// Any exception from loading the configuration is passed on to the caller, so a
			// half-built model is never returned.
			try {
				// 读取机组的Config 的xml文件
				this.xmlReader = new xmlFileReader ();
				// Loads the XML file once; all later product attribute reads and the envelope
				// polygon in isLimited come from this reader.
				this.xmlReader.xfInit (filePath);
			} catch (Exception ex) {
				throw ex;
			}
		}

		// 机组输出常数取得
		/**
        * 机组计算入口
        */
		public int getAllOutIndexs(string refpropMD)
		{
            // refpropMainDic初期化
            this.refpropMainDic = refpropMD;
			
            // 用来判断各值是否已经取过
			this.isJ1 = 0;
			// Clearing every flag first is what makes the run recompute; without it a second call
			// would return the outputs of the previous inputs.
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
            
            // 冷凝温度、蒸发温度先按温度定义换算，计算后恢复
            double tempS5 = this.S5;
            double tempS10 = this.S10;

            // S5 must be converted before getS10Show runs, because getS10Show fills J3 and J10
            // from the current S5.
            this.S5 = getS5Show();
            // getS10Show sets isJ3 and isJ10, so J3 and J10 stay based on the converted S5 for the
            // rest of the run; J4 is computed later from the converted S10.
            this.S10 = getS10Show();

            // 读取机组的取得方法执行
            this.getJ1();
			this.getJ01();
			this.getJ2();
			this.getJ3();
			this.getJ4();
			this.getJ5();
			this.getJ6();
			// COP is J5 / J1, evaluated here before isLimited, so J1 is still the computed power.
			this.getJ7();

            // getJ10 already ran inside getS10Show, so this call only returns; J10 is the bubble
            // temperature at the converted condensing pressure.
            this.getJ10();
			this.getJ11();
			this.getJ12();
			this.getJ13();
			this.getJ14();
			this.getJ15();
			
            this.getJ17();
			this.getJ18();
			this.getJ19();
			this.getJ20();
			this.getJ21();
			this.getJ22();
			this.getJ23();
			this.getJ24();
			this.getJ25();
			
            // getJ28, getJ29, getJ30 and getJ31 already ran as prerequisites of getJ18 and return
            // immediately here.
            this.getJ28();
			this.getJ29();
			this.getJ30();
			this.getJ31();

            // Economiser-only outputs are produced here only when an economiser is selected.
            if (this.s7 == 'Y')
            {
                // getJ1 calls getJ8, getJ9 and getJ32 whatever S7 is, so these three return
                // immediately; J33–J37 are produced only on the 'Y' path.
                this.getJ8();
                this.getJ9();

                this.getJ32();
                this.getJ33();
                this.getJ34();
                this.getJ35();
                this.getJ36();
                this.getJ37();
            }

            // J38, J39 and J40 were already produced as prerequisites of getJ6 and getJ1; only
            // getJ41 and getJ42 do new work in this block.
            this.getJ38();
            this.getJ39();
            this.getJ40();
            this.getJ41();
			this.getJ42();

            // Restored before the input-echo getters; the limit check below therefore tests the
            // polygon with the user's own temperatures.
            this.S5 = tempS5;
            this.S10 = tempS10;

            // The echo getters read the restored inputs, so J81 and J85 carry the entered
            // condensing and evaporating temperatures rather than the converted ones used in the
            // calculation.
            this.getJ80();
            this.getJ81();
            this.getJ82();
            this.getJ83();
            this.getJ84();
            this.getJ85();
            this.getJ86();
            this.getJ87();
            this.getJ88();

            // 制限值check
            this.isLimited();

            // 单位判断
            if (this.iUnitOption == 1)
            {
                // Unit conversion runs after isLimited, so the limit tests compare unconverted
                // values: J2 against 100, J3 − J4 against 5 bar and J18 against 20. Each call
                // passes a category code string and the value through
                // GlobalConst.translateUnitOption, and outputs of the same quantity share a code.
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

                // J17, J34, J35 and the echoes J82, J83, J84, J87 and J88 share category "8".
                this.J17 = GlobalConst.translateUnitOption(0, "8", this.J17);
                this.J34 = GlobalConst.translateUnitOption(0, "8", this.J34);
                this.J35 = GlobalConst.translateUnitOption(0, "8", this.J35);

                this.J87 = GlobalConst.translateUnitOption(0, "8", this.J87);
                this.J88 = GlobalConst.translateUnitOption(0, "8", this.J88);
                this.J84 = GlobalConst.translateUnitOption(0, "8", this.J84);
                this.J83 = GlobalConst.translateUnitOption(0, "8", this.J83);
                this.J82 = GlobalConst.translateUnitOption(0, "8", this.J82);

                // J80 and J86 share category "101" with the pressures J3, J4, J19 and J32, while
                // J81 and J85 share "0" with the temperatures J2, J01, J8 and J18.
                this.J80 = GlobalConst.translateUnitOption(0, "101", this.J80);
                this.J86 = GlobalConst.translateUnitOption(0, "101", this.J86);
                this.J81 = GlobalConst.translateUnitOption(0, "0", this.J81);
                this.J85 = GlobalConst.translateUnitOption(0, "0", this.J85);
            }

            // 四捨五入处理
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
            // J38 and J39 are stored as fractions and shown as percentages, for example 0.8234
            // becomes 82.3.
            this.J38 = Math.Round(this.J38*100, iRound);
            // J39 is handled like J38, and values zeroed by isLimited stay 0 here.
            this.J39 = Math.Round(this.J39*100, iRound);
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

            // t2c, Jetav and Jetae are only rounded here; no calculation in this class writes
            // them.
            this.t2c = Math.Round(this.t2c, iRound2);
            this.Jetav = Math.Round(this.Jetav, iRound2);
            this.Jetae = Math.Round(this.Jetae, iRound2);
			// The run returns 1 on every completed pass; refprop or parse failures outside
			// isLimited's own try blocks propagate to the caller as exceptions instead.
			return 1;
		}

        #region 制限值check处理
        /**
        * 判断是否超过限制值
        */
        public void isLimited()
        {
            // Set to 1 by a hard limit (application envelope or discharge temperature). The softer
            // advisories below are only added while no hard limit has fired, and a hard limit
            // zeroes the outputs at the end.
            var kLimitedSWMax = 0;
            // All six language strings are cleared and appended in parallel so they stay aligned
            // message for message.
            kError = 0;
            // kError is cleared together with the messages so a previous run's flag cannot persist
            // when the new point is within limits.
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";

            // 应用范围是否超限
            List<Vector> vectorsToCheck = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            // The envelope polygon is looked up by product type, refrigerant S13 and model S1;
            // when getVector returns null, the envelope check is skipped and no message is added.
            if (vectorsToCheck != null)
            {
                var polygonHelper = new PolygonHelper(vectorsToCheck);
                // The test point is (S10, S5), evaporating temperature on x and condensing
                // temperature on y, using the restored entered values.
                bool polygonCheckResult = polygonHelper.insidePolygon(new Vector(s10, s5));
                if (!polygonCheckResult)// 应用范围不在指定范围时
                {
                    kLimitedSWMax = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }

           
            // 排气temp超限
            if (this.J2 > 100)
            {
                // getJ2 caps J2 at 80 when S17 is 'A', so this test can only fire when S17 is
                // another character and both J01 and S16 exceed 100.
                kLimitedSWMax = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }

            // J3 and J4 are in bar here, so this is the 5 bar differential named in the message.
            if (Math.Abs(J3 - J4) < 5)
            {
                // Math.Abs makes the test independent of sign; for example J3 = 12.3 and J4 = 8.1
                // give 4.2, which is below 5 and adds the advisory. Advisories never set kError.
                if (kLimitedSWMax == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }
            }

            // J18 is compared before unit conversion; with J2 = 80 and an oil term of 65, J18 = 15
            // triggers this advisory.
            if (J18 < 20)
            {
                if (kLimitedSWMax == 0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            // 铭牌电流比较
            try
            {
                // The nameplate current is read from the model's TechnicalData attributes. Entry
                // argum6 (argum7 for SS5Crew) holds text whose second ';'-separated field starts
                // with the number before '['.
                Dictionary<string, string> argumDic = this.xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", this.S1, "TechnicalData", "Chinese");
                // argums holds the raw attribute text of the current entry and argum7 the parsed
                // nameplate current.
                string argums = "";
                double argum7 = 0;

                // Entries with empty values are skipped; the loop ends at the first key containing
                // argum6, or argum7 for SS5Crew.
                foreach (KeyValuePair<string, string> kvp in argumDic)
                {
                    // 获取UI内容
                    if (kvp.Value != "")
                    {
                        argums = kvp.Value;
                        // 第七个数据的内容
                        if ((kvp.Key.IndexOf("argum6") > -1 && productType != "SS5Crew") || (kvp.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            // If the value has no ';' the index [1] throws, and the outer catch
                            // ends the nameplate check without a message.
                            string argum = argums.Split(';')[1];
                            string argum1 = "";

                            try
                            {
                                // Any parse failure is swallowed and the current check is skipped;
                                // break stops after the first matching entry.
                                argum1 = argum.Substring(0, argum.IndexOf("["));
                                // The number text before '[' goes through
                                // GlobalConst.translateToEurope before double.Parse; a parse
                                // failure is caught by the inner catch.
                                argum1 = GlobalConst.translateToEurope(argum1);
                                argum7 = double.Parse(argum1);

                                // 能力铭牌电流
                                double tempArgum7 = argum7;
                                // 工况电流限值（按电压换算）
                                double limitArgum7 = 400;

                                // Model names containing 785, 885 or 985 use 380 as the reference
                                // voltage in the limit instead of 400.
                                if (this.S1.IndexOf("785") > -1 || this.S1.IndexOf("885") > -1 || this.S1.IndexOf("985") > -1)
                                {
                                    limitArgum7 = 380;

                                    if (S18 == 50)
                                    {
                                        // For 785/885/985 models at 50 Hz and 380 or 400 V, the
                                        // nameplate value is used unchanged.
                                        if (S19 == 380 || S19 == 400)
                                        {
                                            tempArgum7 = argum7;
                                        }
                                        else
                                        {
                                            // Example for a 785/885/985 model at 50 Hz and 460 V
                                            // with nameplate 200: 200 × 380 / 460 = 165.2, rounded
                                            // to 165.
                                            tempArgum7 = Math.Round(argum7 * limitArgum7 / S19, 0);
                                        }
                                    }
                                    else
                                    {
                                        // Example at 60 Hz, 460 V, nameplate 200: 200 × 380 / 460
                                        // × 1.1499 = 189.98, rounded to 190.
                                        tempArgum7 = Math.Round(argum7 * limitArgum7 / S19 * 1.1499, 0);
                                    }
                                }
                                else
                                {
                                    if (S18 == 50)
                                    {
                                        // For other models at 50 Hz the nameplate is scaled from
                                        // 400 V; with 200 at 460 V this gives 173.9, rounded to
                                        // 174.
                                        tempArgum7 = Math.Round(argum7 * limitArgum7 / S19, 0);
                                    }
                                    else
                                    {
                                        // Example for other models at 60 Hz and 400 V with
                                        // nameplate 200: 200 × 1.1499 = 229.98, rounded to 230.
                                        tempArgum7 = Math.Round(argum7 * limitArgum7 / S19 * 1.1499, 0);
                                    }
                                }

                                // J42 has already been scaled for voltage and frequency by getJ42
                                // and is not yet unit converted or rounded.
                                if (this.J42 > tempArgum7)
                                {
                                    if (kLimitedSWMax == 0)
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
                            catch (Exception ex)
                            {

                            }

                            // Only the first matching argum entry is evaluated, whether or not it
                            // parsed.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // After a hard limit, the results are zeroed so that no out-of-range performance is
            // shown; J10 is given the value 76 rather than 0. J17, J18 and J30/J31 keep their
            // values.
            if (kLimitedSWMax == 1)
            {
                // kError = 1 tells the caller the point is outside the hard limits; besides the
                // values noted above, J13–J15, J34, J35, J41 and the echoes J80–J88 also keep
                // their values.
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
                this.J36 = 0;
                this.J37 = 0;
                this.J38 = 0;
                this.J39 = 0;
                this.J40 = 0;
                this.J42 = 0;
            }
        }
        #endregion

        #region 计算
        /**
        * 冷凝温度按温度定义换算
        * return 冷凝露点温度
        */
        private double getS5Show()
        {
            // Starts from the entered condensing temperature; when s20 is not 1 it is returned
            // unchanged.
            double s5Show = this.s5;

            // For a blend, bubble and dew pressures differ at the same temperature; their mean is
            // converted back to a dew temperature. For a pure fluid both pressures match and the
            // result is S5 again within the solver's accuracy.
            if (this.s20 == 1)
            {
                dorefprop.refprop obj;
                obj = new dorefprop.refprop();

                obj.mainDirectory = this.refpropMainDic;

                string mediaName = GlobalConst.getMediaName(this.s13.ToString());
                // 计算饱和压力
                double tempPre = obj.Pressure(mediaName, "Tvap", "SI", s5Show + 273.15);
                // Both pressures are at the same temperature in kelvin, one on the vapour side and
                // one on the liquid side.
                double tempPre1 = obj.Pressure(mediaName, "Tliq", "SI", s5Show + 273.15);

                // 取平均值
                double avgPre = (tempPre + tempPre1) / 2;

                // The averaged pressure is turned into a dew temperature and converted back to °C.
                s5Show = (obj.Temperature(mediaName, "Pvap", "SI", avgPre)) - 273.15;
            }

            return s5Show;
        }

        /**
        * 蒸发温度按温度定义换算
        * return 蒸发露点温度
        */
        private double getS10Show()
        {
            // 前置取得内容isJ3，isJ10
            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ10 == 0)
            {
                this.getJ10();
            }

            // Starts from the entered evaporating temperature; without the conversion it is
            // returned as is, although J3 and J10 have still been computed above.
            double s10Show = this.s10;

            // The conversion needs J3 and J10, which is why they are fetched first and why S5 must
            // already be converted.
            if (this.s20 == 1)
            {
                dorefprop.refprop obj;
                obj = new dorefprop.refprop();

                obj.mainDirectory = this.refpropMainDic;

                string mediaName = GlobalConst.getMediaName(this.s13.ToString());

                // 计算饱和压力
                double tempPre = obj.Pressure(mediaName, "Tvap", "SI", s10Show + 273.15);
                double tempPre1 = obj.Pressure(mediaName, "Tliq", "SI", s10Show + 273.15);

                // 取蒸气、液体的焓值
                double tempEnthalpy = obj.Enthalpy(mediaName, "Tvap", "SI", s10Show + 273.15);
                // Saturated vapour and saturated liquid enthalpies at the entered temperature
                // bound the two-phase region used by the interpolation below.
                double tempEnthalpy1 = obj.Enthalpy(mediaName, "Tliq", "SI", s10Show + 273.15);

                // 计算温度下的过冷点的焓值
                double tempEnthalpy2 = 0;
                // Liquid entering the expansion: saturated at zero subcooling, subcooled by S6
                // otherwise. A negative S6 leaves the enthalpy at 0.
                if (this.s6 == 0)
                {
                    // J3 / 10 is the condensing pressure in refprop units, so this is saturated
                    // liquid leaving the condenser.
                    tempEnthalpy2 = obj.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10);
                }
                else if (this.s6 > 0)
                {
                    // J10 is the bubble temperature at J3, so the liquid state is J10 − S6 at
                    // condensing pressure.
                    tempEnthalpy2 = obj.Enthalpy(mediaName, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
                }

                // 线内插
                double tempPre2 = ((tempEnthalpy - tempEnthalpy2) / (tempEnthalpy - tempEnthalpy1) * (tempPre1 - tempPre) / 2) + tempPre;

                // The fraction (hV − hIn) / (hV − hL) of half the bubble–dew pressure difference
                // is added to the dew pressure; with a fraction of 0.6 and a difference of 0.02,
                // 0.006 is added before conversion to a dew temperature.
                s10Show = (obj.Temperature(mediaName, "Pvap", "SI", tempPre2)) - 273.15;
            }

            return s10Show;
        }

        /**
        * 压缩机轴功率
        */
        public int getJ1()
        {

            // Memoised: when the flag is already set the stored J1 is reused.
            if (this.isJ1 == 1)
            {
                return 1;
            }

            // The prerequisites are fetched whatever S7 is, so J8, J9 and J32 are computed even on
            // the no-economiser path.
            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ6 == 0)
            {
                this.getJ6();
            }
            if (this.isJ8 == 0)
            {
                this.getJ8();
            }
            if (this.isJ9 == 0)
            {
                this.getJ9();
            }
            if (this.isJ32 == 0)
            {
                this.getJ32();
            }
            if (this.isJ39 == 0)
            {
                this.getJ39();
            }
			if (this.isJ40 == 0)
            {
                this.getJ40();
            }

            // 定义
            string a = "";
            // A fresh refprop instance per call, pointed at the directory passed to
            // getAllOutIndexs; getAllOutIndexs must run first so refpropMainDic is set.
            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            double J1h1 = 0;
            double J1s1 = 0;
            double J1h2 = 0;

            double tempInnEnergy = 0;
            double tempGasEnergy = 0;
            double tempEnthalpy = 0;
            double tempEnthalpy1 = 0;
            double tempEnthalpy2 = 0;

            // vi9 is read from the model data; checkDouble guards the parse against an empty
            // attribute.
            a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "vi9");
            // vi9 is read for both paths but used only on the economiser path.
            double vi9 = double.Parse(GlobalConst.checkDouble(a));

            // 无经济器
            if (this.s7 == 'N')
            {
                // A positive superheat gives a superheated suction state at suction pressure; zero
                // or negative values fall back to saturated vapour at S10.
                if (this.s8 > 0)
                {
                    J1h1 = obj.Enthalpy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                    J1s1 = obj.Entropy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                    // J1h2 first holds the isentropic discharge temperature, then the enthalpy at
                    // that temperature and J3.
                    J1h2 = obj.Temperature(mediaName, "PS", "SI", this.J3 / 10, J1s1);
                    J1h2 = obj.Enthalpy(mediaName, "TP", "SI", J1h2, this.J3 / 10);
                }
                else
                {
                    // Saturated-vapour suction state when there is no positive superheat.
                    J1h1 = obj.Enthalpy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                    J1s1 = obj.Entropy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                    J1h2 = obj.Temperature(mediaName, "PS", "SI", this.J3 / 10, J1s1);
                    J1h2 = obj.Enthalpy(mediaName, "TP", "SI", J1h2, this.J3 / 10);
                }

                // Without an economiser, the isentropic enthalpy rise from the suction state to
                // discharge pressure, divided by the isentropic efficiency J39.
                this.J1 = (J1h2 - J1h1) * this.J6 / this.J39 / 3600;
            }
            else
            {
                double tempTT1 = 0; // 补气混合压力
                double tempWater = 0; // 补气的焓值
                double tempWater1 = 0; // 补气混合后的焓值
                double tempWater2 = 0; // 中间压力下的实际压缩终了焓值
                double tempEntropy = 0; // 补气混合后的熵值
                double tempOutEnthalpy = 0; // 排气压力下的实际压缩终了焓值

                // The suction state is chosen the same way as on the no-economiser path;
                // tempEnthalpy1 holds an entropy despite its name.
                if (this.s8 > 0)
                {
                    tempEnthalpy = obj.Enthalpy(mediaName, "TP", 
                        "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);

                    tempEnthalpy1 = obj.Entropy(mediaName, "TP", 
                        "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                }
                else
                {
                    tempEnthalpy = obj.Enthalpy(mediaName, "Tvap", 
                        "SI", this.s10 + 273.15);

                    tempEnthalpy1 = obj.Entropy(mediaName, "Tvap", 
                        "SI", this.s10 + 273.15);
                }

                // Built-in intermediate pressure, suction pressure scaled by vi9 raised to the
                // isentropic exponent J40. Its result tempInnEnergy and tempTT1 are not used in
                // the power below.
                tempInnEnergy = this.J4 * Math.Pow(vi9, this.J40);

                // Isentropic compression of the suction gas from its entropy up to the economiser
                // pressure J32.
                tempEnthalpy2 = obj.Enthalpy(mediaName, "PS", 
                    "SI", this.J32 / 10, tempEnthalpy1);

                // First stage: actual enthalpy at the economiser pressure J32, with the isentropic
                // rise divided by J39.
                tempWater2 = (tempEnthalpy2 - tempEnthalpy) / (this.J39 + 0) + tempEnthalpy;

                // tempWater stays 0 for a negative S14, since neither branch runs.
                if (this.s14 == 0)
                {
                    tempWater = obj.Enthalpy(mediaName, "Tvap", 
                        "SI", this.J8 + 273.15);
                }
                else if (this.s14 > 0)
                {
                    tempWater = obj.Enthalpy(mediaName, "TP", 
                        "SI", this.J8 + this.s14 + 273.15, this.J32 / 10);
                }

                // Adiabatic mixing of suction gas (after its isentropic rise to J32) with the
                // injected vapour, weighted by the mass flows J6 and J9.
                tempWater1 = (tempWater * this.J9 + tempEnthalpy2 * this.J6) / (this.J9 + this.J6);

                tempTT1 = (this.J32 * this.J9 + tempInnEnergy * this.J6) 
                    / (this.J6 + this.J9) / 10;

                // Entropy of the mixed stream at the port pressure, starting point of the second
                // isentropic compression.
                tempEntropy = obj.Entropy(mediaName, "PH",
                    "SI", this.J32 / 10, tempWater1);

                // 混合后压缩到排气压力的等熵焓值
                tempGasEnergy = obj.Enthalpy(mediaName, "PS",
                    "SI", this.J3 / 10, tempEntropy);

                // Actual end-of-compression enthalpy of the second stage; example: isentropic rise
                // 30 with J39 = 0.75 gives 40 above the mixed enthalpy.
                tempOutEnthalpy = (tempGasEnergy - tempWater1) / (this.J39 + 0) + tempWater1;

                // Total power = first stage on the suction flow + second stage on suction +
                // injection flow, both in kW.
                this.J1 = (tempWater2 - tempEnthalpy) * this.J6 / 3600
                    + (tempOutEnthalpy - tempWater1) * (this.J6 + this.J9) / 3600;
            }

            // The flag is set only after J1 is written, so a failure leaves the flag at 0.
            isJ1 = 1;
            return 1;
        }


        /**
        * 排气温度（计算值）
        */
        public int getJ01()
        {
            // Memoised: the calculated discharge temperature is reused once set.
            if (this.isJ01 == 1)
            {
                return 1;
            }

            // Without an economiser, the discharge temperature follows from the suction state, an
            // isentropic compression to J3 and the efficiency J39.
            if (this.s7 == 'N')
            {
                if (this.isJ3 == 0)
                {
                    this.getJ3();
                }
                if (this.isJ4 == 0)
                {
                    this.getJ4();
                }
                if (this.isJ39 == 0)
                {
                    this.getJ39();
                }

                dorefprop.refprop obj;
                obj = new dorefprop.refprop();

                obj.mainDirectory = this.refpropMainDic;

                string mediaName = GlobalConst.getMediaName(this.s13.ToString());

                // 吸气点的焓值、熵值
                double tempEnthalpy = 0;
                double tempEntropy = 0;
                if (this.s8 > 0)
                {
                    tempEnthalpy = obj.Enthalpy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                    tempEntropy = obj.Entropy(mediaName, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                }
                else
                {
                    tempEnthalpy = obj.Enthalpy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                    tempEntropy = obj.Entropy(mediaName, "Tvap", "SI", this.s10 + 273.15);
                }

                // 等熵压缩终了焓值
                double tempEnthalpy1 = 0;
                // Isentropic discharge enthalpy at the condensing pressure J3 / 10.
                tempEnthalpy1 = obj.Enthalpy(mediaName, "PS", "SI", this.J3 / 10, tempEntropy);

                // 实际压缩终了焓值
                double tempEnthalpy2 = (tempEnthalpy1 - tempEnthalpy) / this.J39 + tempEnthalpy;

                // Example: h1 = 400, h2s = 440, J39 = 0.8 gives h2 = 450, converted to a
                // temperature at J3 and to °C.
                J01 = obj.Temperature(mediaName, "PH", "SI", this.J3 / 10, tempEnthalpy2) - 273.15;
            }
            else
            {
                // The economiser path uses an energy balance instead, so it needs J1, J5, J6 and
                // J9 first.
                if (this.isJ1 == 0)
                {
                    this.getJ1();
                }
                if (this.isJ3 == 0)
                {
                    this.getJ3();
                }
                if (this.isJ5 == 0)
                {
                    this.getJ5();
                }
                if (this.isJ6 == 0)
                {
                    this.getJ6();
                }
                if (this.isJ9 == 0)
                {
                    this.getJ9();
                }
                if (this.isJ10 == 0)
                {
                    this.getJ10();
                }

                // 過冷後Pointの焓值查找
                double tempEnthaply = 0;
                // A negative S6 matches neither branch and leaves tempEnthaply at 0.
                if (this.s6 == 0)
                {
                    dorefprop.refprop obj;
                    obj = new dorefprop.refprop();

                    obj.mainDirectory = this.refpropMainDic;

                    string mediaName = GlobalConst.getMediaName(this.s13.ToString());

                    tempEnthaply = obj.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10);
                }
                else if (this.S6 > 0)
                {
                    dorefprop.refprop obj;
                    obj = new dorefprop.refprop();

                    obj.mainDirectory = this.refpropMainDic;

                    string mediaName = GlobalConst.getMediaName(this.s13.ToString());

                    tempEnthaply = obj.Enthalpy(mediaName, 
                        "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
                }

                // Example: J1 = 50, J5 = 150 and J6 + J9 = 4000 give 200 × 3600 / 4000 = 180 added
                // to the liquid enthalpy.
                double tempInputEnthalpy = 0;

                // With an economiser, all shaft power plus the cooling capacity is carried by the
                // total flow. Discharge enthalpy = liquid enthalpy + (J1 + J5)·3600/(J6 + J9).
                tempInputEnthalpy = (this.J1 + this.J5) * 3600 / (this.J6 + this.J9) + tempEnthaply;

                // A separate refprop instance for the final temperature lookup at J3.
                dorefprop.refprop obj2;
                obj2 = new dorefprop.refprop();

                obj2.mainDirectory = this.refpropMainDic;

                string mediaName2 = GlobalConst.getMediaName(this.s13.ToString());

                // Temperature at condensing pressure for the discharge enthalpy, in °C.
                var result = obj2.Temperature(mediaName2, "PH", 
                    "SI", this.J3 / 10, tempInputEnthalpy) - 273.15;

                this.J01 = result;
            }

            isJ01 = 1;
            return 1;
        }

        /**
        * 排气temp
        */
        public int getJ2()
        {
            if (this.isJ2 == 1)
            {
                return 1;
            }

            if (this.isJ01 == 0)
            {
                this.getJ01();
            }

            // J2 is the smaller of J01 and the cap; example J01 = 92 gives 80 when S17 is 'A', and
            // 92 when S17 is another character and S16 = 95.
            this.J2 = this.J01;
            // The fixed cap used when S17 is 'A'; getJ29 uses the same 80.
            double tempJ01 = 80;
            // 排气温度限值切换
            if (this.s17 == 'A')
            {
                // 采用固定限值80
                if (this.J01 >= tempJ01)
                {
                    this.J2 = tempJ01;
                }
                else
                {
                    this.J2 = this.J01;
                }
            }
            else
            {
                // 采用输入的限值(S16)
                if (this.J01 >= this.s16)
                {
                    this.J2 = this.s16;
                }
                else
                {
                    this.J2 = this.J01;
                }
            }

            // J18 and J23 read J2 after this point, so they see the capped value.
            isJ2 = 1;
            return 1;
        }

        /**
        * 排气压力
        */
        public int getJ3()
        {
            if (this.isJ3 == 1)
            {
                return 1;
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // Dew pressure at the condensing temperature in kelvin, times 10; during a run s5 is
            // the converted value.
            this.J3 = obj.Pressure(mediaName, "Tvap", "SI", this.s5 + 273.15) * 10;

            isJ3 = 1;
            return 1;
        }

        /**
        * 吸气压力
        */
        public int getJ4()
        {
            if (this.isJ4 == 1)
            {
                return 1;
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // Dew pressure at the evaporating temperature, times 10, taken from s10 as converted
            // by getS10Show.
            this.J4 = obj.Pressure(mediaName, "Tvap", "SI", this.s10 + 273.15) * 10;

            isJ4 = 1;
            return 1;
        }

        /**
        * 制冷量
        */
        public int getJ5()
        {
            if (this.isJ5 == 1)
            {
                return 1;
            }

            // 依赖关系前置处理
            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ6 == 0)
            {
                this.getJ6();
            }
            if (this.isJ8 == 0)
            {
                this.getJ8();
            }
            if (this.isJ10 == 0)
            {
                this.getJ10();
            }

            // Needs J3, J4, J6, J8 and J10; J8 is only meaningful on the economiser path, where it
            // replaces the liquid enthalpy.
            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // tempSSH_DSH is the suction enthalpy and tempSSH the enthalpy of the liquid entering
            // the evaporator.
            double tempSSH_DSH = 0;
            double tempSSH = 0;

            // 吸气焓值
            if (this.s8 > 0)
            {
                tempSSH_DSH = obj.Enthalpy(mediaName, "TP", 
                    "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
            }
            else
            {
                tempSSH_DSH = obj.Enthalpy(mediaName, "Tvap", 
                    "SI", this.s10 + 273.15);
            }

            // 有过冷度时的液体焓值
            if (this.s6 > 0)
            {
                // Subcooled liquid at J10 − S6 and condensing pressure; zero or negative S6 uses
                // saturated liquid instead.
                tempSSH = obj.Enthalpy(mediaName, "TP",
                        "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
            }
            else
            {
                tempSSH = obj.Enthalpy(mediaName, "Pliq",
                        "SI", this.J3 / 10);
            }

            // 使用经济器时的液体焓值
            if (this.s7 == 'Y')
            {
                // With an economiser the liquid leaves at J8 + S15 and condensing pressure,
                // overriding the subcooling result above.
                tempSSH = obj.Enthalpy(mediaName, "TP",
                        "SI", this.J8 + this.s15 + 273.15, this.J3 / 10);
            }

            // Example: suction enthalpy 400, liquid 240, J6 = 3600 gives (160) × 3600 / 3600 =
            // 160.
            this.J5 = (tempSSH_DSH - tempSSH) * this.J6 / 3600;

            isJ5 = 1;
            return 1;
        }

        /**
        * 压缩机吸气质量流量
        */
        public int getJ6()
        {
            if (this.isJ6 == 1)
            {
                return 1;
            }

            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ24 == 0)
            {
                this.getJ24();
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            double tempSSH_DSH_V = 0;

            if (this.s8 > 0)
            {
                tempSSH_DSH_V = obj.Volume(mediaName, "TP", 
                    "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
            }
            else
            {
                tempSSH_DSH_V = obj.Volume(mediaName, "Tvap", 
                    "SI", this.s10 + 273.15);
            }

            // Mass flow is volume flow over specific volume; example J24 = 500 and v = 0.05 give
            // J6 = 10000.
            this.J6 = this.J24 / tempSSH_DSH_V;

            isJ6 = 1;
            return 1;
        }

        /**
        * COP
        */
        public int getJ7()
        {
            if (this.isJ7 == 1)
            {
                return 1;
            }

            if (this.isJ5 == 0)
            {
                this.getJ5();
            }
            if (this.isJ1 == 0)
            {
                this.getJ1();
            }

            // J1 = 0 makes this infinite or NaN; isLimited later sets J7 to 0 on a hard limit.
            this.J7 = this.J5 / this.J1;

            isJ7 = 1;
            return 1;
        }

        /**
        * 经济器饱和温度（由getJ9计算）
        */
        public int getJ8()
        {
            if (this.isJ8 == 1)
            {
                return 1;
            }

            // J8 is written only inside getJ9, so this getter just makes sure getJ9 has run.
            if (this.isJ9 == 0)
            {
                this.getJ9();
            }

            isJ8 = 1;
            return 1;
        }

        /**
        * 经济器补气流量
        */
        public int getJ9()
        {
            if (this.isJ9 == 1)
            {
                return 1;
            }

            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ6 == 0)
            {
                this.getJ6();
            }
            if (this.isJ10 == 0)
            {
                this.getJ10();
            }
            if (this.isJ40 == 0)
            {
                this.getJ40();
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // Condenser outlet enthalpy, the liquid entering the economiser.
            double tempEnthalpy = 0;

            //  冷凝器出口焓值
            if (this.s6 > 0)
            {
                tempEnthalpy = obj.Enthalpy(mediaName, "TP",
                    "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
            }
            else
            {
                tempEnthalpy = obj.Enthalpy(mediaName, "Pliq",
                    "SI", this.J3 / 10);
            }

            // vi9, krif and sez are product attributes of the model S1; checkDouble guards empty
            // attributes before parsing.
            string a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "vi9");
            double vi9 = double.Parse(GlobalConst.checkDouble(a));

            // Built-in intermediate pressure, suction pressure times vi9 with exponent 1, in the
            // refprop pressure unit (J4 / 10). getJ1 instead scales J4 by vi9 raised to the
            // isentropic exponent, in the J3/J4 unit.
            double tempInnEnergy = this.J4 / 10 * Math.Pow(vi9, 1);
            // krif scales the pressure increase derived from the injection flow below.
            a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "krif");
            double krif = double.Parse(GlobalConst.checkDouble(a));

            // sez divides the same pressure increase.
            a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "sez");
            double sez = double.Parse(GlobalConst.checkDouble(a));

            // 补气流量的搜索范围
            double tempMin = 0;
            // The injection flow is searched between 0 and the suction flow J6; if J6 is 0.5 or
            // less the loop body never runs and J8, J9 and J32 come from the zero initial values.
            double tempMax = this.J6;
            double tempCompRevs = this.J6;

            // After the search, J9 follows from the economiser balance (J6 + J9)·hc = J9·hinj +
            // J6·hout, so J9 = (hc − hout)·J6 / (hinj − hc); example hc = 250, hout = 220, hinj =
            // 410, J6 = 10000 gives 1875.
            double tempRefTemp = 0;
            double tempRefTemp1 = 0;
            double tempRefTemp2 = 0;
            double tempRefTemp3 = 0;
            double tempRefTemp4 = 0;
            double tempRefTemp5 = 0;
            double tempRefTemp6 = 0;
            double tempRefTemp7 = 0;
            double tempRefTemp8 = 0;
            double tempRefTemp9 = 0;
            double tempRefTemp10 = 0;
            double tempRefTemp11 = 0;
            double tempRefTemp12 = 0;
            double tempRefTemp13 = 0;
            double tempRefTemp14 = 0;
            double tempRefTemp15 = 0;

            // 补气口压力下的饱和蒸气密度
            tempRefTemp12 = 1 / obj.Volume(mediaName, "Pvap", 
                "SI", tempInnEnergy);

            // 补气流量二分法
            while (Math.Abs(tempMin - tempMax) > 0.5)
            {
                // Outer bisection on the trial injection flow; it stops once the range is 0.5
                // wide, so J6 = 10000 takes 15 halvings.
                tempRefTemp = (tempMin + tempMax) / 2;
                tempRefTemp1 = this.s10 + 273.15;
                tempRefTemp2 = this.s5 + 273.15;

                // 经济器饱和温度二分法
                while (Math.Abs(tempRefTemp1 - tempRefTemp2) > 0.1)
                {
                    // Energy balance for the economiser, total liquid enthalpy in = injected
                    // vapour enthalpy + subcooled liquid enthalpy out. tempRefTemp3 is the inflow
                    // side, condenser outlet enthalpy times (injection + suction flow).
                    tempRefTemp3 = tempEnthalpy * (tempRefTemp + tempCompRevs);
                    // Midpoint in kelvin, passed to refprop without adding 273.15; a 50 K span
                    // between S10 and S5 needs 9 halvings to get under 0.1.
                    tempRefTemp4 = (tempRefTemp1 + tempRefTemp2) / 2;

                    // 饱和压力
                    tempRefTemp5 = obj.Pressure(mediaName, "Tvap", 
                        "SI", tempRefTemp4);

                    // 补气焓值
                    if (this.s14==0)
                    {
                        // Saturated injection vapour at the trial temperature; a negative S14
                        // leaves tempRefTemp6 from the previous iteration or 0.
                        tempRefTemp6 = obj.Enthalpy(mediaName, "Tvap",
                            "SI", tempRefTemp4);
                    }
                    else if (this.s14 > 0)
                    {
                        tempRefTemp6 = obj.Enthalpy(mediaName, "TP",
                            "SI", tempRefTemp4 + this.s14, 
                            tempRefTemp5);
                    }

                    // tempRefTemp7 is the enthalpy flow of the injected vapour at the trial flow.
                    tempRefTemp7 = tempRefTemp6 * tempRefTemp;

                    // 经济器出口液体焓值
                    tempRefTemp8 = obj.Enthalpy(mediaName, "TP",
                            "SI", tempRefTemp4 + this.s15,
                            this.J3 / 10);

                    // tempRefTemp9 is the enthalpy flow of the subcooled liquid leaving with the
                    // suction flow.
                    tempRefTemp9 = tempRefTemp8 * tempCompRevs;

                    // When vapour out + liquid out falls short of liquid in, the trial saturation
                    // temperature is too low, so the lower bound moves up; otherwise the upper
                    // bound moves down.
                    if (tempRefTemp7 + tempRefTemp9 - tempRefTemp3 < 0)
                    {
                        tempRefTemp1 = tempRefTemp4;
                    }
                    else
                    {
                        tempRefTemp2 = tempRefTemp4;
                    }
                }

                // 补气密度
                if (this.S14==0)
                {
                    // Density of the injected vapour at the last trial temperature, saturated or
                    // superheated by S14.
                    tempRefTemp10 = 1 / obj.Volume(mediaName, "Tvap", 
                        "SI", tempRefTemp4);
                }
                else if (this.S14 > 0)
                {
                    tempRefTemp10 = 1 / obj.Volume(mediaName, "TP",
                        "SI", tempRefTemp4 + this.S14,
                        tempRefTemp5);
                }

                // 取得压力值
                tempRefTemp11 = krif * tempRefTemp10 *
                    tempRefTemp / sez / tempRefTemp12 / 10;

                // Port pressure is the built-in pressure plus the increment from the injected
                // flow, in refprop units.
                tempRefTemp13 = tempInnEnergy + tempRefTemp11;

                // Temperature of the liquid leaving the economiser, recovered from its enthalpy at
                // condensing pressure.
                tempRefTemp14 = obj.Temperature(mediaName, "PH",
                    "SI", this.J3 / 10, tempRefTemp8);

                // Saturation temperature at the port pressure; this becomes J8 after the search.
                tempRefTemp15 = obj.Temperature(mediaName, "Pvap",
                    "SI", tempRefTemp13);

                // The liquid leaving the economiser must sit S15 kelvin above the saturation
                // temperature at the resulting port pressure. If the approach is smaller than S15,
                // the trial injection flow is too large and becomes the new upper bound.
                if (tempRefTemp14 - tempRefTemp15 - this.S15 < 0)
                {
                    tempMax = tempRefTemp;
                }
                else
                {
                    tempMin = tempRefTemp;
                }
            }

            // 求算最终结果得到各参数値
            this.J9 = (tempEnthalpy - tempRefTemp8) * this.J6 /
                        (tempRefTemp6 - tempEnthalpy);

            // J8 and J32 are only written here, so getJ8 and getJ32 just make sure getJ9 has run.
            this.J8 = tempRefTemp15 - 273.15;

            // tempRefTemp13 is in the refprop pressure unit; multiplying by 10 gives the same
            // scale as J3 and J4.
            this.J32 = tempRefTemp13 * 10;

            // J8, J9 and J32 are all set before the flag, so the flags of getJ8 and getJ32 can be
            // set without further work.
            isJ9 = 1;
            return 1;
        }

        /**
        * 冷凝温度
        */
        public int getJ10()
        {
            if (this.isJ10 == 1)
            {
                return 1;
            }

            if (this.isJ3 == 0)
            {
                this.getJ3();
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(s13.ToString());

            // Bubble temperature at J3, the reference for subcooling; for a pure fluid it equals
            // the condensing temperature.
            this.J10 = obj.Temperature(mediaName, "Pliq",
                    "SI", this.J3 / 10) - 273.15;

            isJ10 = 1;
            return 1;
        }

        /**
        * 压比
        */
        public int getJ11()
        {
            if (this.isJ11 == 1)
            {
                return 1;
            }

            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ4 == 0)
            {
                this.getJ4();
            }

            // Example: J3 = 15 and J4 = 3 give a pressure ratio of 5; J4 = 0 makes it infinite.
            this.J11 = this.J3 / this.J4;

            isJ11 = 1;
            return 1;
        }

        /**
        * 冷凝热量
        */
        public int getJ12()
        {
            if (this.isJ12 == 1)
            {
                return 1;
            }

            if (this.isJ1 == 0)
            {
                this.getJ1();
            }
            if (this.isJ5 == 0)
            {
                this.getJ5();
            }
            if (this.isJ29 == 0)
            {
                this.getJ29();
            }

            // Condenser heat is capacity plus shaft power minus the heat removed by the oil cooler
            // J29; example 150 + 50 − 20 gives 180.
            this.J12 = this.J5 - this.J29 + this.J1;

            isJ12 = 1;
            return 1;
        }

        /**
        * 转速表示值
        */
        public int getJ13()
        {
            if (this.isJ13 == 1)
            {
                return 1;
            }

            // J13 and J14 are both straight copies of S2.
            this.J13 = this.s2;

            isJ13 = 1;
            return 1;
        }

        /**
        * 转速
        */
        public int getJ14()
        {
            if (this.isJ14 == 1)
            {
                return 1;
            }

            this.J14 = this.s2;

            isJ14 = 1;
            return 1;
        }

        /**
        * 能量调节百分比
        */
        public int getJ15()
        {
            if (this.isJ15 == 1)
            {
                return 1;
            }

            this.J15 = this.s3;

            isJ15 = 1;
            return 1;
        }

        /**
        * 固定值100
        */
        public int getJ16()
        {
            if (this.isJ16 == 1)
            {
                return 1;
            }

            if (this.isJ15 == 0)
            {
                this.getJ15();
            }

            // The result is a constant 100; J15 is fetched but not used in it.
            this.J16 = 100;

            isJ16 = 1;
            return 1;
        }

        /**
        * 吸气过热度与S9之和
        */
        public int getJ17()
        {
            if (this.isJ17 == 1)
            {
                return 1;
            }

            // Example: S8 = 5 and S9 = 3 give J17 = 8.
            this.J17 = this.s8 + this.s9;

            isJ17 = 1;
            return 1;
        }

        /**
        * 供油温度
        */
        public int getJ18()
        {
            if (this.isJ18 == 1)
            {
                return 1;
            }

            if (this.isJ2 == 0)
            {
                this.getJ2();
            }
            if (this.isJ28 == 0)
            {
                this.getJ28();
            }
            if (this.isJ29 == 0)
            {
                this.getJ29();
            }
            if (this.isJ30 == 0)
            {
                this.getJ30();
            }
            if (this.isJ31 == 0)
            {
                this.getJ31();
            }

            // Oil supply temperature is the capped discharge temperature minus a drop from the oil
            // heat; example J29 = 10 and J30·J31·J28 = 2·10^7 give a drop of 30. If J30 or J31 was
            // never set they are 0, and the result is NaN or infinite.
            this.J18 = this.J2-this.J29 * 6 *
                Math.Pow(10, 7) / (this.J30 * this.J31 * this.J28 * 1);

            isJ18 = 1;
            return 1;
        }

        /**
        * 液体管压力
        */
        public int getJ19()
        {
            if (this.isJ19 == 1)
            {
                return 1;
            }

            if (this.isJ3 == 0)
            {
                this.getJ3();
            }

            // 排气压力减去1.5bar
            this.J19 = this.J3 - 1.5;

            isJ19 = 1;
            return 1;
        }

        /**
        * 内容积比
        */
        public int getJ20()
        {
            if (this.isJ20 == 1)
            {
                return 1;
            }

            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ40 == 0)
            {
                this.getJ40();
            }

            // Example: J3 / J4 = 5 and J40 = 1.15 give 5^(0.8696) ≈ 4.05.
            this.J20 = Math.Pow(this.J3 / this.J4, 1 / this.J40);

            isJ20 = 1;
            return 1;
        }

        /**
        * 内容积比选择
        */
        public int getJ21()
        {
            if (this.isJ21 == 1)
            {
                return 1;
            }

            if (this.isJ20 == 0)
            {
                this.getJ20();
            }

            // The initial 5 is always replaced by one of the two choices below.
            this.J21 = 5;

            // Below 3.8 the ratio 3.2 is chosen, otherwise 4.4; the 4.05 example gives 4.4.
            if (this.J20 < 3.8)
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

        /**
        * 基本排量
        */
        public int getJ22()
        {
            if (this.isJ22 == 1)
            {
                return 1;
            }

            // 依赖关系预先处理
            if (this.isJ14 == 0)
            {
                this.getJ14();
            }
            if (this.isJ20 == 0)
            {
                this.getJ20();
            }

            string a = this.xmlReader.getProductAttribute(productType + "/Product", this.s1, "Vt");
            // Displacement scales linearly with speed from 2960; example Vt = 500 at S2 = 3550
            // gives 500 × 3550 / 2960 = 599.66.
            double vt = double.Parse(GlobalConst.checkDouble(a));

            // The float constants are widened to double. 1.00f and 2960.00f are exact, so the
            // ratio is unaffected.
            this.J22 = vt * (this.J14 * 1.00f / 2960.00f);

            isJ22 = 1;
            return 1;
        }

        /**
        * 排气温度
        */
        public int getJ23()
        {
            if (this.isJ23 == 1)
            {
                return 1;
            }

            if (this.isJ2 == 0)
            {
                this.getJ2();
            }

            // Copy of the capped discharge temperature J2.
            this.J23 = this.J2;

            isJ23 = 1;
            return 1;
        }

        /**
        * 压缩机吸气容积流量
        */
        public int getJ24()
        {
            if (this.isJ24 == 1)
            {
                return 1;
            }

            if (this.isJ22 == 0)
            {
                this.getJ22();
            }
            if (this.isJ38 == 0)
            {
                this.getJ38();
            }

            // Effective suction volume flow is displacement times the volumetric efficiency J38,
            // which already includes the load correction.
            this.J24 = this.J22 * this.J38;

            isJ24 = 1;
            return 1;
        }

        /**
        * 压缩机吸入气体重量
        */
        public int getJ25()
        {
            if (this.isJ25 == 1)
            {
                return 1;
            }

            if (this.isJ6 == 0)
            {
                this.getJ6();
            }

            // Copy of the suction mass flow J6.
            this.J25 = this.J6;

            isJ25 = 1;
            return 1;
        }

        /**
        * 转换液体Temperature差
        */
        public int getJ26()
        {
            if (this.isJ26 == 1)
            {
                return 1;
            }

            // 固定为0
            this.J26 = 0;

            isJ26 = 1;
            return 1;
        }

        /**
        * 转换吸气Temperature差
        */
        public int getJ27()
        {
            if (this.isJ27 == 1)
            {
                return 1;
            }

            // 固定为0
            this.J27 = 0;

            isJ27 = 1;
            return 1;
        }


        /**
        * 喷油量
        */
        public int getJ28()
        {
            if (this.isJ28 == 1)
            {
                return 1;
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // k is the model's oil injection coefficient from the configuration; refprop is
            // created here but not needed for this result.
            string a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "k");
            double k = double.Parse(GlobalConst.checkDouble(a));

            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ3 == 0)
            {
                this.getJ3();
            }

            // Example: k = 10 and J3 − J4 = 16 give 40; a negative difference makes Math.Sqrt
            // return NaN.
            this.J28 = k * Math.Sqrt(this.J3 - this.J4);

            isJ28 = 1;
            return 1;
        }

        /**
        * 油冷却热量
        */
        public int getJ29()
        {
            if (this.isJ29 == 1)
            {
                return 1;
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            if (this.isJ01 == 0)
            {
                this.getJ01();
            }
            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ6 == 0)
            {
                this.getJ6();
            }
            if (this.isJ9 == 0)
            {
                this.getJ9();
            }

            // J29h is the enthalpy at J01 and J29h2 at the cap, both at condensing pressure.
            double J29h = 0;
            double J29h2 = 0;
            // Same fixed cap as getJ2 for S17 'A'.
            double tempJ01 = 80;

            // 排气温度限值切换
            if (this.s17 == 'A')
            {
                // Heat is only removed when the calculated discharge temperature reaches the cap;
                // otherwise J29 is 0.
                if (this.J01 >= tempJ01)
                {
                    J29h = obj.Enthalpy(mediaName, "TP", 
                            "SI", this.J01 + 273.15,
                            this.J3 / 10);

                    J29h2 = obj.Enthalpy(mediaName, "TP",
                            "SI", tempJ01 + 273.15,
                            this.J3 / 10);

                    // Without an economiser only the suction flow passes through; otherwise
                    // suction plus injection flow; example enthalpy difference 20 with J6 = 9000
                    // gives 50.
                    if (this.S7 == 'N')
                    {
                        this.J29 = (J29h - J29h2) * this.J6 / 3600;
                    }
                    else
                    {
                        this.J29 = (J29h - J29h2) * (this.J6 + this.J9) / 3600;
                    }
                }
                else
                {
                    this.J29 = 0;
                }
            }
            else
            {
                // Same calculation against the entered cap S16 when S17 is not 'A'.
                if (this.J01 >= this.s16)
                {
                    J29h = obj.Enthalpy(mediaName, "TP",
                            "SI", this.J01 + 273.15,
                            this.J3 / 10);

                    J29h2 = obj.Enthalpy(mediaName, "TP",
                            "SI", this.s16 + 273.15,
                            this.J3 / 10);

                    if (this.S7 == 'N')
                    {
                        this.J29 = (J29h - J29h2) * this.J6 / 3600;
                    }
                    else
                    {
                        this.J29 = (J29h - J29h2) * (this.J6 + this.J9) / 3600;
                    }
                }
                else
                {
                    this.J29 = 0;
                }
            }

            isJ29 = 1;
            return 1;
        }

        /**
        * 润滑油物性值（外部设定）
        */
        public int getJ30()
        {
            if (this.isJ30 == 1)
            {
                return 1;
            }

            // Only marks J30 as ready; its value comes from outside and is not reset by
            // getAllOutIndexs.
            isJ30 = 1;
            return 1;
        }

        /**
        * 润滑油物性值（外部设定）
        */
        public int getJ31()
        {
            if (this.isJ31 == 1)
            {
                return 1;
            }

            // Same as getJ30: J31 must be set by the caller before the run.
            isJ31 = 1;
            return 1;
        }

        /**
        * 经济器压力（由getJ9计算）
        */
        public int getJ32()
        {
            if (this.isJ32 == 1)
            {
                return 1;
            }

            // J32 is written only inside getJ9, alongside J8 and J9.
            if (this.isJ9 == 0)
            {
                this.getJ9();
            }

            isJ32 = 1;
            return 1;
        }

        /**
        * 经济器饱和温度
        */
        public int getJ33()
        {
            if (this.isJ33 == 1)
            {
                return 1;
            }

            if (this.isJ8 == 0)
            {
                this.getJ8();
            }

            // Copy of the economiser saturation temperature J8.
            this.J33 = this.J8;

            isJ33 = 1;
            return 1;
        }

        /**
        * 经济器过热度
        */
        public int getJ34()
        {
            if (this.isJ34 == 1)
            {
                return 1;
            }

            this.J34 = this.s14;

            isJ34 = 1;
            return 1;
        }

        /**
        * 经济器液体温差
        */
        public int getJ35()
        {
            if (this.isJ35 == 1)
            {
                return 1;
            }

            this.J35 = this.s15;

            isJ35 = 1;
            return 1;
        }

        /**
        * 经济器注入数量
        */
        public int getJ36()
        {
            if (this.isJ36 == 1)
            {
                return 1;
            }

            if (this.isJ9 == 0)
            {
                this.getJ9();
            }

            // Copy of the injection flow J9.
            this.J36 = this.J9;

            isJ36 = 1;
            return 1;
        }

        /**
        * 经济器换热量
        */
        public int getJ37()
        {
            if (this.isJ37 == 1)
            {
                return 1;
            }

            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ8 == 0)
            {
                this.getJ8();
            }
            if (this.isJ32 == 0)
            {
                this.getJ32();
            }
            if (this.isJ9 == 0)
            {
                this.getJ9();
            }
            if (this.isJ10 == 0)
            {
                this.getJ10();
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // Condenser outlet enthalpy, saturated or subcooled by S6, as in getJ9.
            double tempEnthalpy = 0;

            // 冷凝器出口焓值
            if (this.s6 > 0)
            {
                tempEnthalpy = obj.Enthalpy(mediaName,
                    "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
            }
            else
            {
                tempEnthalpy = obj.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10);
            }

            // 补气焓值
            double tempEnthalpy2;

            // Any non-positive S14 is treated as saturated vapour here, unlike in getJ1 and getJ9.
            if (this.s14 > 0)
            {
                tempEnthalpy2 = obj.Enthalpy(mediaName,
                "TP", "SI", this.J8 + this.s14 + 273.15, this.J32 / 10);
            }
            else
            {
                tempEnthalpy2 = obj.Enthalpy(mediaName, 
                    "Tvap", "SI", this.J8 + 273.15);
            }

            // Heat taken up by the injected stream; with the 1875 example and hinj − hc = 160 this
            // gives 83.3.
            this.J37 = this.J9 * (tempEnthalpy2 - tempEnthalpy) / 3600;

            isJ37 = 1;
            return 1;
        }
        #endregion

        #region 修正因数计算 J38-J42
        /**
        * 容积效率的能量调节修正因数
        */
        public double getJ038()
        {
            // Load factor for volumetric efficiency; loads other than 25, 50 and 75 return 1.
            double rt = 1;

            // 能量调节百分比
            if (this.s3 == 25)
            {
                rt = 0.32;
            }
            else if (this.s3 == 50)
            {
                rt = 0.44;
            }
            else if (this.s3 == 75)
            {
                rt = 0.58;
            }

            return rt;
        }

        /**
        * 容积效率
        */
        public int getJ38()
        {
            if (this.isJ38 == 1)
            {
                return 1;
            }

            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ10 == 0)
            {
                this.getJ10();
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // 制冷量（多项式）
            double dt1 = 0;

            // SRCSW
            string a = xmlReader.getProductAttribute(productType + "/Product", this.s1, this.s13.ToString() + "_SPS_Q1");
            // Capacity from the model polynomial at (S10, S5); example capacity 180 over a
            // reference capacity of 200 gives J38 = 0.9, and 0.396 at 50 % load.
            dt1 = MathForSELNEZO.getSW5LQ1P1(a, this.s10, this.s5);

            // 理论排量
            a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "Vt");
            // The unscaled displacement Vt is used, so the reference capacity is at 2960, not at
            // S2.
            double dt2 = double.Parse(GlobalConst.checkDouble(a));

            // 吸气比容
            double ds1 = obj.Volume(mediaName, 
                "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);

            // 质量流量
            double ds2 = dt2 / ds1;

            // 进口出口焓计算处理
            double dh1 = obj.Enthalpy(mediaName, 
                "TP", "SI", this.s10 + 10 + 273.15, 
                this.J4 / 10);

            // Liquid at 5 K subcooling below J10, the reference condition; the suction side uses a
            // fixed 10 K superheat, not S8.
            double dh2 = obj.Enthalpy(mediaName, "TP",
                "SI", this.J10 - 5 + 273.15,
                this.J3 / 10);

            // 参考工况：吸气过热10K，过冷5K
            double dRess = ds2 / 3600 * (dh1 - dh2);

            // Dimensionless when the polynomial capacity is in kW, since dRess is kW as well.
            this.J38 = dt1 / dRess;
            
            // 按能量调节百分比修正
            this.J38 *= getJ038();

            // J38 is read by getJ24, getJ39 and through them by J6, J1 and most other outputs.
            isJ38 = 1;
            return 1;
        }

        /**
        * 等熵效率的能量调节修正因数
        */
        public double getJ039()
        {
            // Load factor for isentropic efficiency; loads other than 25, 50 and 75 return 1.
            double rt = 1;

            if (this.s3 == 25)
            {
                rt = 0.57;
            }
            else if (this.s3 == 50)
            {
                rt = 0.62;
            }
            else if (this.s3 == 75)
            {
                rt = 0.73;
            }

            return rt;
        }

        /**
        * 等熵效率
        */
        public int getJ39()
        {
            if (this.isJ39 == 1)
            {
                return 1;
            }

            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            if (this.isJ6 == 0)
            {
                this.getJ6();
            }
            if (this.isJ14 == 0)
            {
                this.getJ14();
            }
            if (this.isJ38 == 0)
            {
                this.getJ38();
            }

            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // 压缩机功率（多项式）
            double dt1 = 0;

            // SRC
            string a = xmlReader.getProductAttribute(productType + "/Product", 
                this.s1, this.s13.ToString() + "_SPS_P1");
            // Power from the model polynomial at (S10, S5), the divisor of the isentropic
            // efficiency.
            dt1 = MathForSELNEZO.getSW5LQ1P1(a, this.s10, this.s5);

            // 理论排量
            a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "Vt");
            // Same unscaled displacement as in getJ38.
            double dt2 = double.Parse(GlobalConst.checkDouble(a));

            // 吸气熵值
            double ds1 = obj.Entropy(mediaName, "TP",
                "SI", this.s10 + 10 + 273.15, this.J4 / 10);

            // 等熵压缩终了温度
            double dt3 = obj.Temperature(mediaName, "PS",
                "SI", this.J3 / 10, ds1);

            // 等熵压缩终了焓值
            double dh1 = obj.Enthalpy(mediaName, "TP",
                "SI", dt3,
                this.J3 / 10);

            // 吸气焓值
            double dh2 = obj.Enthalpy(mediaName, "TP",
                "SI", this.s10 + 10 + 273.15,
                this.J4 / 10);

            // 吸气比容
            double dv1 = obj.Volume(mediaName, "TP",
                "SI", this.S10 + 10 + 273.15,
                this.J4 / 10);

            // Reference mass flow from the unscaled displacement at the 10 K superheat suction
            // state.
            double ds2 = dt2 / dv1;

            // 实际质量流量
            double ds3 = ds2 * this.J38 / getJ038();

            // 等熵功率
            double dRess = (dh1 - dh2) * ds3 / 3600;

            // Example: isentropic power 150 over polynomial power 180 gives 0.833, then 0.517 at
            // 50 % load.
            this.J39 = dRess / dt1;
            // Dividing J38 by getJ038 above removes the load factor from the flow before this
            // factor is applied.
            this.J39 *= getJ039();

            isJ39 = 1;
            return 1;
        }

        /**
        * 等熵指数
        */
        public int getJ40()
        {
            if (this.isJ40 == 1)
            {
                return 1;
            }

            if (this.isJ3 == 0)
            {
                this.getJ3();
            }
            if (this.isJ4 == 0)
            {
                this.getJ4();
            }
            dorefprop.refprop obj;
            obj = new dorefprop.refprop();

            obj.mainDirectory = this.refpropMainDic;

            string mediaName = GlobalConst.getMediaName(this.s13.ToString());

            // 吸气的S
            double ss1 = 0;
            // A negative S8 matches neither branch and leaves the suction entropy at 0.
            if (this.S8 == 0)
            {
                ss1 = obj.Entropy(mediaName, "Tvap", 
                    "SI", this.s10 + 273.15);
            }
            else if (this.S8 > 0)
            {
                ss1 = obj.Entropy(mediaName, "TP", 
                    "SI", this.s10 + this.s8 + 273.15,
                    this.J4 / 10);
            }

            // 等熵压缩终了温度
            double tt1 = obj.Temperature(mediaName,
                "PS", "SI", this.J3 / 10,
                ss1);

            // From T2s / T1 = (P2 / P1)^((n − 1) / n); example T2s / T1 = 1.2 and ratio 5 give n =
            // 1 / (1 − 0.1823 / 1.6094) ≈ 1.128.
            this.J40 = 1 / (1 - Math.Log((tt1) / (this.s10 + this.s8 + 273.15)) / Math.Log(this.J3 / this.J4));

            isJ40 = 1;
            return 1;
        }

        /**
        * 吸气温度
        */
        public int getJ41()
        {
            if (this.isJ41 == 1)
            {
                return 1;
            }

            // Suction temperature is evaporating temperature plus superheat, using the restored
            // S10 since getJ41 runs before the restore.
            this.J41 = this.s8 + this.s10;

            isJ41 = 1;
            return 1;
        }

        /**
        * 运行电流
        */
        public int getJ42()
        {
            if (this.isJ42 == 1)
            {
                return 1;
            }

            if (this.isJ1 == 0)
            {
                this.getJ1();
            }
            if (this.isJ14 == 0)
            {
                this.getJ14();
            }

            double dt1 = 0;

            // SRCSW
            string a = xmlReader.getProductAttribute(productType + "/Product", this.s1, this.s13.ToString() + "_SPS_P1");
            // Attribute name built from the refrigerant and "_SPS_P1", as in getJ39.
            dt1 = MathForSELNEZO.getSW5LQ1P1(a, this.s10, this.s5);

            // 功率换算到2960转速
            dt1 = this.J1 * 2960 / this.J14;

            // getSPTJ41 turns the model's SC_J42 attribute and dt1 into a current; example J1 = 60
            // at J14 = 3552 gives dt1 = 50.
            a = xmlReader.getProductAttribute(productType + "/Product", this.s1, "SC_J42");
            this.J42 = MathForSELNEZO.getSPTJ41(a, dt1);

            // Reference voltage for scaling the current; 400 unless the model name contains 785,
            // 885 or 985.
            double unitVar = 400;

            // 785/885/985 models are rated at the chosen 380 or 400 V, otherwise at 380. All other
            // models use 400.
            if (this.S1.IndexOf("785") > -1 ||
                this.S1.IndexOf("885") > -1 ||
                this.S1.IndexOf("985") > -1)
            {
                if (this.S19 == 380 || this.S19 == 400)
                {
                    unitVar = this.S19;
                }
                else
                {
                    unitVar = 380;
                }
            }

            // Frequencies other than 50 and 60 leave the current unscaled.
            if (this.S18 == 50)
            {
                // Example at 50 Hz for a 785 model with S19 = 460: unitVar is 380, so the current
                // is multiplied by 380 / 460.
                J42 = J42 * unitVar / S19;
            }
            else if (this.S18 == 60)
            {
                // At 60 Hz the same ratio is further multiplied by 1.1499, the factor also used in
                // isLimited's nameplate limit.
                J42 = J42 * unitVar / S19 * 1.1499;
            }

            isJ42 = 1;
            return 1;
        }
        #endregion

        #region 输入项目引用
        /**
        * 输入值S4
        */
        public double getJ80()
        {
            // A second call in the same run returns 1 instead of the value; getAllOutIndexs
            // ignores the return value.
            if (isJ80 == 1)
            {
                return 1;
            }

            this.J80 = this.S4;

            isJ80 = 1;
            return this.J80;
        }

        /**
        * 冷凝温度
        */
        public double getJ81()
        {
            if (isJ81 == 1)
            {
                return 1;
            }

            // Reads S5 after the restore, so this is the entered condensing temperature.
            this.J81 = this.S5;

            isJ81 = 1;
            return this.J81;
        }

        /**
        * 过冷度
        */
        public double getJ82()
        {
            if (isJ82 == 1)
            {
                return 1;
            }

            this.J82 = this.S6;

            isJ82 = 1;
            return this.J82;
        }

        /**
        * 吸气过热度
        */
        public double getJ83()
        {
            if (isJ83 == 1)
            {
                return 1;
            }

            this.J83 = this.S8;

            isJ83 = 1;
            return this.J83;
        }

        /**
        * 输入值S9
        */
        public double getJ84()
        {
            if (isJ84 == 1)
            {
                return 1;
            }

            this.J84 = this.S9;

            isJ84 = 1;
            return this.J84;
        }

        /**
        * 蒸发温度
        */
        public double getJ85()
        {
            if (isJ85 == 1)
            {
                return 1;
            }

            // Reads S10 after the restore, so this is the entered evaporating temperature.
            this.J85 = this.S10;

            isJ85 = 1;
            return this.J85;
        }

        /**
        * 水压损
        */
        public double getJ86()
        {
            if (isJ86 == 1)
            {
                return 1;
            }

            this.J86 = this.S11;

            isJ86 = 1;
            return this.J86;
        }

        /**
        * 经济器过热度
        */
        public int getJ87()
        {
            if (isJ87 == 1)
            {
                return 1;
            }

            // getJ87 and getJ88 return 1 in both cases, unlike the double-returning echo getters
            // above.
            this.J87 = this.s14;

            isJ87 = 1;
            return 1;
        }

        /**
        * 经济器液体温差
        */
        public int getJ88()
        {
            if (isJ88 == 1)
            {
                return 1;
            }

            this.J88 = this.s15;

            isJ88 = 1;
            return 1;
        }

        #endregion
    }
}
