/*
 * Computes a compressor selection result for one model and refrigerant: the S properties hold
 * operating inputs and the J properties hold results. getAllOutIndexs drives a run. It clears the
 * per-output memo flags, swaps S5 and S10 for refrigerant-adjusted temperatures and calls the
 * getJx methods. It then restores the inputs, echoes them into J80–J88, checks the operating
 * limits, converts units and rounds. Each getJx returns early once its isJx flag is set, and
 * otherwise first calls the getters it depends on, so the call order within a run does not matter.
 * Fluid properties come from refprop objects pointed at the directory passed to getAllOutIndexs,
 * and model data comes from the xmlFileReader created by the file-path constructor.
 */
using dorefprop;
using System;
using System.Collections.Generic;
using SyneMex.Common;

namespace SyneMex.Models
{
    public class SPC4Crew_Model
    {
        /// <summary>
        /// Read only at the end of getAllOutIndexs; any value other than 1 leaves every result in
        /// SI units.
        /// </summary>
        public int iUnitOption = new int();//公英制选择：“0”为国际制，“1”为英制。
        /// <summary>
        /// Instance initializers run after static ones, so productType is already set here and this
        /// path resolves to "/root/Products/SPC4Crew".
        /// </summary>
        private string strProduct = "/root/Products/" + productType;
        /// <summary>
        /// getAllOutIndexs rounds most temperatures, powers and flows with iRound. It uses iRound2
        /// for the pressures J3 and J4, for J7, J40–J42, and for the echoed inputs J80–J88.
        /// </summary>
        private int iRound = 1;//保留小数点的位数,默认1位
        private int iRound2 = 2;//保留小数点的位数,默认2位
        /// <summary>
        /// isLimited resets this to 0 and sets it to 1 only when the operating point falls outside
        /// the application envelope; the current check never sets it.
        /// </summary>
        public int kError = 0;
        /// <summary>
        /// Static, so it is shared by every instance; it selects the XML product node, the envelope
        /// polygon and the argum6/argum7 key used in isLimited.
        /// </summary>
        private static string productType = "SPC4Crew";
        public List<Vector> coords = new List<Vector>();
        //工况界面输入参数
        private xmlFileReader xmlReader;
        /// <summary>
        /// Set at the start of getAllOutIndexs. Every getter builds a new refprop with this
        /// directory, so calling a getJx directly before any run passes a null directory.
        /// </summary>
        private string refpropMainDic;
             /// <summary>
        /// 产品类型(使用数据库，传code末尾的型号，如OptimaPlusCondenserCrew，应改为CondenserCrew
        /// 使用工况界面xml传值时，传svg文件名，如chart1-series-OptimaPlusCondenserCrew，应改为SPC4Crew
        /// </summary>
        public string S1
        {
            // S1 is the model code used as the lookup key for all XML product attributes (Vt,
            // polynomial coefficients, technical data) and for the envelope polygon.
            get { return s1; }
            set{ s1 = value; }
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
            set {  s12=value; }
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

        //输出
        public double J1
        {
            // The J properties are plain pass-throughs to the fields below. The getJx methods fill
            // them, and getAllOutIndexs then converts and rounds them in place, so reading them
            // after a run gives the final displayed values.
            get { return abz; }
            set { abz = value; }
        }
        public double J01
        {
            get { return aca; }
            set { aca = value; }
        }
        public double J2
        {
            get { return acb; }
            set { acb = value; }
        }
        public double J3
        {
            get { return acc; }
            set { acc = value; }
        }

        public double J4
        {
            get { return acd; }
            set { acd = value; }
        }

        public double J5
        {
            get { return ace; }
            set { ace = value; }
        }
        public double J6
        {
            get { return acf; }
            set { acf = value; }
        }
        public double J7
        {
            get { return acg; }
            set { acg = value; }
        }
        public double J10
        {
            get { return ach; }
            set { ach = value; }
        }

        public double J11
        {
            get { return aci; }
            set { aci = value; }
        }

        public double J12
        {
            get { return acj; }
            set { acj = value; }
        }
        public int J14
        {
            get { return ack; }
            set { ack = value; }
        }
        public double J17
        {
            get { return acl; }
            set { acl = value; }
        }
        public double J22
        {
            get { return acm; }
            set { acm = value; }
        }
        public double J23
        {
            get { return acn; }
            set { acn = value; }
        }
        public double J24
        {
            get { return aco; }
            set { aco = value; }
        }
        public double J25
        {
            get { return acp; }
            set { acp = value; }
        }
        public double J29
        {
            get { return acq; }
            set { acq = value; }
        }

        public double J38
        {
            get { return acr; }
            set { acr = value; }
        }
        public double J39
        {
            get { return acs; }
            set { acs = value; }
        }
        public double J40
        {
            get { return act; }
            set { act = value; }
        }
        public double J41
        {
            get { return acu; }
            set { acu = value; }
        }
        public double J42
        {
            get { return acv; }
            set { acv = value; }
        }
        public double J80
        {
            get { return acw; }
            set { acw = value; }
        }
        public double J81
        {
            get { return acx; }
            set { acx = value; }
        }
        public double J82
        {
            get { return acy; }
            set { acy = value; }
        }
        public double J83
        {
            get { return acz; }
            set { acz = value; }
        }
        public double J84
        {
            get { return ada; }
            set { ada = value; }
        }
        public double J85
        {
            get { return adb; }
            set { adb = value; }
        }
        public double J86
        {
            get { return adc; }
            set { adc = value; }
        }
        public double J87
        {
            get { return ade; }
            set { ade = value; }
        }
        public double J88
        {
            get { return adf; }
            set { adf = value; }
        }
        /// <summary>
        /// Backing fields for the S inputs; getters inside this class mostly read these fields
        /// directly rather than the properties.
        /// </summary>
        private string s1;
        private int s2 = new int();
        private int s3 = new int();
        private double s4 = new double();
        private double s5 = new double();
        private double s6 = new double();
        private char s7 = new char();
        private double s8 = new double();
        private double s9 = new double();
        private double s10 = new double();
        private double s11 = new double();
        private double s12 = new double();
        private string s13;
        private double s14 = new double();
        private double s15 = new double();
        private int s18 = new int();
        private int s19 = new int();
        private int s20 = new int();
        /// <summary>
        /// Backing fields for the J outputs; the trailing comments name the quantity each output
        /// field carries.
        /// </summary>
        private double abz = new double(); //输出实际排气焓值 
        private double aca = new double(); //冷凝压力的露点值
        private double acb = new double(); //实际冷凝温度
        private double acc = new double(); //冷凝压力 (MPa)
        private double acd = new double(); //蒸发压力 (MPa)
        private double ace = new double(); //制冷量 (W)
        private double acf = new double(); //理论吸气比容 (m3/kg)
        private double acg = new double(); //理论排气量 (m3/s)
        private double ach = new double(); //吸气状态下的液体温度
        private double aci = new double(); //容积效率
        private double acj = new double(); //绝对输入功率 (W)
        private int ack = new int(); //输入电源频率 (Hz)
        private double acl = new double(); //输出理论排气量(m3/h)
        private double acm = new double(); //选用虚拟压缩机输入 (W)
        private double acn = new double(); //气体冷却器负荷 (W)
        private double aco = new double(); //吸气比容 (m3/kg)
        private double acp = new double(); //等熵效率 (%)
        private double acq = new double(); //过热闪急蒸发负荷 (W)
        private double acr = new double(); //20K制冷能力 (W)
        private double acs = new double(); //吸气质量流量(kg/s)
        private double act = new double(); //轴功率 (W)
        private double acu = new double(); //压比
        private double acv = new double(); //实际排气温度
        private double acw = new double();
        private double acx = new double();
        private double acy = new double();
        private double acz = new double();
        private double ada = new double();
        private double adb = new double();
        private double adc = new double();
        private double ade = new double();
        private double adf = new double();

        /// <summary>
        /// Memo flags: a getJx that finds its flag at 1 returns without recomputing.
        /// getAllOutIndexs clears them all, otherwise a second run with new inputs would return the
        /// previous results.
        /// </summary>
        private int isJ1 = 0; //1：已经计算过输出J1，0：未计算；
        private int isJ01 = 0; //1：已经计算过输出J01，0：未计算；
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
        /// Filled by isLimited with one message per failed check, in several languages; each string
        /// ends with a newline per message.
        /// </summary>
        public string strTipsChinese;
        public string strTipsEnglish;
        public string strTipsArabic;
        public string strTipsKorean;
        public string strTipsItaly;
        public string strTipsRussia;
     
        /// <summary>
        /// Leaves xmlReader unassigned. getJ22, getJ38, getJ39, getJ42 and isLimited all read from
        /// xmlReader, so a full run needs the file-path constructor.
        /// </summary>
        public SPC4Crew_Model() {
   
        }
        /// <summary>
        ///用ｘｍｌ是去接口初始化模型
        /// </summary>
        /// <param name="filePath">需要与此文件公放在同一个文件夹－－－－可读可写权限</param>
        /// <returns>
        /// <exception cref="T:System.ArgumentNullException"/>
        /// filePath为null.    
        /// </returns>
        /// <returns>
        /// <exception cref="T:System.IO.DirectoryNotFoundException"/>
        /// <paramref name="filePath"/> 无效,或者没有找到.
        /// </returns>
        public SPC4Crew_Model(string filePath)
        {
            // xfInit loads the XML data file once; all later attribute lookups in this object go
            // through this reader.
            try
            {
                xmlReader = new xmlFileReader();
                xmlReader.xfInit(filePath);
            }
            catch (Exception ex)
            {
                // Any failure while loading is passed on to the caller, so a constructed object
                // always has an initialised reader.
                throw ex;
            }
        }
        /// <summary>
        /// 计算所有输出J值；已引用S值：s1~s20
        /// </summary>
        /// <returns>无意义“1”</returns>
        public int getAllOutIndexs(string refpropMD)
        {
            // Must be stored before any getter runs, because every refprop instance created below
            // takes its directory from this field.
            refpropMainDic = refpropMD;
            // Clears every cache flag so this run recomputes all outputs from the current S
            // values.
            this.isJ1 = 0;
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
            this.isJ80 = 0;
            this.isJ81 = 0;
            this.isJ82 = 0;
            this.isJ83 = 0;
            this.isJ84 = 0;
            this.isJ85 = 0;
            this.isJ86 = 0;
            this.isJ87 = 0;
            this.isJ88 = 0;
            this.isJ1iso = 0;
            this.isJetae = 0;
            this.ist2c = 0;
            this.isJk = 0;
            this.isJ22_rated = 0;
            // Overwrites any caller value. getJ14 falls back to s2 when s18 is neither 50 nor 60,
            // so in that case J14 becomes 1450 and J22 equals the rated Vt.
            this.s2 = 1450;//写死1450
            string strProductType="SPC4";            
            // productType is the static "SPC4Crew", so this condition is false and strProductType
            // stays "SPC4".
            if(SPC4Crew_Model.productType=="SRCGScrew")strProductType="SRC-G";
            // Assembles the current inputs, plus a set of fixed fields, into JSON-shaped text. It
            // is only written to the console and does not feed any calculation.
            String str = "{\"language\":\"Chinese\",\"handleId\":\"192.168.2.1-sys-1718200291000\",\"authenticationstr\":\"AUTH_PLACEHOLDER\",\"BSI\":\"SI\",\"ES\":\"0\",\"isbach\":\"0\",\"s1\":\"" + this.s1
                +"\",\"s2\":\"" + this.s2 + "\",\"s3\":\"" + this.s3 + "\",\"s4\":\"" + this.s4 + "\",\"s5\":\"" + this.s5
                + "\",\"s6\":\"" + this.s6 + "\",\"s7\":\"" + this.s7 + "\",\"s8\":\"" + this.s8 + "\",\"s9\":\"" + this.s9
                + "\",\"s10\":\"" + this.s10 + "\",\"s11\":\"" + this.s11 + "\",\"s12\":\"" + this.s12 + "\",\"s13\":\"" + this.s13 + "\",\"s14\":\"" + this.s14
                + "\",\"s15\":\"" + this.s15 + "\",\"s16\":\"80\",\"s17\":\"A\",\"s18\":\"" + this.s18 + "\",\"s19\":\"" + this.s19 + "\",\"s20\":\"" + this.s20 + "\",\"j30\":\"2019.5\",\"j31\":\"910\",\"is_S3\":\"0\",\"is_S7\":\"1\",\"is_S20\":\"0\",\"is_S17\":\"1\",\"sptModel\":\"0\",\"S33\":\"90\",\"S44\":\"25\",\"DS20\":\"N\",\"is_DS20\":\"2\",\"s21\":\"0\",\"s22\":\"0\",\"J30\":\"2019.5\",\"J31\":\"910\",\"S18\":\"50\",\"S19\":\"400\",\"S20\":\"0\",\"producttype\":\"" + productType + "\",\"SELETEDSERIALCODE\":\"" + strProductType + "\"}";
            Console.WriteLine(str);
            bool isIntial = true;
            // The original inputs are kept so they can be put back after the first group of
            // getters has run on adjusted temperatures.
            double S5New = S5;
            double S10New = S10;
            // S5 must be replaced before getS10Show runs. getS10Show calls getJ3 and getJ10, which
            // read s5, so J3 and J10 are computed from the adjusted S5 and cached for every later
            // getter.
            this.S5 = getS5Show();//18.06.11新加，计算气/液转换实际温度;
            this.S10 = getS10Show();//以下getJx则是以转换后的值进行计算
           
            // These getters all see the adjusted S5 and S10; cached dependencies computed inside
            // getS10Show are reused rather than recomputed.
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
            getJ14();
            getJ17();
            getJ22();
            getJ24();
            getJ25();
            getJ29();
            getJ38();
            getJ39();
            getJ40();
            getJ41();
            getJ42();
            // Restores the user inputs before the echo getters and isLimited, so J81 and J85
            // report the entered temperatures and the envelope check uses them.
            this.S5=S5New;
            this.S10 = S10New;

            // getJ80–getJ88 copy inputs straight into outputs so the converted and rounded values
            // can be shown alongside the results.
            getJ80();
            getJ81();
            getJ82();
            getJ83();
            getJ84();
            getJ85();
            getJ86();
            getJ87();
            getJ88();
            // Runs before unit conversion and rounding, so the limit comparison for J42 uses the
            // raw SI value and any zeroed outputs are then passed through conversion and rounding.
            isLimited();
            // Each call converts from SI using the category code in the second argument; J3, J4,
            // J80 and J86 share one code, and J17 and J82–J88 share another.
            if ((iUnitOption == 1))
            {//公英制转换
                J5 = GlobalConst.translateUnitOption(0, "2", J5);
                J12 = GlobalConst.translateUnitOption(0, "2", J12);
                J22 = GlobalConst.translateUnitOption(0, "4", J22);
                J2 = GlobalConst.translateUnitOption(0, "0", J2);
                J24 = GlobalConst.translateUnitOption(0, "4", J24);
                J6 = GlobalConst.translateUnitOption(0, "5", J6);
                J3 = GlobalConst.translateUnitOption(0, "101", J3);
                J4 = GlobalConst.translateUnitOption(0, "101", J4);
                J17 = GlobalConst.translateUnitOption(0, "8", J17);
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
            // Rounding happens after conversion, so imperial values are rounded in their converted
            // unit.
            J1 = Math.Round(J1, iRound);//J1保留一位小数
            J01 = Math.Round(J01, iRound);
            J10 = Math.Round(J10, iRound);
            J11 = Math.Round(J11, iRound);
            J12 = Math.Round(J12, iRound);
            J17 = Math.Round(J17, iRound);
            J2 = Math.Round(J2, iRound);
            J22 = Math.Round(J22, iRound);
            J23 = Math.Round(J23, iRound);
            J24 = Math.Round(J24, iRound);
            J25 = Math.Round(J25, iRound);
            J29 = Math.Round(J29, iRound);
            J3 = Math.Round(J3, iRound2);
            // J38 and J39 are stored as fractions and shown as percentages, for example 0.7234
            // becomes 72.3.
            J38 = Math.Round(J38*100, iRound);
            J39 = Math.Round(J39*100, iRound);
            J4 = Math.Round(J4, iRound2);
            J40 = Math.Round(J40, iRound2);
            J41 = Math.Round(J41, iRound2);
            J42 = Math.Round(J42, iRound2);
            J5 = Math.Round(J5, iRound);
            J6 = Math.Round(J6, iRound);
            J7 = Math.Round(J7, iRound2);
            J80 = Math.Round(J80, iRound2);
            J81 = Math.Round(J81, iRound2);
            J82 = Math.Round(J82, iRound2);
            J83 = Math.Round(J83, iRound2);
            J84 = Math.Round(J84, iRound2);
            J85 = Math.Round(J85, iRound2);
            J86 = Math.Round(J86, iRound2);
            J87 = Math.Round(J87, iRound2);
            J88 = Math.Round(J88, iRound2);
            return 1;
        }
        /// <summary>
        /// Checks the (S10, S5) point against the model's envelope polygon and the J42 current
        /// against the model's limit. It writes warning text to the strTips fields and, when the
        /// point is outside the envelope, zeroes most outputs.
        /// </summary>
        public void isLimited()
        {
            // Only the envelope check sets index to 1; the current check only adds text and does
            // not change it.
            int index = 0;//0:正常；1：超限；
            this.kError = 0;
            this.strTipsChinese = "";
            this.strTipsEnglish = "";
            this.strTipsArabic = "";
            this.strTipsKorean = "";
            this.strTipsItaly = "";
            this.strTipsRussia = "";
            // Passed to GlobalConst.getVector as the language argument of the envelope lookup.
            string rang = "Chinese";
            #region 判断操作范围
            // A null result means no polygon was found for this model and refrigerant, and the
            // envelope check is skipped.
            List<Vector> coords1 = GlobalConst.getVector(xmlReader, productType, rang, this.s13, this.s1);
            if (coords1 != null)
            {
                PolygonHelper phelper = new PolygonHelper(coords1);
                // The point is (evaporating temperature S10, condensing temperature S5), using the
                // restored user inputs rather than the adjusted ones.
                bool isbax = phelper.insidePolygon(new Vector(this.s10, this.s5));
                if (!isbax)
                {
                    index = 1;
                    this.strTipsEnglish += "Excessive application range;\n";
                    this.strTipsChinese += "应用范围超出限制;\n";
                    this.strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
                    this.strTipsKorean += "응용범위 초과;\n";
                    this.strTipsItaly += "Limite ambito applicazione superato;\n";
                    this.strTipsRussia += "Диапазон применения превышает предел;\n";
                }
            }
            #endregion
            
            #region 判断变频机种
            try
            {
                // Reads the TechnicalData attributes of this model; a failure anywhere in this
                // region is caught below and leaves the current check unapplied.
                Dictionary<string, string> dic = xmlReader.getnodeAttrList(strProduct + "/Product", this.S1, "TechnicalData", "Chinese");
                string strtagName = "";
                double currentWorkPower = 0;
                foreach (KeyValuePair<string, string> item in dic)
                {
                    if (item.Value != "")
                    {
                        strtagName = item.Value;
                        // For SPC4Crew the argum6 key applies. The loop stops at the first
                        // non-empty entry whose key contains it.
                        if ((item.Key.IndexOf("argum6") > -1 && productType != "SS5Crew") || (item.Key.IndexOf("argum7") > -1 && productType == "SS5Crew"))
                        {
                            // Takes the second ';'-separated part of the value, then the number
                            // before '[', with commas turned into decimal points before parsing. A
                            // value without such a part throws, and the exception is swallowed.
                            string spattagName = strtagName.Split(';')[1];
                            String strsrting = "";//获取逆变器输入的最大电流
                            try
                            {
                                strsrting = spattagName.Substring(0, spattagName.IndexOf("["));
                                strsrting = GlobalConst.translateToEurope(strsrting);//将字符串中逗号改为小数点
                                currentWorkPower = Double.Parse(strsrting);
                                double currentWorkPowerNew = currentWorkPower;
                                // The parsed limit is scaled with the same 400/S19 factor used in
                                // getJ42 (times 1.1499 when S18 is not 50), so both sides compare
                                // at equal supply conditions. For example, a limit of 30 with S19
                                // = 380 at 50 Hz becomes Math.Round(31.58) = 32.
                                if (this.S18 == 50)
                                {
                                    currentWorkPowerNew = Math.Round(currentWorkPower * 400 / this.S19);//目前全部为40度进气 将该极限值换算为40度
                                }
                                else
                                {
                                    currentWorkPowerNew = Math.Round(currentWorkPower * 400 / this.S19 * 1.1499);//将该极限值换算为40度下的值
                                }
                                // J42 here is the unrounded value from getJ42, because isLimited
                                // runs before the rounding in getAllOutIndexs.
                                if (this.J42 > currentWorkPowerNew)//超过最大工作电流
                                {
                                    // The current warning is added only when the envelope check
                                    // passed, so at most one of the two messages appears.
                                    if (index == 0)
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
                            catch (Exception ex)
                            {
                                ;
                            }
                            // Only the first matching attribute is examined, whether or not
                            // parsing succeeded.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ;
            }
            #endregion
            // On an envelope failure the listed outputs are set to 0. J10, J14, J17, J41 and the
            // echoed J80–J88 keep their computed values.
            if (index == 1)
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
                this.J11 = 0;
                this.J12 = 0;
                this.J22 = 0;
                this.J23 = 0;
                this.J24 = 0;
                this.J25 = 0;
                this.J29 = 0;
                this.J38 = 0;
                this.J39 = 0;
                this.J40 = 0;
                this.J42 = 0;
            }
        }
        #region 公式转换S值 //2018.06.11 新加
        /// <summary>
        /// 获取输入的S5值--EQ：气/液转换为近似温度
        /// </summary>
        /// <returns></returns>
        private double getS5Show()
        {
            double S5Show = this.s5;
            // With s20 not equal to 1 the entered condensing temperature is used unchanged and no
            // refprop call is made.
            if(s20!=1)return S5Show;//如果不转换，则S5值不改变
            refprop dllRefprop = new refprop();
            dllRefprop.mainDirectory = refpropMainDic;
            string Media = GlobalConst.getMediaName(s13);
            // Despite their names, tvap and tliq are the saturated-vapour and saturated-liquid
            // pressures at S5, because Pressure is called with S5 converted to kelvin.
            double tvap = dllRefprop.Pressure(Media, "Tvap", "SI", this.S5 + 273.15);
            double tliq = dllRefprop.Pressure(Media, "Tliq", "SI", this.S5 + 273.15);
            // The two pressures are averaged, and the saturated-vapour temperature at that mean
            // pressure becomes the adjusted value. For example, pressures of 1.80 and 2.00 give
            // 1.90, and S5Show is the vapour temperature at 1.90 in °C.
            double t_avg = (tvap + tliq) / 2;
            S5Show = dllRefprop.Temperature(Media, "Pvap", "SI", t_avg) - 273.15;
            return S5Show;
        }
        /// <summary>
        /// 获取输入的S10值--EQ：气/液转换为近似温度
        /// </summary>
        /// <returns></returns>
        private double getS10Show()
        {
            // J3 and J10 are computed here before the s20 test, so they are cached even when no
            // adjustment is made; J3 therefore reflects whatever S5 holds at this moment.
            if (isJ3 == 0)
            {
                getJ3();
            }
            if (isJ10 == 0)
            {
                getJ10();
            }
            double S10Show = this.s10;
            // With s20 not equal to 1 the entered evaporating temperature is returned unchanged.
            if (s20 != 1) return S10Show;//如果不转换，则S10值不改变
            refprop dllRefprop = new refprop();
            dllRefprop.mainDirectory = refpropMainDic;
            string Media = GlobalConst.getMediaName(s13);
            // tvap and tliq hold the saturated-vapour and saturated-liquid pressures at S10, and
            // hvap and hliq hold the matching enthalpies.
            double tvap = dllRefprop.Pressure(Media, "Tvap", "SI", this.S10 + 273.15);
            double tliq = dllRefprop.Pressure(Media, "Tliq", "SI", this.S10 + 273.15);
            double hvap = dllRefprop.Enthalpy(Media, "Tvap", "SI", this.S10 + 273.15);
            double hliq = dllRefprop.Enthalpy(Media, "Tliq", "SI", this.S10 + 273.15);
            // htargetOut is the enthalpy of the liquid entering the evaporator. It is saturated
            // liquid at condensing pressure with no subcooling, and liquid at J10 − S6 when S6 is
            // positive. A negative S6 leaves it at 0.
            double htargetOut = 0;
            if (this.S6 == 0) //无过冷
            {
                htargetOut = dllRefprop.Enthalpy(Media, "Pliq", "SI", this.J3/10);
            }
            else if (this.S6 > 0) //过冷
            {
                htargetOut = dllRefprop.Enthalpy(Media, "TP", "SI", this.J10 - this.S6 + 273.15, this.J3/10);
            }
            // Interpolates a pressure: the fraction (hvap − htargetOut)/(hvap − hliq) is applied
            // to half the span between the two pressures. For example, a fraction of 0.8 with
            // pressures 0.50 and 0.60 gives 0.50 + 0.8 × 0.10 / 2 = 0.54.
            double h_avg = (hvap - htargetOut) / (hvap - hliq) * (tliq - tvap) / 2+tvap;
            // The adjusted evaporating temperature is the saturated-vapour temperature at that
            // interpolated pressure, converted back to °C.
            S10Show = dllRefprop.Temperature(Media, "Pvap", "SI", h_avg) - 273.15;
            return S10Show;
        }
        #endregion 公式转换S值
        /// <summary>
        /// J1：输出实际排气焓值 
        /// </summary>
        /// <returns></returns>
        public int getJ1()
        {
            // Estimates the real compression power as the isentropic enthalpy rise times J6,
            // divided by J39 and by 3600.
            if (this.isJ1 == 1)
            {
                return 1;
            }
            else
            {
                // J3 and J4 are pressures stored at ten times the refprop value, which is why
                // every call below divides them by 10.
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
                if (isJ39 == 0)
                {
                    getJ39();
                }
                    string Media = "";
                    refprop dllRefprop = new refprop();
                    dllRefprop.mainDirectory = refpropMainDic;
                    Media = GlobalConst.getMediaName(s13);
                    //准备好变量
                    double h2 = 0;
                    double s2 = 0;
                    double h3 = 0;
                    double s4 = 0;
                    double h1 = 0;
                    double tlp = 0;
                    double tdp = 0;

                    double h3s = 0;
                    // J1 is assigned only when s7 is 'N'; for any other value the flag is still
                    // set and J1 keeps its previous value.
                    if (this.s7 == 'N')//吸气为气体压力
                    {
                        if (this.s8 > 0)
                        {
                            // With positive superheat S8 the suction state is at S10 + S8 and
                            // evaporating pressure. Otherwise it is saturated vapour at S10.
                            h2 = dllRefprop.Enthalpy(Media, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                            s2 = dllRefprop.Entropy(Media, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                            // The isentropic discharge temperature is found at condensing pressure
                            // with the suction entropy, and h3 is the enthalpy at that point.
                            tlp = dllRefprop.Temperature(Media, "PS", "SI", this.J3 / 10, s2);

                            tdp = tlp;
                            h3 = dllRefprop.Enthalpy(Media, "TP", "SI", tdp, this.J3 / 10);
                        }
                        else
                        {
                            h2 = dllRefprop.Enthalpy(Media, "Tvap", "SI", this.s10 + 273.15);
                            s2 = dllRefprop.Entropy(Media, "Tvap", "SI", this.s10 + 273.15);
                            tlp = dllRefprop.Temperature(Media, "PS", "SI", this.J3 / 10, s2);
                            tdp = tlp;
                            h3 = dllRefprop.Enthalpy(Media, "TP", "SI", tdp, this.J3 / 10);
                        }
                        // For example, a rise of 40 with J6 = 360 and J39 = 0.8 gives 40 × 360 /
                        // 0.8 / 3600 = 5.
                        this.J1 = (h3 - h2) * this.J6 / this.J39 / 3600;
                    }
                    // Marked as computed even when the s7 branch was skipped, so later calls do
                    // not retry.
                    this.isJ1 = 1;
                    return 1;
            }
        }
        /// <summary>
        /// J01：冷凝压力的露点值---------------------
        /// </summary>
        /// <returns></returns>
        public int getJ01()
        {
            // Estimates the actual discharge temperature from the isentropic compression end point
            // and the efficiency J39.
            if (this.isJ01 == 1)
            {
                return 1;
            }
            else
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
                string Media = "";
                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                Media = GlobalConst.getMediaName(s13);
                double h3s = 0;
                double s2 = 0;
                // A negative S8 matches neither branch, leaving h3s and s2 at 0.
                if (this.s8 > 0)
                {
                    h3s = dllRefprop.Enthalpy(Media, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                    s2 = dllRefprop.Entropy(Media, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                }
                else if (this.s8 == 0)
                {
                    h3s = dllRefprop.Enthalpy(Media, "Tvap", "SI", this.s10 + 273.15);
                    s2 = dllRefprop.Entropy(Media, "Tvap", "SI", this.s10 + 273.15);
                }
                //求等熵压缩至冷凝压力后的焓值
                double Psuperheated = dllRefprop.Enthalpy(Media, "PS", "SI", this.J3 / 10, s2);
                // Actual discharge enthalpy = suction enthalpy + isentropic rise / J39. For
                // example, h3s = 400, isentropic 440, J39 = 0.8 gives 400 + 40 / 0.8 = 450.
                double output = (Psuperheated - h3s) / this.J39 + h3s;
                //把冷凝器进口焓值转换为温度
                try
                {
                    // Converts that enthalpy to a temperature at condensing pressure, in °C.
                    this.J01 = dllRefprop.Temperature(Media, "PH", "SI", this.J3/10, output) - 273.15;
                }
                catch (Exception ex)
                {
                    // If refprop cannot resolve the state, J01 becomes 0, which J2 and J29 then
                    // treat as a discharge temperature at or below 100.
                    this.J01 = 0;
                }
                this.isJ01 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J2：实际冷凝温度-------------
        /// </summary>
        /// <returns></returns>
        public int getJ2()
        {
            if (this.isJ2 == 1)
            {
                return 1;
            }
            else
            {
                if (isJ01 == 0)
                {
                    getJ01();
                }
                // Caps the reported temperature at 100. For example, J01 = 112.4 gives J2 = 100,
                // while 95 passes through unchanged.
                if (this.J01 <= 100)
                {
                    this.J2 = this.J01;
                }
                else
                {
                    this.J2 = 100;
                }
                this.isJ2 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J3：冷凝压力 (MPa)
        /// </summary>
        /// <returns></returns>
        public int getJ3()
        {
            if (this.isJ3 == 1)
            {
                return 1;
            }
            else
            {

                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                string Media = GlobalConst.getMediaName(s13);
                // The refprop pressure is multiplied by 10 before storing; all consumers divide by
                // 10 again before passing it back to refprop.
                this.J3 = dllRefprop.Pressure(Media, "Tvap", "SI", this.s5 + 273.15) * 10;
                this.isJ3 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J4: 蒸发压力 (MPa)
        /// </summary>
        /// <returns></returns>
        public int getJ4()
        {
            if (this.isJ4 == 1)
            {
                return 1;
            }
            else
            {
                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                string Media = GlobalConst.getMediaName(s13);
                // Same tenfold scaling as J3; J11 and J40 use J3/J4, where the factor cancels out.
                this.J4 = dllRefprop.Pressure(Media, "Tvap", "SI", this.s10 + 273.15) * 10;
                this.isJ4 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J5：制冷量 (W)
        /// </summary>
        /// <returns></returns>
        public int getJ5()
        {
            if (this.isJ5 == 1)
            {
                return 1;
            }
            else
            {
                // The refrigerating effect uses the suction enthalpy minus the liquid enthalpy
                // before the expansion valve.
                if (this.isJ3 == 0) { getJ3(); }//冷凝压力 计算
                if (this.isJ4 == 0) { getJ4(); }//蒸发压力 计算
                if (this.isJ6 == 0) { getJ6(); }//吸气比容 计算
                if (this.isJ10 == 0) { getJ10(); }//气温
                string Media = "";
                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                Media = GlobalConst.getMediaName(s13);
                //准备好变量
                double h2 = 0;
                double h1 = 0;
                // The suction state is superheated by S8 when S8 is positive, otherwise saturated
                // vapour at S10.
                if (this.s8 > 0)
                {
                    h2 = dllRefprop.Enthalpy(Media, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                }
                else
                {
                    h2 = dllRefprop.Enthalpy(Media, "Tvap", "SI", this.s10 + 273.15);
                }
                // Liquid is subcooled by S6 below J10 at condensing pressure when S6 is positive.
                // Otherwise it is saturated liquid at that pressure.
                if (this.s6 > 0)
                {
                    h1 = dllRefprop.Enthalpy(Media, "TP", "SI", this.J10 - this.s6 + 273.15, this.J3 / 10);
                }
                else
                {
                    h1 = dllRefprop.Enthalpy(Media, "Pliq", "SI", this.J3 / 10);
                }
                // For example, a difference of 150 with J6 = 360 gives 150 × 360 / 3600 = 15.
                this.J5 = (h2 - h1) * this.J6 / 3600;
                this.isJ5 = 1;
                return 1;
            }
        }
        /// <summary>
        ///J6: 输出理论吸气比容 (m3/kg)
        /// </summary>
        /// <returns></returns>
        public int getJ6()
        {
            if (this.isJ6 == 1)
            {
                return 1;
            }
            else
            {
                // J6 depends on J24, which pulls in J22 and J38, so this is where the XML reader
                // is first needed in a run.
                if (this.isJ4 == 0) { getJ4(); }//蒸发压力 计算
                if (this.isJ24 == 0) { getJ24(); }//输出压缩机吸气量
                string Media = "";
                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                Media = GlobalConst.getMediaName(s13);
                //准备好变量
                double WV_InputPres = 0;
                // Specific volume at suction: superheated by S8 when positive, otherwise saturated
                // vapour at S10.
                if (this.s8 > 0)
                    WV_InputPres = dllRefprop.Volume(Media, "TP", "SI", this.s10 + this.s8 + 273.15, this.J4 / 10);
                else
                    WV_InputPres = dllRefprop.Volume(Media, "Tvap", "SI", this.s10 + 273.15);//责压力只受温度影响   
                // Divides the suction volume J24 by the suction specific volume; the result is the
                // multiplier applied to enthalpy differences in J1, J5, J29 and J01.
                this.J6 = this.J24 / WV_InputPres;
                this.isJ6 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J7: 理论排气量 (m3/s)
        /// </summary>
        /// <returns></returns>
        public int getJ7()
        {
            if (this.isJ7 == 1) { return 1; }
            else { 
                if(this.isJ5==0){getJ5();}//J5:制冷量 (W)
                if(this.isJ1==0){getJ1();}//实际排气焓值
                // A zero J1, for example when s7 is not 'N', makes this an infinite or NaN double
                // rather than an exception.
                this.J7 = this.J5 / this.J1;
                this.isJ7 = 1;
                return 1;
                }
        }

        /// <summary>
        /// J10: 吸气状态下的液体温度
        /// </summary>
        /// <returns></returns>
        public int getJ10()
        {
            if (this.isJ10 == 1) { return 1; }
            else
            {
                if (this.isJ3 == 0) { getJ3(); }//J3:冷凝压力 (MPa)
                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                // J10 is the saturated-liquid temperature at condensing pressure in °C, the base
                // for the subcooling offsets in getJ5, getJ38 and getS10Show.
                string Media = GlobalConst.getMediaName(s13);
                //以吸气温度和冷凝压力通过表格法、特性方程法求出从吸气状态降至此压力时的液体温度；
                this.J10 = dllRefprop.Temperature(Media, "Pliq", "SI", this.J3 / 10) - 273.15;

                this.isJ10 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J11: 容积效率
        /// </summary>
        /// <returns></returns>
        public int getJ11()
        {
            if (this.isJ11 == 1) { return 1; }
            else { 
                if(this.isJ3==0){getJ3();}//冷凝压力
                if (this.isJ4 == 0) { getJ4(); }//蒸发压力 计算
                // The ratio of condensing to evaporating pressure; the tenfold scaling of both
                // cancels.
                this.J11 = this.J3 / this.J4;
                this.isJ11 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J12: 绝对输入功率 (W)
        /// </summary>
        /// <returns></returns>
        public int getJ12()
        {
            if (this.isJ12 == 1) { return 1; }
            else { 
                if(this.isJ1==0){getJ1();}
                if(this.isJ5==0){getJ5();}
                if(this.isJ29==0){getJ29();}
                    // Input power is the refrigerating effect plus compression power, less the
                    // heat attributed to discharge above 100 in J29.
                    this.J12 = this.J5 + this.J1-this.J29;
                this.isJ12 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J14: 输入电源频率 (Hz)
        /// </summary>
        /// <returns></returns>
        public int getJ14()
        {
            if (this.isJ14 == 1)
            {
                return 1;
            }
            else
            {
                // Maps the supply frequency to a speed used by getJ22: 50 gives 1450, 60 gives
                // 1750, and anything else keeps s2, which getAllOutIndexs sets to 1450.
                this.J14 = this.s2;
                if (this.s18== 50)
                {
                    this.J14 = 1450;
                }
                else if (this.s18 == 60)
                {
                    this.J14 = 1750;
                }
                this.isJ14 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J17: 气体冷却器负荷 (W)
        /// </summary>
        /// <returns></returns>
        public int getJ17()
        {
            if (this.isJ17 == 1) { return 1; }
            else {
                // Sum of inputs S8 and S9, with no fluid property lookup.
                this.J17 = this.s8 + this.s9;
                this.isJ17 = 1;
                return 1;
            }
        }

        /// <summary>
        /// J22: 理论输气量
        /// </summary>
        /// <returns></returns>
        public int getJ22()
        {
            if (this.isJ22 == 1)
            {
                return 1;
            }
            else
            {
                if (this.isJ14 == 0) { getJ14(); }//输入电源频率
                // Vt is read from the model's XML node; checkDouble prepares the text for
                // Double.Parse, which throws if the result is not numeric.
                string xmlParameter = this.xmlReader.getProductAttribute(productType + "/Product", this.s1, "Vt");
                // The displacement is scaled by speed relative to 1450. For example, J14 = 1750
                // gives a factor of about 1.207, while 1450 leaves Vt unchanged.
                double qTheoryRated = Double.Parse(GlobalConst.checkDouble(xmlParameter));
                //按转速计算输气量
                this.J22 = qTheoryRated * (this.J14 * 1.0f / 1450);

                this.isJ22 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J24: 压缩机吸气量
        /// </summary>
        /// <returns></returns>
        public int getJ24()
        {
            if (this.isJ24 == 1)
            {
                return 1;
            }
            else
            {
                if (this.isJ22 == 0) { getJ22(); }//理论输气量
                if (this.isJ38 == 0) { getJ38(); }//容积系数
                // Suction volume = speed-scaled displacement × the volumetric coefficient J38.
                this.J24 = this.J22 * this.J38;

                this.isJ24 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J25: 输出理论气量
        /// </summary>
        /// <returns></returns>
        public int getJ25()
        {
            if (this.isJ25 == 1) { return 1; }
            else {
                if (this.isJ6 == 0) { getJ6(); }//吸气比容
                    // A direct copy of J6, rounded separately in getAllOutIndexs.
                    this.J25 = this.J6;//即为吸气比容
                this.isJ25 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J29: 过热闪急蒸发负荷  1 (W)
        /// </summary>
        /// <returns></returns>
        public int getJ29()
        {
            if (this.isJ29 == 1) { return 1; }
            else
            {
                    // J01 must be known first because it decides whether any desuperheating load
                    // is counted.
                    if (this.isJ01 == 0) { getJ01(); }//J01:冷凝压力的露点值
                    if (this.isJ3 == 0) { getJ3(); }//J3:冷凝压力
                    if (this.isJ6 == 0) { getJ6(); }//吸气比容
                    refprop dllRefprop = new refprop();
                    dllRefprop.mainDirectory = refpropMainDic;
                    string Media = GlobalConst.getMediaName(s13);
                    //准备好变量

                    if (this.J01 <= 100)
                        this.J29 = 0;
                    else
                    {
                        // For discharge above 100, the load is the enthalpy drop from J01 to 100
                        // at condensing pressure times J6 / 3600. When J01 is at or below 100
                        // (including the failure value 0) it is 0.
                        double h1 = dllRefprop.Enthalpy(Media, "TP", "SI", this.J01 + 273.15, this.J3 / 10);
                        double h2 = dllRefprop.Enthalpy(Media, "TP", "SI", 100 + 273.15, this.J3 / 10);
                        this.J29 = (h1 - h2) * this.J6 * 1 / 3600;
                    }
                this.isJ29 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J38: 容积系数
        /// </summary>
        /// <returns></returns>
        public int getJ38()
        {
            if (this.isJ38 == 1) { return 1; }
            else {
                if(this.isJ3==0){getJ3();}//冷凝压力
                if (this.isJ4 == 0) { getJ4(); }//蒸发压力 计算 
                if (this.isJ10 == 0) { getJ10(); }//J10: 吸气状态下的液体温度
                if (this.isJ22 == 0) { getJ22(); }//J22: 理论输气量
                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                string Media = GlobalConst.getMediaName(s13);
                double qTheory1 = 0;

                // Reads the capacity polynomial for this refrigerant, keyed s13 + "_SPS_Q1", and
                // evaluates it at the entered evaporating and condensing temperatures.
                string xmlQ1Parameter = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_Q1");
                qTheory1 = MathForSELNEZO.getSW5LQ1P1(xmlQ1Parameter, s10, s5);//s10吸气温度 s5冷凝温度
                string xmlParameter = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
                double qtareal = Double.Parse(GlobalConst.checkDouble(xmlParameter));
                //v2=吸气比容
                //实操压缩机输气系数等于实际输气量/理论输气量
                double v2 = dllRefprop.Volume(Media, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);
                // The reference mass flow is the rated displacement Vt divided by specific volume
                // at S10 + 10 K superheat. It is not scaled by speed, unlike J22.
                double qtheoryc = qtareal / v2;
                double ha0 = dllRefprop.Enthalpy(Media, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);
                // The reference liquid state is 5 K below J10 at condensing pressure, so the
                // reference capacity uses 10 K superheat and 5 K subcooling.
                double hca0 = dllRefprop.Enthalpy(Media, "TP", "SI", this.J10 - 5 + 273.15, this.J3 / 10);

                // Theoretical capacity at the reference conditions; dividing by 3600 matches the
                // hourly Vt to the per-second capacity.
                double m1 = qtheoryc / 3600 * (ha0 - hca0);
                // The volumetric coefficient is catalogue capacity over theoretical capacity. For
                // example, 9000 over 10000 gives 0.9, shown as 90.0 after rounding.
                this.J38 = qTheory1 / m1;

                this.isJ38 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J39: 等熵效率
        /// </summary>
        /// <returns></returns>
        public int getJ39()
        {
            if (this.isJ39 == 1) { return 1; }
            else {
                if (this.isJ3==0){getJ3();}//冷凝压力
                if (this.isJ4 == 0) { getJ4(); }//蒸发压力 计算
                if (this.isJ6 == 0) { getJ6(); }//吸气比容 计算
                if (this.isJ14 == 0) { getJ14(); }//J14: 输入电源频率 (Hz)
                if (this.isJ38 == 0) { getJ38(); }//容积系数
                refprop dllRefprop = new refprop();
                dllRefprop.mainDirectory = refpropMainDic;
                string Media = GlobalConst.getMediaName(s13);
                //准备好变量
                double qTheory1 = 0;
                // The same polynomial routine as J38, but with the power coefficients keyed s13 +
                // "_SPS_P1", so qTheory1 here is the catalogue input power.
                string xmlQ1Parameter = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
                qTheory1 = MathForSELNEZO.getSW5LQ1P1(xmlQ1Parameter, s10, s5);//s10吸气温度 s5冷凝温度
                
                //吸气比熵;过热10.0C
                double  s2 = dllRefprop.Entropy(Media, "TP", "SI", this.s10+10 + 273.15, this.J4 / 10);
                //等熵压缩后T2s
                double t2s = dllRefprop.Temperature(Media, "PS", "SI", this.J3 / 10, s2);
                //等熵排气比焓
                double h2s = dllRefprop.Enthalpy(Media, "TP", "SI", t2s, this.J3 / 10);
                //吸气比焓
                double h2 = dllRefprop.Enthalpy(Media, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);

                //理论排气量
                string xmlParameter = xmlReader.getProductAttribute(productType + "/Product", s1, "Vt");
                // Uses rated Vt rather than the speed-scaled J22; the mass flow is corrected by
                // J38 only.
                double qtareal = Double.Parse(GlobalConst.checkDouble(xmlParameter));

                double v2 = dllRefprop.Volume(Media, "TP", "SI", this.s10 + 10 + 273.15, this.J4 / 10);
                double massFlow = qtareal / v2 * this.J38;
                // Isentropic power at 10 K suction superheat; J39 is this divided by the catalogue
                // power. For example, 7200 over 9000 gives 0.8.
                double isentropicPower = (h2s - h2) * massFlow / 3600;

                //等熵功率比实际功率
                this.J39 = isentropicPower / qTheory1;
                this.isJ39 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J40: 压比
        /// </summary>
        /// <returns></returns>
        public int getJ40()
        {
            if (this.isJ40 == 1) { return 1; }
            else { 
                if(this.isJ3==0){getJ3();}//冷凝压力
                if (this.isJ4 == 0) { getJ4(); }//蒸发压力 计算

           
                // Computes 1 / (1 − ln(Tc/Ts) / ln(J3/J4)) with kelvin temperatures from S5 and
                // S10 + S8. For example, a log temperature ratio of 0.2 and a log pressure ratio
                // of 1.0 give 1 / 0.8 = 1.25.
                this.J40 = 1 / (1 - Math.Log((this.s5 + 273.15) / (this.s10 + this.s8 + 273.15)) / Math.Log(this.J3 / this.J4));
                this.isJ40 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J41: 实际排气温度
        /// </summary>
        /// <returns></returns>
        public int getJ41()
        {
            if (this.isJ41 == 1) { return 1; }
            else { 
                // Sum of S10 and S8, with no fluid property lookup.
                this.J41 = this.s10 + this.s8;
                this.isJ41 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J42: 电流(A)
        /// </summary>
        /// <returns></returns>
        public int getJ42()
        {
            if (this.isJ42 == 1)
            {
                return 1;
            }
            else
            {
                double qTheory1 = 0;
                // Evaluates the catalogue power polynomial, then maps that power to a current
                // through the model's SC_J42 coefficients.
                string xmlQ1Parameter = xmlReader.getProductAttribute(productType + "/Product", s1, s13 + "_SPS_P1");
                qTheory1 = MathForSELNEZO.getSW5LQ1P1(xmlQ1Parameter, s10, s5);//s10吸气温度 s5冷凝温度
               //选型软件公式
                xmlQ1Parameter = xmlReader.getProductAttribute(productType + "/Product", s1, "SC_J42");
                this.J42 = MathForSELNEZO.getSPTJ41(xmlQ1Parameter, qTheory1);//获取额定转速下的功率
                //18.06.14新加
                //在其他条件相同的情况下，60Hz时按约1.15倍换算
                if (this.S18 == 50)
                {
                    // Scales the current by 400/S19. For example, S19 = 380 multiplies it by about
                    // 1.053, and S19 = 400 leaves it unchanged. Any S18 other than 50 or 60 gets
                    // no scaling.
                    this.J42 = this.J42 * 400 / this.S19;
                }
                else if (this.S18 == 60)
                {
                    // At 60 Hz the 400/S19 scaling is further multiplied by 1.1499, matching the
                    // limit scaling in isLimited.
                    this.J42 = this.J42 * 400 / this.S19 * 1.1499;
                }
                this.isJ42 = 1;
                return 1;
            }
        }
        /// <summary>
        /// Unlike the int getters, these echo getters return the copied value on the first call,
        /// and 1 once cached.
        /// </summary>
        public double getJ80()
        {
            if (isJ80 == 1) return 1;
            else
            {
                // Echoes S4 so the input can be unit-converted and rounded with the results.
                J80 = S4;
                this.isJ80 = 1;
                return J80;
            }
        }

        public double getJ81()
        {
            if (isJ81 == 1) return 1;
            else
            {
                // Called after S5 is restored, so this is the entered condensing temperature, not
                // the adjusted one.
                J81 = S5;
                this.isJ81 = 1;
                return J81;
            }
        }

        public double getJ82()
        {
            if (isJ82 == 1) return 1;
            else
            {
                J82 = S6;
                this.isJ82 = 1;
                return J82;
            }
        }

        public double getJ83()
        {
            if (isJ83 == 1) return 1;
            else
            {
                J83 = S8;
                this.isJ83 = 1;
                return J83;
            }
        }

        public double getJ84()
        {
            if (isJ84 == 1) return 1;
            else
            {
                J84 = S9;
                this.isJ84 = 1;
                return J84;
            }
        }

        public double getJ85()
        {
            if (isJ85 == 1) return 1;
            else
            {
                // Called after S10 is restored, so this reports the entered evaporating
                // temperature.
                J85 = S10;
                this.isJ85 = 1;
                return J85;
            }
        }

        public double getJ86()
        {
            if (isJ86 == 1) return 1;
            else
            {
                J86 = S11;
                this.isJ86 = 1;
                return J86;
            }
        }
        /// <summary>
        /// J87: 模式
        /// </summary>
        /// <returns></returns>
        public int getJ87()
        {
            if (this.isJ87 == 1) { return 1; }
            else { 
                // Copies input S14 unchanged into the output.
                this.J87 = this.s14;
                this.isJ87 = 1;
                return 1;
            }
        }
        /// <summary>
        /// J88：能效等级
        /// </summary>
        /// <returns></returns>
        public int getJ88()
        {
            if (this.isJ88 == 1) { return 1; }
            else {
                // Copies input S15 unchanged into the output.
                this.J88 = this.s15;
                this.isJ88 = 1;
                return 1;
            }
        }
    }
}
