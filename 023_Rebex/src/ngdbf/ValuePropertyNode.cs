/*
 * Abstract node whose value is supplied by a Value property, which GetValue forwards to.
 */
using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mail.MessageParts;

namespace ngdbf
{
    internal abstract class ValuePropertyNode : ValueNodeBase
	{
		public abstract hzmpg Value { get; }

		public ValuePropertyNode(ttjna synclock, dfuoz generator)
			: base(synclock,generator)
		{
		}

		/// <summary>
		/// Subclasses implement only Value; this reads the property again on every call.
		/// </summary>
		public override hzmpg GetValue()
		{
			return Value;
		}
	}
}
