/*
 * Bit flags for optional data fields; each value is a distinct bit, so values combine.
 */
using System;
using System.Runtime.CompilerServices;

namespace steamcmdplugin
{
	[Flags]
	public enum ExtraData : byte
	{
		None = 0,
		HasGameID = 1,
		ServerSteamIDAvailable = 16,
		HasTags = 32,
		SourceTV = 64,
		PortNumberAvailable = 128
	}
}
