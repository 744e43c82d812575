/*
 * Reads pnotw<T0>.ltewr once per closed type T0 into a static field and exposes that cached
 * reference.
 */
#nullable enable

using System.Diagnostics.CodeAnalysis;

namespace swhhl
{
	[SuppressMessage("ReSharper", "StaticMemberInGenericType")]
	internal static class vdhya<T0>
	{
		private static readonly pnotw<T0>? pool = pnotw<T0>.ltewr;

		public static pnotw<T0>? vxsaj => pool;
	}
}
