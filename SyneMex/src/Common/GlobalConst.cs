/*
 * Static helpers for refrigerant calculations. They map refrigerant codes to the names passed to
 * the refprop library or used for XML lookups, read operating-limit point lists from product XML,
 * and rewrite decimal-separator text between dot and comma conventions. They also convert values
 * between metric and US units and return per-product speed values. The shared field
 * NumberDecimalSeparatorIsDot links the number-text helpers: isEnglish sets it from the current
 * culture, and translateToEurope, translateDouble and checkDouble read it. Until isEnglish has
 * run, those helpers behave as if the separator were a dot. getPressToTemp chains getMediaName, a
 * refprop call and T_CONSTANT to turn a pressure into a Celsius temperature.
 */
using System;
using System.Collections.Generic;

namespace SyneMex.Common
{		
	public static class GlobalConst
	{		
		/// <summary>
		///热力计算时需要用到的一个常数，绝对温度与摄氏度之间的换算整数
		/// </summary>
		public const double T_CONSTANT = 273.15;

		public const String xmlFileCodeKey = "<xml-file-code-key>";
		/// <summary>
		/// refprop中所需替换的工质名称
		/// </summary>
		/// <param name="s13"></param>
		/// <returns></returns>
		public static String getMediaName(String s13)
		{
			String tempStr = s13;
			// Matching is done on the upper-cased code, so "r717" and "R717" both give "ammonia".
			// Any code not listed comes back unchanged, and a null code throws from ToUpper before
			// any case is tried.
			switch(s13.ToUpper())
			{
				case "R717":
					tempStr = "ammonia";
					break;
				case "R22":
					tempStr = "R22";
					break;
				case "R134A":
					tempStr = "R134A";
					break;
				case "R507A":
					tempStr = "R507A.MIX";
					break;
				case "R404A":
					tempStr = "R404A.MIX";
					break;
				case "R410A":
					tempStr = "R410A.MIX";
					break;
				case "R744":
					tempStr = "CO2.FLD";
					break;
				case "R744(CO2)":
					tempStr = "CO2.FLD";
					break;
				case "R290":
					tempStr = "PROPANE.FLD";
					break;
				case "R1270":
					tempStr = "PROPYLEN.FLD";
					break;
				case "R407C":
					tempStr = "r407c.mix";
					break;
				case "R1234YF":
					tempStr = "R1234YF.FLD";
					break;
				case "R1234ZE":
					tempStr = "R1234ZEE.FLD";
					break;
				case "R448A":
					// Some blends are returned as a semicolon-separated list that alternates
					// component name and fraction instead of a single file name; here the five
					// fractions sum to 1.000.
					tempStr = "r32;0.431;r125;0.187;r134a;0.178;r1234zee;0.053;r1234yf;0.151";
					break;
				case "R407A":
					tempStr = "R407A.mix";
					break;
				case "R407F":
					tempStr = "r407F.mix";
					break;
				case "R449A":
					tempStr = "r32;0.407;r125;0.18;r1234yf;0.193;r134a;0.220";
					break;
				case "R450A":
					tempStr = "R450A.mix";
					break;
				case "R513A":
					tempStr = "r134a;0.467574;R1234yf;0.532426";
					break;
				case "R452A":
					tempStr = "r32;0.218864;r125;0.508838;r1234yf;0.27229813";
					break;
				case "R454C":
					tempStr = "r32;0.375;r1234yf;0.625";
					break;
				case "R515B":
					tempStr = "r1234zee;0.9385;r227ea;0.0615";
					break;
				case "R1233ZD":
					tempStr = "R1233ZDE";
					break;
				// Four spellings of the same refrigerant (with no suffix, with E, with full-width
				// parentheses or with ASCII parentheses) all map to R1233ZDE.
				case "R1233ZDE":
					tempStr = "R1233ZDE";
					break;
				case "R1233ZD（E）":
					tempStr = "R1233ZDE";
					break;
				case "R1233ZD(E)":
					tempStr = "R1233ZDE";
					break;
			}
			return tempStr;
		}

		/// <summary>
		/// 引用XML查表时需要所需替换的工质名称
		/// </summary>
		/// <param name="s13"></param>
		/// <returns></returns>
		public static String getXMLName(String s13)
		{
			String tempStr = s13;
			// Only the two parenthesised spellings are renamed, to "R1233zde"; every other name,
			// including "R1233ZDE" itself, passes through unchanged.
			switch (s13.ToUpper())
			{
				case "R1233ZD（E）":
					tempStr = "R1233zde";
					break;
				case "R1233ZD(E)":
					tempStr = "R1233zde";
					break;
			}
			return tempStr;
		}

		/// <summary>
		/// Shared separator mode: 1 when the current culture's decimal separator is ".", 2
		/// otherwise. isEnglish writes it, and translateToEurope and checkDouble branch on it. It
		/// starts at 1.
		/// </summary>
		public static int NumberDecimalSeparatorIsDot = 1;

		public static List<Vector> getVector(xmlFileReader xmlReader, String GlobalScrewType,
			String LanguageStatus, String s13name_new, String Proname)
		{
			// Delegates with 'N' as the suffix character, which is only appended for the SRC
			// product types handled in the full overload.
			return getVector(xmlReader, GlobalScrewType, LanguageStatus, s13name_new, Proname, 'N');
		}


		public static List<Vector> getVector(xmlFileReader xmlReader, String GlobalScrewType,
			String LanguageStatus, String s13name_new, String Proname,char s7)
		{
			Dictionary<String, String> getLimitResult = new Dictionary<String, String>();
			String tempStrScrewType;
			String CW;
			// Builds the LimitType key. For SPTScrew the last character of Proname is appended,
			// e.g. "R717" with a Proname ending in "L" becomes "R717-L", and "-Y" is added when
			// the regfile spt attribute equals "1". An empty Proname makes Substring throw here,
			// outside the try.
			if (GlobalScrewType == "SPTScrew")
			{
				tempStrScrewType = Proname.Substring(Proname.Length - 1, 1);
				s13name_new = s13name_new + "-" + tempStrScrewType;
				CW = xmlReader.getProductAttribute1("/root/regfile", "spt", "filename");
				if (CW == "1")
				{
					s13name_new = s13name_new + "-Y";
				}
			}
			// For these SRC types, listed refrigerants get "-" plus s7, e.g. "R22" with 'N'
			// becomes "R22-N". SRCSWcrew and SRCSWExcrew do this only for R22.
			if (GlobalScrewType == "SRCScrew")
			{
				if (s13name_new == "R407C" || s13name_new == "R22" || s13name_new == "R507A" || s13name_new == "R404A")
					s13name_new = s13name_new + "-" + s7;
			}
			else if (GlobalScrewType == "SRCSWcrew")
			{

				if (s13name_new == "R22")
					s13name_new = s13name_new + "-" + s7;
				
			}
			else if (GlobalScrewType == "SRCSWExcrew")
			{
				if (s13name_new == "R22")
					s13name_new = s13name_new + "-" + s7;
			}
			else if (GlobalScrewType == "SRCSExcrew")
			{
				if (s13name_new == "R407C" || s13name_new == "R22" || s13name_new == "R507A" || s13name_new == "R404A")
					s13name_new = s13name_new + "-" + s7;
			}
			
			// The result must contain a "limitarray" entry. Reading it sits outside the try, so a
			// missing key throws instead of returning null.
			getLimitResult = xmlReader.getnodeAttrList("/root/Products/" + GlobalScrewType + "/Product",
				Proname, "OperatingLimits", "LimitType", s13name_new, LanguageStatus, "Range");

			String limitStr = getLimitResult["limitarray"];
			List<Vector> alimits = new List<Vector>();
			try
			{
				String[] resStr = limitStr.Split(';');
				// The loop stops one short of the last element because the string is expected to
				// end with ';'. For example "(-10,20);(0,30);" splits into three parts and yields
				// two Vectors, (-10,20) and (0,30).
				for (int i = 0; i < resStr.Length - 1; i++)
				{
					String[] tempStr = resStr[i].Replace("(", "").Replace(")", "").Split(',');
					// float.Parse uses the invariant culture, so "12.5" is read the same on every
					// system.
					alimits.Add(new Vector(float.Parse(tempStr[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(tempStr[1], System.Globalization.CultureInfo.InvariantCulture)));
				}
				// A null limit string, a part without a comma or an unparsable number lands in the
				// catch, and the caller gets null instead of a partial list.
				return alimits;
			}
			catch (Exception ex) { return null; }
		}

		public static int isEnglish()
		{
			int tempInt = 1;
			String languageStatus = "";
			// The value returned depends only on CurrentCulture's NumberDecimalSeparator, read on
			// the next lines; exceptions in the try block are swallowed and do not change it.
			languageStatus = System.Globalization.CultureInfo.InstalledUICulture.Name;
			System.Globalization.NumberFormatInfo nfi = System.Globalization.CultureInfo.CreateSpecificCulture(languageStatus).NumberFormat;
			String NumberDecimalSeparator=System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			try{
				int testInt = 10;
				String testString = "";
				testString = string.Format(nfi, "{0:f2}", testInt);
				testInt = 10000;
				testString = string.Format(nfi, "{0:f2}", testInt);
				testString = "34,58";
				double testString1;
				testString1 = System.Convert.ToDouble(testString, nfi);
				testString = "10.034,58";
				testString1 = System.Convert.ToDouble(testString, nfi);
			}catch(Exception e){}
			
			// Stores the mode in the shared field as well as returning it, so later separator
			// helpers pick it up.
			if(NumberDecimalSeparator==".")
				NumberDecimalSeparatorIsDot=1;
			else
				NumberDecimalSeparatorIsDot=2;

			tempInt=NumberDecimalSeparatorIsDot;

			return tempInt;
		}


		public static String translateToEurope(String sInput)
		{
			// Empty or null input becomes "0" rather than throwing.
			if (sInput == null || sInput.Length == 0)
				return "0";
			else
			{
				String tempStr = sInput;
				if (NumberDecimalSeparatorIsDot == 1)
				{
					return tempStr;
				}
				else
				{
					// countA counts commas and countB counts dots, while positionA is the last dot
					// and positionB the last comma.
					int countA = sInput.Length - sInput.Replace(","	, "").Length;
					int countB = sInput.Length - sInput.Replace("."	, "").Length;
					int positionA = sInput.LastIndexOf('.');
					int positionB = sInput.LastIndexOf(',');
					// Both separators present with the dot last means dot-decimal text, so the two
					// are swapped: "1,234.5" becomes "1.234,5".
					if (countA > 0 && countB > 0 && positionA > positionB)
					{
						tempStr = sInput.Replace(".", "#");
						tempStr = tempStr.Replace(",", ".");
						tempStr = tempStr.Replace("#", ",");
					}
					else if (countA > 1 && countB == 0)
					{
						tempStr = sInput.Replace(","	, ".");
					}
					else if (countA == 0 && countB == 1)
					{
						tempStr = sInput.Replace(".", ",");
					}
					return tempStr;
				}
			}
		}

		public static double translateDouble(String sInput)
		{
			// Null or empty input throws a plain Exception. Otherwise the rewritten text is parsed
			// with the current culture, e.g. "12.5" becomes "12,5" and then 12.5 in comma mode.
			Exception tempException = new Exception();
			if (sInput == null || sInput.Length == 0)
				throw tempException;
			double d = double.Parse(translateToEurope(sInput));
			return d; ;
		}




		public static String translateEuropeToAmarican(String sInput)
		{
			// Every dot is dropped first and only then are commas turned into dots: "1.234,5"
			// becomes "1234.5", and "12.5" becomes "125". Null input throws.
			String tempStr = sInput;
			//就地转换
			tempStr = sInput.Replace(".", "");
			tempStr = tempStr.Replace(",", ".");
			return tempStr;
		}

		/// <summary>
		/// 取得机组单位
		/// </summary>
		/// <param name="iUnitOption"></param>
		/// <param name="itype"></param>
		/// <returns></returns>
		public static String getUnitOption(int iUnitOption, String itype)
		{
			String tempString = "";
			// itype selects the quantity by code "0" to "8" or "101". Option 0 gives the metric
			// label and any other option gives the US label; an unknown code gives "".
			switch (itype)
			{
				case "0":
					if (iUnitOption == 0)
					{
						tempString = "℃";
					}
					else
					{
						tempString = "℉";
					}
					break;
				case "1":
					if (iUnitOption == 0)
					{
						tempString = "bar";
					}
					else
					{
						tempString = "psi";
					}
					break;
				case "2":
					if (iUnitOption == 0)
					{
						tempString = "kW";
					}
					else
					{
						tempString = "k Btu/h";
					}
					break;
				case "3":
					if (iUnitOption == 0)
					{
						tempString = "L/min";
					}
					else
					{
						tempString = "GPM";
					}
					break;
				case "4":
					if (iUnitOption == 0)
					{
						tempString = "m3/h";
					}
					else
					{
						tempString = "CFM";
					}
					break;
				case "5":
					if (iUnitOption == 0)
					{
						tempString = "kg/h";
					}
					else
					{
						tempString = "IB/h";
					}
					break;
				case "6":
					if (iUnitOption == 0)
					{
						tempString = "kg/m3";
					}
					else
					{
						tempString = "IB/gal";
					}
					break;
				case "7":
					if (iUnitOption == 0)
					{
						tempString = "J/kg.K";
					}
					else
					{
						tempString = "Btu/Ib℉";
					}
					break;
				case "8":
					if (iUnitOption == 0)
					{
						tempString = "K";
					}
					else
					{

						tempString = "℉";
					}
					break;
				case "101":
					if (iUnitOption == 0)
					{
						tempString = "barA";
					}
					else
					{
						tempString = "psi";
					}
					break;
			}
			return tempString;
		}



		/// <summary>
		///  默认 取2位小数
		/// </summary>
		/// <param name="iUnitOption"></param>
		/// <param name="itype"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static double translateUnitOption(int iUnitOption, String itype, double value)
		{
			// Same as the four-argument overload with two decimal places.
			double ret = value;
			ret = translateUnitOption(iUnitOption, itype, value, 2);
			return ret;
		}

		/// <summary>
		/// 单位转换函数
		/// </summary>
		/// <param name="iUnitOption">国际单位制还是美制</param>
		/// <param name="itype">单位名称</param>
		/// <param name="value">单位数值</param>
		/// <param name="iRound">小数点后保留位数</param>
		/// <returns></returns>
		public static double translateUnitOption(int iUnitOption, String itype, double value, int iRound)
		{
			double ret = value;
			//0国际单位制 ，1美制
			if (iUnitOption != 0 && iUnitOption != 1)
			{
				// Options other than 0 or 1 return the value untouched and unrounded, unlike
				// getUnitOption, which gives the US label for any nonzero option.
				return ret;
			}
			switch (itype)
			{
				case "0":
					if (iUnitOption == 1)
					{
						// Option 1 applies (v-32)/1.8, so 212 becomes 100. Option 0 applies
						// v*1.8+32, so 100 becomes 212. The other cases follow the same pattern:
						// option 1 and option 0 use inverse formulas.
						ret = (value - 32) / 1.8f;
					}
					else
					{
						ret = (value * 1.8f) + 32;
					}
					break;
				case "1":
					if (iUnitOption == 1)
					{
						// Option 1 multiplies by 0.0689476, so 100 becomes 6.89476 and rounds to
						// 6.89. Option 0 divides, so 10 becomes about 145.04.
						ret = value * 0.0689476f;
					}
					else
					{
						ret = value / 0.0689476f;
					}
					break;
				case "2":
					if (iUnitOption == 1)
					{
						// Option 1: 100*1054.35/3600 = 29.2875, rounded to 29.29. Option 0
						// reverses this, taking 29.29 back to about 100.
						ret = value * 1054.35f / 3600;
					}
					else
					{
						ret = value * 3600 / 1054.35f;
					}
					break;
				case "3":
					if (iUnitOption == 1)
					{
						ret = value * 3.785f;
					}
					else
					{
						ret = value / 3.785f;
					}
					break;
				case "4":
					if (iUnitOption == 1)
					{
						ret = value * 1.69911f;
					}
					else
					{
						ret = value / 1.69911f;
					}
					break;
				case "5":
					if (iUnitOption == 1)
					{
						ret = value * 0.454f;
					}
					else
					{
						ret = value / 0.454f;
					}
					break;
				case "6":
					if (iUnitOption == 1)
					{
						ret = value * 119.829f;
					}
					else
					{
						ret = value * 1 / 119.829f;
					}
					break;
				case "7":
					if (iUnitOption == 1)
					{
						ret = value * 4186;
					}
					else
					{
						ret = value * 1 / 4186;
					}
					break;
				case "8":
					if (iUnitOption == 1)
					{
						// Scales only, without the 32 offset used in case "0": under option 0, 10
						// becomes 18.
						ret = value / 1.8f;
					}
					else
					{
						ret = value * 1.8f;
					}
					break;
				case "101":
					if (iUnitOption == 1)
					{
						ret = value * 0.0689476f;
					}
					else
					{
						ret = value / 0.0689476f;
					}
					break;
			}
			// Every recognised option is rounded here, including unknown itype codes that leave
			// the value unchanged. Math.Round rounds midpoints to even and throws if iRound is
			// outside 0 to 15.
			ret = Math.Round(ret, iRound);
			return ret;
		}

		/// <summary>
		/// 判断是否合法
		/// </summary>
		/// <param name="authenticationstr"></param>
		/// <returns></returns>
		public static int isAuthMatch(String authenticationstr)
		{
			String validStr = "<auth-string>";
			// Exact, case-sensitive equality gives 1 and anything else gives 0. A null argument
			// throws from Equals.
			if (authenticationstr.Equals(validStr))
				return 1;
			else
				return 0;
		}


		public static String checkNumber(String sInput)
		{
			String tempString = sInput;
			int tempInt1 = 0;
			int tempInt2 = 0;
			try
			{
				// Text that Int32.Parse accepts under the current culture is returned unchanged.
				// Null input is caught here but then throws at the Replace calls below.
				tempInt2 = Int32.Parse(sInput);
				tempString = sInput;
				tempInt1 = 1;
			}
			catch (Exception e)
			{
				tempInt1 = 0;
			}

			if (tempInt1 == 1)
				return tempString;
			else
			{
				// Both separators present swaps them, commas alone become dots, and dots alone
				// become '#'. The rewritten text is returned only if it then parses as an Int32,
				// otherwise "Fail".
				int countA = sInput.Length - sInput.Replace(",", "").Length;
				int countB = sInput.Length - sInput.Replace(".", "").Length;
				if (countA > 0 && countB > 0)
				{
					tempString = sInput.Replace(".", "#");
					tempString = tempString.Replace(",", ".");
					tempString = tempString.Replace("#", ",");
				}
				else if (countA > 0)
				{
					tempString = sInput.Replace(",", ".");
				}
				else if (countB > 0)
				{
					tempString = sInput.Replace(".", "#");
				}
				try
				{
					tempInt2 = Int32.Parse(tempString);
					tempInt1 = 1;
				}
				catch (Exception e)
				{
					tempInt1 = 0;
				}
				if (tempInt1 == 1)
					return tempString;
				else
					return "Fail";
			}
		}

		public static String checkDouble(String sInput)
		{
			int tt = NumberDecimalSeparatorIsDot;
			String tempString = sInput;
			int tempInt1 = 0;
			double tempInt2 = 0.00;
			// In dot mode the input is parsed as it is with the current culture and returned
			// unchanged on success. Null or unparsable input falls through to "Fail".
			if (tt == 1)
			{
				try
				{
					tempInt2 = double.Parse(sInput);
					tempString = sInput;
					tempInt1 = 1;
				}
				catch (Exception e)
				{
					tempInt1 = 0;
				}

				if (tempInt1 == 1)
					return tempString;
			}
			else
			{
				// Comma mode uses the same rules as translateToEurope, except that any remaining
				// dots, not only a single one, become commas: "1.234.567" becomes "1,234,567". The
				// rewritten text is returned if it parses.
				int countA = sInput.Length - sInput.Replace(",", "").Length;
				int countB = sInput.Length - sInput.Replace(".", "").Length;
				int positionA = sInput.LastIndexOf('.');
				int positionB = sInput.LastIndexOf(',');
				if (countA > 0 && countB > 0 && positionA > positionB)
				{
					tempString = sInput.Replace(".", "#");
					tempString = tempString.Replace(",", ".");
					tempString = tempString.Replace("#", ",");
				}
				else if (countA > 1 && countB == 0)
				{
					tempString = sInput.Replace(",", ".");
				}
				else if (countB > 0)
				{
					tempString = sInput.Replace(".", ",");
				}
				try
				{
					tempInt2 = double.Parse(tempString);
					tempInt1 = 1;
				}
				catch (Exception e)
				{
					tempInt1 = 0;
				}
				if (tempInt1 == 1)
					return tempString;
			}
			return "Fail";
		}


		public static String translateAmaricanToEurope(String sInput)
		{
			String tempStr = sInput;

			int tempInt1 = 0;
			try
			{
				// Only text that parses as a double under the current culture has its dots turned
				// into commas, e.g. "12.5" becomes "12,5". Anything else comes back unchanged.
				double d = double.Parse(tempStr);
				tempInt1 = 1;
			}
			catch (Exception e)
			{
			}

			if (tempInt1 == 1)
			{
				tempStr = tempStr.Replace(".", ",");
			}
			return tempStr;
		}


		/// <summary>
		/// 取压缩机低转速或高转速
		/// </summary>
		/// <param name="productType">机组产品分类名称</param>
		/// <param name="index">index = 0 低转速 index =1 高转速</param>
		/// <returns></returns>
		public static int getS2(String productType, int index)
		{
			int ret = 0;
			// Index 0 selects the first value of the pair and any other index the second. Most
			// types give 2960 or 3550, the SP and SB group give 1450 or 1750, and unknown types
			// give 0.
			switch (productType)
			{
				case "SW5LCrew":
					if (index == 0)
					{
						ret = 2960;//SW5L
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCScrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCGScrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCSHcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCSZHcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCSZLcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCSExcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCSWcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SRCSWExcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134Screw":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134SExcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134SLcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134SLExcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134SRcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134SRExcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134SWcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "C134SWExcrew":
					if (index == 0)
					{
						ret = 2960;
					}
					else
					{
						ret = 3550;
					}
					break;
				case "SPTScrew":
					if (index == 0)
					{
						ret = 1450;//sp
					}
					else
					{
						ret = 1750;
					}
					break;
				case "SPcrew":
					if (index == 0)
					{
						ret = 1450;
					}
					else
					{
						ret = 1750;
					}
					break;
				case "SPScrew":
					if (index == 0)
					{
						ret = 1450;
					}
					else
					{
						ret = 1750;
					}
					break;
				case "SPMcrew":
					if (index == 0)
					{
						ret = 1450;
					}
					else
					{
						ret = 1750;
					}
					break;
				case "SBcrew":
					if (index == 0)
					{
						ret = 1450;
					}
					else
					{
						ret = 1750;
					}
					break;
                case "SW3Hcrew":
                    if (index == 0)
                    {
                        ret = 2960;
                    }
                    else
                    {
                        ret = 3550;
                    }
                    break;
                case "SW3Lcrew":
                    if (index == 0)
                    {
                        ret = 2960;
                    }
                    else
                    {
                        ret = 3550;
                    }
                    break;

            }
			return ret;
		}

		/// <summary>
		/// 按制冷剂
		/// </summary>
		/// <param name="s13"></param>
		/// <param name="press_value"></param>
		/// <param name="xmlfilePath"></param>
		/// <returns></returns>
		public static double getPressToTemp(String s13, double press_value, String xmlfilePath)
		{
			// A new refprop instance is created on every call, with its mainDirectory set to the
			// given path before the lookup.
			dorefprop.refprop reff = new dorefprop.refprop();
			reff.mainDirectory = xmlfilePath;
			String tempStrS13 = getMediaName(s13);
			// The refrigerant code is mapped through getMediaName and the pressure is divided by
			// 10 before being passed as "Pvap" in "SI" units.
			double tempInt = reff.Temperature(tempStrS13, "Pvap", "SI", press_value / 10.0);
			// Turns the absolute temperature returned by refprop into Celsius and rounds it to two
			// places, e.g. 263.15 becomes -10.00.
			double tempDoubleT = tempInt - T_CONSTANT;
			tempDoubleT = Math.Round(tempDoubleT, 2);
			return tempDoubleT;
		}

	}
}
