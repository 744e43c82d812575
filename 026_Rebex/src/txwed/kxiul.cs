/*
 * Presents the sent-representing properties of a qwekf message as a MsgAddress, in the same
 * pattern as the sender variant. Writes differ because only one email property is kept: hwcbh
 * rejects email and SMTP values that differ and stores whichever one is present.
 */
using System;
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.OutlookMessages;

namespace txwed
{
	/// <summary>
	/// <see cref="MsgAddress"/> backed by the sent-representing properties of a message.
	/// </summary>
	internal class kxiul : MsgAddress
	{
		private qwekf owner;

		internal kxiul(qwekf inner)
		{
			owner = inner;
		}

		internal override string slscv
		{
			get
			{
				string s = owner.ncael;
				if (s == null)
					s = string.Empty;
				return s;
			}
		}

		internal override string fjwqe
		{
			get
			{
				string s = owner.izxez;
				if (s == null)
					s = string.Empty;
				return s;
			}
		}

		internal override string badcr
		{
			get
			{
				var property = owner.uqgds[MsgPropertyTag.SentRepresentingEmailAddress];
				if (property != null && rbkzi.xklvc(property.ydztk) && property.xhotq != null)
					return (string)property.xhotq;
				return string.Empty;
			}
		}

		internal override MsgAddressType sqifw
		{
			get
			{
				var property = owner.uqgds[MsgPropertyTag.SentRepresentingAddressType];
				// If the property is missing or its ydztk fails rbkzi.xklvc, the result is
				// MsgAddressType.Unknown.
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
			// This check runs after fjymq has normalized the values and compares them ordinally,
			// so case matters. For example, "A@x" and "a@x" throw ArgumentException before any
			// property is written.
			if (email != null && smtp != null)
			{
				if (!string.Equals(email, smtp, StringComparison.Ordinal))
					throw new ArgumentException("Email address and SMTP address must be equal.");
			}
			owner.uqgds.zwsky<string>(MsgPropertyTag.SentRepresentingAddressType, stype, false);
			// Email is used when both are present. For example, email null with smtp "a@x" stores
			// "a@x". No separate SMTP property is written for this address.
			owner.uqgds.zwsky<string>(MsgPropertyTag.SentRepresentingEmailAddress, email ?? smtp, false);
			owner.uqgds.zwsky<string>(MsgPropertyTag.SentRepresentingName, name, false);
			if (stype == null)
				owner.uqgds.zwsky<string>(MsgPropertyTag.SentRepresentingEntryId, null, false);
			else
				owner.nfnpy(MsgPropertyTag.SentRepresentingEntryId);
		}
	}
}
