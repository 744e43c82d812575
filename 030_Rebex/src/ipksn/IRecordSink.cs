/*
 * Contract for a destination that accepts uhuau records one at a time.
 */
using ipksn.zycyz.zfhqg;
using Rebex.TerminalEmulation.Logging;
using Rebex.TerminalEmulation.Platform;
namespace ipksn
{
	internal interface IRecordSink
	{
		void Write(uhuau record);
	}
}
