/*
 * Capability bits for a store, each a distinct power of two listed out of numeric order, so any
 * combination decodes unambiguously with a bitwise AND. No member has the value zero.
 */
using System;
using System.ComponentModel;

namespace Rebex.OutlookMessages
{
	[Flags]
	internal enum StoreSupportFlags
	{
		AnsiOk = 131072,
		AttachOk = 32,
		CategorizeOk = 1024,
		CreateOk = 16,
		EntryIdUnique = 1,
		HtmlOk = 65536,
		ItemProcessing = 2097152,
		LocalStore = 524288,
		ModifyOk = 8,
		MultiValuePropertiesOk = 512,
		NotifyOk = 256,
		OleOk = 64,
		PublicFolders = 16384,
		PusherOk = 8388608,
		ReadOnly = 2,
		RestrictionOk = 4096,
		RtfOk = 2048,
		/// <summary>
		/// ExtendedSupport is bit 28, well above the others, which end at bit 23 (PusherOk).
		/// </summary>
		ExtendedSupport = 268435456,
		SearchOk = 4,
		SortOk = 8192,
		SubmitOk = 128,
		UncompressedRtf = 32768,
		UnicodeOk = 262144
	}
}
