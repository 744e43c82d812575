/*
 * Selects which engine builds certificate chains; Unspecified is -1, so it cannot be mistaken for
 * the default value 0, which is Internal.
 */
using System;

namespace bovsh
{
	public enum CertificateChainEngine
	{
		Internal = 0,
		External = 1,
		/// <summary>
		/// The attribute's second argument is false, so using Native only produces a compiler
		/// warning, not an error.
		/// </summary>
		[Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.", false)]
		Native = 2,
		Unspecified = -1
	}
}
