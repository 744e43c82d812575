/*
 * Exposes a session's folder format convention as an abstract property and satisfies the base
 * class's GetFolderFormat by returning that property, so subclasses supply the format only once.
 */
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

using rftzv.rflmq;
using rftzv.rfowi;
using rftzv.rfouu.rfogz;
using rftzv.rfouu.rfouu;
using rftzv.rfouu.rfouu.rfpwq;
using rftzv.rfouu.rfouu.rfpxg;
using rftzv.rfouu.rfouu.rfpzq;
using rftzv.rfouu.rfpal;

namespace rfovq
{
	abstract class FolderFormatSession : FolderFormatSessionBase
	{
		/// <summary>Gets the folder format convention of the session.</summary>
		public abstract youoi FolderFormat { get; }

		public FolderFormatSession(xrufl context, nbihq options) : base(context, options)
		{
		}

		public override youoi GetFolderFormat()
		{
			// Subclasses override only the property; this override forwards to it.
			return FolderFormat;
		}
	}
}
