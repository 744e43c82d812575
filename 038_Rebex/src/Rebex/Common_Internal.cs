#nullable disable
using System;
using System.Reflection;

namespace Rebex
{
	/// <summary>
	/// Provides information about a Rebex component, including its name, version number and features.
	/// </summary>
	internal class CommonAssemblyInfo
	{
		private const int versionMajor = 8;
		private const int versionMinor = 0;

		#region Public properties

		/// <summary>
		/// Provides the component assembly.
		/// </summary>
		public Assembly ComponentAssembly { get; private set; }

		/// <summary>
		/// Provides the component feature stamp.
		/// </summary>
		public SkuId Stamp { get; private set; }

		/// <summary>
		/// Provides the component name.
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Provides the component build.
		/// </summary>
		public int Build { get; private set; }

		/// <summary>
		/// Provides the component version ("8.0.YYYY").
		/// </summary>
		public Version Version { get; private set; }

		/// <summary>
		/// Provides the component revision.
		/// </summary>
		public string Revision { get; private set; }

		/// <summary>
		/// Provides the features supported by this version of the component.
		/// </summary>
		public ComponentFeatures Features { get; private set; }

		#endregion Public properties

		/// <summary>
		/// Initializes a new instance of the <b>CommonAssemblyInfo</b> class.
		/// </summary>
		public CommonAssemblyInfo(SkuId stamp, string name, int build, string version, string revision,
			ComponentFeatures features)
		{
			if (!EnvironmentInfo.IsRestricted)
			{
				try
				{
					// Records the assembly whose code called this constructor. It stays null when
					// the environment is restricted or the lookup throws, so readers of
					// ComponentAssembly must allow for null.
					ComponentAssembly = Assembly.GetCallingAssembly();
				}
				catch
				{
					ComponentAssembly = null;
				}
			}

			Stamp = stamp;
			Name = "Rebex." + name;
			// Major and minor come from the constants and only the build varies, so build 8249
			// gives 8.0.8249.
			Version = new Version(versionMajor, versionMinor, build);
			Revision = revision;
			Features = features;
			Build = build;
		}

		/// <summary>Provides description string.</summary>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>Provides the component version string (e.g. "8.0.8249").</summary>
		public string GetVersionString()
		{
			return StringUtil.Format("{0}.{1}.{2}", Version.Major, Version.Minor, Version.Build);
		}
	}

	/// <summary>
	/// Provides constants for SKU feature support.
	/// </summary>
	internal static class SkuFeatureInfo
	{
		/// <summary>
		/// Maps one product edition to the flags it unlocks, and each listed edition includes Core.
		/// </summary>
		private static SkuId GetKnownFeatures(ProductSku sku)
		{
			switch (sku)
			{
				case ProductSku.Product01:
					return SkuId.Core | SkuId.Feature01;
				case ProductSku.Product02:
					return SkuId.Core | SkuId.Feature02;
				case ProductSku.Product03:
					return SkuId.Core | SkuId.Feature03;
				case ProductSku.Product04:
					return SkuId.Core | SkuId.Feature04 | SkuId.Feature05;
				case ProductSku.Product05:
					return SkuId.Core | SkuId.Feature05 | SkuId.Feature06;
				case ProductSku.Product06:
					return SkuId.Core | SkuId.Feature07 | SkuId.Feature05 | SkuId.Feature08;
				case ProductSku.Product07:
					return SkuId.Core | SkuId.Feature09 | SkuId.Feature10 | SkuId.Feature11 | SkuId.Feature05 | SkuId.Feature12 | SkuId.Feature13 | SkuId.Feature14 | SkuId.Feature15;
				case ProductSku.Product08:
					return SkuId.Core | SkuId.Feature05 | SkuId.Feature16 | SkuId.Feature17 | SkuId.Feature18;
				case ProductSku.Product09:
					return SkuId.Core | SkuId.Feature05 | SkuId.Feature19;
				case ProductSku.Product10:
					return SkuId.Core | SkuId.Feature05 | SkuId.Feature20;
				case ProductSku.Product11:
					return SkuId.Core | SkuId.Feature05 | SkuId.Feature21;
				case ProductSku.Product12:
					return SkuId.Core | SkuId.Feature05 | SkuId.Feature22;
				case ProductSku.Product13:
					return SkuId.Core | SkuId.Feature11 | SkuId.Feature14;
				case ProductSku.Product14:
					return SkuId.Core | SkuId.Feature11 | SkuId.Feature05 | SkuId.Feature13 | SkuId.Feature15;
				case ProductSku.Product15:
					return SkuId.Core | SkuId.Feature10 | SkuId.Feature11 | SkuId.Feature05 | SkuId.Feature13;
				case ProductSku.Product16:
					return SkuId.Core | SkuId.Feature11 | SkuId.Feature05 | SkuId.Feature12 | SkuId.Feature13;
				case ProductSku.Product17:
					return SkuId.Core | SkuId.Feature09 | SkuId.Feature11 | SkuId.Feature05 | SkuId.Feature13;
				case ProductSku.Product18:
					return SkuId.Core | SkuId.Feature11 | SkuId.Feature05 | SkuId.Feature13;
				case ProductSku.Product19:
					return SkuId.Core | SkuId.Feature07 | SkuId.Feature05 | SkuId.Feature06 | SkuId.Feature16 | SkuId.Feature17 | SkuId.Feature18 | SkuId.Feature08;
				case ProductSku.Product20:
					return SkuId.Core | SkuId.Feature07 | SkuId.Feature23 | SkuId.Feature04 | SkuId.Feature05 | SkuId.Feature06 | SkuId.Feature08;

				// int.MaxValue sets all 31 non-sign bits, so every flag below the sign bit is on.
				case ProductSku.AllFeatures:
					// return all features
					return (SkuId)int.MaxValue;

				default:
					break;
			}

			// Zero marks a value with no case of its own and makes GetFeatureMask try splitting it
			// into single bits.
			return 0;
		}

		public static SkuId GetFeatureMask(ProductSku sku)
		{
			SkuId features = GetKnownFeatures(sku);
			// A value that matches a known case keeps that exact mask, even if it could also be
			// read as a combination of bits.
			if (features == 0)
			{
				// features not found => test for possible combinations
				for (int quad = 1; quad > 0 && quad <= (1 << 30); quad <<= 1)
				{
					// Tests bits 0 to 30 one at a time, so a value of 6 is looked up as 2 and 4
					// and their masks are ORed. Bits with no known edition add nothing, and the
					// sign bit is never tested.
					if ((quad & (int)sku) == quad)
					{
						features |= GetKnownFeatures((ProductSku)quad);
					}
				}
			}
			return features;
		}
	}

}
