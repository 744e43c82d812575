/*
 * Maps YModemProtocol and TransferState values to display names. Any value not listed makes
 * Failure build an out-of-range error, which is thrown.
 */
namespace Rebex.TerminalEmulation
{
	internal static class YmodemOptions
	{
		public static string GetName(YModemProtocol obj)
		{
			switch (obj)
			{
				// YModem is the only protocol value that has a name.
				case YModemProtocol.YModem: return "Ymodem";
				default:
					throw Failure.CreateArgumentOutOfRangeError("value", obj, "Argument is out of range of valid values.");
			}
		}

		public static string GetName(TransferState state)
		{
			switch (state)
			{
				case TransferState.NewFile: return "NewFile";
				case TransferState.DataBlock: return "DataBlock";
				case TransferState.FileTransferred: return "FileTransferred";
				case TransferState.Cancelled: return "Cancelled";
				case TransferState.Finished: return "Finished";
				case TransferState.Failed: return "Failed";
				default:
					throw Failure.CreateArgumentOutOfRangeError("value", state, "Argument is out of range of valid values.");
			}
		}
	}
}
