/*
 * Calculates one screw-compressor selection. The caller sets the inputs S1–S20, with model,
 * refrigerant, temperatures, flags, frequency and voltage, and then calls getAllOutIndexs. That
 * method fills the outputs J1…J88 by calling getJ methods. Each getJ method first calls the
 * getters it depends on, computes its value once per run and marks it done in an isJ flag.
 * Refrigerant properties come from refprop, using the folder passed to getAllOutIndexs. Product
 * constants and fitted-curve strings come from the XML loaded by the filePath constructor. After
 * the chain, isLimited checks the envelope and other limits, writes messages in six languages and
 * may clear the results. Unit conversion and rounding run last.
 */
using System;
using dorefprop;
using SyneMex.Common;

namespace SyneMex.Models
{
	/// <summary>
	/// All inputs, outputs and intermediate results live in instance fields. One instance therefore
	/// holds the state of a single run, and getAllOutIndexs overwrites it on the next call.
	/// </summary>
	public class SW3Lcrew_Model
	{
		#region 选型参数
		private static string productType = "SW3Lcrew";
		/// <summary>
		/// Absolute XML path. Only isLimited uses it, to read the TechnicalData attributes for the
		/// current-limit check.
		/// </summary>
		private string strProduct = "/root/Products/" + productType;
		private xmlFileReader xmlReader;
		/// <summary>
		/// Decimal places for most outputs in the final rounding. iRound2 gives two places to
		/// pressures, a few ratios and the echoed inputs.
		/// </summary>
		private int iRound = 1;
		private int iRound2 = 2;
		/// <summary>
		/// A value of 1 passes the listed outputs through GlobalConst.translateUnitOption after the
		/// limit check. Any other value leaves them in calculation units.
		/// </summary>
		public int iUnitOption = 0; //unit: 0-europe
		public int kError = 0; //0-正常；1-超限
		/// <summary>
		/// Folder assigned to every refprop instance through mainDirectory. It is set from the
		/// getAllOutIndexs argument, so the getters rely on that call having set it.
		/// </summary>
		private string refpropMainDic;
		/// <summary>
		/// Messages built by isLimited, one string per language. isLimited clears all six at the
		/// start of every check and ends each message with a newline.
		/// </summary>
		public string strTipsChinese;
		public string strTipsEnglish;
		public string strTipsArabic;
		public string strTipsKorean;
		public string strTipsItaly;
		public string strTipsRussia;

		/// <summary>
		/// s5 and s10 are temperatures in °C, and 273.15 is added before each property call. With
		/// s20 == 1, getS5Show and getS10Show replace s5 and s10 for the calculation.
		/// </summary>
		private string s1; //系列型号
		private int s2; //电机规格
		private int s3; //滑阀比
		private double s4; //吸气背压S4
		private double s5; //冷凝温度S5
		private double s6; //过度制冷度S6
		private char s7; //经济器环节：Y/N
		private double s8; //补气温度S8
		private double s9; //冷却温度S9
		private double s10; //蒸发温度S10
		private double s11; //回气温度S11
		private double s12; //吸气压力损失S12
		private string s13; //制冷剂S13
		private double s14; //蒸发器过热度S14
		private double s15; //回气过热度S15
		private double s16; //排气温度限制S16
		/// <summary>
		/// 'A' makes getJ2 and getJ29 limit discharge at a fixed 80. Any other value uses s16 as
		/// the limit.
		/// </summary>
		private char s17; //喷液时补气排气电动阀开度S17
		/// <summary>
		/// s18 and s19 rescale the current in getJ42 and the maximum current in isLimited.
		/// </summary>
		private int s18; //频率: 50Hz/60Hz
		private int s19; //电压: 220V/380V/400V/460V
		private int s20; //用户三工况单位（0-tr，1-℃）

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
		#endregion

		#region 输出参数
		/// <summary>
		/// J3, J4, J19 and J32 hold ten times the refprop pressure value, and every property call
		/// divides them by 10 again. Powers divide flow by 3600, so J6 and J9 are used as hourly
		/// flows.
		/// </summary>
		public double J1 { get; set; } //制冷量J1
		public double J01 { get; set; } //排气温度J01
		public double J2 { get; set; } //排气温度J2
		public double J3 { get; set; } //冷凝压力J3
		public double J4 { get; set; } //蒸发压力J4
		public double J5 { get; set; } //补气量J5
		public double J6 { get; set; } //输气系数J6
		public double J7 { get; set; } //补气率J7
		public double J8 { get; set; } //补气气体温度J8
		public double J9 { get; set; } //补气量J9
		public double J10 { get; set; } //冷凝温度J10
		public double J11 { get; set; } //压力比J11
		public double J12 { get; set; } //回气量J12
		public int J13 { get; set; } //低温帽规格J13
		public int J14 { get; set; } //排气口内径J14
		public int J15 { get; set; } //电机规格J15
		public double J16 { get; set; } //MOP 运行极限J16
		public double J17 { get; set; } //运行比J17
		public double J18 { get; set; } //供油温度J18
		public double J19 { get; set; } //吸气压力为MSP时冷凝温度J19
		public double J20 { get; set; } //压比J20
		public double J21 { get; set; } //产品标准适用范围J21
		public double J22 { get; set; } //理论输气量J22
		public double J23 { get; set; } //单段排气温度J23
		public double J24 { get; set; } //实际输气量J24
		public double J25 { get; set; } //每转排量J25
		public double J26 { get; set; } //润滑油流量J26
		public double J27 { get; set; } //工作压力J27
		public double J28 { get; set; } //mf=k*sqrt(P3-P4)J28
		public double J29 { get; set; } //补气喷液冷却热交换量J29
		/// <summary>
		/// No getter computes J30 or J31. Their values come from the caller, appear in the console
		/// record and divide into J18.
		/// </summary>
		public double J30 { get; set; } //J30
		public double J31 { get; set; } //J31
		public double J32 { get; set; } //J32
		public double J33 { get; set; } //J33
		public double J34 { get; set; } //高阀门工作在BS的比率J34
		public double J35 { get; set; } //低阀门工作在BS的比率J35
		public double J36 { get; set; } //J36
		public double J37 { get; set; } //耗电功率J37
		public double J38 { get; set; } //制冷循环能效比COPR（冷量/轴功率）J38
		public double J39 { get; set; } //制冷循环能效比COPh（冷凝器热量/功率输入）J39
		public double J40 { get; set; } //多变指数J40
		public double J41 { get; set; } //蒸发器总过热度J41
		public double J42 { get; set; } //运行电流J42
		public double J80 { get; set; } //吸气压力J80
		public double J81 { get; set; } //冷凝温度J81
		public double J82 { get; set; } //过度制冷度J82
		public double J83 { get; set; } //补气温度J83
		public double J84 { get; set; } //冷却温度J84
		public double J85 { get; set; } //蒸发温度J85
		public double J86 { get; set; } //回气温度J86
		public double J87 { get; set; } //蒸发器过热度J87
		public double J88 { get; set; } //回气过热度J88
		public double J1iso { get; set; } //等熵制冷功率J1iso
		public double Jetae { get; set; } //绝热效率ηis J3/J4
		public double t2c { get; set; } //冷凝器出口温度t2c
		public double Jetav { get; set; } //容积效率ηv
		public double Jk { get; set; } //压缩机性能系数k
		public double J22_rated { get; set; } //名义状态点理论输气量J22
		#endregion

		#region param check logical flag
		/// <summary>
		/// Each flag becomes 1 once its getter has produced a value in the current run. Getters
		/// return early when their own flag is set and call a prerequisite only when its flag is 0,
		/// so every value is computed once, in dependency order.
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
		/// Leaves xmlReader null. Every path that reads product data needs the filePath
		/// constructor.
		/// </summary>
		public SW3Lcrew_Model() { }

		/// <summary>
		/// Loads the product XML once, and this reader serves all later lookups. Any load failure
		/// is passed on to the caller.
		/// </summary>
		public SW3Lcrew_Model(string filePath)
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
		/// Resets state, converts S5 and S10 when s20 == 1, runs the getters, restores the inputs,
		/// checks limits, then converts units and rounds. It returns 1 in every case. Problems show
		/// up as kError == 1, in the message strings, or as an exception from a property or XML
		/// call.
		/// </summary>
		public int getAllOutIndexs(string refpropMD)
		{
			refpropMainDic = refpropMD;
			// Every flag returns to 0, so a reused instance recomputes all values from the current
			// inputs. Without this, each getter would return the previous run's value.
			kError = 0;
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

			double old_s5, old_s10;
			// Keeps the entered S5 and S10 so they can be restored after the chain, because
			// getS5Show and getS10Show overwrite them.
			old_s5 = S5; old_s10 = s10;
			string pro = "SW3L";
			if (productType == "SRCGScrew") pro = "SRC-G";
			// Builds a JSON-style record of the inputs and the current J30 and J31. The record is
			// only written to the console.
			string str = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"YOUR_AUTH_USER;YOUR_AUTH_SECRET\","+
			             "\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\","+
			             "\"s1\":\"" + s1 + "\"," +
			             "\"s2\":\"" + s2 + "\"," +
			             "\"s3\":\"" + s3 + "\"," +
			             "\"s4\":\"" + s4 + "\"," +
			             "\"s5\":\"" + s5 + "\"," +
			             "\"s6\":\"" + s6 + "\"," +
			             "\"s7\":\"" + s7 + "\"," +
			             "\"s8\":\"" + s8 + "\"," +
			             "\"s9\":\"" + s9 + "\"," +
			             "\"s10\":\"" + s10 + "\"," +
			             "\"s11\":\"" + s11 + "\"," +
			             "\"s12\":\"" + s12 + "\"," +
			             "\"s13\":\"" + s13 + "\"," +
			             "\"s14\":\"" + s14 + "\"," +
			             "\"s15\":\"" + s15 + "\"," +
			             "\"s16\":\"" + s16 + "\"," +
			             "\"s17\":\"" + s17 + "\"," +
			             "\"s18\":\"" + s18 + "\"," +
			             "\"s19\":\"" + s19 + "\"," +
			             "\"s20\":\"" + s20 + "\"," +
			             "\"j30\":\"" + J30 + "\"," +
				         "\"j31\":\"" + J31 + "\"," +
				         "\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\"," +
				         "\"producttype\":\"" +productType+ "\",\"SELETEDSERIALCODE\":\"" + pro +"\"}";
			Console.WriteLine(str);
			// S5 must be replaced before getS10Show runs, because getS10Show caches J3 and J10
			// from whatever S5 holds at that moment.
			S5 = getS5Show();
			S10 = getS10Show();
			// Most later calls return at once. getJ1 alone pulls in J3, J4, J6, J9, J10, J22, J24,
			// J38, J39 and J40 through its prerequisites.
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
			// getJ1 has already filled J8, J9 and J32 in both cycles. J33–J37 are computed only
			// when s7 is 'Y'; otherwise they keep whatever they held before.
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
			// Restores the entered values after every thermodynamic output is cached. J81, J85 and
			// the envelope test in isLimited therefore see the user's S5 and S10, not the
			// converted ones.
			S5 = old_s5; S10 = old_s10;
			getJ80();
			getJ81();
			getJ82();
			getJ83();
			getJ84();
			getJ85();
			getJ86();
			getJ87();
			getJ88();
			// Runs before unit conversion and rounding, so its thresholds compare full-precision
			// values in calculation units.
			isLimited();
			// The code string passed to translateUnitOption selects the conversion for each
			// quantity. Outputs not listed here, such as J1, J7 and J11, keep their calculation
			// units.
			if (iUnitOption == 1) {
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
			// Most outputs keep one decimal. Pressures and a few others (J7, J8, J33, J36,
			// J40–J42, J80–J88) keep two.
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
			// J38 and J39 are fractions during the calculation and become percentages here. For
			// example, 0.734 becomes 73.4.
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
			t2c = Math.Round(t2c,iRound2);
			Jetav = Math.Round(Jetav, iRound2);
			Jetae = Math.Round(Jetae, iRound2);
			return 1;
		}

		/// <summary>
		/// Only the envelope check and the discharge check set iShow. The pressure-difference,
		/// oil-temperature and current checks add text only while iShow is still 0. When iShow is
		/// 1, the main outputs are zeroed and kError is set. getAllOutIndexs clears kError before
		/// each run.
		/// </summary>
		public void isLimited()
		{
			// Only the hard limits set iShow. Once it is 1, later soft warnings are skipped, so a
			// failed selection shows only hard-limit messages.
			int iShow = 0;
			strTipsChinese = "";
			strTipsEnglish = "";
			strTipsArabic = "";
			strTipsKorean = "";
			strTipsItaly = "";
			strTipsRussia = "";

			// Envelope polygon for this product, refrigerant and model. When none is found, the
			// envelope test is skipped.
			var pointArray = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
			if (pointArray != null)
			{
				var ph = new PolygonHelper(pointArray);
				// The point is (evaporating, condensing) temperature, using the entered S10 and
				// S5.
				bool insideFlag = ph.insidePolygon(new Vector(s10, s5));
				if (!insideFlag)
				{
					iShow = 1;
					strTipsEnglish += "Excessive application range;\n";
					strTipsChinese += "应用范围超出限制;\n";
					strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
					strTipsKorean += "응용범위 초과;\n";
					strTipsItaly += "Limite ambito applicazione superato;\n";
					strTipsRussia += "Диапазон применения превышает предел;\n";
				}
			}

			// getJ2 has already capped J2 at 80 or at s16. This test can therefore fire only when
			// s17 is not 'A' and both J01 and s16 exceed 100.
			if (J2 > 100)
			{
				iShow = 1;
				strTipsEnglish += "Excessive discharge temperature.\n";
				strTipsChinese += "排气温度超限;\n";
				strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
				strTipsKorean += "배기온도 초과;\n";
				strTipsItaly += "Limite temperatura scarico superato;\n";
				strTipsRussia += "температура нагнетания выше предела; \n";
			}
			// J3 and J4 are compared with 5 in the scaled units in which they are stored.
			if (Math.Abs(J3 - J4) < 5)
			{
				if (iShow == 0)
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
				if (iShow == 0)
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
				// Any exception in this block, including a missing node, is swallowed and the
				// current test is skipped.
				var dic = xmlReader.getnodeAttrList(strProduct + "/Product", S1, "TechnicalData", "Chinese");
				string oristr = ""; double datatmp = 0;
				foreach (var item in dic)
				{
					if (item.Value != "")
					{
						oristr = item.Value;
						// For this product type, the maximum current is in the first non-empty
						// attribute whose key contains argum6.
						if ((item.Key.IndexOf("argum6") > -1 && productType != "SS5Crew") || (item.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
						{
							// The value must have a second ';'-separated field with a '[' after
							// the number. A value with fewer fields or no '[' throws, and one of
							// the catch blocks skips the test.
							string[] tmpArray = oristr.Split(';');
							string tmpstr = tmpArray[1];
							try
							{
								// The text before '[' goes through GlobalConst.translateToEurope
								// and is parsed as the rated current.
								tmpstr = tmpstr.Substring(0, tmpstr.IndexOf("["));
								tmpstr = GlobalConst.translateToEurope(tmpstr);
								datatmp = double.Parse(tmpstr);

								var maxcurrent = datatmp;
								//工作电压为400V时
								var workVoltage = 400.0;
								// For the 25000/30000/35000 names, the rating is used unchanged at
								// 50 Hz with 380 or 400 V. Otherwise it is scaled from 380 V, with
								// the 1.1499 factor at 60 Hz.
								if (S1.IndexOf("30000") > -1 || S1.IndexOf("35000") > -1 || S1.IndexOf("25000") > -1)
								{
									workVoltage = 380.0;
									if (S18 == 50)
									{
										if (S19 == 380 || S19 == 400) maxcurrent = datatmp;
										else maxcurrent = Math.Round(datatmp * workVoltage / S19, 0);
									}
									else
									{
										maxcurrent = Math.Round((datatmp * workVoltage / (S19)) * 1.1499, 0);
									}

								}
								else
								{
									// For other models the rating is scaled from 400 V. For
									// example, rating 200 with S19 = 460 and S18 = 60 gives 200 ×
									// 400 / 460 × 1.1499 ≈ 199.98, which rounds to 200.
									if (S18 == 50)
									{
										maxcurrent = Math.Round(datatmp * 400 / (S19), 0);
									}
									else
									{
										maxcurrent = Math.Round((datatmp * 400 / (S19)) * 1.1499, 0);
									}
								}

								// J42 is compared unrounded. This test only adds text and never
								// sets iShow.
								if (J42 > maxcurrent)
								{
									if (iShow == 0)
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

							// Only the first matching attribute is used, whether or not it parsed.
							break;
						}
					}
				}
			}
			catch (Exception)
			{
			}

			if (iShow == 1)
			{
				// J10 is set to 76 instead of 0. Outputs not listed, such as J17, J18, J30, J31,
				// J34, J35, J41 and J80–J88, keep their computed values.
				kError = 1; J01 = 0; J1 = 0; J2 = 0; J3 = 0; J4 = 0; J5 = 0; J6 = 0; J7 = 0; J8 = 0; J9 = 0; J10 = 76; J11 = 0; J12 = 0; J16 = 0;
				J19 = 0; J20 = 0; J21 = 0; J22 = 0; J23 = 0; J24 = 0; J25 = 0; J26 = 0; J27 = 0; J28 = 0; J29 = 0;
				J32 = 0; J33 = 0; J36 = 0; J37 = 0; J38 = 0; J39 = 0; J40 = 0; J42 = 0;
			}
		}


		/// <summary>
		/// With s20 == 1, s5 becomes the vapour-side saturation temperature at the mean of the
		/// "Tvap" and "Tliq" pressures at s5. When those two pressures coincide, the result is
		/// about s5 again. Any other s20 returns s5 unchanged.
		/// </summary>
		private double getS5Show()
		{
			double r = s5;
			if (s20 == 1)
			{
				refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
				string ref_media = GlobalConst.getMediaName(s13);
				double pl = MyRef.Pressure(ref_media, "Tvap", "SI", (s5 + 273.15)); //Saturation
				double pv = MyRef.Pressure(ref_media, "Tliq", "SI", (s5 + 273.15)); //Saturation
				double pm = (pl + pv) / 2;
				r = MyRef.Temperature(ref_media, "Pvap", "SI", pm) - 273.15;
			}
			return r;
		}

		private double getS10Show()
		{
			// J3 and J10 are computed and cached here even when s20 is not 1, using the S5 that
			// getAllOutIndexs has just set.
			if (isJ3 == 0) getJ3(); if (isJ10 == 0) getJ10();
			double r = s10;
			if (s20 == 1)
			{
				refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
				string ref_media = GlobalConst.getMediaName(s13);
				double pl = MyRef.Pressure(ref_media, "Tvap", "SI", (s10 + 273.15)); //Saturation
				double pv = MyRef.Pressure(ref_media, "Tliq", "SI", (s10 + 273.15)); //Saturation
				double hl = MyRef.Enthalpy(ref_media, "Tvap", "SI", (s10 + 273.15));
				double hv = MyRef.Enthalpy(ref_media, "Tliq", "SI", (s10 + 273.15));
				double hm = 0;
				if (s6 == 0) hm = MyRef.Enthalpy(ref_media, "Pliq", "SI", J3 / 10); //Liquid
				else if (s6 > 0) hm = MyRef.Enthalpy(ref_media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
				// hp holds a pressure between pl and the midpoint of pl and pv, set by where hm
				// lies between hl and hv. hm == hl gives pl, and hm == hv gives (pl + pv) / 2. hm
				// is the condenser-outlet liquid enthalpy, saturated when s6 == 0 or subcooled by
				// s6.
				double hp = (hl - hm) / (hl - hv) * (pv - pl) / 2 + pl;
				r = MyRef.Temperature(ref_media, "Pvap", "SI", hp) - 273.15;
			}
			return r;
		}
		/// <summary>
		/// Shaft power. getJ8, getJ9 and getJ32 are called for both cycles, so the getJ9 bisection
		/// runs even without an economizer.
		/// </summary>
		public int getJ1()
		{
			
			if (isJ1 == 1) return 1;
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
			string tmp = "";
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double hs = 0, ss = 0, tp = 0, hp = 0, hm = 0, hmr = 0, h9 = 0, hmix = 0, smix = 0, hps = 0, hpr = 0;
			tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9"); //压缩机内容积比
			double vi9 = double.Parse(GlobalConst.checkDouble(tmp));
			// Suction is superheated by s8 when s8 > 0, otherwise it is saturated vapour at s10.
			// The isentropic rise to J3, times the hourly flow J6, is divided by the efficiency
			// J39 and by 3600.
			if (s7 == 'N')
			{
				//绝热等熵过程
				if (s8 > 0)//有补气
				{
					hs = MyRef.Enthalpy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
					ss = MyRef.Entropy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
					tp = MyRef.Temperature(ref_media, "PS", "SI", (J3 / 10), ss);
					hp = MyRef.Enthalpy(ref_media, "TP", "SI", tp, J3 / 10);
				}
				else//没开补气
				{
					hs = MyRef.Enthalpy(ref_media, "Tvap", "SI", (s10 + 273.15));
					ss = MyRef.Entropy(ref_media, "Tvap", "SI", (s10 + 273.15));
					tp = MyRef.Temperature(ref_media, "PS", "SI", (J3 / 10), ss);
					hp = MyRef.Enthalpy(ref_media, "TP", "SI", tp, J3 / 10);
				}
				J1 = (hp - hs) * J6 / J39 / 3600.0;
			}
			else//S7=='Y'
			{
				// Two-stage path. The suction flow J6 is compressed to the intermediate pressure
				// J32 with efficiency J39. The injected vapour J9 at J8 (plus s14 superheat) is
				// then mixed in.
				if (s8 > 0)//有补气
				{
					hs = MyRef.Enthalpy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
					ss = MyRef.Entropy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
				}
				else//没开补气
				{
					hs = MyRef.Enthalpy(ref_media, "Tvap", "SI", (s10 + 273.15));
					ss = MyRef.Entropy(ref_media, "Tvap", "SI", (s10 + 273.15));
				}
				hm = MyRef.Enthalpy(ref_media, "PS", "SI", J32 / 10, ss);
				hmr = (hm - hs) / J39 + hs;
				if (s14 == 0)
					h9 = MyRef.Enthalpy(ref_media, "Tvap", "SI", J8 + 273.15);
				else if (s14 > 0)
					h9 = MyRef.Enthalpy(ref_media, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
				// The mixed state is found by weighting enthalpy with the flows. The second stage
				// compresses J6 + J9 from that state to J3, and the two stage powers are added.
				hmix = (h9 * J9 + hm * J6) / (J9 + J6);
				smix = MyRef.Entropy(ref_media, "PH", "SI", J32 / 10, hmix);
				hps = MyRef.Enthalpy(ref_media, "PS", "SI", J3 / 10, smix);
				hpr = (hps - hmix) / J39 + hmix;
				J1 = (hmr - hs) * J6 / 3600 + (hpr - hmix) * (J6 + J9) / 3600;
			}
			isJ1 = 1;
			return 1;
		}
		/// <summary>
		/// Discharge temperature before any limiting.
		/// </summary>
		public int getJ01()
		{
			if (isJ01 == 1) return 1;
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			#region 计算排气温度J01
			if (s7 == 'N')
			{
				//单级无经济器循环
				if (isJ3 == 0) getJ3();
				if (isJ4 == 0) getJ4();
				if (isJ39 == 0) getJ39();
				double hs = 0, ss = 0;
				if (s8 > 0)
				{
					//有补气
					hs = MyRef.Enthalpy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
					ss = MyRef.Entropy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
				}
				else
				{
					//没补气
					hs = MyRef.Enthalpy(ref_media, "Tvap", "SI", (s10 + 273.15));
					ss = MyRef.Entropy(ref_media, "Tvap", "SI", (s10 + 273.15));
				}
				double hps = 0;
				hps = MyRef.Enthalpy(ref_media, "PS", "SI", J3 / 10, ss);
				// The actual discharge enthalpy is the suction enthalpy plus the isentropic rise
				// divided by J39. Its temperature is then read at J3.
				double hp = (hps - hs) / J39 + hs;
				J01 = MyRef.Temperature(ref_media, "PH", "SI", J3 / 10, hp) - 273.15;
				isJ01 = 1;
				return 1;
			}
			else
			{
				//单级有经济器循环
				if (isJ1 == 0) getJ1(); if (isJ3 == 0) getJ3(); if (isJ5 == 0) getJ5();
				if (isJ6 == 0) getJ6(); if (isJ9 == 0) getJ9(); if (isJ10 == 0) getJ10();
				double J01_a = 0;
				if (s6 == 0) J01_a = MyRef.Enthalpy(ref_media, "Pliq", "SI", J3 / 10);
				else if (S6 > 0) J01_a = MyRef.Enthalpy(ref_media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
				// Energy balance: J1 plus J5 per hour, spread over the total flow J6 + J9 and
				// added to the condenser-outlet liquid enthalpy J01_a, gives the discharge
				// enthalpy.
				double h01 = (J1 + J5) * 3600 / (J6 + J9) + J01_a;
				J01 = MyRef.Temperature(ref_media, "PH", "SI", J3 / 10, h01) - 273.15;
				isJ01 = 1;
				return 1;
			}
			#endregion
		}
		/// <summary>
		/// J01 capped at the limit. For example, J01 = 95 gives 80 when s17 is 'A', or gives s16 =
		/// 90 otherwise. Below the limit, J01 passes through unchanged.
		/// </summary>
		public int getJ2()
		{
			if (isJ2 == 1) return 1;
			if (isJ01 == 0) getJ01();
			J2 = J01;
			double limtemp = 80;
			if (s17 == 'A')
			{
				if (J01 >= limtemp) J2 = limtemp;
				else J2 = J01;
			}
			else
			{
				if (J01 >= s16) J2 = s16;
				else J2 = J01;
			}
			isJ2 = 1;
			return 1;
		}
		/// <summary>
		/// Vapour-side saturation pressure at s5, multiplied by 10. Every user divides it by 10
		/// before giving it back to refprop.
		/// </summary>
		public int getJ3()
		{
			if (isJ3 == 1) return 1;
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			J3 = MyRef.Pressure(ref_media, "Tvap", "SI", (s5 + 273.15)) * 10;
			isJ3 = 1;
			return 1;
		}
		/// <summary>
		/// Same as J3, but at the evaporating temperature s10.
		/// </summary>
		public int getJ4()
		{
			if (isJ4 == 1) return 1;
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			J4 = MyRef.Pressure(ref_media, "Tvap", "SI", (s10 + 273.15)) * 10;
			isJ4 = 1;
			return 1;
		}
		/// <summary>
		/// ha is the suction enthalpy and hl the enthalpy of the liquid entering. Their difference,
		/// times the hourly flow J6 over 3600, gives J5.
		/// </summary>
		public int getJ5()
		{
			if (isJ5 == 1) return 1;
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
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double ha = 0;
			if (s8 > 0)
				ha = MyRef.Enthalpy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
			else
				ha = MyRef.Enthalpy(ref_media, "Tvap", "SI", (s10 + 273.15));
			double hl = 0;
			if (s6 > 0)
				hl = MyRef.Enthalpy(ref_media, "TP", "SI", (J10 - s6 + 273.15), (J3 / 10));
			else
				hl = MyRef.Enthalpy(ref_media, "Pliq", "SI", (J3 / 10));
			// With an economizer, hl becomes the subcooled main liquid at J8 + s15 on the J3 side,
			// using the J8 that getJ9 produced.
			if (s7 == 'Y')
				hl = MyRef.Enthalpy(ref_media, "TP", "SI", (J8 + s15 + 273.15), (J3 / 10));
			J5 = (ha - hl) * J6 / 3600;
			isJ5 = 1;
			return 1;
		}
		/// <summary>
		/// Suction mass flow: the actual displacement J24 divided by the specific volume at
		/// suction. Suction is superheated by s8 when s8 &gt; 0, otherwise it is saturated vapour.
		/// </summary>
		public int getJ6()
		{
			if (isJ6 == 1) return 1;
			if (isJ4 == 0)
				getJ4();
			if (isJ24 == 0)
				getJ24();
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double temp = 0;
			if (s8 > 0)
				temp = MyRef.Volume(ref_media, "TP", "SI", (s10 + s8 + 273.15), (J4 / 10));
			else
				temp = MyRef.Volume(ref_media, "Tvap", "SI", (s10 + 273.15));
			J6 = J24 / temp;
			isJ6 = 1;
			return 1;
		}
		public int getJ7()
		{
			if (isJ7 == 1) return 1;
			if (isJ5 == 0) getJ5();
			if (isJ1 == 0) getJ1();
			// J5 divided by J1, both from cached values.
			J7 = J5 / J1;
			isJ7 = 1;
			return 1;
		}
		/// <summary>
		/// J8 has no formula of its own. getJ9 writes it, so this getter only makes sure getJ9 has
		/// run.
		/// </summary>
		public int getJ8()
		{
			if (isJ8 == 1) return 1;
			if (isJ9 == 0)
				getJ9();
			isJ8 = 1;
			return 1;
		}
		public int getJ9()
		{
			if (isJ9 == 1) return 1;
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
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double hl = 0;
			if (s6 > 0)
				hl = MyRef.Enthalpy(ref_media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
			else
				hl = MyRef.Enthalpy(ref_media, "Pliq", "SI", J3 / 10);
			string tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
			double vi9 = double.Parse(GlobalConst.checkDouble(tmp));
			// Starting pressure for the injection port: suction pressure times vi9 (Math.Pow with
			// exponent 1 leaves vi9 as it is).
			double pInit = J4 / 10 * Math.Pow(vi9, 1);
			tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
			double krf = double.Parse(GlobalConst.checkDouble(tmp));
			tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
			double sez = double.Parse(GlobalConst.checkDouble(tmp));
			// gLow and gHigh bracket the injected flow between 0 and J6.
			double gLow = 0, gHigh = J6, gMid = 0, tLow = 0, tHigh = 0, hTotal = 0, tMid = 0, pMid = 0, hv = 0, hvFlow = 0, ha = 0, haFlow = 0;
			double rhoMid = 0, dp = 0, rhoInit = 0, pm = 0, tDis = 0, tm = 0;
			rhoInit = 1 / MyRef.Volume(ref_media, "Pvap", "SI", pInit);
			// Outer bisection on the injected flow gMid, stopping at a bracket of 0.5. J6 = 1000
			// needs 11 halvings. If J6 is 0.5 or less, the loop never runs and tm, pm, hv and ha
			// keep their zero starting values.
			while (Math.Abs(gLow - gHigh) > 0.5)
			{
				gMid = (gLow + gHigh) / 2;
				tLow = s10 + 273.15;
				tHigh = s5 + 273.15;
				// Inner bisection on the intermediate saturation temperature, between s10 and s5
				// in K, down to 0.1 K. With s10 = −10 and s5 = 40, the 50 K range needs 9
				// halvings.
				while (Math.Abs(tLow - tHigh) > 0.1)
				{
					hTotal = hl * (gMid + J6);
					tMid = (tLow + tHigh) / 2;
					pMid = MyRef.Pressure(ref_media, "Tvap", "SI", tMid);
					if (s14 == 0)
						hv = MyRef.Enthalpy(ref_media, "Tvap", "SI", tMid);
					else if (s14 > 0)
						hv = MyRef.Enthalpy(ref_media, "TP", "SI", tMid + s14, pMid);
					hvFlow = hv * gMid;
					ha = MyRef.Enthalpy(ref_media, "TP", "SI", tMid + s15, J3 / 10);
					haFlow = ha * J6;
					// Balances vapour hv·gMid plus main liquid ha·J6 against the incoming liquid
					// hl·(gMid + J6). A negative balance raises tLow; otherwise tHigh falls.
					if (hvFlow + haFlow - hTotal < 0) tLow = tMid; else tHigh = tMid;
				}
				if (S14 == 0)
					rhoMid = 1 / MyRef.Volume(ref_media, "Tvap", "SI", tMid);
				else if (S14 > 0)
					rhoMid = 1 / MyRef.Volume(ref_media, "TP", "SI", tMid + s14, pMid);
				// Adds a pressure rise to pInit, built from krf, the vapour density at tMid, gMid,
				// sez and the density at pInit, to give pm.
				dp = krf * rhoMid * gMid / sez / rhoInit / 10;
				pm = pInit + dp;
				tDis = MyRef.Temperature(ref_media, "PH", "SI", J3 / 10, ha);
				tm = MyRef.Temperature(ref_media, "Pvap", "SI", pm);
				// Compares tDis, the temperature at J3 with enthalpy ha, against the saturation
				// temperature at pm plus S15. A negative margin lowers gHigh; otherwise gLow
				// rises.
				if (tDis - tm - S15 < 0) gHigh = gMid; else gLow = gMid;
			}
			// The results use the last loop values. J9 comes from the liquid energy balance, J8 is
			// in °C, and J32 is scaled by 10 like J3.
			J9 = (hl - ha) * J6 / (hv - hl);
			J8 = tm - 273.15;
			J32 = pm * 10;
			isJ9 = 1;
			return 1;
		}
		/// <summary>
		/// Liquid-side saturation temperature at J3. The subcooling s6 is measured from it, and it
		/// can differ from s5 when the two saturation sides differ.
		/// </summary>
		public int getJ10()
		{
			if (isJ10 == 1) return 1;
			if (isJ3 == 0) getJ3();
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			J10 = MyRef.Temperature(ref_media, "Pliq", "SI", J3 / 10) - 273.15;
			isJ10 = 1;
			return 1;
		}
		public int getJ11()
		{
			if (isJ11 == 1) return 1;
			if (isJ3 == 0) getJ3();
			if (isJ4 == 0) getJ4();
			J11 = J3 / J4;
			isJ11 = 1;
			return 1;
		}
		public int getJ12()
		{
			if (isJ12 == 1) return 1;
			if (isJ1 == 0) getJ1();
			if (isJ5 == 0) getJ5();
			if (isJ29 == 0) getJ29();
			// J1 plus J5, minus the heat J29 removed by injection.
			J12 = J5 - J29 + J1;
			isJ12 = 1;
			return 1;
		}
		public int getJ13()
		{
			if (isJ13 == 1) return 1;
			// J13 and J14 both copy s2. getJ22 divides the displacement by J14.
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
			// s8 + s9.
			J17 = s8 + s9;
			isJ17 = 1;
			return 1;
		}
		public int getJ18()
		{
			if (isJ18 == 1) return 1;
			if (isJ2 == 0) getJ2();
			if (isJ28 == 0) getJ28();
			if (isJ29 == 0) getJ29();
			if (isJ30 == 0) getJ30();
			if (isJ31 == 0) getJ31();
			// J2 lowered by J29 × 6·10^7 / (J30 · J31 · J28), so the result depends on the J30 and
			// J31 values set by the caller. isLimited warns when the result is below 20.
			J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
			isJ18 = 1;
			return 1;
		}
		public int getJ19()
		{
			if (isJ19 == 1) return 1;
			if (isJ3 == 0) getJ3();
			// Subtracted in the stored scaled pressure units.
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
			// Pressure ratio to the power 1/J40. For example, J3/J4 = 4 and J40 = 1.1 give 4^0.909
			// ≈ 3.53, which getJ21 maps to 3.2.
			J20 = Math.Pow(J3 / J4, 1 / J40);
			isJ20 = 1;
			return 1;
		}
		public int getJ21()
		{
			if (isJ21 == 1) return 1;
			if (isJ20 == 0) getJ20();
			// The boundary is exclusive: J20 = 3.8 exactly gives 4.4.
			if (J20 < 3.8) J21 = 3.2; else J21 = 4.4;
			isJ21 = 1;
			return 1;
		}
		public int getJ22()
		{
			if (isJ22 == 1) return 1;
			if (isJ14 == 0) getJ14();
			if (isJ20 == 0) getJ20();
			string tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
			double Vtx = double.Parse(GlobalConst.checkDouble(tmp));
			// Vt scaled by J14 / 2960, so s2 = 1480 gives half of Vt. The float literals keep the
			// division out of integer arithmetic.
			J22 = Vtx * (J14 * 1f / 2960f);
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
		public int getJ24()
		{
			if (isJ24 == 1) return 1;
			if (isJ22 == 0) getJ22();
			if (isJ38 == 0) getJ38();
			// J38 is still a fraction at this point, so J24 is the displacement reduced by that
			// ratio.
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
		public int getJ28()
		{
			if (isJ28 == 1) return 1;
			string tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
			double k = double.Parse(GlobalConst.checkDouble(tmp));
			if (isJ4 == 0) getJ4();
			if (isJ3 == 0) getJ3();
			// k from the product XML times √(J3 − J4). J3 below J4 makes Math.Sqrt return NaN.
			J28 = k * Math.Sqrt(J3 - J4);
			isJ28 = 1;
			return 1;
		}
		/// <summary>
		/// Heat to remove so that discharge drops from J01 to the limit, which is 80 for s17 == 'A'
		/// and s16 otherwise. It is zero when J01 is below the limit. For example, J01 = 90 with
		/// 'A' uses the enthalpies at 90 and at 80 on the J3 side.
		/// </summary>
		public int getJ29()
		{
			if (isJ29 == 1) return 1;
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			if (isJ01 == 0) getJ01();
			if (isJ3 == 0) getJ3();
			if (isJ6 == 0) getJ6();
			if (isJ9 == 0) getJ9();
			double hd = 0, hlim = 0;
			double limtemp = 80;
			if (s17 == 'A')
			{
				if (J01 >= limtemp)
				{
					hd = MyRef.Enthalpy(ref_media, "TP", "SI", J01 + 273.15, J3 / 10);
					hlim = MyRef.Enthalpy(ref_media, "TP", "SI", limtemp + 273.15, J3 / 10);
					// Without an economizer only J6 passes the discharge; otherwise the flow is J6
					// + J9.
					if (S7 == 'N') J29 = (hd - hlim) * J6 / 3600; else J29 = (hd - hlim) * (J6 + J9) / 3600;
				}
				else J29 = 0;
			}
			else
			{
				if (J01 >= s16)
				{
					hd = MyRef.Enthalpy(ref_media, "TP", "SI", J01 + 273.15, J3 / 10);
					hlim = MyRef.Enthalpy(ref_media, "TP", "SI", s16 + 273.15, J3 / 10);
					if (S7 == 'N') J29 = (hd - hlim) * J6 / 3600; else J29 = (hd - hlim) * (J6 + J9) / 3600;
				}
				else J29 = 0;
			}
			isJ29 = 1;
			return 1;
		}
		public int getJ30()
		{
			// Only marks the value as done. J30 and J31 keep what the caller assigned.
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
		/// J32 is written by getJ9, as the intermediate pressure times 10.
		/// </summary>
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
		public int getJ37()
		{
			if (isJ37 == 1) return 1;
			if (isJ4 == 0) getJ4();
			if (isJ8 == 0) getJ8();
			if (isJ32 == 0) getJ32();
			if (isJ9 == 0) getJ9();
			if (isJ10 == 0) getJ10();
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double hl = 0;
			if (s6 > 0)
				hl = MyRef.Enthalpy(ref_media, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
			else
				hl = MyRef.Enthalpy(ref_media, "Pliq", "SI", J3 / 10);
			double hv = 0;
			if (s14 > 0)
				hv = MyRef.Enthalpy(ref_media, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
			else
				hv = MyRef.Enthalpy(ref_media, "Tvap", "SI", J8 + 273.15);
			// J9 times the enthalpy rise from the liquid entering (hl) to the injected vapour at
			// J8 (plus s14 superheat), over 3600.
			J37 = J9 * (hv - hl) / 3600;
			isJ37 = 1;
			return 1;
		}
		#region 外部特性调用
		/// <summary>
		/// Slide-valve factor: 0.32, 0.44 or 0.58 for S3 = 25, 50 or 75, and 1 for any other S3.
		/// </summary>
		public double getJ038()
		{
			double jt = 1;
			if (S3 == 25)
				jt = 0.32;
			if (S3 == 50)
				jt = 0.44;
			if (S3 == 75)
				jt = 0.58;
			return jt;
		}
		public int getJ38()
		{
			if (isJ38 == 1) return 1;
			if (isJ3 == 0) getJ3();
			if (isJ4 == 0) getJ4();
			if (isJ10 == 0) getJ10();
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double q1 = 0;
			string tmp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
			// q1 is what MathForSELNEZO.getSW5LQ1P1 returns for the refrigerant's _SPS_Q1 string
			// at (s10, s5).
			q1 = MathForSELNEZO.getSW5LQ1P1(tmp, s10, s5);
			tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
			double Vtx = double.Parse(GlobalConst.checkDouble(tmp));
			double Vsx = Vtx / MyRef.Volume(ref_media, "TP", "SI", (s10 + 10 + 273.15), J4 / 10);
			double ht = MyRef.Enthalpy(ref_media, "TP", "SI", (s10 + 10 + 273.15), J4 / 10);
			double hs = MyRef.Enthalpy(ref_media, "TP", "SI", (J10 - 5 + 273.15), J3 / 10);
			// Ideal capacity: Vt turned into mass flow at suction with 10 K superheat, times the
			// enthalpy difference to liquid 5 K below J10, over 3600. J38 is q1 over this value,
			// scaled by getJ038.
			double h1s = Vsx / 3600 * (ht - hs);
			J38 = q1 / h1s;
			J38 *= getJ038();
			isJ38 = 1;
			return 1;
		}
		/// <summary>
		/// Efficiency factor: 0.57, 0.62 or 0.73 for S3 = 25, 50 or 75, and 1 otherwise.
		/// </summary>
		public double getJ039()
		{
			double jt = 1;
			if (S3 == 25)
				jt = 0.57;
			if (S3 == 50)
				jt = 0.62;
			if (S3 == 75)
				jt = 0.73;
			return jt;
		}
		public int getJ39()
		{
			if (isJ39 == 1) return 1;
			if (isJ3 == 0) getJ3();
			if (isJ4 == 0) getJ4();
			if (isJ6 == 0) getJ6();
			if (isJ14 == 0) getJ14();
			if (isJ38 == 0) getJ38();
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double p1 = 0;
			string tmp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
			p1 = MathForSELNEZO.getSW5LQ1P1(tmp, s10, s5);
			tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
			double Vtx = double.Parse(GlobalConst.checkDouble(tmp));
			double Sx = MyRef.Entropy(ref_media, "TP", "SI", (s10 + 10 + 273.15), J4 / 10);
			double t1 = MyRef.Temperature(ref_media, "PS", "SI", J3 / 10, Sx);
			double h1s = MyRef.Enthalpy(ref_media, "TP", "SI", t1, J3 / 10);
			double hsx = MyRef.Enthalpy(ref_media, "TP", "SI", (s10 + 10 + 273.15), J4 / 10);
			double Vsx = MyRef.Volume(ref_media, "TP", "SI", (S10 + 10 + 273.15), J4 / 10);
			double Enthres = Vtx / Vsx;
			// Divides the slide factor back out of J38. With S3 = 50, J38 = 0.44·r gives back r,
			// so mf uses the unscaled ratio.
			double mf = Enthres * J38 / getJ038();
			double Q1P1 = (h1s - hsx) * mf / 3600;
			// Isentropic power from suction at s10 + 10 to J3, divided by the fitted power p1 from
			// _SPS_P1, then scaled by getJ039.
			J39 = Q1P1 / p1;
			J39 *= getJ039();
			isJ39 = 1;
			return 1;
		}
		public int getJ40()
		{
			if (isJ40 == 1) return 1;
			if (isJ3 == 0) getJ3();
			if (isJ4 == 0) getJ4();
			refprop MyRef = new refprop(); MyRef.mainDirectory = refpropMainDic;
			string ref_media = GlobalConst.getMediaName(s13);
			double Ss = 0;
			if (S8 == 0)
				Ss = MyRef.Entropy(ref_media, "Tvap", "SI", (s10 + 273.15));
			else if (S8 > 0)
				Ss = MyRef.Entropy(ref_media, "TP", "SI", (s10 + s8 + 273.15), J4 / 10);
			double tt = MyRef.Temperature(ref_media, "PS", "SI", (J3 / 10), (Ss));
			// Solves ln(T_is/T_s) / ln(J3/J4) = (n − 1)/n for n. Here T_is is the isentropic
			// outlet temperature and T_s is s10 + s8. For example, ratio 4 with T_is/T_s = 1.2
			// gives 0.1315 and n ≈ 1.151.
			J40 = 1 / (1 - Math.Log(tt / (s10 + s8 + 273.15)) / Math.Log(J3 / J4));
			isJ40 = 1;
			return 1;
		}
		#endregion
		public int getJ41()
		{
			if (isJ41 == 1) return 1;
			// The suction temperature s10 + s8 used in the property calls.
			J41 = s8 + s10;
			isJ41 = 1;
			return 1;
		}
		public int getJ42()
		{
			if (isJ42 == 1) return 1;
			if (s1=="SW3L25000" || s1 == "SW3L30000" || s1 == "SW3L35000")
			{
				if (isJ1 == 0) getJ1();
				// For these exact names, current follows from power at S19 volts with the factors
				// 1.732 and 0.9. For example, J1 = 200 and S19 = 400 give about 320.8.
				J42 = (J1 / S19) * 1000 / 1.732 / 0.9;
			}
			else
			{
				if (isJ1 == 0) getJ1(); if (isJ14 == 0) getJ14();
				double Q1P1 = 0;
				string tmp = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
				//2015-07-31 修正计算点.
				Q1P1 = MathForSELNEZO.getSW5LQ1P1(tmp, s10, s5);
				// Power is rescaled to a speed of 2960 before the SC_J42 curve is read. J14 = 1480
				// doubles it.
				Q1P1 = J1 * 2960 / J14;
				tmp = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
				J42 = MathForSELNEZO.getSPTJ41(tmp, Q1P1);
				// The curve is taken at 400 V, or at 380 V for names containing 25000/30000/35000
				// unless S19 is 380 or 400. The result is scaled to S19, and by 1.1499 at 60 Hz.
				// Any other S18 leaves the curve value unscaled.
				double floatVoltage = 400;
				if (S1.IndexOf("25000") > -1 || S1.IndexOf("30000") > -1 || S1.IndexOf("35000") > -1)
				{
					if (S19 == 380 || S19 == 400) floatVoltage = S19;
					else floatVoltage = 380;
				}
				if (S18 == 50) J42 = ((J42 * floatVoltage) / S19); else if (S18 == 60) J42 = ((J42 * floatVoltage) / S19) * 1.1499;
			}
			isJ42 = 1;
			return 1;
		}


		/// <summary>
		/// J80–J88 echo inputs. getAllOutIndexs calls them after restoring S5 and S10, so J81 and
		/// J85 show the entered values.
		/// </summary>
		public double getJ80()
		{
			if (isJ80 == 1) return 1;
			J80 = s4;
			isJ80 = 1;
			return J80;
		}
		public double getJ81()
		{
			if (isJ81 == 1) return 1;
			J81 = s5;
			isJ81 = 1;
			return J81;
		}
		public double getJ82()
		{
			if (isJ82 == 1) return 1;
			J82 = s6;
			isJ82 = 1;
			return J82;
		}
		public double getJ83()
		{
			if (isJ83 == 1) return 1;
			J83 = s8;
			isJ83 = 1;
			return J83;
		}
		public double getJ84()
		{
			if (isJ84 == 1) return 1;
			J84 = s9;
			isJ84 = 1;
			return J84;
		}
		public double getJ85()
		{
			if (isJ85 == 1) return 1;
			J85 = s10;
			isJ85 = 1;
			return J85;
		}
		public double getJ86()
		{
			if (isJ86 == 1) return 1;
			J86 = s11;
			isJ86 = 1;
			return J86;
		}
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
