// Stand-in for WMI (System.Management), which these machines lack: only what HWInfo calls, answered
// from what Linux says of itself.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace System.Management
{
	/// <summary>
	/// WMIのクラス。Win32_ProcessorとWin32_VideoControllerだけ
	/// </summary>
	public class ManagementClass : ComponentModel.Component
	{
		private readonly string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			switch (path)
			{
				case "Win32_Processor":
					return new ManagementObjectCollection(ProcessorNames());
				case "Win32_VideoController":
					return new ManagementObjectCollection(VideoControllerNames());
				default:
					throw new NotSupportedException(path);
			}
		}

		/// <summary>
		/// /proc/cpuinfoのmodel name。それが無い(Arm)ときはlscpuのModel name
		/// </summary>
		private static IEnumerable<string> ProcessorNames()
		{
			IEnumerable<string> names = ValuesOf(File.ReadAllLines("/proc/cpuinfo"), "model name");
			if (!names.Any())
			{
				ProcessStartInfo info = new ProcessStartInfo("lscpu");
				info.UseShellExecute = false;
				info.RedirectStandardOutput = true;
				info.EnvironmentVariables["LC_ALL"] = "C";
				using (Process lscpu = Process.Start(info))
				{
					names = ValuesOf(lscpu.StandardOutput.ReadToEnd().Split('\n'), "Model name");
				}
			}
			return names.Distinct();
		}

		/// <summary>
		/// 「key : value」の行のうち、keyが一致するもののvalue
		/// </summary>
		private static IEnumerable<string> ValuesOf(IEnumerable<string> lines, string key)
		{
			foreach (string line in lines)
			{
				int colon = line.IndexOf(':');
				if (colon > 0 && line.Substring(0, colon).Trim() == key)
				{
					yield return line.Substring(colon + 1).Trim();
				}
			}
		}

		/// <summary>
		/// ディスプレイクラス(0x03xxxx)のPCIデバイスごとに、ベンダーIDとデバイスID
		/// </summary>
		private static IEnumerable<string> VideoControllerNames()
		{
			// Each display-class PCI device is named here as "PCI " followed by its vendor and
			// device IDs. WMI's Win32_VideoController Name gives the adapter's name instead.
			return Directory.GetDirectories("/sys/bus/pci/devices")
				.Where(device => Read(device, "class").StartsWith("0x03"))
				.Select(device => "PCI " + Read(device, "vendor").Substring(2) + ":" + Read(device, "device").Substring(2));
		}

		private static string Read(string device, string file)
		{
			return File.ReadAllText(Path.Combine(device, file)).Trim();
		}
	}

	/// <summary>
	/// GetInstancesで得たインスタンス
	/// </summary>
	public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
	{
		private readonly List<ManagementObject> objects;

		internal ManagementObjectCollection(IEnumerable<string> names)
		{
			objects = names.Select(name => new ManagementObject(name)).ToList();
		}

		public IEnumerator<ManagementObject> GetEnumerator()
		{
			return objects.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// 何も持っていないので、解放するものは無い
		/// </summary>
		public void Dispose()
		{
		}
	}

	/// <summary>
	/// WMIのインスタンス。プロパティはNameだけ
	/// </summary>
	public class ManagementObject
	{
		private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		internal ManagementObject(string name)
		{
			properties["Name"] = name;
		}

		public object this[string propertyName]
		{
			// An unknown property name throws KeyNotFoundException here. WMI throws
			// ManagementException instead.
			get { return properties[propertyName]; }
		}
	}
}
