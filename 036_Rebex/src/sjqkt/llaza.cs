using System.Text;

namespace sjqkt
{
	/// <summary>
	/// Contains metadata of ZIP file item.
	/// </summary>
	internal interface llaza
	{
		/// <summary>
		/// True if the file consists of multiple parts, otherwise false.
		/// </summary>
		bool ldxrz { get; }

		/// <summary>
		/// ZIP file CRC32.
		/// </summary>
		uint zrvql { get; }

		/// <summary>
		/// Last modification time.
		/// </summary>
		uint vdjaj { get; }

		/// <summary>
		/// External attributes.
		/// </summary>
		/// <remarks>
		/// External attributes are usually compatible with Windows by default. You can check <see cref="P:yioxj"/> before using this value.
		/// </remarks>
		uint qxaxw { get; }

		/// <summary>
		/// Number of disks.
		/// </summary>
		ushort yioxj { get; }

		/// <summary>
		/// Charset to use for non-Unicode strings.
		/// </summary>
		Encoding hlopu { get; }
	}
}
