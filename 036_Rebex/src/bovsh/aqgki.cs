/*
 * Hidden advanced option with five values, 0 to 4; the attributes keep it out of designers and
 * IntelliSense.
 */
using System.ComponentModel;
using Rebex.IO.Compression;
using Rebex.Security.Cryptography;

namespace bovsh {
#pragma warning disable 1591

	/// <summary>
	///     Advanced option.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public enum aqgki {
		jcxhb = 0,
		dfgrw = 1,
		iixjp = 2,
		meldi = 3,
		dlasq = 4,
	}

}
