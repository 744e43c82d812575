/*
 * Byte stream over a numbered channel with typed reads, writes, end-of-file signalling and a close
 * that can carry an exit code.
 */
using System.Threading;
using System.Threading.Tasks;

using xaaom;

namespace xaaom
{
	internal interface IChannelStream
	{
		bool IsOpen { get; }

		int ChannelId { get; }

		Task<int> ReadAsync(byte[] buffer, int offset, int count);

		/// <summary>
		/// The dataType overloads let a read target a particular kind of data on the channel.
		/// </summary>
		Task<int> ReadAsync(int dataType, byte[] buffer, int offset, int count);

		ValueTask<int> ReadAsync(int dataType, pwmph<byte> buffer);

		ValueTask<int> ReadAsync(int dataType, pwmph<byte> buffer, CancellationToken cancellationToken);

		ValueTask<int> WriteAsync(pwmph<byte> buffer);

		ValueTask<int> WriteAsync(pwmph<byte> buffer, CancellationToken cancellationToken);

		Task SendEofAsync();

		/// <summary>
		/// exitCode is nullable, so a close can carry no exit code at all.
		/// </summary>
		Task CloseAsync(int? exitCode);

		Task WaitForCloseAsync();

		string Name { get; }
	}
}
