/*
 * Holds program-wide state as public static fields of an internal static class, so any code in the
 * assembly can read or overwrite them without an instance. The fields are integers,
 * single-precision floats, one flag, strings, and fixed string arrays that read as pick lists of
 * padded numbers and Chinese labels. Cpjfh.RCCPJFH writes its result summary into TXT here.
 * Nothing guards access: the last writer wins.
 */
using System.Security;

namespace RalreLor
{
	/// <summary>
	/// Only the arrays have initialisers, so until code assigns them the numbers read 0, quit reads
	/// false and the strings read null. The float fields widen implicitly when passed to Cpjfh's
	/// double parameters.
	/// </summary>
	internal static class StaticParameter
	{
		
		public static int IA;
		
		public static int IAA;
		
		public static int IAB;
		
		public static int IAP;
		
		public static int IB;
		
		public static int IB0;
		
		public static int IB1;
		
		public static int IB2;
		
		public static int IBB;
		
		public static int IBD;
		
		public static int IBF;
		
		public static int IC0;
		
		public static int ICB;
		
		public static int ICH;
		
		public static int ICS;
		
		public static int IFXG;
		
		public static int IGM;
		
		public static int IHF;
		
		public static int ISR;
		
		public static int KSPD;
		
		public static int KYS;
		
		public static int IG;
		
		public static int IH;
		
		public static int IH0;
		
		public static int IH01;
		
		public static int IH1;
		
		public static int IHB;
		
		public static int IHN;
		
		public static int IS0;
		
		public static int ISB;
		
		public static int ISGMP;
		
		public static int IA0;
		
		public static int ISIZE;
		
		public static int ISS;
		
		public static int ISV;
		
		public static int IT;
		
		public static int JB;
		
		public static int JC;
		
		public static int JD;
		
		public static int JDG;
		
		public static int JG;
		
		public static int JG1;
		
		public static int JGQ;
		
		public static int JIZONG;
		
		public static int JPDD;
		
		public static int JPQ;
		
		public static int JL;
		
		public static int JS;
		
		public static int JS2;
		
		public static int JSD;
		
		public static int JSP;
		
		public static int JSS;
		
		public static int KDZ;
		
		public static int KEY;
		
		public static int KEYID;
		
		public static int KFAIL;
		
		public static int KFDND1;
		
		public static int KG;
		
		public static int KGB;
		
		public static int KTRY;
		
		public static int L2;
		
		public static int LABC;
		
		public static int LC;
		
		public static int LB;
		
		public static int LDIS;
		
		public static int LH0;
		
		public static int LX;
		
		public static int JS0;
		
		public static int JS1;
		
		public static int MDG;
		
		public static int MGH;
		
		public static int MPP;
		
		public static int MZ1;
		
		public static int MZS;
		
		public static int NH;
		
		public static int NV;
		
		public static int JZS;
		
		public static int KCHAO;
		
		public static int KDLG;
		
		public static float AP;
		
		public static float AS;
		
		public static float AS0;
		
		public static float AS0B;
		
		public static float ASB;
		
		public static float ASP;
		
		public static float ASW;
		
		public static float AVR;
		
		public static float B;
		
		public static float CIM;
		
		public static float AREA;
		
		public static float ASU;
		
		public static float ASUB;
		
		public static float BETA;
		
		public static float BANHOU;
		
		public static float BB;
		
		public static float BF;
		
		public static float BFA;
		
		public static float CSK;
		
		public static float DEQ;
		
		public static float DG;
		
		public static float DJM;
		
		public static float E0;
		
		public static float HFA;
		
		public static float XL;
		
		public static float ES;
		
		public static float CC;
		
		public static float DD;
		
		public static float EE;
		
		public static float EPS;
		
		public static float ERW;
		
		public static float TF;
		
		public static float ETA;
		
		public static float FC;
		
		public static float FH;
		
		public static float FHK;
		
		public static float FV;
		
		public static float FVK;
		
		public static float FY;
		
		public static float FYP;
		
		public static float GL;
		
		public static float HD;
		
		public static float HE0X;
		
		public static float HE;
		
		public static float HF;
		
		public static float HU;
		
		public static float PJLMIN;
		
		public static float PLD;
		
		public static float PSI;
		
		public static float SCALE;
		
		public static float SCC;
		
		public static float SCV;
		
		public static float SSP;
		
		public static float THE;
		
		public static float TP;
		
		public static float TPD;
		
		public static float TT;
		
		public static float UMU;
		
		public static float V;
		
		public static float V1;
		
		public static float VJ;
		
		public static float VL;
		
		public static float VC;
		
		public static float XM1;
		
		public static float XM2;
		
		public static float WM;
		
		public static float XM0;
		
		public static float XM;
		
		public static float XMU0;
		
		public static float VB;
		
		public static float VSIZE1;
		
		public static float VU0;
		
		public static float VSIZE;
		
		public static float ZLU;
		
		public static float ETANS;
		
		public static float EI;
		
		public static float GARA;
		
		public static float XM1DM2;
		
		public static float XS;
		
		public static float YS;
		
		public static float YM1;
		
		public static float YM2;
		
		public static float Z0;
		
		public static float ZETA;
		
		public static float ZL;
		
		public static float ZLC;
		
		public static float ZLG;
		
		public static float ZTF;
		
		public static float XMK;
		
		public static float XMQ;
		
		public static float YMB;
		
		public static float YMBB;
		
		public static bool quit;
		
		public static string C1;
		
		public static string PATHL;
		
		public static string PMFILE;
		
		/// <summary>
		/// Set by Cpjfh.RCCPJFH to a one-line summary of maximum moment and eccentricity, replacing
		/// any earlier value.
		/// </summary>
		public static string TXT;
		
		public static string MXH;
		
		public static string LABCtext;
		
		public static string NMGJ;
		
		public static string NMGA;
		

		public static string CA;
		
		public static string CT;
		
		public static string CJG2;
		
		public static string CO;
		
		public static string CS;
		
		public static string IDF_STRING1;

		public static string CJG;
		
		public static string formtitle;
		
		/// <summary>
		/// Padded to four characters. The last entry, "≥40", is not a number, so the list cannot be
		/// parsed element by element as integers.
		/// </summary>
		public static string[] CCC = new string[]
		{
			"  25",
			"  30",
			"  35",
			"≥40"
		};
		
		/// <summary>
		/// Five unpadded three-digit strings; SS repeats the last three.
		/// </summary>
		public static string[] CGJ = new string[]
		{
			"235",
			"300",
			"335",
			"400",
			"500"
		};
		
		/// <summary>
		/// Trailing spaces pad each label to 21 display columns when every Chinese character counts
		/// as two: 9×2+1+2, 8×2+1+4 and 10×2+1.
		/// </summary>
		public static string[] CGM = new string[]
		{
			"环形箍及自锁式U形箍  ",
			"胶锚或钢板锚U形箍    ",
			"加织物压条的一般U形箍"
		};
		
		/// <summary>
		/// Thirty-four ascending entries padded to three characters, from 40 to 600; 290 is absent.
		/// </summary>
		public static string[] CSS = new string[]
		{
			" 40",
			" 50",
			" 55",
			" 60",
			" 65",
			" 70",
			" 80",
			" 90",
			"100",
			"110",
			"120",
			"130",
			"140",
			"150",
			"160",
			"170",
			"180",
			"190",
			"200",
			"210",
			"220",
			"230",
			"240",
			"250",
			"260",
			"270",
			"280",
			"300",
			"350",
			"400",
			"450",
			"500",
			"550",
			"600"
		};
		
		/// <summary>
		/// Nine entries padded to four characters, from 80 to 200.
		/// </summary>
		public static string[] FBH = new string[]
		{
			"  80",
			" 100",
			" 110",
			" 120",
			" 130",
			" 140",
			" 150",
			" 180",
			" 200"
		};
		
		/// <summary>
		/// Fifteen entries padded to three characters, even values from 4 to 36, with 30 and 34
		/// absent.
		/// </summary>
		public static string[] RNB = new string[]
		{
			"  4",
			"  6",
			"  8",
			" 10",
			" 12",
			" 14",
			" 16",
			" 18",
			" 20",
			" 22",
			" 24",
			" 26",
			" 28",
			" 32",
			" 36"
		};
		
		/// <summary>
		/// Padded to three characters, in steps of 4 from 12 to 24.
		/// </summary>
		public static string[] RNC = new string[]
		{
			" 12",
			" 16",
			" 20",
			" 24"
		};
		
		/// <summary>
		/// Unpadded, in steps of 3 from 12 to 21.
		/// </summary>
		public static string[] RNT = new string[]
		{
			"12",
			"15",
			"18",
			"21"
		};
		
		public static string[] SS = new string[]
		{
			"335",
			"400",
			"500"
		};
		
		public static string[] CMGS = new string[]
		{
			"1",
			"2",
			"4"
		};
		
		/// <summary>
		/// Each label fills 15 display columns when Chinese characters count as two, with the
		/// spaces making up the shorter numerals.
		/// </summary>
		public static string[] CF1 = new string[]
		{
			"单向布高强I级  ",
			"单向布高强II级 ",
			"单向布高强III级",
			"条形板高强I级  ",
			"条形板高强II级 "
		};
		
		/// <summary>
		/// The same labels as CF1 without its third, padded to 14 display columns.
		/// </summary>
		public static string[] CF2 = new string[]
		{
			"单向布高强I级 ",
			"单向布高强II级",
			"条形板高强I级 ",
			"条形板高强II级"
		};
		
		public static string[] CF3 = new string[]
		{
			"高强纤维   ",
			"无或耐碱纤维"
		};
	}
}
