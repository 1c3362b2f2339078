/*
 * Computes the performance figures of one chiller model from the inputs S1–S20. Refrigerant
 * properties come from a dorefprop.refprop instance, and model constants are read through
 * xmlReader from the product XML. getAllOutIndexs is the entry point: it clears the per-value
 * computed flags, swaps S5 and S10 for their displayed equivalents, runs the getJ methods,
 * restores S5 and S10, checks the result with isLimited, then converts units and rounds. Each getJ
 * method first calls the getJ methods it depends on whose flag is still 0, stores its result in
 * the shared J field, then sets its own flag, so within one run every value is computed once;
 * getJ9 also writes J8 and J32.
 */
using System;
using System.Collections.Generic;
using SyneMex.Common;

namespace SyneMex.Models
{
    /// <summary>
    /// 一级节能离心制冷机传热计算计算模型
    /// </summary>
    public class C134SLExcrew_Model
    {
        /// <summary>
        /// Reader for the product XML passed to the string constructor; every attribute lookup for
        /// model S1 goes through it. With the parameterless constructor it stays null, so any getJ
        /// method that reads an attribute throws a NullReferenceException.
        /// </summary>
        private Common.xmlFileReader xmlReader;

        /// <summary>
        /// Only the value 1 triggers the unit conversion block at the end of getAllOutIndexs; any
        /// other value leaves the results in calculation units.
        /// </summary>
        public int iUnitOption;  //单位选择变量
        /// <summary>
        /// Directory handed to every dorefprop.refprop instance the getJ methods create; it is set
        /// from the argument of getAllOutIndexs, so it is null for getJ methods called before the
        /// first run.
        /// </summary>
        private string refpropMainDic;

        /// <summary>
        /// Tip strings, one per display language, cleared and rebuilt by isLimited on each run;
        /// every message ends with a line break so several can be appended one after another.
        /// </summary>
        public string strTipsChinese;        //提示语
        public string strTipsEnglish;        //提示语
        public string strTipsArabic;        //提示语
        public string strTipsKorean;        //提示语
        public string strTipsItaly;        //提示语
        public string strTipsRussia;        //提示语
        /// <summary>
        /// Static product key used in every XML path of this class, so it selects which product
        /// section the attributes are read from.
        /// </summary>
        private static string productType = "C134SLExcrew";   //机组类型
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// Decimal places used in the rounding step of getAllOutIndexs: iRound for most results,
        /// iRound2 for pressures, J19 and a few ratios.
        /// </summary>
        private int iRound = 1;      //数据显示默认保留小数点后1位
        private int iRound2 = 2;      //数据显示默认保留小数点后2位
        /// <summary>
        /// Set to 1 by isLimited when the application range or the discharge temperature check
        /// fails. isLimited sets it back to 0 at the start of each check.
        /// </summary>
        public int kError = 0;         //0 数据正常 1 数据不正常 不显示相关参数

        /// <summary>
        /// Inputs s1–s20 are set by the caller through S1–S20 before getAllOutIndexs; only s5 and
        /// s10 are written during a run, and they are restored before the run ends.
        /// </summary>
        private string s1; //机型输入参数
        private int s2; //冷凍水出口温度
        private int s3; //比出力大小
        private double s4; //冷水性能
        private double s5; //冷凍水出口温度
        private double s6; //污垢系数
        private char s7; //过冷段选择
        private double s8; //大气压力下的饱和温度
        private double s9; //压差
        private double s10; //冷却水供液温度 
        private double s11; //冷却水温升 
        private double s12; //蒸发器Δt1
        private string s13; //品质
        private double s14; //过热度
        private double s15; //过冷度
        private double s16; //冷凝器Δt1
        private char s17; //15Kw内置选择
        private int s18; //供电频率
        private int s19; //供电电压
        private int s20; //是否等焓考虑
        /// <summary>
        /// Results exposed through J01–J88; within a run each one is written by its getJ method and
        /// afterwards may be changed by isLimited, unit conversion and rounding.
        /// </summary>
        private double j1; //蒸发器吸热量
        private double j01; //压缩机出口温度
        private double j2; //排气温度
        private double j3; //冷凝压力
        private double j4; //中间压力
        private double j5; //冷凝器散热量
        private double j6; //循环倍率
        private double j7; //制冷循环COP
        private double j8; //过冷段压缩机排气温度
        private double j9; //过冷段循环倍率
        private double j10; //压缩后冷凝压力对应的饱和温度
        private double j11; //压比
        private double j12; //制冷机组COP
        private int j13; //回油温度
        private int j14; //离心压缩机所需轴功率
        private int j15; //回油压力
        private double j16; //冷凍水出口温度
        private double j17; //冷却水供液温度
        private double j18; //冷却水供油温度
        private double j19; //润滑装置输入功率
        private double j20; //压缩比
        private double j21; //最大长期运行噪音
        private double j22; //油泵电机输入功率
        private double j23; //冷却水排油温度
        private double j24; //油泵配油量
        private double j25; //制冷剂质量流量
        private double j26; //智能流量平衡阀2开度
        private double j27; //智能流量平衡阀5开度
        private double j28; //导叶最大开度
        private double j29; //导叶冷却器换热量
        private double j30; //导叶冷却器冷却水流量
        private double j31; //冷却水供液侧压降
        private double j32; //过冷段压缩机吸气压力
        private double j33; //过冷段压缩机吸气温度
        private double j34; //过热度
        private double j35; //过冷度
        private double j36; //过冷段制冷剂质量流量
        private double j37; //过冷段制冷量
        private double j38; //压缩机进口导叶开度
        private double j39; //离心压缩机圆周速度
        private double j40; //压缩机机组特征指数
        private double j41; //冷凝压力修正
        private double j42; //电机额定电流
        private double j80; //污垢系数
        private double j81; //冷凍水出口温度
        private double j82; //蒸发器压差
        private double j83; //大气压下的饱和温度
        private double j84; //压差
        private double j85; //冷却水供液温度
        private double j86; //入冷凝器冷却水温升
        private double j87; //过热度
        private double j88; //过冷度

        private double j1iso; //K12模拟结果等熵考虑
        private double jetae; //K12模拟结果等焓考虑未修正
        private double t2cValue;
        private double jetav;
        private double jk;
        private double j22_rated;//额定功率（蜗壳出口处牌照上的额定功率）

        /// <summary>
        /// Computed flags, one per result: 0 means the value must still be computed, 1 means the
        /// field already holds this run's value. A flag is set only after its value is stored, so a
        /// getJ method must never reach itself through its prerequisites, or it recurses without
        /// end.
        /// </summary>
        int isJ1 = 0; //是否计算过 以便他用        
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
        /// Leaves xmlReader null, so an instance built this way can hold values but cannot run
        /// getAllOutIndexs.
        /// </summary>
        public C134SLExcrew_Model()
        {

        }
        /// <summary>
        /// Loads the product XML at filePath; any failure while loading propagates to the caller as
        /// an exception.
        /// </summary>
        public C134SLExcrew_Model(string filePath)
        {
            try
            {
                xmlReader = new Common.xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Plain accessors over the s fields. The getJ methods read both the property and the field
        /// forms, which share the same storage, so a value set through S5 is seen as s5.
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
        /// Accessors over the j fields. getAllOutIndexs writes through them when it converts and
        /// rounds, so after a run they hold display values, not the raw values the getJ methods
        /// used.
        /// </summary>
        public double J1 { get { return j1; } set { j1 = value; } }
        public double J01 { get { return j01; } set { j01 = value; } }
        public double J2 { get { return j2; } set { j2 = value; } }
        public double J3 { get { return j3; } set { j3 = value; } }
        public double J4 { get { return j4; } set { j4 = value; } }
        public double J5 { get { return j5; } set { j5 = value; } }
        public double J6 { get { return j6; } set { j6 = value; } }
        public double J7 { get { return j7; } set { j7 = value; } }
        public double J8 { get { return j8; } set { j8 = value; } }
        public double J9 { get { return j9; } set { j9 = value; } }
        public double J10 { get { return j10; } set { j10 = value; } }
        public double J11 { get { return j11; } set { j11 = value; } }
        public double J12 { get { return j12; } set { j12 = value; } }
        public int J13 { get { return j13; } set { j13 = value; } }
        public int J14 { get { return j14; } set { j14 = value; } }
        public int J15 { get { return j15; } set { j15 = value; } }
        public double J16 { get { return j16; } set { j16 = value; } }
        public double J17 { get { return j17; } set { j17 = value; } }
        public double J18 { get { return j18; } set { j18 = value; } }
        public double J19 { get { return j19; } set { j19 = value; } }
        public double J20 { get { return j20; } set { j20 = value; } }
        public double J21 { get { return j21; } set { j21 = value; } }
        public double J22 { get { return j22; } set { j22 = value; } }
        public double J23 { get { return j23; } set { j23 = value; } }
        public double J24 { get { return j24; } set { j24 = value; } }
        public double J25 { get { return j25; } set { j25 = value; } }
        public double J26 { get { return j26; } set { j26 = value; } }
        public double J27 { get { return j27; } set { j27 = value; } }
        public double J28 { get { return j28; } set { j28 = value; } }
        public double J29 { get { return j29; } set { j29 = value; } }
        public double J30 { get { return j30; } set { j30 = value; } }
        public double J31 { get { return j31; } set { j31 = value; } }
        public double J32 { get { return j32; } set { j32 = value; } }
        public double J33 { get { return j33; } set { j33 = value; } }
        public double J34 { get { return j34; } set { j34 = value; } }
        public double J35 { get { return j35; } set { j35 = value; } }
        public double J36 { get { return j36; } set { j36 = value; } }
        public double J37 { get { return j37; } set { j37 = value; } }
        public double J38 { get { return j38; } set { j38 = value; } }
        public double J39 { get { return j39; } set { j39 = value; } }
        public double J40 { get { return j40; } set { j40 = value; } }
        public double J41 { get { return j41; } set { j41 = value; } }
        public double J42 { get { return j42; } set { j42 = value; } }
        public double J80 { get { return j80; } set { j80 = value; } }
        public double J81 { get { return j81; } set { j81 = value; } }
        public double J82 { get { return j82; } set { j82 = value; } }
        public double J83 { get { return j83; } set { j83 = value; } }
        public double J84 { get { return j84; } set { j84 = value; } }
        public double J85 { get { return j85; } set { j85 = value; } }
        public double J86 { get { return j86; } set { j86 = value; } }
        public double J87 { get { return j87; } set { j87 = value; } }
        public double J88 { get { return j88; } set { j88 = value; } }

        public double J1iso { get { return j1iso; } set { j1iso = value; } } //K12模拟结果等熵考虑
        public double Jetae { get { return jetae; } set { jetae = value; } }  //K12模拟结果等焓考虑未修正
        public double t2c { get { return t2cValue; } set { t2cValue = value; } }
        public double Jetav { get { return jetav; } set { jetav = value; } }
        public double Jk { get { return jk; } set { jk = value; } }
        public double J22_rated { get { return j22_rated; } set { j22_rated = value; } }	//额定功率（蜗壳出口处牌照上的额定功率） 


        /// <summary>
        /// 得到所有需要输出参数
        /// </summary>
        public int getAllOutIndexs(string refpropMD)
        {
            // Entry point for one run; it always returns 1 and the results are read from the J
            // properties. The refprop directory must be stored before any getJ method runs,
            // because each one builds its own refprop instance from it.
            refpropMainDic = refpropMD;
            //变量重置
            isJ1 = 0;  //是否计算过 以便他用         
            // Every flag is reset so that values cached by an earlier run with other inputs are
            // recomputed; a flag left at 1 would return the old result.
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
            // S5 and S10 are saved and replaced with their displayed equivalents, so every
            // thermodynamic value below is based on them; when S20 is not 1, both stay unchanged.
            double t_S5, t_S10;
            t_S5 = S5;
            t_S10 = s10;
            // getS5Show must run first, because getS10Show computes J3 and J10 from s5 and caches
            // them, so s5 must already hold the displayed value at that point.
            S5 = getS5Show();
            S10 = getS10Show();

            //开始计算各参数 修改完一个函数后 要 从头编译到本函数一次
            //参数J1 蒸发器吸热量
            getJ1();
            //参数J01 压缩机出口温度
            getJ01();
            //参数J2 排气温度
            getJ2();
            //参数J3 冷凝压力
            getJ3();
            //参数J4 中间压力
            getJ4();
            //参数J5 冷凝器散热量
            getJ5();
            //参数J6 循环倍率
            getJ6();
            //参数J7 制冷循环COP
            getJ7();
            //参数J10 压缩后冷凝压力对应的饱和温度
            getJ10();
            //参数J11 压比
            getJ11();
            //参数J12 制冷机组COP
            getJ12();
            //参数J13 回油温度
            getJ13();
            //参数J14 离心压缩机所需轴功率
            getJ14();
            //参数J15 回油压力
            getJ15();
            //参数J17 冷却水供液温度
            getJ17();
            //参数J18 冷却水供油温度
            getJ18();
            //参数J19 润滑装置输入功率
            getJ19();
            //参数J20 压缩比
            getJ20();
            //参数J21 最大长期运行噪音
            getJ21();
            //参数J22 油泵电机输入功率
            getJ22();
            //参数J23 冷却水排油温度
            getJ23();
            //参数J24 油泵配油量
            getJ24();
            //参数J25 制冷剂质量流量
            getJ25();
            //参数J28 导叶最大开度
            getJ28();
            //参数J29 导叶冷却器换热量
            getJ29();
            //参数J30 导叶冷却器冷却水流量
            getJ30();
            //参数J31 冷却水供液侧压降
            getJ31();
            // Only when S7 is 'Y' are J33–J37 set. J8, J9 and J32 are computed in either case,
            // because getJ1 and getJ5, called earlier in this sequence, call getJ8 and getJ9
            // unconditionally.
            if (s7 == 'Y')
            {
                getJ8();
                getJ9();
                getJ32();
                //参数J33 过冷段压缩机吸气温度
                getJ33();
                //参数J34 过热度
                getJ34();
                //参数J35 过冷度
                getJ35();
                //参数J36 过冷段制冷剂质量流量
                getJ36();
                //参数J37 过冷段制冷量
                getJ37();

            }

            //参数J38 压缩机进口导叶开度
            getJ38();
            //参数J39 离心压缩机圆周速度
            getJ39();
            //参数J40 压缩机机组特征指数
            getJ40();
            //参数J41 冷凝压力修正
            getJ41();
            //参数J42 电机额定电流
            getJ42();
            // Restoring the entered S5 and S10 here means that J81, J85 and the polygon test in
            // isLimited see the values the user typed, while J1–J42 were computed from the
            // displayed ones.
            S5 = t_S5;
            S10 = t_S10;
            // J80–J88 copy inputs into outputs so that they pass through the same unit conversion
            // and rounding as the computed results.
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            //结果需要用内置选择得到最大能力参数修正结果
            isLimited();
            //转换显示单位
            if (iUnitOption == 1)
            {
                // isLimited runs before this block, so its limits (100 for J2, 20 for J18, 5 for
                // the pressure difference) are compared in calculation units. The code string
                // passed to GlobalConst.translateUnitOption selects the conversion, and values
                // that share a code are converted the same way.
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

                // The pressures J3, J4, J32 and J19 share code 101, as do J80 and J86; the
                // temperature differences J17, J34, J35 and J82–J88 except J85 and J86 share code
                // 8.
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

            //结果保留小数
            J1 = Math.Round(J1, iRound);
            // Rounding comes after conversion, so the number of decimals applies to the displayed
            // unit. J10 and J16 are not rounded and keep full precision.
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
            // J38 and J39 are scaled by 100 before rounding, so a ratio of 0.7346 is shown as
            // 73.5; after a run the unscaled ratios are no longer held anywhere.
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
            //K16参数
            t2c = Math.Round(t2c, iRound2);
            Jetav = Math.Round(Jetav, iRound2);
            Jetae = Math.Round(Jetae, iRound2);
            // The return value carries no information; callers read the J properties.
            return 1;
        }

        /// <summary>
        /// 返回判定机组能力参数是否经过修正
        /// </summary>
        public void isLimited()
        {
            // Collects limit messages for the last run. error marks a hard failure (application
            // range or discharge temperature). The three later checks only add advisory tips, and
            // only when no hard failure was found, so a failed run shows just its failure reasons.
            int error = 0;	//默认通过
            // kError and every tip string are cleared first, so messages never pile up across
            // runs.
            kError = 0;
            strTipsChinese = "";
            strTipsEnglish = "";
            strTipsArabic = "";
            strTipsKorean = "";
            strTipsItaly = "";
            strTipsRussia = "";
            //第一步判断冷凍水出口温度 范围     判断是是否在应用范围内    
            List<Common.Vector> pV = GlobalConst.getVector(xmlReader, productType, "Chinese", s13, s1);
            if (pV != null)
            {
                PolygonHelper pH = new PolygonHelper(pV);
                // The tested point is (S10, S5) in the values the user entered, since
                // getAllOutIndexs restored them before calling this method.
                bool isIns = pH.insidePolygon(new Common.Vector(S10, S5));
                if (!isIns)
                {
                    error = 1;
                    strTipsEnglish += "Excessive application range;\n";
                    strTipsChinese += "应用范围超出限制;\n";
                    strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    strTipsKorean += "응용범위 초과;\n";
                    strTipsItaly += "Limite ambito applicazione superato;\n";
                    strTipsRussia += "Диапазон применения превышает предел;\n";


                }
            }

            //第二步 判断是否排气温度过高   
            if (J2 > 100)
            {
                // J2 is already capped by getJ2 at 80 or at s16, so this check can only fire when
                // S17 is not 'A' and s16 is above 100.
                error = 1;
                strTipsEnglish += "Excessive discharge temperature.\n";
                strTipsChinese += "排气温度超限;\n";
                strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
                strTipsKorean += "배기온도 초과;\n";
                strTipsItaly += "Limite temperatura scarico superato;\n";
                strTipsRussia += "температура нагнетания выше предела; \n";
            }

            //压差小于5bar，需要强制润滑;
            if (Math.Abs(J3 - J4) < 5)
            {
                // J3 and J4 are ten times the refprop pressures, the scale the message text calls
                // bar. For example, J3 = 9.2 and J4 = 4.6 give a difference of 4.6 and add this
                // tip.
                if (error == 0)
                {
                    strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
                    strTipsChinese += "压差小于5bar，需要强制润滑;\n";
                    strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
                    strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
                    strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
                    strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
                }

            }
            //供油温度过低    
            if (J18 < 20)
            {
                // J18 comes from getJ18; this tip is advisory and does not set error.
                if (error == 0)
                {
                    strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
                    strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
                    strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
                    strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
                    strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
                    strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
                }
            }

            //电机额定电流
            try
            {
                // Reads the Chinese TechnicalData attributes of model S1 and looks for the first
                // non-empty one whose key contains argum6. Its value is split at ';', and the
                // number before '[' in the second part is taken as the rated current.
                Dictionary<string, string> tmpDirOut = xmlReader.getnodeAttrList("/root/Products/" + productType + "/Product", S1, "TechnicalData", "Chinese");

                //根据比出力判断命名 15kw默认正常
                string result = "";
                double xw = 0.0;
                string[] temp;
                foreach (KeyValuePair<string, string> item in tmpDirOut)
                {
                    if (item.Value != "")
                    {
                        result = item.Value;
                        // productType is always C134SLExcrew, so the argum6 test is the one that
                        // applies for this class.
                        if ((item.Key.IndexOf("argum6") > -1 && productType != "SS5Crew") || (item.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            temp = result.Split(';');
                            // A value without ';' makes temp[1] throw; the outer catch takes that
                            // exception and the current check is skipped without a tip.
                            string tempValue = temp[1];
                            result = "";

                            try
                            {
                                result = tempValue.Substring(0, tempValue.IndexOf("["));
                                result = GlobalConst.translateToEurope(result);
                                xw = double.Parse(result);
                                //比较实际J42 是小于还是大于额定电流
                                //如果实际的J42小于额定电流 不处理


                                double xw2 = xw;
                                // The rated value is rescaled to the supply voltage S19 in the
                                // same way getJ42 scales J42, then rounded to a whole number. For
                                // example, 100 at 380 V and 50 Hz gives 105; any other frequency
                                // also multiplies by 1.1499, giving 121.
                                if (S18 == 50)
                                {
                                    xw2 = Math.Round((xw * 400.0 / (double)S19), 0);
                                }
                                else
                                {
                                    xw2 = Math.Round((xw * 400.0 / (double)S19) * 1.1499, 0);
                                }


                                // Only a J42 strictly above the rescaled value adds the tip; it is
                                // advisory and leaves error unchanged.
                                if (J42 > xw2)
                                {
                                    if (error == 0)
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


                            // The loop stops after the first argum6 entry, whether or not its
                            // number parsed.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            //以上需要修改机组能力参数结果
            if (error == 1)
            {
                // On a hard failure most results are overwritten so the display shows no operating
                // point. J10 is set to 76, while J13–J15, J17, J18, J30, J31, J41 and J80–J88 keep
                // their computed values.
                kError = 1;
                J01 = 0;// 压缩机出口温度
                J1 = 0;// 蒸发器吸热量
                J2 = 0;// 排气温度
                J3 = 0;// 冷凝压力
                J4 = 0;// 中间压力
                J5 = 0;// 冷凝器散热量
                J6 = 0;// 循环倍率
                J7 = 0;// 制冷循环COP
                J8 = 0;// 过冷段压缩机排气温度
                J9 = 0;// 过冷段循环倍率
                J10 = 76;// 压缩后冷凝压力对应的饱和温度
                J11 = 0;// 压比
                J12 = 0;// 制冷机组COP
                J16 = 0;// 冷凍水出口温度
                J19 = 0;// 润滑装置输入功率
                J20 = 0;// 压缩比
                J21 = 0;// 最大长期运行噪音
                J22 = 0;// 油泵电机输入功率
                J23 = 0;// 冷却水排油温度
                J24 = 0;// 油泵配油量
                J25 = 0;// 制冷剂质量流量
                J26 = 0;// 智能流量平衡阀2开度
                J27 = 0;// 智能流量平衡阀5开度
                J28 = 0;// 导叶最大开度
                J29 = 0;// 导叶冷却器换热量
                J32 = 0;// 过冷段压缩机吸气压力
                J33 = 0;// 过冷段压缩机吸气温度
                J34 = 0;// 过热度
                J35 = 0;// 过冷度
                J36 = 0;// 过冷段制冷剂质量流量
                J37 = 0;// 过冷段制冷量
                J38 = 0;// 压缩机进口导叶开度
                J39 = 0;// 离心压缩机圆周速度
                J40 = 0;// 压缩机机组特征指数
                J42 = 0;// 电机额定电流
            }
        }
        //功能 - 得到实际显示的蒸发压力值 因为选择是否等焓考虑过热度 所以实际显示值会和设定值不一样 
        private double getS5Show()
        {
            // Returns S5 unchanged unless S20 is 1. In that case it takes the dew and bubble
            // pressures at S5, averages them and returns the dew temperature at that mean pressure
            // in °C. For a single-component refrigerant both pressures coincide and the result
            // equals S5.
            double cDRtTemp = S5;
            if (S20 == 1)//等焓考虑的情况下 蒸发器出口温度是真实温度需要转换为饱和压力温度
            {
                dorefprop.refprop _refprop = new dorefprop.refprop();
                _refprop.mainDirectory = refpropMainDic;
                string mediaType = GlobalConst.getMediaName(this.s13);
                double cDittmp1 = _refprop.Pressure(mediaType, "Tvap", "SI", cDRtTemp + 273.15, Type.Missing);
                double cDittmp2 = _refprop.Pressure(mediaType, "Tliq", "SI", cDRtTemp + 273.15, Type.Missing);
                double cDitTemp = (cDittmp1 + cDittmp2) / 2;
                cDRtTemp = _refprop.Temperature(mediaType, "Pvap", "SI", cDitTemp, Type.Missing) - 273.15;
            }

            return cDRtTemp;
        }
        //功能 - 得到实际显示的冷凝压力值 因为选择是否等焓考虑过热度 所以实际显示值会和设定值不一样 
        private double getS10Show()
        {
            // J3 and J10 are needed for the liquid enthalpy below. They are cached here from the
            // already converted s5 and stay valid for the rest of the run.
            if (isJ3 == 0) getJ3();
            if (isJ10 == 0) getJ10();
            double cDRtTemp = S10;
            if (S20 == 1)//等焓考虑的情况下 蒸发器出口温度是真实温度需要转换为饱和压力温度
            {
                dorefprop.refprop _refprop = new dorefprop.refprop();
                _refprop.mainDirectory = refpropMainDic;
                string mediaType = GlobalConst.getMediaName(this.s13);
                double cDP_SC = _refprop.Pressure(mediaType, "Tvap", "SI", cDRtTemp + 273.15, Type.Missing);//饱和气体压力
                double cDP_NR = _refprop.Pressure(mediaType, "Tliq", "SI", cDRtTemp + 273.15, Type.Missing);//饱和液体压力
                double cDH_NR = _refprop.Enthalpy(mediaType, "Tvap", "SI", cDRtTemp + 273.15, Type.Missing);//饱和气体焓值
                double cDH_SC = _refprop.Enthalpy(mediaType, "Tliq", "SI", cDRtTemp + 273.15, Type.Missing);//饱和液体焓值
                double cDH_NR2 = 0.0;//节流前后的实际焓值
                // Liquid enthalpy before throttling: saturated liquid at J3 when s6 is 0, or
                // liquid s6 K below J10 at J3 when s6 is positive. J3/10 undoes the factor 10
                // applied in getJ3.
                if (s6 == 0)
                    cDH_NR2 = _refprop.Enthalpy(mediaType, "Pliq", "SI", J3 / 10, Type.Missing);//节流前后的实际焓值
                else if (s6 > 0)
                    cDH_NR2 = _refprop.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);//节流前后的实际焓值

                // The pressure is placed above cDP_SC by the share (cDH_NR − cDH_NR2)/(cDH_NR −
                // cDH_SC) of half the gap to cDP_NR. For example, a share of 0.8 and a gap of 0.05
                // add 0.02. The dew temperature at that pressure is returned.
                double cDittmp1 = ((cDH_NR - cDH_NR2) / (cDH_NR - cDH_SC) * (cDP_NR - cDP_SC) / 2) + cDP_SC;
                cDRtTemp = _refprop.Temperature(mediaType, "Pvap", "SI", cDittmp1, Type.Missing) - 273.15;
            }
            //上面的步骤是求出转换后的冷凝温度
            return cDRtTemp;
        }
        /// <summary>
        /// 功能 计算参数 - 蒸发器吸热量
        /// 
        /// </summary>
        public int getJ1()
        {
            // Same cache guard as in every getJ method: once the flag is 1, the stored field is
            // kept until getAllOutIndexs resets it.
            if (isJ1 == 1)
            {

                return 1;
            }

            // Prerequisites are called whatever S7 is, so the bisection in getJ9 runs, and J8, J9
            // and J32 are filled, even without the extra stage.
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ9 == 0) getJ9();
            if (isJ32 == 0) getJ32();
            if (isJ39 == 0) getJ39();
            if (isJ40 == 0) getJ40();
            string tmpS = "";
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            double cDH4 = 0;
            double cDS4 = 0.0;
            double cDP5 = 0.0;
            double cDS5 = 0.0;
            double cDH5 = 0.0;
            double cDS6 = 0.0;
            double cDH6 = 0.0;
            double cDS7 = 0.0;
            double cDW = 0.0;
            tmpS = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double cDV1 = double.Parse(GlobalConst.checkDouble(tmpS));
            // Without the extra stage, the suction state at J4 is S8 K above S10, or saturated
            // vapour at S10 when S8 is not positive. It is compressed at constant entropy to J3,
            // with cDP5 holding the resulting temperature. J1 = (isentropic rise / J39) × J6 /
            // 3600; for example, 20 / 0.8 × 36000 / 3600 = 250.
            if (s7 == 'N')
            {
                if (S8 > 0)//过冷度大于0
                {
                    cDH4 = _refprop.Enthalpy(mediaType, "TP", "SI", S10 + s8 + 273.15, J4 / 10);
                    cDS4 = _refprop.Entropy(mediaType, "TP", "SI", S10 + s8 + 273.15, J4 / 10);
                    cDP5 = _refprop.Temperature(mediaType, "PS", "SI", J3 / 10, cDS4);
                    cDH5 = _refprop.Enthalpy(mediaType, "TP", "SI", cDP5, J3 / 10);
                }
                else
                {

                    cDH4 = _refprop.Enthalpy(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
                    cDS4 = _refprop.Entropy(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
                    cDP5 = _refprop.Temperature(mediaType, "PS", "SI", J3 / 10, cDS4);
                    cDH5 = _refprop.Enthalpy(mediaType, "TP", "SI", cDP5, J3 / 10);
                }
                J1 = (cDH5 - cDH4) * J6 / J39 / 3600;
            }
            else
            {
                // With the stage, cDS6 and cDS7 hold the suction enthalpy and entropy despite
                // their names. The first compression goes isentropically to J32, giving cDH5, and
                // its outlet enthalpy cDS5 is the suction enthalpy plus the rise divided by J39.
                if (S8 > 0)//过冷度大于0
                {
                    cDS6 = _refprop.Enthalpy(mediaType, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    cDS7 = _refprop.Entropy(mediaType, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else
                {
                    cDS6 = _refprop.Enthalpy(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
                    cDS7 = _refprop.Entropy(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
                }
                cDW = J4 * Math.Pow(cDV1, J40);
                cDH5 = _refprop.Enthalpy(mediaType, "PS", "SI", J32 / 10, cDS7);
                cDS5 = (cDH5 - cDS6) / (J39 + 0) + cDS6;
                cDS4 = 0;
                double cDS6_2 = 0;
                if (S14 == 0)
                {
                    cDS4 = _refprop.Enthalpy(mediaType, "Tvap", "SI", J8 + 273.15, Type.Missing);
                }
                else if (S14 > 0)
                {
                    cDS4 = _refprop.Enthalpy(mediaType, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
                }


                // The J6 stream at the isentropic outlet enthalpy cDH5 and the J9 stream from the
                // subcooling side are mixed by mass; the J9 stream is saturated at J8, or s14
                // above it at J32. For example, 400 and 420 with J6 = 9 and J9 = 1 give 402.
                cDS6_2 = (cDS4 * J9 + cDH5 * J6) / (J9 + J6);
                cDS7 = (J32 * J9 + cDW * J6) / (J6 + J9) / 10;
                // The mixture is compressed isentropically from J32 to J3, and the rise is again
                // divided by J39. J1 adds first-stage work on J6 and second-stage work on J6 + J9,
                // each divided by 3600.
                double cDHS5 = _refprop.Entropy(mediaType, "PH", "SI", J32 / 10, cDS6_2);
                cDH6 = _refprop.Enthalpy(mediaType, "PS", "SI", J3 / 10, cDHS5);
                cDS7 = (cDH6 - cDS6_2) / (J39 + 0) + cDS6_2;
                J1 = ((cDS5 - cDS6) * J6 / 3600) + ((cDS7 - cDS6_2) * (J6 + J9) / 3600);

            }
            // The flag is set only here, after J1 is stored, so an exception from refprop leaves
            // it at 0.
            isJ1 = 1;

            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 压缩机出口温度
        /// 
        /// </summary>
        public int getJ01()
        {
            if (isJ01 == 1)
            {

                return 1;
            }
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            double p_dbh4 = 0;
            double p_dbs4 = 0;
            double p_dbh5 = 0;
            double p_dbh6 = 0;
            double p_dbh7 = 0;
            // Without the extra stage, J01 is the temperature at J3 after the same compression as
            // in getJ1: the suction enthalpy plus the isentropic rise divided by J39, converted
            // back to °C.
            if (s7 == 'N')
            {
                if (isJ3 == 0) getJ3();
                if (isJ4 == 0) getJ4();
                if (isJ39 == 0) getJ39();
                p_dbh4 = 0;
                p_dbs4 = 0.0;
                if (S8 > 0)//过冷度大于0
                {
                    p_dbh4 = _refprop.Enthalpy(mediaType, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                    p_dbs4 = _refprop.Entropy(mediaType, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
                }
                else
                {
                    p_dbh4 = _refprop.Enthalpy(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
                    p_dbs4 = _refprop.Entropy(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
                }

                p_dbh5 = _refprop.Enthalpy(mediaType, "PS", "SI", J3 / 10, p_dbs4);
                p_dbh7 = (p_dbh5 - p_dbh4) / J39 + p_dbh4;
                J01 = _refprop.Temperature(mediaType, "PH", "SI", J3 / 10, p_dbh7) - 273.15;//J01是排气温度
            }
            else
            {
                // With the stage, J01 comes from an energy balance instead. (J1 + J5) × 3600,
                // spread over the total flow J6 + J9, is added to the liquid enthalpy at J3 (s6 K
                // below J10 when s6 is positive), and the temperature at that enthalpy and J3 is
                // returned in °C.
                if (isJ1 == 0) getJ1();
                if (isJ3 == 0) getJ3();
                if (isJ5 == 0) getJ5();
                if (isJ6 == 0) getJ6();
                if (isJ9 == 0) getJ9();
                if (isJ10 == 0) getJ10();
                p_dbh4 = 0;
                if (s6 == 0)
                {
                    p_dbh4 = _refprop.Enthalpy(mediaType, "Pliq", "SI", J3 / 10, Type.Missing);
                }
                else if (S6 > 0)//只有S6 大于0时才生效
                {
                    p_dbh4 = _refprop.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
                }
                p_dbh6 = (J1 + J5) * 3600 / (J6 + J9) + p_dbh4;
                J01 = _refprop.Temperature(mediaType, "PH", "SI", J3 / 10, p_dbh6) - 273.15;//J01是排气温度
            }

            isJ01 = 1;
            return 1;

        }

        /// <summary>
        /// 功能 计算参数 - 排气温度
        /// 
        /// </summary>
        public int getJ2()
        {
            if (isJ2 == 1)
            {

                return 1;
            }
            if (isJ01 == 0) getJ01();

            // J2 is J01 capped at 80 when S17 is 'A', otherwise at s16. For example, J01 = 92
            // gives 80 with 'A' and 85 with s16 = 85, while J01 = 70 passes through unchanged.
            // getJ29 uses the same cap to size the heat removed.
            this.J2 = J01;
            double t = 80;
            if (s17 == 'A')
            {
                if (J01 >= t)
                {
                    J2 = t;
                }
                else
                {
                    J2 = J01;
                }
            }
            else
            {
                if (J01 >= s16)
                {
                    J2 = s16;
                }
                else
                {
                    J2 = J01;
                }
            }
            isJ2 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 冷凝压力
        /// 
        /// </summary>
        public int getJ3()
        {
            if (isJ3 == 1)
            {

                return 1;
            }
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);

            // J3 is the dew pressure at s5, times 10. During getAllOutIndexs, s5 holds the value
            // from getS5Show, and getS10Show has already triggered this call, so that is the value
            // cached for the run.
            double pdb = _refprop.Pressure(mediaType, "Tvap", "SI", s5 + 273.15, Type.Missing);
            this.J3 = pdb * 10;
            isJ3 = 1;
            return 1;


        }

        /// <summary>
        /// 功能 计算参数 - 中间压力
        /// 
        /// </summary>
        public int getJ4()
        {
            if (isJ4 == 1)
            {

                return 1;
            }
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            // Same for s10: the dew pressure at s10, times 10. Every method that passes J3 or J4
            // back to refprop divides by 10 first.
            double pdb = _refprop.Pressure(mediaType, "Tvap", "SI", s10 + 273.15, Type.Missing);
            this.J4 = pdb * 10;
            isJ4 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 冷凝器散热量
        /// 
        /// </summary>
        public int getJ5()
        {
            if (isJ5 == 1)
            {

                return 1;
            }
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ8 == 0) getJ8();
            if (isJ10 == 0) getJ10();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);

            // Suction enthalpy at J4: S8 K above S10, or saturated vapour at S10 when S8 is not
            // positive.
            double hw4 = 0;//吸气焓值
            if (S8 > 0)//过冷度大于0
            {
                hw4 = _refprop.Enthalpy(mediaType, "TP", "SI", S10 + s8 + 273.15, J4 / 10);
            }
            else
            {
                hw4 = _refprop.Enthalpy(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
            }

            // Liquid enthalpy at J3: s6 K below J10 when s6 is positive, otherwise saturated
            // liquid. With S7 'Y' it is replaced by liquid at J8 + s15, the subcooled state from
            // the extra stage.
            double hvhe = 0;//节流前液体焓值
            if (s6 > 0)
            {
                hvhe = _refprop.Enthalpy(mediaType, "TP", "SI", J10 - S6 + 273.15, J3 / 10);//节流前后温度的假设值/
            }
            else
            {
                hvhe = _refprop.Enthalpy(mediaType, "Pliq", "SI", J3 / 10, Type.Missing);//节流前后温度的假设值/
            }
            if (S7 == 'Y')
            {
                hvhe = _refprop.Enthalpy(mediaType, "TP", "SI", J8 + s15 + 273.15, J3 / 10);//节流前后温度的假设值/
            }
            // J5 = (suction − liquid enthalpy) × J6 / 3600; for example, (400 − 250) × 36000 /
            // 3600 = 1500.
            this.J5 = (hw4 - hvhe) * J6 / 3600;

            isJ5 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 循环倍率
        /// 
        /// </summary>
        public int getJ6()
        {
            if (isJ6 == 1)
            {
                return 1;
            }
            // J24 must come first because J6 is J24 divided by the suction specific volume; for
            // example, J24 = 500 with 0.05 gives 10000. getJ24 pulls in getJ22 and getJ38, so
            // neither of those may depend on J6.
            if (isJ4 == 0) getJ4();
            if (isJ24 == 0) getJ24();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            double cDV4Show = 0; //蒸发温度下的比体积
            if (S8 > 0)//过冷度大于0
            {
                cDV4Show = _refprop.Volume(mediaType, "TP", "SI", S10 + S8 + 273.15, J4 / 10);
            }
            else
            {
                cDV4Show = _refprop.Volume(mediaType, "Tvap", "SI", S10 + 273.15, Type.Missing);
            }
            this.J6 = J24 / cDV4Show;
            isJ6 = 1;
            return 1;

        }

        /// <summary>
        /// 功能 计算参数 - 制冷循环COP
        /// 
        /// </summary>
        public int getJ7()
        {
            if (isJ7 == 1)
            {
                return 1;
            }
            if (isJ5 == 0) getJ5();
            if (isJ1 == 0) getJ1();
            // A J1 of 0 gives Infinity or NaN here, because double division does not throw.
            this.J7 = J5 / J1;
            isJ7 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 过冷段压缩机排气温度
        /// 
        /// </summary>
        public int getJ8()
        {
            if (isJ8 == 1)
            {
                return 1;
            }
            // J8 is written by getJ9 together with J9 and J32, so this method only makes sure
            // getJ9 has run.
            if (isJ9 == 0) getJ9();
            isJ8 = 1;
            return 1;

        }

        /// <summary>
        /// 功能 计算参数 - 过冷段循环倍率
        /// 
        /// </summary>
        public int getJ9()
        {
            if (isJ9 == 1)
            {
                return 1;
            }
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ10 == 0) getJ10();
            if (isJ40 == 0) getJ40();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            double p_dbh = 0;
            //获得过冷段进口焓值
            if (s6 > 0)//只有S6 大于0时才生效
            {
                // Liquid enthalpy p_dbh entering the subcooling side, chosen as in getJ5 from s6
                // and J10.
                p_dbh = _refprop.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                p_dbh = _refprop.Enthalpy(mediaType, "Pliq", "SI", J3 / 10, Type.Missing);
            }

            // cDk is J4/10 scaled by the model attribute vi9; krif and sez are further model
            // attributes used in the pressure increase below.
            string tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, "vi9");
            double cDz = double.Parse(GlobalConst.checkDouble(tmpStringValue));
            double cDk = J4 / 10 * Math.Pow(cDz, 1);
            tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, "krif");
            double cDkrif = double.Parse(GlobalConst.checkDouble(tmpStringValue));
            tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, "sez");
            double cDsez = double.Parse(GlobalConst.checkDouble(tmpStringValue));

            double cDMendlLow = 0;//过冷段流量下限
            double cDMedleUp = J6;//过冷段流量上限
            double cDMedlediff = 0;//当前过冷段流量
            double cDVs = 0;//中间压力下的饱和气体比容
            double cDTLow = 0;//过冷段饱和温度下限
            double cDTUp = 0;//过冷段饱和温度上限
            double cDQ = 0;//总换热量
            double cDTm = 0;//过冷段饱和温度
            double cDPm = 0;//过冷段饱和压力
            double cDHS8 = 0;//过冷段压缩机吸气焓值
            double cDQ8 = 0;//过冷段吸热量
            double cDHS7 = 0;//过冷后的液体焓值
            double cDQ7 = 0;//主回路放热量
            double cDVS7 = 0;//过冷段吸气比容
            double cDdP = 0;//压力增量
            double cDPd = 0;//过冷段压缩机吸气压力
            double cDTN = 0;//过冷后液体温度
            double cDTd = 0;//过冷段吸气压力对应的饱和温度

            // cDVs is the saturated vapour volume at cDk, used as a divisor in the pressure
            // increase.
            cDVs = 1 * _refprop.Volume(mediaType, "Pvap", "SI", cDk, Type.Missing);
            // Outer bisection on the subcooling-side flow, bracketed by 0 and J6 and stopped when
            // the bracket is narrower than 0.5; with J6 = 10000 that takes about 15 passes. If J6
            // is 0.5 or less the loop never runs, and cDHS7, cDHS8 and cDTd keep their zero start
            // values.
            while (Math.Abs(cDMendlLow - cDMedleUp) > 0.5)
            {
                cDMedlediff = (cDMendlLow + cDMedleUp) / 2;
                // For each flow guess, the inner temperature bracket is reset to S10 and S5 in
                // kelvin.
                cDTLow = S10 + 273.15;
                cDTUp = S5 + 273.15;
                // Inner bisection on the saturation temperature cDTm until the bracket is within
                // 0.1 K, about 9 halvings for a 40 K span. The flow cDMedlediff leaving as vapour
                // at cDTm (plus s14) and J6 leaving as liquid at cDTm + s15 must carry p_dbh ×
                // (cDMedlediff + J6); a shortfall raises the lower bound.
                while (Math.Abs(cDTLow - cDTUp) > 0.1)
                {
                    cDQ = p_dbh * (cDMedlediff + J6);
                    cDTm = (cDTLow + cDTUp) / 2;
                    cDPm = _refprop.Pressure(mediaType, "Tvap", "SI", cDTm, Type.Missing);
                    if (s14 == 0)
                    {
                        cDHS8 = _refprop.Enthalpy(mediaType, "Tvap", "SI", cDTm, Type.Missing);
                    }
                    else if (s14 > 0)
                    {
                        cDHS8 = _refprop.Enthalpy(mediaType, "TP", "SI", cDTm + s14, cDPm);
                    }
                    cDQ8 = cDHS8 * cDMedlediff;
                    cDHS7 = _refprop.Enthalpy(mediaType, "TP", "SI", cDTm + s15, J3 / 10);
                    cDQ7 = cDHS7 * J6;
                    if (cDQ8 + cDQ7 - cDQ < 0)
                    {
                        cDTLow = cDTm;
                    }
                    else
                    {
                        cDTUp = cDTm;
                    }
                }
                if (S14 == 0)
                {
                    cDVS7 = 1 * _refprop.Volume(mediaType, "Tvap", "SI", cDTm, Type.Missing);
                }
                else if (S14 > 0)
                {
                    cDVS7 = 1 * _refprop.Volume(mediaType, "TP", "SI", cDTm + s14, cDPm);
                }
                // The suction pressure cDPd is cDk raised by krif × vapour volume × flow / sez /
                // cDVs / 10, so a larger flow guess raises it.
                cDdP = cDkrif * cDVS7 * cDMedlediff / cDsez / cDVs / 10;
                cDPd = cDk + cDdP;
                cDTN = _refprop.Temperature(mediaType, "PH", "SI", J3 / 10, cDHS7);
                cDTd = _refprop.Temperature(mediaType, "Pvap", "SI", cDPd, Type.Missing);
                // If the subcooled liquid temperature cDTN is less than S15 above the saturation
                // temperature at cDPd, the flow guess becomes the new upper bound; otherwise it
                // becomes the lower bound.
                if (cDTN - cDTd - S15 < 0)
                {
                    cDMedleUp = cDMedlediff;
                }
                else
                {
                    cDMendlLow = cDMedlediff;
                }
            }
            // J9 follows from the energy balance with the last states: (p_dbh − cDHS7) × J6 /
            // (cDHS8 − p_dbh). J8 and J32 are stored here too, so getJ8 and getJ32 only delegate
            // to this method.
            J9 = (p_dbh - cDHS7) * J6 / (cDHS8 - p_dbh);
            J8 = cDTd - 273.15;
            J32 = cDPd * 10;
            isJ9 = 1;
            return 1;


        }

        /// <summary>
        /// 功能 计算参数 - 压缩后冷凝压力对应的饱和温度
        /// 
        /// </summary>
        public int getJ10()
        {
            if (isJ10 == 1)
            {
                return 1;
            }
            if (isJ3 == 0) getJ3();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            // Bubble temperature at J3 in °C; s6 is subtracted from it in the liquid-enthalpy
            // choices of getJ01, getJ5, getJ9 and getJ37.
            this.J10 = _refprop.Temperature(mediaType, "Pliq", "SI", J3 / 10, Type.Missing) - 273.15;

            isJ10 = 1;
            return 1;

        }

        /// <summary>
        /// 功能 计算参数 - 压比
        /// 
        /// </summary>
        public int getJ11()
        {
            if (isJ11 == 1)
            {
                return 1;
            }
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            // Plain ratio of the two scaled pressures; the factor 10 cancels out.
            this.J11 = J3 / J4;
            isJ11 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 制冷机组COP
        /// 
        /// </summary>
        public int getJ12()
        {
            if (isJ12 == 1)
            {

                return 1;
            }
            if (isJ1 == 0) getJ1();
            if (isJ5 == 0) getJ5();
            if (isJ29 == 0) getJ29();
            // J29, the heat from cooling the discharge down to the J2 cap, is subtracted from J5,
            // and J1 is added.
            this.J12 = this.J5 - J29 + J1;
            isJ12 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 回油温度
        /// 
        /// </summary>
        public int getJ13()
        {
            if (isJ13 == 1)
            {
                return 1;
            }
            // J13 and J14 both copy the integer input s2; J14 feeds the 2960 scaling in getJ22 and
            // getJ42.
            this.J13 = s2;
            isJ13 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 离心压缩机所需轴功率
        /// 
        /// </summary>
        public int getJ14()
        {
            if (isJ14 == 1)
            {

                return 1;
            }
            this.J14 = s2;
            isJ14 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 回油压力
        /// 
        /// </summary>
        public int getJ15()
        {
            if (isJ15 == 1)
            {

                return 1;
            }
            // Copies s3, the same input that selects the factors in getJ038 and getJ039.
            this.J15 = s3;
            isJ15 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 冷凍水出口温度
        /// 
        /// </summary>
        public int getJ16()
        {
            if (isJ16 == 1)
            {
                return 1;
            }
            if (isJ15 == 0) getJ15();
            // Fixed at 100. getAllOutIndexs does not call this method, so J16 changes only here or
            // when isLimited zeroes it.
            this.J16 = 100;
            isJ16 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 冷却水供液温度
        /// 
        /// </summary>
        public int getJ17()
        {
            if (isJ17 == 1)
            {
                return 1;
            }

            // Sum of the inputs s8 and s9; no computed value is needed.
            this.J17 = s8 + s9;
            isJ17 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 冷却水供油温度
        /// 
        /// </summary>
        public int getJ18()
        {
            if (isJ18 == 1)
            {
                return 1;
            }
            // J2 and J28–J31 are cached first; J18 subtracts J29 × 6·10^7 / (J30 × J31 × J28) from
            // J2.
            if (isJ2 == 0) getJ2();
            if (isJ28 == 0) getJ28();
            if (isJ29 == 0) getJ29();
            if (isJ30 == 0) getJ30();
            if (isJ31 == 0) getJ31();

            double t = 80;
            if (s17 == 'A')
            {
                if (J1 > t)
                {
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }
            }
            else
            {
                if (J1 > s16)
                {
                    J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
                }
                else
                {
                    J18 = 45;
                }
            }
            J18 = J2 - J29 * 6 * Math.Pow(10, 7) / (J30 * J31 * J28 * 1);
            isJ18 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 润滑装置输入功率
        /// 
        /// </summary>
        public int getJ19()
        {
            if (isJ19 == 1)
            {
                return 1;
            }

            if (isJ3 == 0) getJ3();
            // Fixed offset of 1.5 below J3, on the same ×10 scale.
            J19 = J3 - 1.5;
            isJ19 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 压缩比
        /// 
        /// </summary>
        public int getJ20()
        {
            if (isJ20 == 1)
            {
                return 1;
            }
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ40 == 0) getJ40();
            // J20 = (J3/J4)^(1/J40); for example, a ratio of 4 with J40 = 1.1 gives about 3.53.
            J20 = Math.Pow(J3 / J4, 1 / J40);
            isJ20 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 最大长期运行噪音
        /// 
        /// </summary>
        public int getJ21()
        {
            if (isJ21 == 1)
            {
                return 1;
            }
            if (isJ20 == 0) getJ20();
            J21 = 5.0;
            // A threshold of 3.8 on J20 gives 3.2 below it and 4.4 at or above it; J20 = 3.53
            // gives 3.2.
            if (J20 < 3.8) J21 = 3.2;
            else J21 = 4.4;
            isJ21 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 油泵电机输入功率
        /// 
        /// </summary>
        public int getJ22()
        {
            if (isJ22 == 1)
            {
                return 1;
            }

            if (isJ14 == 0) getJ14();
            if (isJ20 == 0) getJ20();


            string tmpS = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double cDW = double.Parse(GlobalConst.checkDouble(tmpS));//取出Vt

            // Vt from the model XML is scaled by J14/2960 in float arithmetic and then widened to
            // double; s2 = 1480 halves Vt, and s2 = 0 gives 0.
            J22 = cDW * (J14 * 1.0f / 2960.0f);

            isJ22 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 冷却水排油温度
        /// 
        /// </summary>
        public int getJ23()
        {
            if (isJ23 == 1)
            {
                return 1;
            }
            if (isJ2 == 0) getJ2();
            // Copies J2 after the cap, so J23 is at most 80 or s16 as well.
            J23 = J2;
            isJ23 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 油泵配油量
        /// 
        /// </summary>
        public int getJ24()
        {
            if (isJ24 == 1)
            {
                return 1;
            }
            if (isJ22 == 0) getJ22();
            if (isJ38 == 0) getJ38();
            // Product of J22 and J38. J6 is built from it, so the getJ038 factor inside J38 also
            // reaches J6, J1 and J5.
            J24 = J22 * J38;
            isJ24 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 制冷剂质量流量
        /// 
        /// </summary>
        public int getJ25()
        {
            if (isJ25 == 1)
            {
                return 1;
            }
            if (isJ6 == 0) getJ6();
            // Same value as J6, kept as a separate output so it is rounded on its own.
            J25 = J6;
            isJ25 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 智能流量平衡阀2开度
        /// 
        /// </summary>
        public int getJ26()
        {
            if (isJ26 == 1)
            {
                return 1;
            }
            J26 = 0.0;
            isJ26 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 智能流量平衡阀5开度
        /// 
        /// </summary>
        public int getJ27()
        {
            if (isJ27 == 1)
            {
                return 1;
            }
            J27 = 0.0;
            isJ27 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 导叶最大开度
        /// 
        /// </summary>
        public int getJ28()
        {
            if (isJ28 == 1)
            {
                return 1;
            }
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            string tmpParam = xmlReader.getProductAttribute(productType + "/Product", s1, "k");
            double k = double.Parse(GlobalConst.checkDouble(tmpParam));
            if (isJ4 == 0) getJ4();
            if (isJ3 == 0) getJ3();
            // k from the model XML times the square root of J3 − J4; for example, J3 = 12, J4 = 3
            // and k = 2 give 6. A J3 below J4 makes Math.Sqrt return NaN.
            J28 = k * Math.Sqrt((J3 - J4));
            isJ28 = 1;
            return 1;
        }
        /// <summary>
        ///功能 计算参数 导叶冷却器换热量
        /// 
        /// </summary>
        public int getJ29()
        {
            if (isJ29 == 1)
            {
                return 1;
            }


            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            // J9 is needed only for the S7 'Y' case, where the whole flow J6 + J9 passes the
            // discharge.
            if (isJ01 == 0) getJ01();
            if (isJ3 == 0) getJ3();
            if (isJ6 == 0) getJ6();
            if (isJ9 == 0) getJ9();
            double pd = 0;
            double ps = 0;
            double t = 80;
            // Heat arises only when J01 reaches the same cap getJ2 uses (80 for 'A', else s16):
            // the enthalpy at J01 minus the enthalpy at the cap, both at J3, times the flow,
            // divided by 3600. Below the cap it is 0. For example, (450 − 430) × 36000 / 3600 =
            // 200.
            if (s17 == 'A')
            {
                if (J01 >= t)
                {
                    pd = _refprop.Enthalpy(mediaType, "TP", "SI", J01 + 273.15, J3 / 10);
                    ps = _refprop.Enthalpy(mediaType, "TP", "SI", t + 273.15, J3 / 10);
                    if (S7 == 'N')
                        J29 = (pd - ps) * J6 / 3600;
                    else
                        J29 = (pd - ps) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }
            else
            {
                if (J01 >= s16)
                {
                    pd = _refprop.Enthalpy(mediaType, "TP", "SI", J01 + 273.15, J3 / 10);
                    ps = _refprop.Enthalpy(mediaType, "TP", "SI", s16 + 273.15, J3 / 10);
                    if (S7 == 'N')
                        J29 = (pd - ps) * J6 / 3600;
                    else
                        J29 = (pd - ps) * (J6 + J9) / 3600;
                }
                else
                    J29 = 0;
            }


            isJ29 = 1;
            return 1;
        }


        /// <summary>
        /// 功能 计算参数 - 导叶冷却器冷却水流量
        /// 
        /// </summary>
        public int getJ30()
        {
            if (isJ30 == 1)
            {
                return 1;
            }

            isJ30 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 冷却水供液侧压降
        /// 
        /// </summary>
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
        /// 功能 计算参数 - 过冷段压缩机吸气压力
        /// 
        /// </summary>
        public int getJ32()
        {
            if (isJ32 == 1)
            {
                return 1;
            }
            // Delegates to getJ9, which writes J32 as cDPd × 10.
            if (isJ9 == 0) getJ9();

            isJ32 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 过冷段压缩机吸气温度
        /// 
        /// </summary>
        public int getJ33()
        {
            if (isJ33 == 1)
            {
                return 1;
            }
            if (isJ8 == 0) getJ8();
            // Copies J8, the saturation temperature at the subcooling-side suction pressure found
            // by getJ9.
            J33 = J8;
            isJ33 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 过热度
        /// 
        /// </summary>
        public int getJ34()
        {
            if (isJ34 == 1)
            {
                return 1;
            }

            // J34 and J35 copy s14 and s15 unchanged. getAllOutIndexs sets them only when S7 is
            // 'Y', while J87 and J88 carry the same inputs in every run.
            this.J34 = s14;
            isJ34 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算参数 - 过冷度
        /// 
        /// </summary>
        public int getJ35()
        {
            if (isJ35 == 1)
            {

                return 1;
            }

            this.J35 = s15;
            isJ35 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 过冷段制冷剂质量流量
        /// 
        /// </summary>
        public int getJ36()
        {
            if (isJ36 == 1)
            {
                return 1;
            }
            if (isJ9 == 0) getJ9();
            // Copies J9, the subcooling-side flow from the bisection.
            J36 = J9;
            isJ36 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 计算参数 - 过冷段制冷量
        /// 
        /// </summary>
        public int getJ37()
        {
            if (isJ37 == 1)
            {
                return 1;
            }
            if (isJ4 == 0) getJ4();
            if (isJ8 == 0) getJ8();
            if (isJ32 == 0) getJ32();
            if (isJ9 == 0) getJ9();
            if (isJ10 == 0) getJ10();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            // J9 × (vapour − liquid enthalpy) / 3600. The liquid state is chosen as in getJ5, with
            // J3 already cached through getJ9. The vapour is saturated at J8, or s14 above it at
            // J32 when s14 is positive; a negative s14 counts as 0.
            double phl = 0;
            double psg = 0;
            if (s6 > 0)//只有S6 大于0时才生效
            {
                phl = _refprop.Enthalpy(mediaType, "TP", "SI", J10 - s6 + 273.15, J3 / 10);
            }
            else
            {
                phl = _refprop.Enthalpy(mediaType, "Pliq", "SI", J3 / 10, Type.Missing);
            }

            if (s14 == 0)
            {
                psg = _refprop.Enthalpy(mediaType, "Tvap", "SI", J8 + 273.15, Type.Missing);
            }
            else if (s14 > 0)//只有S14 大于0时才生效
            {
                psg = _refprop.Enthalpy(mediaType, "TP", "SI", J8 + s14 + 273.15, J32 / 10);
            }
            else
            {
                psg = _refprop.Enthalpy(mediaType, "Tvap", "SI", J8 + 273.15, Type.Missing);
            }
            J37 = J9 * (psg - phl) / 3600;
            isJ37 = 1;
            return 1;
        }

        /// <summary>
        /// 功能 获取不同比出力系数
        /// 
        /// </summary>
        public double getJ038()
        {
            // Factor selected by s3: 25, 50 and 75 map to 0.32, 0.44 and 0.58, and any other value
            // to 1.0. getJ38 multiplies by it, and getJ39 divides it back out.
            double val = 1.0;
            if (s3 == 25)
                val = 0.32;
            else if (s3 == 50)
                val = 0.44;
            else if (s3 == 75)
                val = 0.58;
            return val;
        }
        /// <summary>
        /// 功能 计算参数 - 压缩机进口导叶开度
        /// 
        /// </summary>
        public int getJ38()
        {

            if (isJ38 == 1)
            {

                return 1;
            }

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ10 == 0) getJ10();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);

            double cRt4sM3ph = 0; //Q1点的值
            // Reads the per-refrigerant attribute named S13 + _SPS_Q1 and evaluates it at (S10,
            // S5) through MathForSELNEZO.getSW5LQ1P1; the result is the numerator of J38.
            string tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, this.s13 + "_SPS_Q1");
            cRt4sM3ph = MathForSELNEZO.getSW5LQ1P1(tmpStringValue, S10, S5);


            tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double cDVt = double.Parse(GlobalConst.checkDouble(tmpStringValue));//取出Vt

            // The reference state is fixed at 10 K above S10 at J4 for the suction and 5 K below
            // J10 at J3 for the liquid, independent of s8 and s6. cDWH is Vt divided by that
            // suction volume.
            double cDV4 = _refprop.Volume(mediaType, "TP", "SI", S10 + 10 + 273.15, J4 / 10);//饱和温度 + 10 时候的 容积
            double cDWH = cDVt / cDV4;
            double cDH4 = _refprop.Enthalpy(mediaType, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double cDH5 = _refprop.Enthalpy(mediaType, "TP", "SI", J10 - 5 + 273.15, J3 / 10);
            double cDCRT3ph = cDWH / 3600 * (cDH4 - cDH5);
            // J38 = curve value / (cDWH / 3600 × enthalpy difference), then times getJ038. For
            // example, 300 over 400 with s3 = 50 gives 0.75 × 0.44 = 0.33.
            this.J38 = cRt4sM3ph / cDCRT3ph;
            this.J38 *= this.getJ038();
            isJ38 = 1;
            return 1;
        }


        /// <summary>
        /// 功能 获取不同比出力系数
        /// 
        /// </summary>
        public double getJ039()
        {
            // Second factor selected by s3 (0.57, 0.62 or 0.73, else 1.0), applied only to J39.
            double val = 1.0;
            if (s3 == 25)
                val = 0.57;
            else if (s3 == 50)
                val = 0.62;
            else if (s3 == 75)
                val = 0.73;
            return val;
        }

        /// <summary>
        /// 功能 计算参数 - 离心压缩机圆周速度
        /// 
        /// </summary>
        public int getJ39()
        {
            if (isJ39 == 1)
            {

                return 1;
            }

            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            if (isJ6 == 0) getJ6();
            if (isJ14 == 0) getJ14();
            if (isJ38 == 0) getJ38();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            double cDRt = 0; //P1点的值

            // The _SPS_P1 curve evaluated at (s10, s5) becomes the divisor of J39.
            string tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, this.s13 + "_SPS_P1");
            cDRt = MathForSELNEZO.getSW5LQ1P1(tmpStringValue, this.s10, this.s5);
            tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
            double cDVt = double.Parse(GlobalConst.checkDouble(tmpStringValue));//取出Vt


            //取出J39计算公式
            double cDV4 = _refprop.Volume(mediaType, "TP", "SI", S10 + 10 + 273.15, J4 / 10);//饱和温度 + 10 时候的 容积
            // Uses the same fixed suction state as getJ38, 10 K above S10 at J4, compressed at
            // constant entropy to J3 to get cDH4iso.
            double cDWH = cDVt / cDV4;
            double cDW3 = _refprop.Entropy(mediaType, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double cDiso = _refprop.Temperature(mediaType, "PS", "SI", J3 / 10, cDW3);
            double cDH4 = _refprop.Enthalpy(mediaType, "TP", "SI", S10 + 10 + 273.15, J4 / 10);
            double cDH4iso = _refprop.Enthalpy(mediaType, "TP", "SI", cDiso, J3 / 10);
            // Dividing J38 by getJ038 undoes the s3 factor, so cDCRT3 rests on the unscaled ratio.
            // For example, a rise of 20 with cDCRT3 = 36000 gives 200; over a curve value of 250
            // that is 0.8, times 0.62 for s3 = 50 gives 0.496.
            double cDCRT3 = cDWH * J38 / this.getJ038();
            double cDz1 = (cDH4iso - cDH4) * cDCRT3 / 3600;
            this.J39 = cDz1 / cDRt;
            this.J39 *= this.getJ039();




            isJ39 = 1;
            return 1;

        }
        /// <summary>
        ///  功能 计算参数 - 压缩机机组特征指数
        /// </summary>
        public int getJ40()
        {
            if (isJ40 == 1)
            {
                return 1;
            }
            if (isJ3 == 0) getJ3();
            if (isJ4 == 0) getJ4();
            dorefprop.refprop _refprop = new dorefprop.refprop();
            _refprop.mainDirectory = refpropMainDic;
            string mediaType = GlobalConst.getMediaName(this.s13);
            double cDS = 0;
            double cDH5 = 0;
            // Suction entropy at J4, S8 K above s10, or at saturation when S8 is 0; cDH5 holds the
            // temperature reached at J3 at constant entropy.
            if (S8 == 0)
            {
                cDS = _refprop.Entropy(mediaType, "Tvap", "SI", this.s10 + 273.15, Type.Missing);
            }
            else if (S8 > 0)
            {
                cDS = _refprop.Entropy(mediaType, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
            }
            cDH5 = _refprop.Temperature(mediaType, "PS", "SI", this.J3 / 10, cDS);
            // J40 = 1 / (1 − ln(T5/T4) / ln(J3/J4)), with T4 = s10 + s8 in kelvin. For example,
            // T5/T4 = 1.1 and J3/J4 = 3 give 1 / (1 − 0.0953/1.0986) ≈ 1.095.
            this.J40 = 1.0 / (1.0 - Math.Log(cDH5 / (this.s10 + this.s8 + 273.15)) / Math.Log(this.J3 / this.J4));
            isJ40 = 1;
            return 1;
        }
        /// <summary>
        ///  功能 计算 冷凝压力修正
        /// </summary>
        public int getJ41()
        {
            if (isJ41 == 1)
            {
                return 1;
            }
            // Sum of s8 and s10. Because it runs inside getAllOutIndexs before the restore, s10
            // here is the displayed value.
            this.J41 = s8 + s10;
            isJ41 = 1;
            return 1;
        }

        /// <summary>
        ///  功能 计算参数 - 电机额定电流   电机额定电流  目标只是同时实现了国际、国标的额定电流换算，这个和iAms 因子，变频器有关。
        ///  跟电机的能力无关。
        /// </summary>
        public int getJ42()
        {
            if (isJ42 == 1)
            {
                return 1;
            }
            // J1 and J14 are needed for the ratio J1 × 2960 / J14, which is the argument of the
            // SC_J42 curve from the model XML.
            if (isJ1 == 0) getJ1();
            if (isJ14 == 0) getJ14();
            double cDRt = 0; //P1点的值
            string tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, this.s13 + "_SPS_P1");
            cDRt = MathForSELNEZO.getSW5LQ1P1(tmpStringValue, this.s10, this.s5);


            //根据机型获取SC J42计算公式
            cDRt = J1 * 2960 / J14;
            tmpStringValue = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
            J42 = MathForSELNEZO.getSPTJ41(tmpStringValue, cDRt);
            // The curve result is rescaled to the supply voltage S19: × 400/S19 at 50 Hz,
            // additionally × 1.1499 at 60 Hz, and unchanged for any other S18. For example, 200 at
            // 380 V and 50 Hz gives about 210.5.
            if (S18 == 50)
                J42 = (J42 * 400.0 / (double)S19);
            else if (S18 == 60)
                J42 = (J42 * 400.0 / (double)S19 * 1.1499);
            isJ42 = 1;
            return 1;
        }
        /// <summary>
        ///  功能 计算 污垢系数
        /// </summary>
        public double getJ80()
        {
            // getJ80–getJ86 return 1 when the flag is already set and the value otherwise, so
            // callers read the J property rather than the return value.
            if (isJ80 == 1)
            {
                return 1f;
            }
            // Copies the input S4 so it goes through conversion code 101 and two-decimal rounding.
            J80 = S4;
            isJ80 = 1;
            return J80;
        }
        /// <summary>
        /// 功能 计算 冷凍水出口温度
        /// </summary>
        public double getJ81()
        {
            if (isJ81 == 1)
            {
                return 1f;
            }
            // getAllOutIndexs restores S5 before this call, so J81 is the entered value, not the
            // one from getS5Show.
            J81 = S5;
            isJ81 = 1;
            return J81;
        }
        /// <summary>
        /// 功能 计算 蒸发器压差
        /// </summary>
        public double getJ82()
        {
            if (isJ82 == 1)
            {
                return 1f;
            }
            J82 = S6;
            isJ82 = 1;
            return J82;
        }

        /// <summary>
        /// 功能 计算 大气压下的饱和温度
        /// </summary>
        public double getJ83()
        {
            if (isJ83 == 1)
            {
                return 1f;
            }

            J83 = S8;
            isJ83 = 1;
            return J83;
        }

        /// <summary>
        /// 功能 计算 压差
        /// </summary>
        public double getJ84()
        {
            if (isJ84 == 1)
            {
                return 1f;
            }

            J84 = S9;
            isJ84 = 1;
            return J84;
        }

        /// <summary>
        /// 功能 计算 冷却水供液温度
        /// </summary>
        public double getJ85()
        {
            if (isJ85 == 1)
            {
                return 1f;
            }
            // Likewise J85 is the entered S10, restored before this call.
            J85 = S10;
            isJ85 = 1;
            return J85;
        }
        /// <summary>
        /// 功能 计算 入冷凝器冷却水温升
        /// </summary>
        public double getJ86()
        {
            if (isJ86 == 1)
            {
                return 1f;
            }
            // Copies the input S11 for display with the other echoed inputs.
            J86 = S11;
            isJ86 = 1;
            return J86;
        }

        /// <summary>
        /// 功能 计算 过热度
        /// </summary>
        public int getJ87()
        {
            if (isJ87 == 1)
            {
                return 1;
            }
            // J87 and J88 mirror s14 and s15 in every run, whatever S7 is.
            J87 = s14;
            isJ87 = 1;
            return 1;
        }
        /// <summary>
        /// 功能 计算 过冷度
        /// </summary>
        public int getJ88()
        {
            if (isJ88 == 1)
            {
                return 1;
            }
            J88 = s15;
            isJ88 = 1;
            return 1;
        }

    }
}
