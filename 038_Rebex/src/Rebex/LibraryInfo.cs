/*
 * Holds identifying data for one library: its id, build, version, platform and an assembly name
 * formed by prefixing "Rebex." to the given name.
 */
using System;
using System.Reflection;

namespace Rebex
{
	/// <exclude />
	internal class LibraryInfo
	{
		public Assembly Assembly { get; private set; }

		public LibraryId Id { get; private set; }

		public string AssemblyName { get; private set; }

		public int Build { get; private set; }

		public string Version { get; private set; }

		public string Platform { get; private set; }

		public LibraryInfo(LibraryId id, string name, int build, string version, string platform)
		{
			// Assembly stays null on Xamarin or when GetCallingAssembly throws; otherwise it is
			// the assembly whose code called this constructor.
			if (!Common.IsXamarin)
			{
				try
				{
					Assembly = Assembly.GetCallingAssembly();
				}
				catch
				{
					Assembly = null;
				}
			}
			Id = id;
			AssemblyName = "Rebex." + name;
			Version = version;
			Platform = platform;
			Build = build;
		}


		public override string ToString()
		{
			return AssemblyName;
		}
	}
}
