using MailMessage = Rebex.Mail.MailMessage;
using Rebex.IO;
using System.Diagnostics.CodeAnalysis;
using Rebex.Net;

namespace MimeParts
{
	/// <summary>
	/// Base class for mail body parts.
	/// </summary>
	internal abstract class DataArea : MimePart
	{
		/// <summary>
		/// Initializes a new instance of <see cref="DataArea"/>.
		/// </summary>
		/// <param name="owner"><see cref="MailMessage"/> that owns this <see cref="DataArea"/>.</param>
		/// <param name="outerPart">The <see cref="EntityPart"/> this body is a part of.</param>
		public DataArea(MailMessage owner, EntityPart outerPart)
			: base(owner, outerPart)
		{
		}

		/// <summary>
		/// Every concrete body part must implement this to supply its content, because the base
		/// class gives no default.
		/// </summary>
		public abstract DataContent GetContent();
	}
}
