/*
 * Abstract pddsn subclass; each concrete subclass must supply a bygip through cesuy.
 */
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Net;

namespace bnybt
{
	abstract class xdixb : pddsn
	{
		abstract public bygip cesuy();

		/// <summary>
		/// Passes context and options unchanged to the base constructor.
		/// </summary>
		public xdixb(qunlk context, osnzd options)
			: base(context, options)
		{
		}
	}
}
