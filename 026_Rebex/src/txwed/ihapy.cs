/*
 * Presents the sender properties of a qwekf message as a MsgAddress. Reads fall back to empty
 * strings or Unknown. hwcbh normalizes its inputs with MsgAddress.fjymq and then writes the type,
 * email, SMTP address and name into the message's uqgds property set.
 */
using Rebex.Mail;
using Rebex.Security.Certificates;
using Rebex.OutlookMessages;

namespace txwed
{
	/// <summary>
	/// <see cref="MsgAddress"/> backed by the sender properties of a message.
	/// </summary>
	internal class ihapy : MsgAddress
	{
		private qwekf owner;

		internal ihapy(qwekf inner)
		{
			owner = inner;
		}

		internal override string slscv
		{
			get
			{
				string s = owner.bfzrg;
				if (s == null)
					s = string.Empty;
				return s;
			}
		}

		internal override string fjwqe
		{
			get
			{
				string s = owner.dirly;
				if (s == null)
					s = string.Empty;
				return s;
			}
		}

		internal override string badcr
		{
			get
			{
				var property = owner.uqgds[MsgPropertyTag.SenderEmailAddress];
				if (property != null && rbkzi.xklvc(property.ydztk) && property.xhotq != null)
					return (string)property.xhotq;
				return string.Empty;
			}
		}

		internal override MsgAddressType sqifw
		{
			get
			{
				var property = owner.uqgds[MsgPropertyTag.SenderAddressType];
				// Unlike badcr, this check does not test the value for null, so a present property
				// with a null value is still passed to uzzkx.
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
			// Each value written here is the one left after fjymq's ref changes, not the raw
			// argument.
			owner.uqgds.zwsky<string>(MsgPropertyTag.SenderAddressType, stype, false);
			owner.uqgds.zwsky<string>(MsgPropertyTag.SenderEmailAddress, email, false);
			owner.uqgds.zwsky<string>(MsgPropertyTag.SenderSmtpAddress, smtp, false);
			owner.uqgds.zwsky<string>(MsgPropertyTag.SenderName, name, false);
			// When fjymq returns a null type, SenderEntryId is stored as null; otherwise nfnpy is
			// called with that tag.
			if (stype == null)
				owner.uqgds.zwsky<string>(MsgPropertyTag.SenderEntryId, null, false);
			else
				owner.nfnpy(MsgPropertyTag.SenderEntryId);
		}
	}
}
