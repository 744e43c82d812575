using System;

namespace Rebex.IO.Compression
{
	/// <summary>
	/// Specifies item attributes.
	/// </summary>
	[Flags]
	public enum ItemAttributes
	{
		/// <summary>
		/// Read-only.
		/// </summary>
		ReadOnly = 1,

		/// <summary>
		/// System.
		/// </summary>
		System = 4,

		/// <summary>
		/// Volume label.
		/// </summary>
		VolumeLabel = 8,

		/// <summary>
		/// Directory.
		/// </summary>
		Directory = 16,

		/// <summary>
		/// Reparse point.
		/// </summary>
		ReparsePoint = 1024,

		/// <summary>
		/// Archive.
		/// </summary>
		Archive = 32,

		/// <summary>
		/// Device.
		/// </summary>
		Device = 64,

		/// <summary>
		/// Normal.
		/// </summary>
		Normal = 128,

		/// <summary>
		/// Temporary.
		/// </summary>
		Temporary = 256,

		/// <summary>
		/// Integrity stream.
		/// </summary>
		IntegrityStream = 32768,
	}
}
