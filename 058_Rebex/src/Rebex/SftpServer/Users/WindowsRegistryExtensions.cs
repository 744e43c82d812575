/*
 * Opens every immediate subkey under a registry path written as a hive name, a slash or backslash,
 * then the path. For example, "LocalMachine\SOFTWARE\X" splits into "LocalMachine" and
 * "SOFTWARE\X". Only LOCALMACHINE, in any case, is accepted as the hive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Win32;

namespace Rebex.SftpServer.Users
{
	public static class WindowsRegistryExtensions
	{
		public static IList<RegistryKey> OpenSubKeys(string compoundName)
		{
			var subkey_path_delim_index = compoundName.IndexOfAny(new[] { '/', '\\' });
			if (subkey_path_delim_index == -1)
				throw new FormatException();

			var subkeyReferenceComponent = compoundName.Substring(0, subkey_path_delim_index);
			var startPath = compoundName.Substring(subkey_path_delim_index + 1);

			var rootHive = GetRootHive(subkeyReferenceComponent);
			// ToArray opens all subkeys before the parent is disposed; a missing path returns
			// null.
			using (var key = rootHive.OpenSubKey(startPath))
				return key?.GetSubKeyNames().Select(subKeyName => key.OpenSubKey(subKeyName)).ToArray();
		}

		/// <exception cref="NotSupportedException"/>
		private static RegistryKey GetRootHive(string hiveName)
		{
			if (hiveName.ToUpperInvariant() == "LOCALMACHINE") return Registry.LocalMachine;

			throw new NotSupportedException();
		}
	}
}
