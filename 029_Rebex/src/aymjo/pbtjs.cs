/*
 * bzdty implementation that builds ngmaz objects directly and does nothing in olohp.
 */
namespace aymjo
{
	internal class pbtjs : bzdty
	{
		public override ngmaz iuozp(lpinh<byte> p0)
		{
			return new ngmaz(p0);
		}

		public override ngmaz scvja()
		{
			return new ngmaz();
		}

		public override void olohp(ngmaz p0)
		{
		}
	}
}
