/*
 * Three static lookups turn an integer code into a fixed strength value: GETFSP reads codes 1 to
 * 4, while GETFSD and GETFYV match exact values such as 235 or 300. Any input that matches no
 * branch returns 0.
 */
using System.Windows;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
namespace RalreLor {
	internal class RcmTROS0 {
		// FUNCTION FSP
		// IQH=1 Q235?
		// IQH=2 Q345?
		// IQH=3 Q390?
		// IQH=4 Q400?
		public static double GETFSP(int IQH) { double @return=0;
			if (IQH==1) {
				@return = 190; // Q23*
			} else if (IQH==2) {
				@return = 275; // Q34*
			} else if (IQH==3) {
				@return = 310; // Q39*
			} else if (IQH==4) {
				@return = 335; // Q40*
			}
			return @return;
		}
		public static double GETFSD(int ISS) {double @return=0;
			// FUNCTION FSD
			if (ISS==235) {
				@return = 195;
			}else if (ISS==300) {
				@return = 250;
			}else if (ISS==335) {
				@return = 280;
			} else if (ISS == 400) {
				@return = 330;
			} else if (ISS == 500) {
				@return = 420;
			}
			return @return;
		}
		public static float GETFYV(int JSS) {float @return=0f;
			// FUNCTION FYV
			if (JSS==235) {
				@return = 210f; 
			} else if (JSS==300) {
				@return = 270f;
			} else if (JSS==335) {
				@return = 300f;
			} else if (JSS>=400) {
				@return = 360f;
			}
			return @return;
		}
	}
}
