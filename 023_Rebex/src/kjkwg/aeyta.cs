/*
 * Abstract base whose encit result comes from the subclass's xmopt property.
 */
using System.Net.Mail;
namespace kjkwg
{
	abstract internal class aeyta : xrgvq
	{
		public aeyta( rzqik context, whgzy state )
			: base( context, state )
		{
		}
		override public yecbp encit()
		{
			// Read on each call; nothing is cached.
			return xmopt;
		}
		abstract public yecbp xmopt
		{
			get;
		}
	}
}
