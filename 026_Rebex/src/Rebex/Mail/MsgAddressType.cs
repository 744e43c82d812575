namespace Rebex.Mail;

/// <summary>Specifies the MAPI message address type.</summary>
public enum MsgAddressType
{
	/// <summary>Unknown address type.</summary>
	Unknown,
	/// <summary>SMTP address type.</summary>
	Smtp,
	/// <summary>MAPI/Exchange address type.</summary>
	Exchange
}
