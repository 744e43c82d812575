/*
 * Generic delegate taking one argument constrained to EventArgs or a subtype.
 */
namespace Rebex.Threading
{
	using System;

	internal delegate void KSI<Q>(Q arg) where Q : EventArgs;
}
