/*
 * Specializes daiug so that nnmct passes its bytes to wcpgj, typed as TMessage.
 */
namespace ypucw
{
	internal class TypedMessageReader<TMessage> : daiug where TMessage : hyjod
	{
		/// <summary>
		/// The limit defaults to 200 and goes unchanged to the base.
		/// </summary>
		public TypedMessageReader(udsuv source, int limit = 200)
			: base(source, limit)
		{
		}

		internal override cxohi nnmct(prast<byte> data)
		{
			return wcpgj<TMessage>(data, tuxzh, fcmwv);
		}
	}
}
