/*
 * Presents an inner njfmy entry as a MsgAddress. Reads turn missing entry values into empty
 * strings or Unknown. A write first normalizes its inputs through MsgAddress.fjymq and then passes
 * them to the entry in a single call.
 */
using Rebex;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.OutlookMessages;

namespace txwed
{
	/// <summary>
	/// <see cref="MsgAddress"/> backed by the address properties of an inner entry.
	/// </summary>
	internal class exkfi : MsgAddress
	{
		private njfmy entry;

		internal njfmy whqgy
		{
			get { return entry; }
		}

		internal exkfi(njfmy inner)
		{
			entry = inner;
		}

		internal override string slscv
		{
			get
			{
				// A null from the entry is returned as string.Empty, so this getter never returns
				// null.
				string s = entry.vwvgd;
				if (s == null)
					s = string.Empty;
				return s;
			}
		}

		internal override string fjwqe
		{
			get
			{
				string s = entry.djeuh;
				if (s == null)
					s = string.Empty;
				return s;
			}
		}

		internal override string badcr
		{
			get
			{
				var property = entry.wcktt[MsgPropertyTag.EmailAddress];
				// The value is returned only if the property exists, its ydztk passes rbkzi.xklvc
				// and the value is non-null; otherwise the result is an empty string.
				if (property != null && rbkzi.xklvc(property.ydztk) && property.xhotq != null)
					return (string)property.xhotq;
				return string.Empty;
			}
		}

		internal override MsgAddressType sqifw
		{
			get
			{
				var property = entry.wcktt[MsgPropertyTag.AddressType];
				if (property != null && rbkzi.xklvc(property.ydztk))
				{
					return MsgAddress.uzzkx((string)property.xhotq);
				}
				return MsgAddressType.Unknown;
			}
		}

		internal override void hwcbh(MsgAddressType atype, string email, string smtp, string name)
		{
			string stype = MsgAddress.fjymq(atype, ref email, ref smtp, ref name);
			// fjymq can change email, smtp and name through ref before this call, and name is
			// passed as both of the first two arguments.
			entry.gqzva(name, name, smtp, email, stype);
		}
	}
}
