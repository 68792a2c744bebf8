/*
 * Reports fixed identity values for the RESINFO metadata library: version 1, its name, a checksum
 * string and a TDR version string.
 */
namespace RESINFO
{
	using tsf4g_tdr_csharp;

	public class MetaLib
	{
		public static int getVersion() { return 1; }
		public static string getName() { return "RESINFO"; }
		public static string getMd5Sum() { return "decd23b1fdf99fa5f139fbddee0400fe"; }
		public static string getTdrVersion() { return "2.6.2, build at 20121220"; }
		
	}



}
