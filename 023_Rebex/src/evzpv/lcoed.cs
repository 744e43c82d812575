/*
 * Abstract sdvpz subclass requiring derived types to implement ppvno; its constructor passes
 * source and settings unchanged to sdvpz.
 */
using System.Runtime.CompilerServices;

namespace evzpv
{
	internal abstract class lcoed : sdvpz
	{
		public abstract tkhbu ppvno();

		public lcoed(jymdj source, oezir settings) : base(source, settings)
		{
		}
	}
}
