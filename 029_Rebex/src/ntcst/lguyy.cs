/*
 * Message of type ajuko.qufcm whose whole body is the single unsigned value given at construction.
 */
namespace ntcst
{
	using Rebex.Net;

	internal class lguyy : ehrzj
	{
		private readonly uint bytesToAdd;

		public override void whnjr(nbuvr writer)
		{
			writer.ntwir(this.bytesToAdd);
		}

		public lguyy(uint bytesToAdd)
			: base(ajuko.qufcm)
		{
			this.bytesToAdd = bytesToAdd;
		}
	}
}
