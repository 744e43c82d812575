using System.IO;
using System.Text;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#line hidden
	/// <summary>
	///     ZIP item. There are three possible types of the ZIP items. <see cref="File"/>, <see cref="Directory"/> and <see cref="Link"/>.
	/// </summary>
	interface skgru {
		/// <summary>
		/// Read-only view of an item's properties, including the Encoding returned by mqcyq.
		/// </summary>
		bool kaybf { get; }
		uint cbawl { get; }
		uint sotqq { get; }
		uint fhkbb { get; }
		ushort jmnae { get; }
		Encoding mqcyq { get; }
	}

}
