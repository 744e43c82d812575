using Rebex.Configuration;
using Rebex.IO;
using Rebex.Logging;

namespace Rebex.Net
{
	/// <summary>
	/// '$' Interface indended for internal purposes.
	/// </summary>
	public interface IInternalStreamSource
	{
		/// <summary>
		/// '$' Retrieves file transfer or shell stream.
		/// </summary>
		IinternalSshStream InternalStream { get; }
	}

}
