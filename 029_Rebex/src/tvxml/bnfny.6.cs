/*
 * Declares three nested enums of bnfny: two internal with explicit values from zero, one private
 * with implicit ones.
 */
using System;

namespace tvxml
{

	internal abstract partial class bnfny : gmxay, IAsyncDisposable
	{

		internal enum hwwps
		{
			xjdwb = 0,
			syydu = 1,
			bnoqg = 2,
			cbylu = 3,
		}

		internal enum qjyre
		{
			spqly = 0,

			evoyh = 1,

			bvbdc = 2,

			ukrca = 3,

			mziam = 4,

			kicho = 5,
		}
		private enum echbs
		{
			vjksx,
			canuk,
			owtjp,
			ezbrc,
			kiwcd
		}
	}
}
