/*
 * Abstract tythe subclass whose yppnc override returns whatever each subclass's yeskr property
 * yields.
 */
using Rebex.Security.Cryptography;

namespace ryebm
{
	internal abstract class dsoll : tythe
	{
		public abstract lkzdo yeskr { get; }
		public dsoll(eseky p0, wxvqc p1)
			: base(p0, p1)
		{
		}

		public override lkzdo yppnc()
		{
			return yeskr;
		}
	}
}
