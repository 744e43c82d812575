/*
 * A uzjkj value message with type ajuko.ahzbq; both constructors only pass the type along.
 */
namespace ntcst
{
	using Rebex.Net;

	internal class ilpix : uzjkj
	{
		public ilpix(nbuvr reader)
			: base(reader, ajuko.ahzbq)
		{
		}

		public ilpix(byte[] value)
			: base(value, ajuko.ahzbq)
		{
		}
	}
}
