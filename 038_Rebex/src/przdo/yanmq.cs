// Written from its callers (vdyep.onwkl, wxuft's startup log, 029's xrtnb.fcdeb): what a product tells the licence check.
using System.Reflection;

namespace przdo
{
	/// <summary>
	/// Kind of a product build (yanmq.flyik). onwkl lets the default value (no named member) pass unchecked, so no
	/// named kind is 0.
	/// </summary>
	internal enum gmpnf
	{
		zgztt = 1,
		gvwia = 2,
	}

	/// <summary>
	/// A product's identity: features, name, id, version, platform and kind, with the assembly that made it.
	/// </summary>
	internal sealed class yanmq
	{
		public yanmq(uotis features, string name, int id, string version, string platform, gmpnf kind)
		{
			gcdzl = features;
			zrssw = name;
			hazdk = id;
			bkedu = version;
			gkupy = platform;
			flyik = kind;
			// The product's own assembly: the one whose code builds this value.
			yhuvr = Assembly.GetCallingAssembly();
		}

		public uotis gcdzl { get; }

		public string zrssw { get; }

		public int hazdk { get; }

		public string bkedu { get; }

		public string gkupy { get; }

		public gmpnf flyik { get; }

		public Assembly yhuvr { get; }
	}
}
