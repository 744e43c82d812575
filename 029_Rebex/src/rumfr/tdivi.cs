/*
 * Extends ydnej with a yrhhk, an fwjki<int>, an async jrlsv, and hhdyv, which returns an hletn.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface tdivi : ydnej
	{
		yrhhk gznvv { get; }

		fwjki<int> ntdiz { get; }

		System.Threading.Tasks.Task jrlsv();

		void jfdie();

		hletn hhdyv();
	}
}
