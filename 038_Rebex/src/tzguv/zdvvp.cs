/*
 * Describes one component: its feature flags, a name prefixed with "Rebex.", a version 8.0.build,
 * a description and a category. All of these are fixed at construction through private setters.
 * azhhw formats the version as major.minor.build.
 */
using System;
using System.Reflection;

namespace tzguv
{
	internal class zdvvp
	{
		private const int MajorVersion = 8;

		private const int MinorVersion = 0;

		private Assembly assembly;

		private bxjku features;

		private string name;

		private int build;

		private Version version;

		private string description;

		private kkczx category;

		public Assembly eicam
		{
			get
			{
				return assembly;
			}
			private set
			{
				assembly = value;
			}
		}

		public bxjku xsfot
		{
			get
			{
				return features;
			}
			private set
			{
				features = value;
			}
		}

		public string bxxci
		{
			get
			{
				return name;
			}
			private set
			{
				name = value;
			}
		}

		public int lnsdu
		{
			get
			{
				return build;
			}
			private set
			{
				build = value;
			}
		}

		public Version hwbbs
		{
			get
			{
				return version;
			}
			private set
			{
				version = value;
			}
		}

		public string woyem
		{
			get
			{
				return description;
			}
			private set
			{
				description = value;
			}
		}

		public kkczx abhkn
		{
			get
			{
				return category;
			}
			private set
			{
				category = value;
			}
		}

		public zdvvp(bxjku features, string name, int build, string label, string description, kkczx category)
		{
			if (!ucicw.gquab)
			{
				try
				{
					// Records the assembly that called the constructor unless ucicw.gquab is set;
					// any failure leaves it null.
					eicam = Assembly.GetCallingAssembly();
				}
				catch
				{
					eicam = null;
				}
			}
			xsfot = features;
			bxxci = "Rebex." + name;
			// Example: build 1234 gives version 8.0.1234, which azhhw renders as "8.0.1234".
			hwbbs = new Version(8, 0, build);
			woyem = description;
			abhkn = category;
			lnsdu = build;
		}

		public override string ToString()
		{
			// Returns the prefixed name, so name "X" shows as "Rebex.X".
			return bxxci;
		}

		public string azhhw()
		{
			return ilden.eekxi("{0}.{1}.{2}", hwbbs.Major, hwbbs.Minor, hwbbs.Build);
		}
	}
}
