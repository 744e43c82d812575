using System.Linq;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
	/// <summary>
	/// Controls when ZIP64 extensions are written while saving. Zero favours compatibility, one
	/// writes them without measuring the length, and two fails instead of writing them.
	/// </summary>
	public enum wbtir {
		/// <summary>
		///     Optimize for ZIP archive compatibility.
		///     The value has no effect on extracting of the ZIP archives and lower version of the .NET included in v1.3 has not effect at all.
		///     ZIP64 extensions are always used when needed during the extraction no matter of this option or length of file since the extraction was fully supported from the first version of .NET.
		/// </summary>
		viane = 0,

		/// <summary>
		///     Optimize for performance - archives with length longer than the limit allowed for the ZIP archive format will always be saved using ZIP64 extensions without checking the real length, which saves the time calculating the length.
		/// </summary>
		pbqbc = 1,

		/// <summary>
		///     Fail saving the ZIP archive if its length excels the limit allowed for the ZIP archive format without using ZIP64 extensions.
		/// </summary>
		ufolf = 2,
	}

}
