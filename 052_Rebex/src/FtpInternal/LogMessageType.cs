/*
 * Kind of log entry: plain information, a sent command or a response.
 */
namespace FtpInternal
{
	enum LogMessageType {
		Info = 0,
		Command = 1,
		Response = 2
	}
}
