/*
 * Abstract node that subclasses must give a GetValue method; the constructor passes the lock and
 * generator unchanged to fzgfh.
 */
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mail.MessageParts;

namespace ngdbf
{
	internal abstract class ValueNodeBase : fzgfh
	{
		public abstract hzmpg GetValue();

		public ValueNodeBase(ttjna synclock, dfuoz generator)
			: base(synclock,generator)
		{
		}
	}
}
