/*
 * Enumerates the child keys of a registry key given as a path such as "HKLM\Software\Something".
 * Only the local machine hive is accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
namespace Rebex.SftpServer.Extensions;
public static class TerminalProcessRegistryReader
{
	public static IList<RegistryKey> GetRegistryKeys(string registryKeyName)
	{
		// Splits at the first separator, so "HKLM/A\B" gives hive "HKLM" and subkey "A\B"; a path
		// with no separator throws FormatException.
		var separatorIndex = registryKeyName.IndexOfAny(new[] { '/', '\\' });
		if (separatorIndex == -1)
			throw new FormatException();
		var typeName = registryKeyName.Substring(0, separatorIndex);
		var subkeyName = registryKeyName.Substring(separatorIndex + 1);
		var type = GetRegistryKey(typeName);
		using var registryKey = type.OpenSubKey(subkeyName);
		// A missing subkey yields null despite the non-null return type. The returned child keys
		// stay open, and disposing them falls to the caller.
		return registryKey?.GetSubKeyNames().Select(registryKey.OpenSubKey).ToArray()!;
	}
	private static RegistryKey GetRegistryKey(string typeName)
		=> typeName.ToUpperInvariant() switch
		{
			"HKLM" => Registry.LocalMachine,
			_ => throw new NotSupportedException()
		};
}
