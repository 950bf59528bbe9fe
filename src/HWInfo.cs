/*
 * Lists the installed video controller and processor names by querying the WMI classes
 * Win32_VideoController and Win32_Processor and yielding each instance's Name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management; // WMIを使う

namespace D2DBench {
	/// <summary>
	/// ハードウェアの情報を返すアレ
	/// </summary>
	internal class HWInfo {

		/// <summary>
		/// グラボのデバイス名をガチャガチャ
		/// </summary>
		public static IEnumerable<string> vgaNames {
			get {
				// As an iterator, the query runs only once enumeration starts, and the class and
				// collection are disposed when enumeration ends or is abandoned.
				using (ManagementClass mc = new ManagementClass("Win32_VideoController"))
				using (ManagementObjectCollection moc = mc.GetInstances())
				foreach (ManagementObject mObj in moc) {
					yield return mObj["Name"].ToString();
				}
			}
		}

		/// <summary>
		/// CPU名をガチャガチャ
		/// </summary>
		public static IEnumerable<string> processorNames {
			get {
				using (ManagementClass mc = new ManagementClass("Win32_Processor"))
				using (ManagementObjectCollection coll = mc.GetInstances())
				foreach (ManagementObject mObj in coll) {
					yield return mObj["Name"].ToString();
				}
			}
		}

	}
}
