/*
 * Hands out new eduit instances, either empty or wrapping a segment. kjlwz does nothing.
 */
namespace briletia
{
	internal class SimpleBufferProvider : hjglb
	{
		public override eduit lreke(ekhih<byte> p0)
		{
			return new eduit(p0);
		}

		public override eduit tojkz()
		{
			return new eduit();
		}

		public override void kjlwz(eduit p0)
		{
		}
	}
}
