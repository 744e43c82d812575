using Rebex.Exchange;

namespace Rebex.Net
{
	/// <summary>
	/// Specifies the sensitivity of a message, appointment, or contact.
	/// </summary>
	public enum EwsItemSensitivity
	{
		/// <summary>
		/// Note is normal.
		/// </summary>
		Normal = SensitivityChoicesType.Normal,

		/// <summary>
		/// Note is personal.
		/// </summary>
		Personal = SensitivityChoicesType.Personal,

		/// <summary>
		/// Note is private.
		/// </summary>
		Private = SensitivityChoicesType.Private,

		/// <summary>
		/// Note is confidential.
		/// </summary>
		Confidential = SensitivityChoicesType.Confidential,
	}
}
