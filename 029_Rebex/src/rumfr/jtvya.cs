/*
 * Extends lrktx with one method, ecfum, which takes an iuflr.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface jtvya : lrktx, gqbrh, IDisposable
	{
		void ecfum(iuflr p0);
	}
}
