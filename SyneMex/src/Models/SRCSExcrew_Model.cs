/*
 * Computes one operating point of a refrigerant compression cycle from the S inputs and writes the
 * results into the J properties, using refprop for fluid properties and coefficients read from a
 * product XML file. getAllOutIndexs drives a run: it clears the isJ cache flags, swaps S5 and S10
 * for the adjusted values from getS5Show and getS10Show, and calls the getJ methods. Each getJ
 * method first calls the getters it reads, then stores its result and sets its flag, so later
 * requests in the same run reuse the value. After S5 and S10 are restored, J80–J88 copy the
 * inputs, isLimited builds the warnings and may clear the results, and the outputs are then
 * optionally converted and rounded.
 */
using dorefprop;
using SyneMex.Common;
using System.Collections.Generic;
using System.Reflection;

namespace SyneMex.Models
{
  /// <summary>
  /// A caller loads an instance through the file-path constructor, sets the S properties and
  /// iUnitOption, calls getAllOutIndexs, and reads the J properties, kError and the tip strings
  /// afterwards. The instance keeps all values between runs, and only the flags and the S5/S10 swap
  /// are managed by the run itself.
  /// </summary>
  public class SRCSExcrew_Model
  {
    /// <summary>
    /// productType names the XML product node and is the key passed to GlobalConst.getVector.
    /// Because it is a fixed string, the productType tests in isLimited always take the branch for
    /// attribute keys containing argum6.
    /// </summary>
    private static string productType = "SRCSExcrew";
    private xmlFileReader xmlReader;
    private string strProduct = "/root/Products/" + productType;
    /// <summary>
    /// When iUnitOption is 1, getAllOutIndexs passes selected outputs through
    /// GlobalConst.translateUnitOption after the limit check. Any other value leaves them as
    /// calculated.
    /// </summary>
    public int iUnitOption;
    /// <summary>
    /// Decimal places for the final rounding. Most outputs use iRound (1), while J3, J4, J7, J8,
    /// J19, J32, J33, J36, J40–J42 and J80–J88 use iRound2 (2).
    /// </summary>
    private int iRound = 1;
    private int iRound2 = 2;
    /// <summary>
    /// isLimited resets kError to 0 on every run and sets it to 1 only when a hard limit has
    /// cleared the outputs.
    /// </summary>
    public int kError = 0;
    /// <summary>
    /// getAllOutIndexs stores refpropMainDic and copies it into the mainDirectory of each refprop
    /// instance the getters create, so a getter called outside a run uses whatever path the last
    /// run left here.
    /// </summary>
    private string refpropMainDic;
    /// <summary>
    /// isLimited rebuilds the six tip strings from empty on every run, and each warning appends one
    /// newline-terminated line to every language.
    /// </summary>
    public string strTipsChinese = null;
    public string strTipsEnglish = null;
    public string strTipsArabic = null;
    public string strTipsKorean = null;
    public string strTipsItaly = null;
    public string strTipsRussia = null;

    public SRCSExcrew_Model()
    {
    }

    /// <summary>
    /// Loads the product XML that all coefficient and envelope lookups read. The parameterless
    /// constructor leaves xmlReader unset, so only instances built here can run the calculations,
    /// and any exception from xfInit reaches the caller.
    /// </summary>
    public SRCSExcrew_Model(string filePath)
    {
      try
      {
        this.xmlReader = new xmlFileReader();
        this.xmlReader.xfInit(filePath);
      }
      catch (System.Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// S1 selects the product node for every XML lookup. Its text is also searched for 785, 885 or
    /// 985 to choose the voltage rule in getJ42 and isLimited.
    /// </summary>
    public string S1 { get; set; }

    public int S2 { get; set; }

    public int S3 { get; set; }

    public double S4 { get; set; }

    /// <summary>
    /// S5 and S10 are temperatures to which 273.15 is added for refprop, and J3 and J4 are derived
    /// from them. getAllOutIndexs replaces both with adjusted values for most of a run.
    /// </summary>
    public double S5 { get; set; }

    public double S6 { get; set; }

    /// <summary>
    /// With S7 'Y' the injection terms are used. getJ1, getJ01 and getJ29 treat any value other
    /// than 'N' as injection, while getJ5 and getAllOutIndexs treat any value other than 'Y' as no
    /// injection.
    /// </summary>
    public char S7 { get; set; }

    /// <summary>
    /// When S8 is above zero, the suction state is taken at S10 + S8 and pressure J4. Otherwise it
    /// is saturated vapour at S10, except in getJ40, which handles a negative S8 on its own.
    /// </summary>
    public double S8 { get; set; }

    public double S9 { get; set; }

    public double S10 { get; set; }

    public double S11 { get; set; }

    public double S12 { get; set; }

    public string S13 { get; set; }

    public double S14 { get; set; }

    public double S15 { get; set; }

    public double S16 { get; set; }

    /// <summary>
    /// With S17 'A', getJ2 and getJ29 cap discharge at a fixed 80, and any other value makes S16
    /// the cap.
    /// </summary>
    public char S17 { get; set; }

    public int S18 { get; set; }

    public int S19 { get; set; }

    /// <summary>
    /// With an S20 of 1, getS5Show and getS10Show replace S5 and S10 with refprop-adjusted
    /// temperatures, and any other value keeps them.
    /// </summary>
    public int S20 { get; set; }

    public double J1 { get; set; }

    public double J01 { get; set; }

    public double J2 { get; set; }

    public double J3 { get; set; }

    public double J4 { get; set; }

    public double J5 { get; set; }

    public double J6 { get; set; }

    public double J7 { get; set; }

    public double J8 { get; set; }

    public double J9 { get; set; }

    public double J10 { get; set; }

    public double J11 { get; set; }

    public double J12 { get; set; }

    public int J13 { get; set; }

    public int J14 { get; set; }

    public int J15 { get; set; }

    public double J16 { get; set; }

    public double J17 { get; set; }

    public double J18 { get; set; }

    public double J19 { get; set; }

    public double J20 { get; set; }

    public double J21 { get; set; }

    public double J22 { get; set; }

    public double J23 { get; set; }

    public double J24 { get; set; }

    public double J25 { get; set; }

    public double J26 { get; set; }

    public double J27 { get; set; }

    public double J28 { get; set; }

    public double J29 { get; set; }

    public double J30 { get; set; }

    public double J31 { get; set; }

    public double J32 { get; set; }

    public double J33 { get; set; }

    public double J34 { get; set; }

    public double J35 { get; set; }

    public double J36 { get; set; }

    public double J37 { get; set; }

    public double J38 { get; set; }

    public double J39 { get; set; }

    public double J40 { get; set; }

    public double J41 { get; set; }

    public double J42 { get; set; }

    public double J80 { get; set; }

    public double J81 { get; set; }

    public double J82 { get; set; }

    public double J83 { get; set; }

    public double J84 { get; set; }

    public double J85 { get; set; }

    public double J86 { get; set; }

    public double J87 { get; set; }

    public double J88 { get; set; }

    public double J1iso { get; set; }

    public double Jetae { get; set; }

    public double t2c { get; set; }

    public double Jetav { get; set; }

    public double Jk { get; set; }

    public double J22_rated { get; set; }

    /// <summary>
    /// Each isJ flag becomes 1 once its getter has stored a result. getJx returns at once while its
    /// flag is set, and getAllOutIndexs clears them all, so every run recomputes.
    /// </summary>
    private int isJ1 { get; set; } = 0;

    private int isJ01 { get; set; } = 0;

    private int isJ2 { get; set; } = 0;

    private int isJ3 { get; set; } = 0;

    private int isJ4 { get; set; } = 0;

    private int isJ5 { get; set; } = 0;

    private int isJ6 { get; set; } = 0;

    private int isJ7 { get; set; } = 0;

    private int isJ8 { get; set; } = 0;

    private int isJ9 { get; set; } = 0;

    private int isJ10 { get; set; } = 0;

    private int isJ11 { get; set; } = 0;

    private int isJ12 { get; set; } = 0;

    private int isJ13 { get; set; } = 0;

    private int isJ14 { get; set; } = 0;

    private int isJ15 { get; set; } = 0;

    private int isJ16 { get; set; } = 0;

    private int isJ17 { get; set; } = 0;

    private int isJ18 { get; set; } = 0;

    private int isJ19 { get; set; } = 0;

    private int isJ20 { get; set; } = 0;

    private int isJ21 { get; set; } = 0;

    private int isJ22 { get; set; } = 0;

    private int isJ23 { get; set; } = 0;

    private int isJ24 { get; set; } = 0;

    private int isJ25 { get; set; } = 0;

    private int isJ26 { get; set; } = 0;

    private int isJ27 { get; set; } = 0;

    private int isJ28 { get; set; } = 0;

    private int isJ29 { get; set; } = 0;

    private int isJ30 { get; set; } = 0;

    private int isJ31 { get; set; } = 0;

    private int isJ32 { get; set; } = 0;

    private int isJ33 { get; set; } = 0;

    private int isJ34 { get; set; } = 0;

    private int isJ35 { get; set; } = 0;

    private int isJ36 { get; set; } = 0;

    private int isJ37 { get; set; } = 0;

    private int isJ38 { get; set; } = 0;

    private int isJ39 { get; set; } = 0;

    private int isJ40 { get; set; } = 0;

    private int isJ41 { get; set; } = 0;

    private int isJ42 { get; set; } = 0;

    private int isJ80 { get; set; } = 0;

    private int isJ81 { get; set; } = 0;

    private int isJ82 { get; set; } = 0;

    private int isJ83 { get; set; } = 0;

    private int isJ84 { get; set; } = 0;

    private int isJ85 { get; set; } = 0;

    private int isJ86 { get; set; } = 0;

    private int isJ87 { get; set; } = 0;

    private int isJ88 { get; set; } = 0;

    private int isJ1iso { get; set; } = 0;

    private int isJetae { get; set; } = 0;

    private int ist2c { get; set; } = 0;

    private int isJk { get; set; } = 0;

    private int isJ22_rated { get; set; } = 0;

    /// <summary>
    /// Runs one full calculation and always returns 1. refpropMD is stored first because every
    /// getter builds its refprop instance from it.
    /// </summary>
    public int getAllOutIndexs(string refpropMD)
    {
      this.refpropMainDic = refpropMD;
      // Without this reset, every getter would return the values cached by the previous call, even
      // after the inputs changed.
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
      // Writes the raw inputs to the console before any of them is altered.
      System.Console.WriteLine(" S1=" + this.S1 + " S2=" + this.S2 + " S3=" + this.S3 + " S4=" + this.S4 + " S5=" + this.S5 + " S6=" + this.S6 + " S7=" + this.S7 + " S8=" + this.S8 + " S9=" + this.S9 + " S10=" + this.S10 + " S11=" + this.S11 + " S12=" + this.S12 + " S13=" + this.S13 + " S14=" + this.S14 + " S15=" + this.S15 + " S16=" + this.S16 + " S17=" + string.Format("{0}", this.S17) + " S18=" + this.S18 + " S19=" + this.S19 + " S20=" + this.S20);
      // The caller's S5 and S10 are saved because the getters below must see the adjusted values,
      // while J80–J88 and isLimited need the originals.
      double callerS5 = this.S5;
      double callerS10 = this.S10;
      // S5 is swapped first because getS10Show calls getJ3 and getJ10, which read S5. The J3 and
      // J10 cached there already use the adjusted S5, and neither of them reads S10.
      this.S5 = this.getS5Show();
      this.S10 = this.getS10Show();
      // Each getter pulls in its own dependencies, so getJ1 alone computes J3, J4, J6, J8, J9,
      // J10, J14, J20, J22, J24, J32 and J38–J40. J8, J9 and J32 are therefore filled even when S7
      // is not 'Y'.
      this.getJ1();
      this.getJ01();
      this.getJ2();
      this.getJ3();
      this.getJ4();
      this.getJ5();
      this.getJ6();
      this.getJ7();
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
      this.getJ28();
      this.getJ29();
      this.getJ30();
      this.getJ31();
      // Only J33–J37 depend on this gate. When S7 is not 'Y' they are not recomputed and keep
      // whatever values the properties held before this run.
      if (this.S7 == 'Y')
      {
        this.getJ8();
        this.getJ9();
        this.getJ32();
        this.getJ33();
        this.getJ34();
        this.getJ35();
        this.getJ36();
        this.getJ37();
      }
      this.getJ38();
      this.getJ39();
      this.getJ40();
      this.getJ41();
      this.getJ42();
      // Because S5 and S10 are restored here, J80–J88 and the envelope test in isLimited use the
      // caller's values, while every J computed above, J41 included, used the adjusted ones.
      this.S5 = callerS5;
      this.S10 = callerS10;
      this.getJ80();
      this.getJ81();
      this.getJ82();
      this.getJ83();
      this.getJ84();
      this.getJ85();
      this.getJ86();
      this.getJ87();
      this.getJ88();
      // isLimited runs before conversion and rounding, so its thresholds of 100, 5 and 20 and the
      // current limit are compared with unconverted, unrounded values.
      this.isLimited();
      // The second argument is a code string passed unchanged to GlobalConst.translateUnitOption,
      // and outputs that share a code are converted the same way.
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
      // Rounding comes last so that conversion and the limit checks work at full precision, and
      // any zeros left by a hard limit stay zero.
      this.J1 = System.Math.Round(this.J1, this.iRound);
      this.J01 = System.Math.Round(this.J01, this.iRound);
      this.J11 = System.Math.Round(this.J11, this.iRound);
      this.J12 = System.Math.Round(this.J12, this.iRound);
      this.J17 = System.Math.Round(this.J17, this.iRound);
      this.J18 = System.Math.Round(this.J18, this.iRound);
      this.J19 = System.Math.Round(this.J19, this.iRound2);
      this.J2 = System.Math.Round(this.J2, this.iRound);
      this.J20 = System.Math.Round(this.J20, this.iRound);
      this.J21 = System.Math.Round(this.J21, this.iRound);
      this.J22 = System.Math.Round(this.J22, this.iRound);
      this.J23 = System.Math.Round(this.J23, this.iRound);
      this.J24 = System.Math.Round(this.J24, this.iRound);
      this.J25 = System.Math.Round(this.J25, this.iRound);
      this.J26 = System.Math.Round(this.J26, this.iRound);
      this.J27 = System.Math.Round(this.J27, this.iRound);
      this.J28 = System.Math.Round(this.J28, this.iRound);
      this.J29 = System.Math.Round(this.J29, this.iRound);
      this.J3 = System.Math.Round(this.J3, this.iRound2);
      this.J30 = System.Math.Round(this.J30, this.iRound);
      this.J31 = System.Math.Round(this.J31, this.iRound);
      this.J32 = System.Math.Round(this.J32, this.iRound2);
      this.J33 = System.Math.Round(this.J33, this.iRound2);
      this.J34 = System.Math.Round(this.J34, this.iRound);
      this.J35 = System.Math.Round(this.J35, this.iRound);
      this.J36 = System.Math.Round(this.J36, this.iRound2);
      this.J37 = System.Math.Round(this.J37, this.iRound);
      // J38 and J39 stay fractions throughout the calculation and become percentages only here, so
      // 0.7234 becomes 72.3.
      this.J38 = System.Math.Round(this.J38 * 100.0, this.iRound);
      this.J39 = System.Math.Round(this.J39 * 100.0, this.iRound);
      this.J4 = System.Math.Round(this.J4, this.iRound2);
      this.J40 = System.Math.Round(this.J40, this.iRound2);
      this.J41 = System.Math.Round(this.J41, this.iRound2);
      this.J42 = System.Math.Round(this.J42, this.iRound2);
      this.J5 = System.Math.Round(this.J5, this.iRound);
      this.J6 = System.Math.Round(this.J6, this.iRound);
      this.J7 = System.Math.Round(this.J7, this.iRound2);
      this.J8 = System.Math.Round(this.J8, this.iRound2);
      this.J9 = System.Math.Round(this.J9, this.iRound);
      this.J80 = System.Math.Round(this.J80, this.iRound2);
      this.J81 = System.Math.Round(this.J81, this.iRound2);
      this.J82 = System.Math.Round(this.J82, this.iRound2);
      this.J83 = System.Math.Round(this.J83, this.iRound2);
      this.J84 = System.Math.Round(this.J84, this.iRound2);
      this.J85 = System.Math.Round(this.J85, this.iRound2);
      this.J86 = System.Math.Round(this.J86, this.iRound2);
      this.J87 = System.Math.Round(this.J87, this.iRound2);
      this.J88 = System.Math.Round(this.J88, this.iRound2);
      this.t2c = System.Math.Round(this.t2c, this.iRound2);
      this.Jetav = System.Math.Round(this.Jetav, this.iRound2);
      this.Jetae = System.Math.Round(this.Jetae, this.iRound2);
      // The return value carries no status; kError and the tip strings report limits.
      return 1;
    }

    /// <summary>
    /// Rebuilds the warning texts in six languages and sets hardLimit when operation falls outside
    /// the envelope or the discharge temperature exceeds 100. The pressure, oil and current hints
    /// are added only while hardLimit is still 0, so a hard limit hides them. On a hard limit
    /// kError is set and most outputs are cleared.
    /// </summary>
    public void isLimited()
    {
      int hardLimit = 0;
      this.kError = 0;
      this.strTipsChinese = "";
      this.strTipsEnglish = "";
      this.strTipsArabic = "";
      this.strTipsKorean = "";
      this.strTipsItaly = "";
      this.strTipsRussia = "";
      // The envelope is looked up by S13 and S1. When none is found, the range test is skipped and
      // only the later checks apply.
      List<Vector> envelope = GlobalConst.getVector(this.xmlReader, SRCSExcrew_Model.productType, "Chinese", this.S13, this.S1);
      if (envelope != null)
      {
        PolygonHelper polygonHelper = new PolygonHelper(envelope);
        // The point is tested as (evaporating, condensing), using the caller's S10 and S5, which
        // are restored before isLimited runs.
        if (!polygonHelper.insidePolygon(new Vector(this.S10, this.S5)))
        {
          hardLimit = 1;
          this.strTipsEnglish += "Excessive application range;\n";
          this.strTipsChinese += "应用范围超出限制;\n";
          this.strTipsArabic += "تجاوز نطاق التطبيق الحدود;\n";
          this.strTipsKorean += "응용범위 초과;\n";
          this.strTipsItaly += "Limite ambito applicazione superato;\n";
          this.strTipsRussia += "Диапазон применения превышает предел;\n";
        }
      }
      // J2 never exceeds the cap chosen in getJ2, so this test can fire only when S17 is not 'A'
      // and both J01 and S16 exceed 100.
      if (this.J2 > 100.0)
      {
        hardLimit = 1;
        this.strTipsEnglish += "Excessive discharge temperature.\n";
        this.strTipsChinese += "排气温度超限;\n";
        this.strTipsArabic += "تجاوز درجة حرارة صرف الغاز الحدود;\n";
        this.strTipsKorean += "배기온도 초과;\n";
        this.strTipsItaly += "Limite temperatura scarico superato;\n";
        this.strTipsRussia += "температура нагнетания выше предела; \n";
      }
      // The difference is taken on the J3/J4 scale, which is ten times the refprop pressure.
      if (System.Math.Abs(this.J3 - this.J4) < 5.0 && hardLimit == 0)
      {
        this.strTipsEnglish += "Forced lubrication is required when differential pressure is lower than 5 bar.\n";
        this.strTipsChinese += "压差小于5bar，需要强制润滑;\n";
        this.strTipsArabic += "فرق الضغط أقل من 5bar ويحتاج الى التزييت الإجباري;\n";
        this.strTipsKorean += "압력차이가 5bar보다 작으면, 강제 윤활이 필요합니다;\n";
        this.strTipsItaly += "La differenza pressioni è inferiore a 5bar, è obbligatoria la lubricazione forzata;\n";
        this.strTipsRussia += "Перепад давления менее 5 бар, требуется принудительная смазка;\n";
      }
      // J18 comes from getJ18, which lowers J2 by the term built from J29. A large J29 can
      // therefore push J18 under 20 even when J2 is moderate.
      if (this.J18 < 20.0 && hardLimit == 0)
      {
        this.strTipsEnglish += "The oil supply temperature is too low, and the discharge temperature needs to be adjusted and set accordingly.\n";
        this.strTipsChinese += "供油温度过低，需调整设定排气温度;\n";
        this.strTipsArabic += "درجة حرارة التزود بالوقود منخفضة جدًا، يجب ضبط درجة حرارة العادم المحددة;\n";
        this.strTipsKorean += "유공 온도가 너무 낮아 배기 온도 설정을 조정해야 합니다.;\n";
        this.strTipsItaly += "La temperatura dell'olio fornito è troppo bassa, è necessario regolare la temperatura di scarico impostata;\n";
        this.strTipsRussia += "Температура подачи масла слишком низкая, необходимо отрегулировать заданную температуру выхлопа.; \n";
      }
      try
      {
        // The loop looks for the first non-empty entry whose key contains argum6, and the break
        // stops it there whether or not parsing succeeds. An error from the lookup itself is
        // swallowed, so the current check is simply skipped.
        foreach (KeyValuePair<string, string> entry in this.xmlReader.getnodeAttrList("/root/Products/" + SRCSExcrew_Model.productType + "/Product", this.S1, "TechnicalData", "Chinese"))
        {
          if (entry.Value != "")
          {
            string entryText = entry.Value;
            if (entry.Key.IndexOf("argum6") > -1 && SRCSExcrew_Model.productType != "SS5Crew" || entry.Key.IndexOf("argum7") > -1 && SRCSExcrew_Model.productType == "SS5Crew")
            {
              // The value is expected to hold ';'-separated fields with the current in the second
              // field before a '['. A missing field or '[' throws inside the inner try and skips
              // only this check.
              string currentField = entryText.Split(';')[1];
              try
              {
                string currentText = currentField.Substring(0, currentField.IndexOf("["));
                double tableCurrent = double.Parse(GlobalConst.translateToEurope(currentText));
                double maxCurrent;
                // For 785, 885 and 985 models the table current refers to 380. At S18 50 with S19
                // 380 or 400 it is used as is; otherwise it is scaled by 380/S19, so 100 at S19
                // 415 gives round(91.57) = 92. Any S18 other than 50 also multiplies by 1.1499.
                if (this.S1.IndexOf("785") > -1 || this.S1.IndexOf("885") > -1 || this.S1.IndexOf("985") > -1)
                {
                  double referenceVoltage = 380.0;
                  maxCurrent = this.S18 != 50 ? System.Math.Round(tableCurrent * referenceVoltage / this.S19 * 1.1499, 0) : (this.S19 == 380 || this.S19 == 400 ? tableCurrent : System.Math.Round(tableCurrent * referenceVoltage / this.S19, 0));
                }
                else
                {
                  // Other models refer to 400. A table value of 100 gives 100 at S18 50 and S19
                  // 400, and round(100 × 400 / 380 × 1.1499) = 121 at S18 60 and S19 380.
                  maxCurrent = this.S18 != 50 ? System.Math.Round(tableCurrent * 400.0 / this.S19 * 1.1499, 0) : System.Math.Round(tableCurrent * 400.0 / this.S19, 0);
                }
                // J42 is compared unrounded, and the hint is added only when no hard limit was
                // found.
                if (this.J42 > maxCurrent && hardLimit == 0)
                {
                  this.strTipsEnglish += "Exceeding the maximum operating current, not recommended for use.\n";
                  this.strTipsChinese += "超过最大工作电流，不推荐使用;\n";
                  this.strTipsArabic += "تجاوز الحد الأقصى الحالي ، لا ينصح\n";
                  this.strTipsKorean += "최대 작동 전류 초과, 권장하지 않음;\n";
                  this.strTipsItaly += "Superare la corrente di funzionamento massima, non raccomandato per l'uso;\n";
                  this.strTipsRussia += "Превышение максимального рабочего тока, не рекомендуется использовать;\n";
                }
              }
              catch (System.Exception)
              {
              }
              break;
            }
          }
        }
      }
      catch (System.Exception)
      {
      }
      // Without a hard limit, the calculated values and any hints are kept, and kError stays
      // at the 0 set at the start of the check.
      if (hardLimit != 1)
        return;
      this.kError = 1;
      this.J01 = 0.0;
      this.J1 = 0.0;
      this.J2 = 0.0;
      this.J3 = 0.0;
      this.J4 = 0.0;
      this.J5 = 0.0;
      this.J6 = 0.0;
      this.J7 = 0.0;
      this.J8 = 0.0;
      this.J9 = 0.0;
      this.J10 = 76.0;
      this.J11 = 0.0;
      this.J12 = 0.0;
      this.J16 = 0.0;
      this.J19 = 0.0;
      this.J20 = 0.0;
      this.J21 = 0.0;
      this.J22 = 0.0;
      this.J23 = 0.0;
      this.J24 = 0.0;
      this.J25 = 0.0;
      this.J26 = 0.0;
      this.J27 = 0.0;
      this.J28 = 0.0;
      this.J29 = 0.0;
      this.J32 = 0.0;
      this.J33 = 0.0;
      this.J36 = 0.0;
      this.J37 = 0.0;
      this.J38 = 0.0;
      this.J39 = 0.0;
      this.J40 = 0.0;
      this.J42 = 0.0;
    }

    /// <summary>
    /// Returns S5 unchanged unless S20 is 1. In that case it averages the dew and bubble pressures
    /// at S5 and returns the dew temperature at the mean, so pDew 1.6 and pBubble 1.8 give the dew
    /// temperature at 1.7.
    /// </summary>
    private double getS5Show()
    {
      double s5Show = this.S5;
      if (this.S20 == 1)
      {
        refprop _refprop = new refprop();
        _refprop.mainDirectory = this.refpropMainDic;
        string mediaName = GlobalConst.getMediaName(this.S13);
        double pDew = _refprop.Pressure(mediaName, "Tvap", "SI", s5Show + 273.15, Missing.Value);
        double pBubble = _refprop.Pressure(mediaName, "Tliq", "SI", s5Show + 273.15, Missing.Value);
        double pMean = (pDew + pBubble) / 2.0;
        s5Show = _refprop.Temperature(mediaName, "Pvap", "SI", pMean, Missing.Value) - 273.15;
      }
      return s5Show;
    }

    /// <summary>
    /// With an S20 of 1, the pressure is placed between the dew and bubble pressures at S10 in
    /// proportion to where hLiquid lies between hDew and hBubble, then converted to a dew
    /// temperature. It reads J3 and J10, which is why getAllOutIndexs replaces S5 before calling
    /// it.
    /// </summary>
    private double getS10Show()
    {
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ10 == 0)
        this.getJ10();
      double s10Show = this.S10;
      if (this.S20 == 1)
      {
        refprop _refprop = new refprop();
        _refprop.mainDirectory = this.refpropMainDic;
        string mediaName = GlobalConst.getMediaName(this.S13);
        double pDew = _refprop.Pressure(mediaName, "Tvap", "SI", s10Show + 273.15, Missing.Value);
        double pBubble = _refprop.Pressure(mediaName, "Tliq", "SI", s10Show + 273.15, Missing.Value);
        double hDew = _refprop.Enthalpy(mediaName, "Tvap", "SI", s10Show + 273.15, Missing.Value);
        double hBubble = _refprop.Enthalpy(mediaName, "Tliq", "SI", s10Show + 273.15, Missing.Value);
        double hLiquid = 0.0;
        // With S6 of 0 the liquid is saturated at J3. A positive S6 subcools it below J10. A
        // negative S6 leaves hLiquid at 0.
        if (this.S6 == 0.0)
          hLiquid = _refprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0, Missing.Value);
        else if (this.S6 > 0.0)
          hLiquid = _refprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.S6 + 273.15, this.J3 / 10.0);
        // Example: hDew 400, hBubble 200 and hLiquid 250 give a factor of 0.75, so pDew 0.5 and
        // pBubble 0.7 yield 0.75 × 0.2 / 2 + 0.5 = 0.575.
        double pEvaporating = (hDew - hLiquid) / (hDew - hBubble) * (pBubble - pDew) / 2.0 + pDew;
        s10Show = _refprop.Temperature(mediaName, "Pvap", "SI", pEvaporating, Missing.Value) - 273.15;
      }
      return s10Show;
    }

    /// <summary>
    /// Computes J1 as enthalpy rises times flows over 3600, with each rise divided by J39. Without
    /// injection ('N') it is the isentropic rise from suction to J3 times J6. Otherwise compression
    /// is split at J32: the first stage carries J6, then the injected J9 is mixed in, and the
    /// second stage carries J6 + J9.
    /// </summary>
    public int getJ1()
    {
      if (this.isJ1 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ6 == 0)
        this.getJ6();
      // getJ8, getJ9 and getJ32 run here whatever S7 is, so the injection bisection in getJ9 is
      // always performed.
      if (this.isJ8 == 0)
        this.getJ8();
      if (this.isJ9 == 0)
        this.getJ9();
      if (this.isJ32 == 0)
        this.getJ32();
      if (this.isJ39 == 0)
        this.getJ39();
      if (this.isJ40 == 0)
        this.getJ40();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      string vi9Text = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "vi9");
      double vi9 = double.Parse(GlobalConst.checkDouble(vi9Text));
      double hSuction;
      double sSuction;
      if (this.S7 == 'N')
      {
        if (this.S8 > 0.0)
        {
          hSuction = _refprop.Enthalpy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
          sSuction = _refprop.Entropy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
        }
        else
        {
          hSuction = _refprop.Enthalpy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
          sSuction = _refprop.Entropy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
        }
        double tIsentropic = _refprop.Temperature(mediaName, "PS", "SI", this.J3 / 10.0, sSuction);
        double hIsentropic = _refprop.Enthalpy(mediaName, "TP", "SI", tIsentropic, this.J3 / 10.0);
        // Example: hSuction 400, hIsentropic 440, J6 900 and J39 0.8 give 40 × 900 / 0.8 / 3600 =
        // 12.5.
        this.J1 = (hIsentropic - hSuction) * this.J6 / this.J39 / 3600.0;
      }
      else
      {
        if (this.S8 > 0.0)
        {
          hSuction = _refprop.Enthalpy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
          sSuction = _refprop.Entropy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
        }
        else
        {
          hSuction = _refprop.Enthalpy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
          sSuction = _refprop.Entropy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
        }
        double hIntermediate = _refprop.Enthalpy(mediaName, "PS", "SI", this.J32 / 10.0, sSuction);
        // The first stage's actual rise is its isentropic rise divided by J39, added back onto
        // hSuction.
        double hFirstStage = (hIntermediate - hSuction) / (this.J39 + 0.0) + hSuction;
        double hInjection = 0.0;
        if (this.S14 == 0.0)
          hInjection = _refprop.Enthalpy(mediaName, "Tvap", "SI", this.J8 + 273.15, Missing.Value);
        else if (this.S14 > 0.0)
          hInjection = _refprop.Enthalpy(mediaName, "TP", "SI", this.J8 + this.S14 + 273.15, this.J32 / 10.0);
        // This is a mass-weighted mix: hInjection 300 with J9 20 and hIntermediate 420 with J6 80
        // give 396. An S14 below zero leaves hInjection at 0.
        double hMix = (hInjection * this.J9 + hIntermediate * this.J6) / (this.J9 + this.J6);
        double sMix = _refprop.Entropy(mediaName, "PH", "SI", this.J32 / 10.0, hMix);
        double hMixIsentropic = _refprop.Enthalpy(mediaName, "PS", "SI", this.J3 / 10.0, sMix);
        double hSecondStage = (hMixIsentropic - hMix) / (this.J39 + 0.0) + hMix;
        this.J1 = (hFirstStage - hSuction) * this.J6 / 3600.0 + (hSecondStage - hMix) * (this.J6 + this.J9) / 3600.0;
      }
      this.isJ1 = 1;
      return 1;
    }

    /// <summary>
    /// Finds the discharge temperature J01 at pressure J3. Without injection, it adds the
    /// isentropic rise divided by J39 to hSuction, so 400 + 40 / 0.8 = 450. With injection, it
    /// closes an energy balance: (J1 + J5) × 3600 / (J6 + J9) added to the liquid enthalpy.
    /// </summary>
    public int getJ01()
    {
      if (this.isJ01 == 1)
        return 1;
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      if (this.S7 == 'N')
      {
        if (this.isJ3 == 0)
          this.getJ3();
        if (this.isJ4 == 0)
          this.getJ4();
        if (this.isJ39 == 0)
          this.getJ39();
        double hSuction = 0.0;
        double sSuction = 0.0;
        if (this.S8 > 0.0)
        {
          hSuction = _refprop.Enthalpy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
          sSuction = _refprop.Entropy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
        }
        else
        {
          hSuction = _refprop.Enthalpy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
          sSuction = _refprop.Entropy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
        }
        double hIsentropic = _refprop.Enthalpy(mediaName, "PS", "SI", this.J3 / 10.0, sSuction);
        double hDischarge = (hIsentropic - hSuction) / this.J39 + hSuction;
        this.J01 = _refprop.Temperature(mediaName, "PH", "SI", this.J3 / 10.0, hDischarge) - 273.15;
      }
      else
      {
        if (this.isJ1 == 0)
          this.getJ1();
        if (this.isJ3 == 0)
          this.getJ3();
        if (this.isJ5 == 0)
          this.getJ5();
        if (this.isJ6 == 0)
          this.getJ6();
        if (this.isJ9 == 0)
          this.getJ9();
        if (this.isJ10 == 0)
          this.getJ10();
        double hLiquid = 0.0;
        // An S6 of 0 takes saturated liquid at J3, and an S6 above 0 takes liquid S6 below J10. A
        // negative S6 leaves hLiquid at 0.
        if (this.S6 == 0.0)
          hLiquid = _refprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0, Missing.Value);
        else if (this.S6 > 0.0)
          hLiquid = _refprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.S6 + 273.15, this.J3 / 10.0);
        double hDischarge = (this.J1 + this.J5) * 3600.0 / (this.J6 + this.J9) + hLiquid;
        this.J01 = _refprop.Temperature(mediaName, "PH", "SI", this.J3 / 10.0, hDischarge) - 273.15;
      }
      this.isJ01 = 1;
      return 1;
    }

    /// <summary>
    /// J2 is J01 limited to a cap of 80 when S17 is 'A' and S16 otherwise. J01 95 gives 80 with
    /// 'A', or 90 with S16 90, and J01 70 passes through unchanged. getJ29 uses the same cap to
    /// compute the heat removed.
    /// </summary>
    public int getJ2()
    {
      if (this.isJ2 == 1)
        return 1;
      if (this.isJ01 == 0)
        this.getJ01();
      this.J2 = this.J01;
      double tDischargeCap = 80.0;
      if (this.S17 == 'A')
      {
        if (this.J01 >= tDischargeCap)
          this.J2 = tDischargeCap;
        else
          this.J2 = this.J01;
      }
      else if (this.J01 >= this.S16)
        this.J2 = this.S16;
      else
        this.J2 = this.J01;
      this.isJ2 = 1;
      return 1;
    }

    /// <summary>
    /// J3 is the dew pressure at S5 times ten. Every later refprop call divides it by ten again, so
    /// J3, J4 and J32 all stay on that scale.
    /// </summary>
    public int getJ3()
    {
      if (this.isJ3 == 1)
        return 1;
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double pCondensing = _refprop.Pressure(mediaName, "Tvap", "SI", this.S5 + 273.15, Missing.Value);
      this.J3 = pCondensing * 10.0;
      this.isJ3 = 1;
      return 1;
    }

    /// <summary>
    /// Same as getJ3, but for S10, giving J4.
    /// </summary>
    public int getJ4()
    {
      if (this.isJ4 == 1)
        return 1;
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double pEvaporating = _refprop.Pressure(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
      this.J4 = pEvaporating * 10.0;
      this.isJ4 = 1;
      return 1;
    }

    /// <summary>
    /// J5 is (hSuction − hLiquid) × J6 / 3600. Here an S6 of zero or below takes saturated liquid.
    /// With S7 'Y' the liquid state is replaced by J8 + S15 at J3, with J8 taken from getJ9.
    /// </summary>
    public int getJ5()
    {
      if (this.isJ5 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ6 == 0)
        this.getJ6();
      if (this.isJ8 == 0)
        this.getJ8();
      if (this.isJ10 == 0)
        this.getJ10();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double hSuction = 0.0;
      if (this.S8 > 0.0)
        hSuction = _refprop.Enthalpy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
      else
        hSuction = _refprop.Enthalpy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
      double hLiquid = 0.0;
      if (this.S6 > 0.0)
        hLiquid = _refprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.S6 + 273.15, this.J3 / 10.0);
      else
        hLiquid = _refprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0, Missing.Value);
      if (this.S7 == 'Y')
        hLiquid = _refprop.Enthalpy(mediaName, "TP", "SI", this.J8 + this.S15 + 273.15, this.J3 / 10.0);
      this.J5 = (hSuction - hLiquid) * this.J6 / 3600.0;
      this.isJ5 = 1;
      return 1;
    }

    /// <summary>
    /// J6 divides J24 by the suction specific volume. That volume is taken at S10 + S8 and J4 when
    /// S8 is positive, and at saturated vapour at S10 otherwise.
    /// </summary>
    public int getJ6()
    {
      if (this.isJ6 == 1)
        return 1;
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ24 == 0)
        this.getJ24();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double vSuction = 0.0;
      if (this.S8 > 0.0)
        vSuction = _refprop.Volume(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
      else
        vSuction = _refprop.Volume(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
      this.J6 = this.J24 / vSuction;
      this.isJ6 = 1;
      return 1;
    }

    /// <summary>
    /// Ratio of J5 to J1, so 40 and 12.5 give 3.2.
    /// </summary>
    public int getJ7()
    {
      if (this.isJ7 == 1)
        return 1;
      if (this.isJ5 == 0)
        this.getJ5();
      if (this.isJ1 == 0)
        this.getJ1();
      this.J7 = this.J5 / this.J1;
      this.isJ7 = 1;
      return 1;
    }

    /// <summary>
    /// getJ9 writes J8 together with J9 and J32. This getter only makes sure getJ9 has run, then
    /// sets its own flag.
    /// </summary>
    public int getJ8()
    {
      if (this.isJ8 == 1)
        return 1;
      if (this.isJ9 == 0)
        this.getJ9();
      this.isJ8 = 1;
      return 1;
    }

    /// <summary>
    /// Solves for J9, J8 and J32 by nested bisection. The outer loop halves the flow range from 0
    /// to J6; for each trial flow, the inner loop halves the range from S10 to S5 in kelvin to find
    /// the injection temperature that balances energy. The injection pressure that results then
    /// decides whether the trial flow was too high or too low.
    /// </summary>
    public int getJ9()
    {
      if (this.isJ9 == 1)
        return 1;
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ6 == 0)
        this.getJ6();
      if (this.isJ10 == 0)
        this.getJ10();
      if (this.isJ40 == 0)
        this.getJ40();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double hLiquid = 0.0;
      if (this.S6 > 0.0)
        hLiquid = _refprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.S6 + 273.15, this.J3 / 10.0);
      else
        hLiquid = _refprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0, Missing.Value);
      string vi9Text = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "vi9");
      double vi9 = double.Parse(GlobalConst.checkDouble(vi9Text));
      // The intermediate pressure is J4, back on refprop scale, times the product's vi9; raising
      // vi9 to the power 1.0 leaves it unchanged.
      double pIntermediate = this.J4 / 10.0 * System.Math.Pow(vi9, 1.0);
      string krifText = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "krif");
      double krif = double.Parse(GlobalConst.checkDouble(krifText));
      string sezText = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "sez");
      double sez = double.Parse(GlobalConst.checkDouble(sezText));
      double flowLow = 0.0;
      double flowHigh = this.J6;
      double flow = 0.0;
      double tLow = 0.0;
      double tHigh = 0.0;
      double energyIn = 0.0;
      double tMid = 0.0;
      double pMid = 0.0;
      double hInjection = 0.0;
      double energyInjection = 0.0;
      double energyLiquid = 0.0;
      double hSubcooled = 0.0;
      double densityInjection = 0.0;
      double pressureDrop = 0.0;
      double densityIntermediate = 0.0;
      double pInjection = 0.0;
      double tLiquidOut = 0.0;
      double tSaturation = 0.0;
      // densityIntermediate is computed once, and only the injected density changes between
      // iterations.
      densityIntermediate = 1 / _refprop.Volume(mediaName, "Pvap", "SI", pIntermediate, Missing.Value);
      // The loop stops once the bracket is 0.5 or narrower, and a J6 of 1000 needs 11 halvings. If
      // J6 is 0.5 or less the body never runs, and tSaturation, hInjection and hSubcooled keep
      // their 0 for the outputs below.
      while (System.Math.Abs(flowLow - flowHigh) > 0.5)
      {
        flow = (flowLow + flowHigh) / 2.0;
        tLow = this.S10 + 273.15;
        tHigh = this.S5 + 273.15;
        // A 50 K span from S10 to S5 needs 9 halvings to get within 0.1.
        while (System.Math.Abs(tLow - tHigh) > 0.1)
        {
          energyIn = hLiquid * (flow + this.J6);
          tMid = (tLow + tHigh) / 2.0;
          pMid = _refprop.Pressure(mediaName, "Tvap", "SI", tMid, Missing.Value);
          if (this.S14 == 0.0)
            hInjection = _refprop.Enthalpy(mediaName, "Tvap", "SI", tMid, Missing.Value);
          else if (this.S14 > 0.0)
            hInjection = _refprop.Enthalpy(mediaName, "TP", "SI", tMid + this.S14, pMid);
          energyInjection = hInjection * flow;
          hSubcooled = _refprop.Enthalpy(mediaName, "TP", "SI", tMid + this.S15, this.J3 / 10.0);
          energyLiquid = hSubcooled * this.J6;
          // The liquid enters at hLiquid and leaves at tMid + S15. If the injected energy plus the
          // outgoing liquid energy is below the inflow, the lower bound moves up to tMid;
          // otherwise the upper bound moves down.
          if (energyInjection + energyLiquid - energyIn < 0.0)
            tLow = tMid;
          else
            tHigh = tMid;
        }
        if (this.S14 == 0.0)
          densityInjection = 1 / _refprop.Volume(mediaName, "Tvap", "SI", tMid, Missing.Value);
        else if (this.S14 > 0.0)
          densityInjection = 1 / _refprop.Volume(mediaName, "TP", "SI", tMid + this.S14, pMid);
        // The drop grows with the trial flow, using the product's krif and sez and the two
        // densities, and it lifts pInjection above pIntermediate.
        pressureDrop = krif * densityInjection * flow / sez / densityIntermediate / 10.0;
        pInjection = pIntermediate + pressureDrop;
        tLiquidOut = _refprop.Temperature(mediaName, "PH", "SI", this.J3 / 10.0, hSubcooled);
        tSaturation = _refprop.Temperature(mediaName, "Pvap", "SI", pInjection, Missing.Value);
        // The trial flow is lowered while tLiquidOut lies less than S15 above the saturation
        // temperature at pInjection, and raised otherwise.
        if (tLiquidOut - tSaturation - this.S15 < 0.0)
          flowHigh = flow;
        else
          flowLow = flow;
      }
      // J9 closes the energy balance with the final hSubcooled and hInjection rather than taking
      // the last trial flow directly.
      this.J9 = (hLiquid - hSubcooled) * this.J6 / (hInjection - hLiquid);
      // J8 is in °C, and J32 is on the same ten-times pressure scale as J3 and J4.
      this.J8 = tSaturation - 273.15;
      this.J32 = pInjection * 10.0;
      this.isJ9 = 1;
      return 1;
    }

    /// <summary>
    /// J10 is the bubble temperature at J3 in °C. getS10Show, getJ01, getJ5, getJ9 and getJ37
    /// subtract S6 from it for the subcooled liquid, while getJ38 subtracts a fixed 5.
    /// </summary>
    public int getJ10()
    {
      if (this.isJ10 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double tBubble = _refprop.Temperature(mediaName, "Pliq", "SI", this.J3 / 10.0, Missing.Value) - 273.15;
      this.J10 = tBubble;
      this.isJ10 = 1;
      return 1;
    }

    public int getJ11()
    {
      if (this.isJ11 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ4 == 0)
        this.getJ4();
      // Ratio of the scaled pressures, so J3 15 and J4 5 give 3.
      this.J11 = this.J3 / this.J4;
      this.isJ11 = 1;
      return 1;
    }

    public int getJ12()
    {
      if (this.isJ12 == 1)
        return 1;
      if (this.isJ1 == 0)
        this.getJ1();
      if (this.isJ5 == 0)
        this.getJ5();
      if (this.isJ29 == 0)
        this.getJ29();
      // Example: J5 40, J29 2 and J1 12.5 give 50.5.
      this.J12 = this.J5 - this.J29 + this.J1;
      this.isJ12 = 1;
      return 1;
    }

    public int getJ13()
    {
      if (this.isJ13 == 1)
        return 1;
      this.J13 = this.S2;
      this.isJ13 = 1;
      return 1;
    }

    /// <summary>
    /// J14 copies S2. getJ22 scales Vt by J14/2960, and getJ42 scales J1 by 2960/J14.
    /// </summary>
    public int getJ14()
    {
      if (this.isJ14 == 1)
        return 1;
      this.J14 = this.S2;
      this.isJ14 = 1;
      return 1;
    }

    public int getJ15()
    {
      if (this.isJ15 == 1)
        return 1;
      this.J15 = this.S3;
      this.isJ15 = 1;
      return 1;
    }

    public int getJ16()
    {
      if (this.isJ16 == 1)
        return 1;
      if (this.isJ15 == 0)
        this.getJ15();
      this.J16 = 100.0;
      this.isJ16 = 1;
      return 1;
    }

    public int getJ17()
    {
      if (this.isJ17 == 1)
        return 1;
      this.J17 = this.S8 + this.S9;
      this.isJ17 = 1;
      return 1;
    }

    /// <summary>
    /// J18 lowers J2 by J29 × 6e7 / (J30 × J31 × J28). With J2 80, J29 2, J30 4000, J31 2 and J28
    /// 1500 the term is 10, giving 70.
    /// </summary>
    public int getJ18()
    {
      if (this.isJ18 == 1)
        return 1;
      if (this.isJ2 == 0)
        this.getJ2();
      if (this.isJ28 == 0)
        this.getJ28();
      if (this.isJ29 == 0)
        this.getJ29();
      if (this.isJ30 == 0)
        this.getJ30();
      if (this.isJ31 == 0)
        this.getJ31();
      this.J18 = this.J2 - this.J29 * 6.0 * System.Math.Pow(10.0, 7.0) / (this.J30 * this.J31 * this.J28 * 1.0);
      this.isJ18 = 1;
      return 1;
    }

    public int getJ19()
    {
      if (this.isJ19 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      this.J19 = this.J3 - 1.5;
      this.isJ19 = 1;
      return 1;
    }

    public int getJ20()
    {
      if (this.isJ20 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ40 == 0)
        this.getJ40();
      // Example: J3/J4 of 3 and J40 of 1.2 give 3^(1/1.2) ≈ 2.50.
      this.J20 = System.Math.Pow(this.J3 / this.J4, 1.0 / this.J40);
      this.isJ20 = 1;
      return 1;
    }

    public int getJ21()
    {
      if (this.isJ21 == 1)
        return 1;
      if (this.isJ20 == 0)
        this.getJ20();
      // A J20 of 2.50 gives 3.2, while 3.8 or more, or a NaN J20, gives 4.4.
      this.J21 = this.J20 < 3.8 ? 3.2 : 4.4;
      this.isJ21 = 1;
      return 1;
    }

    public int getJ22()
    {
      if (this.isJ22 == 1)
        return 1;
      if (this.isJ14 == 0)
        this.getJ14();
      if (this.isJ20 == 0)
        this.getJ20();
      string vtText = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "Vt");
      double vt = double.Parse(GlobalConst.checkDouble(vtText));
      // The ratio J14/2960 is computed in float before it is widened, so it carries only single
      // precision. J14 3550 gives about 1.1993 × Vt.
      this.J22 = vt * (this.J14 * 1f / 2960f);
      this.isJ22 = 1;
      return 1;
    }

    public int getJ23()
    {
      if (this.isJ23 == 1)
        return 1;
      if (this.isJ2 == 0)
        this.getJ2();
      this.J23 = this.J2;
      this.isJ23 = 1;
      return 1;
    }

    public int getJ24()
    {
      if (this.isJ24 == 1)
        return 1;
      if (this.isJ22 == 0)
        this.getJ22();
      if (this.isJ38 == 0)
        this.getJ38();
      // J38 is still a fraction here, because the ×100 happens only during the final rounding; the
      // result feeds getJ6.
      this.J24 = this.J22 * this.J38;
      this.isJ24 = 1;
      return 1;
    }

    public int getJ25()
    {
      if (this.isJ25 == 1)
        return 1;
      if (this.isJ6 == 0)
        this.getJ6();
      this.J25 = this.J6;
      this.isJ25 = 1;
      return 1;
    }

    public int getJ26()
    {
      if (this.isJ26 == 1)
        return 1;
      this.J26 = 0.0;
      this.isJ26 = 1;
      return 1;
    }

    public int getJ27()
    {
      if (this.isJ27 == 1)
        return 1;
      this.J27 = 0.0;
      this.isJ27 = 1;
      return 1;
    }

    public int getJ28()
    {
      if (this.isJ28 == 1)
        return 1;
      string kText = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "k");
      double k = double.Parse(GlobalConst.checkDouble(kText));
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ3 == 0)
        this.getJ3();
      // This is k times the square root of J3 − J4, so k 2, J3 15 and J4 6 give 6. The result is
      // NaN when J4 exceeds J3.
      this.J28 = k * System.Math.Sqrt(this.J3 - this.J4);
      this.isJ28 = 1;
      return 1;
    }

    /// <summary>
    /// Heat removed by the discharge cap: the enthalpy at J01 minus the enthalpy at the cap, both
    /// at J3, times J6 (S7 'N') or J6 + J9, over 3600. It is 0 whenever J01 is below the cap, so it
    /// is nonzero only when getJ2 lowered J2.
    /// </summary>
    public int getJ29()
    {
      if (this.isJ29 == 1)
        return 1;
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      if (this.isJ01 == 0)
        this.getJ01();
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ6 == 0)
        this.getJ6();
      if (this.isJ9 == 0)
        this.getJ9();
      double hDischarge = 0.0;
      double hCap = 0.0;
      double tDischargeCap = 80.0;
      if (this.S17 == 'A')
      {
        if (this.J01 >= tDischargeCap)
        {
          hDischarge = _refprop.Enthalpy(mediaName, "TP", "SI", this.J01 + 273.15, this.J3 / 10.0);
          hCap = _refprop.Enthalpy(mediaName, "TP", "SI", tDischargeCap + 273.15, this.J3 / 10.0);
          if (this.S7 == 'N')
            this.J29 = (hDischarge - hCap) * this.J6 / 3600.0;
          else
            this.J29 = (hDischarge - hCap) * (this.J6 + this.J9) / 3600.0;
        }
        else
          this.J29 = 0.0;
      }
      else if (this.J01 >= this.S16)
      {
        hDischarge = _refprop.Enthalpy(mediaName, "TP", "SI", this.J01 + 273.15, this.J3 / 10.0);
        hCap = _refprop.Enthalpy(mediaName, "TP", "SI", this.S16 + 273.15, this.J3 / 10.0);
        if (this.S7 == 'N')
          this.J29 = (hDischarge - hCap) * this.J6 / 3600.0;
        else
          this.J29 = (hDischarge - hCap) * (this.J6 + this.J9) / 3600.0;
      }
      else
        this.J29 = 0.0;
      this.isJ29 = 1;
      return 1;
    }

    /// <summary>
    /// Only marks J30 as done. J30 keeps the value already on the property, which getJ18 divides
    /// by; getJ31 does the same for J31.
    /// </summary>
    public int getJ30()
    {
      if (this.isJ30 == 1)
        return 1;
      this.isJ30 = 1;
      return 1;
    }

    public int getJ31()
    {
      if (this.isJ31 == 1)
        return 1;
      this.isJ31 = 1;
      return 1;
    }

    /// <summary>
    /// getJ9 writes J32, and this getter only makes sure getJ9 has run.
    /// </summary>
    public int getJ32()
    {
      if (this.isJ32 == 1)
        return 1;
      if (this.isJ9 == 0)
        this.getJ9();
      this.isJ32 = 1;
      return 1;
    }

    public int getJ33()
    {
      if (this.isJ33 == 1)
        return 1;
      if (this.isJ8 == 0)
        this.getJ8();
      this.J33 = this.J8;
      this.isJ33 = 1;
      return 1;
    }

    public int getJ34()
    {
      if (this.isJ34 == 1)
        return 1;
      this.J34 = this.S14;
      this.isJ34 = 1;
      return 1;
    }

    public int getJ35()
    {
      if (this.isJ35 == 1)
        return 1;
      this.J35 = this.S15;
      this.isJ35 = 1;
      return 1;
    }

    public int getJ36()
    {
      if (this.isJ36 == 1)
        return 1;
      if (this.isJ9 == 0)
        this.getJ9();
      this.J36 = this.J9;
      this.isJ36 = 1;
      return 1;
    }

    /// <summary>
    /// J37 is J9 × (hInjection − hLiquid) / 3600. Here an S6 or S14 of zero or below takes the
    /// saturated state.
    /// </summary>
    public int getJ37()
    {
      if (this.isJ37 == 1)
        return 1;
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ8 == 0)
        this.getJ8();
      if (this.isJ32 == 0)
        this.getJ32();
      if (this.isJ9 == 0)
        this.getJ9();
      if (this.isJ10 == 0)
        this.getJ10();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double hLiquid = 0.0;
      if (this.S6 > 0.0)
        hLiquid = _refprop.Enthalpy(mediaName, "TP", "SI", this.J10 - this.S6 + 273.15, this.J3 / 10.0);
      else
        hLiquid = _refprop.Enthalpy(mediaName, "Pliq", "SI", this.J3 / 10.0, Missing.Value);
      double hInjection = 0.0;
      if (this.S14 > 0.0)
        hInjection = _refprop.Enthalpy(mediaName, "TP", "SI", this.J8 + this.S14 + 273.15, this.J32 / 10.0);
      else
        hInjection = _refprop.Enthalpy(mediaName, "Tvap", "SI", this.J8 + 273.15, Missing.Value);
      this.J37 = this.J9 * (hInjection - hLiquid) / 3600.0;
      this.isJ37 = 1;
      return 1;
    }

    /// <summary>
    /// Load factor for J38, chosen by S3: 25, 50 and 75 map to the listed values, and any other S3
    /// gives 1.0.
    /// </summary>
    public double getJ038()
    {
      double loadFactor = 1.0;
      if (this.S3 == 25)
        loadFactor = 0.32;
      else if (this.S3 == 50)
        loadFactor = 0.44;
      else if (this.S3 == 75)
        loadFactor = 0.58;
      return loadFactor;
    }

    /// <summary>
    /// J38 is the table capacity divided by a theoretical capacity, then multiplied by getJ038. The
    /// table value comes from the S13-specific Q1 coefficients at S10 and S5. The theoretical value
    /// uses Vt over the volume at a fixed S10 + 10 and liquid 5 below J10, ignoring S8 and S6.
    /// Table 90 over theoretical 100 at S3 50 gives 0.9 × 0.44 = 0.396.
    /// </summary>
    public int getJ38()
    {
      if (this.isJ38 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ10 == 0)
        this.getJ10();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      string q1Coefficients = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, this.S13 + "_SPS_Q1");
      double capacityTable = MathForSELNEZO.getSW5LQ1P1(q1Coefficients, this.S10, this.S5);
      string vtText = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "Vt");
      double vt = double.Parse(GlobalConst.checkDouble(vtText));
      double vSuction = _refprop.Volume(mediaName, "TP", "SI", this.S10 + 10.0 + 273.15, this.J4 / 10.0);
      double massFlowTheoretical = vt / vSuction;
      double hSuction = _refprop.Enthalpy(mediaName, "TP", "SI", this.S10 + 10.0 + 273.15, this.J4 / 10.0);
      double hLiquid = _refprop.Enthalpy(mediaName, "TP", "SI", this.J10 - 5.0 + 273.15, this.J3 / 10.0);
      double capacityTheoretical = massFlowTheoretical / 3600.0 * (hSuction - hLiquid);
      this.J38 = capacityTable / capacityTheoretical;
      this.J38 = this.J38 * this.getJ038();
      this.isJ38 = 1;
      return 1;
    }

    /// <summary>
    /// Load factor for J39, chosen by S3 in the same way as getJ038, with 1.0 for any other S3.
    /// </summary>
    public double getJ039()
    {
      double loadFactor = 1.0;
      if (this.S3 == 25)
        loadFactor = 0.57;
      else if (this.S3 == 50)
        loadFactor = 0.62;
      else if (this.S3 == 75)
        loadFactor = 0.73;
      return loadFactor;
    }

    /// <summary>
    /// J39 is the isentropic power divided by the table power from the P1 coefficients, then
    /// multiplied by getJ039. The mass flow takes J38 divided by getJ038, so the S3 factor on J38
    /// cancels: J38 0.396 at S3 50 gives 0.9 × the theoretical flow.
    /// </summary>
    public int getJ39()
    {
      if (this.isJ39 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ4 == 0)
        this.getJ4();
      if (this.isJ6 == 0)
        this.getJ6();
      if (this.isJ14 == 0)
        this.getJ14();
      if (this.isJ38 == 0)
        this.getJ38();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      string p1Coefficients = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, this.S13 + "_SPS_P1");
      double powerTable = MathForSELNEZO.getSW5LQ1P1(p1Coefficients, this.S10, this.S5);
      string vtText = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "Vt");
      double vt = double.Parse(GlobalConst.checkDouble(vtText));
      double sSuction = _refprop.Entropy(mediaName, "TP", "SI", this.S10 + 10.0 + 273.15, this.J4 / 10.0);
      double tIsentropic = _refprop.Temperature(mediaName, "PS", "SI", this.J3 / 10.0, sSuction);
      double hIsentropic = _refprop.Enthalpy(mediaName, "TP", "SI", tIsentropic, this.J3 / 10.0);
      double hSuction = _refprop.Enthalpy(mediaName, "TP", "SI", this.S10 + 10.0 + 273.15, this.J4 / 10.0);
      double vSuction = _refprop.Volume(mediaName, "TP", "SI", this.S10 + 10.0 + 273.15, this.J4 / 10.0);
      double massFlowTheoretical = vt / vSuction;
      double massFlow = massFlowTheoretical * this.J38 / this.getJ038();
      double powerIsentropic = (hIsentropic - hSuction) * massFlow / 3600.0;
      this.J39 = powerIsentropic / powerTable;
      this.J39 = this.J39 * this.getJ039();
      this.isJ39 = 1;
      return 1;
    }

    /// <summary>
    /// J40 is the exponent n = 1 / (1 - ln(T2s/T1) / ln(p2/p1)). For example, T2s/T1 = 1.2 at a
    /// ratio of 3 gives about 1.20. With a negative S8, sSuction stays 0.
    /// </summary>
    public int getJ40()
    {
      if (this.isJ40 == 1)
        return 1;
      if (this.isJ3 == 0)
        this.getJ3();
      if (this.isJ4 == 0)
        this.getJ4();
      refprop _refprop = new refprop();
      _refprop.mainDirectory = this.refpropMainDic;
      string mediaName = GlobalConst.getMediaName(this.S13);
      double sSuction = 0.0;
      if (this.S8 == 0.0)
        sSuction = _refprop.Entropy(mediaName, "Tvap", "SI", this.S10 + 273.15, Missing.Value);
      else if (this.S8 > 0.0)
        sSuction = _refprop.Entropy(mediaName, "TP", "SI", this.S10 + this.S8 + 273.15, this.J4 / 10.0);
      double tIsentropic = _refprop.Temperature(mediaName, "PS", "SI", this.J3 / 10.0, sSuction);
      this.J40 = 1.0 / (1.0 - System.Math.Log(tIsentropic / (this.S10 + this.S8 + 273.15)) / System.Math.Log(this.J3 / this.J4));
      this.isJ40 = 1;
      return 1;
    }

    /// <summary>
    /// getAllOutIndexs calls this before restoring S10, so J41 uses the adjusted S10, whereas J85
    /// later copies the caller's S10.
    /// </summary>
    public int getJ41()
    {
      if (this.isJ41 == 1)
        return 1;
      this.J41 = this.S8 + this.S10;
      this.isJ41 = 1;
      return 1;
    }

    /// <summary>
    /// Scales J1 to 2960 through J14, reads the current from the SC_J42 coefficients, then
    /// multiplies by reference / S19, and by 1.1499 more at S18 60; any other S18 leaves it
    /// unscaled. For 785, 885 and 985 models, reference is S19 itself at 380 or 400 and 380
    /// otherwise; for other models it is 400. So 80 at S18 50 and S19 380 gives 84.2, or 80 for a
    /// 785 model.
    /// </summary>
    public int getJ42()
    {
      if (this.isJ42 == 1)
        return 1;
      if (this.isJ1 == 0)
        this.getJ1();
      if (this.isJ14 == 0)
        this.getJ14();
      double powerAt2960 = this.J1 * 2960.0 / this.J14;
      string currentCoefficients = this.xmlReader.getProductAttribute(SRCSExcrew_Model.productType + "/Product", this.S1, "SC_J42");
      this.J42 = MathForSELNEZO.getSPTJ41(currentCoefficients, powerAt2960);
      double referenceVoltage = 400.0;
      if (this.S1.IndexOf("785") > -1 || this.S1.IndexOf("885") > -1 || this.S1.IndexOf("985") > -1)
        referenceVoltage = this.S19 == 380 || this.S19 == 400 ? this.S19 : 380.0;
      if (this.S18 == 50)
        this.J42 = this.J42 * referenceVoltage / this.S19;
      else if (this.S18 == 60)
        this.J42 = this.J42 * referenceVoltage / this.S19 * 1.1499;
      this.isJ42 = 1;
      return 1;
    }

    /// <summary>
    /// J80–J86 copy S4, S5, S6, S8, S9, S10 and S11. Because getAllOutIndexs calls them after the
    /// restore, J81 and J85 hold the caller's values, not the adjusted ones.
    /// </summary>
    public double getJ80()
    {
      if (this.isJ80 == 1)
        return 1.0;
      this.J80 = this.S4;
      this.isJ80 = 1;
      return this.J80;
    }

    public double getJ81()
    {
      if (this.isJ81 == 1)
        return 1.0;
      this.J81 = this.S5;
      this.isJ81 = 1;
      return this.J81;
    }

    public double getJ82()
    {
      if (this.isJ82 == 1)
        return 1.0;
      this.J82 = this.S6;
      this.isJ82 = 1;
      return this.J82;
    }

    public double getJ83()
    {
      if (this.isJ83 == 1)
        return 1.0;
      this.J83 = this.S8;
      this.isJ83 = 1;
      return this.J83;
    }

    public double getJ84()
    {
      if (this.isJ84 == 1)
        return 1.0;
      this.J84 = this.S9;
      this.isJ84 = 1;
      return this.J84;
    }

    public double getJ85()
    {
      if (this.isJ85 == 1)
        return 1.0;
      this.J85 = this.S10;
      this.isJ85 = 1;
      return this.J85;
    }

    public double getJ86()
    {
      if (this.isJ86 == 1)
        return 1.0;
      this.J86 = this.S11;
      this.isJ86 = 1;
      return this.J86;
    }

    /// <summary>
    /// J87 and J88 copy S14 and S15; like J80–J86 they are filled after S5 and S10 are restored.
    /// </summary>
    public int getJ87()
    {
      if (this.isJ87 == 1)
        return 1;
      this.J87 = this.S14;
      this.isJ87 = 1;
      return 1;
    }

    public int getJ88()
    {
      if (this.isJ88 == 1)
        return 1;
      this.J88 = this.S15;
      this.isJ88 = 1;
      return 1;
    }
  }
}
