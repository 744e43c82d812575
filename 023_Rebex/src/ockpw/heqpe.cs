/*
 * Abstract base where nypem returns whatever its subclasses supply through unbvx.
 */
namespace ockpw
{
	abstract class heqpe : sfpjc
	{
		public override yrlfj nypem()
		{
			return unbvx;
		}

		public abstract yrlfj unbvx
		{
			get;
		}

		public heqpe(xtbly owner, zthhq context) : base(owner, context)
		{}
	}
}
