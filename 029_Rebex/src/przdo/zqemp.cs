/*
 * Exposes a network connection as a byte-oriented TextReader over a 2048-byte buffer, with
 * synchronous reads going through the socket object and asynchronous reads through the stream
 * object. The unread bytes are always the range from position to length, and every read path
 * either drains that range first or refills it only once it is empty. An asynchronous buffer fill
 * that outlives its wait stays in pendingRead, so the next call resumes it instead of losing data.
 * Detaching returns the unread bytes plus the underlying object and marks the reader closed, so
 * later reads return 0 without closing the connection.
 */
using System;
using System.Text;
using System.Threading.Tasks;

namespace przdo;

internal sealed class zqemp : System.IO.TextReader
{
	private const int InfiniteTimeout = -1;

	private readonly sbjtz socket;

	private readonly eqafg stream;

	private readonly iiuea context;

	private readonly byte[] buffer;

	private int position;

	private int length;

	private bool closed;

	private bool detached;

	/// <summary>
	/// Holds an asynchronous fill of the buffer that is still outstanding; while it is set, every
	/// direct read throws instead of racing it for bytes.
	/// </summary>
	private Task<int> pendingRead;

	private StringBuilder lineBuilder;

	internal eqafg dlqor => stream;

	internal sbjtz raegz => socket;

	public void szmrs(int timeout)
	{
		if (socket != null)
		{
			socket.Timeout = timeout;
		}
	}

	internal zqemp(eqafg innerStream, sbjtz innerSocket, iiuea owner)
	{
		socket = innerSocket;
		stream = innerStream;
		context = owner;
		buffer = new byte[2048];
	}

	/// <summary>
	/// The returned segment wraps the internal buffer rather than a copy, and setting detached
	/// keeps a later Close from closing the socket that is handed out.
	/// </summary>
	internal sbjtz zeqwn(out ArraySegment<byte> remaining)
	{
		remaining = new ArraySegment<byte>(buffer, position, length - position);
		closed = (detached = true);
		return socket;
	}

	internal eqafg ywomc(out ArraySegment<byte> remaining)
	{
		remaining = new ArraySegment<byte>(buffer, position, length - position);
		closed = (detached = true);
		return stream;
	}

	/// <summary>
	/// When context.sevfg is positive it is treated as seconds: for example, 30 becomes a 30000 ms
	/// readiness wait, and failing that wait throws HttpException. A zero-byte read marks the
	/// reader closed.
	/// </summary>
	private int ReadFromSocket(byte[] data, int offset, int count)
	{
		if (pendingRead != null)
		{
			throw new InvalidOperationException(gp.he(28205));
		}
		if (closed)
		{
			context.fepbx();
			return 0;
		}
		if (context.sevfg > 0)
		{
			context.fepbx();
			if (!socket.aekqz(context.sevfg * 1000))
			{
				throw new Rebex.Net.HttpException(gp.he(28168), lgvrt.gryxb);
			}
		}
		context.fepbx();
		int read = socket.mojie(data, offset, count);
		if (read > 0)
		{
			context.rqdkd((jvmqm)10, gp.he(31808), gp.he(28178), data, offset, read);
		}
		else
		{
			context.rvjlp((jvmqm)10, gp.he(31808), gp.he(28257));
			CloseConnection();
		}
		return read;
	}

	/// <summary>
	/// WaitAsync applies the same seconds limit and the context's cancellation token. Its
	/// TimeoutException and OperationCanceledException are turned into HttpException with distinct
	/// reasons.
	/// </summary>
	private async Task<int> ReadFromStreamAsync(grzng<byte> target)
	{
		if (pendingRead != null)
		{
			throw new InvalidOperationException(gp.he(28205));
		}
		if (closed)
		{
			context.fepbx();
			return 0;
		}
		Task<int> task = ((fnztm)stream).eizmr((ArraySegment<byte>)target);
		if (context.sevfg > 0)
		{
			task = task.WaitAsync(TimeSpan.FromSeconds(context.sevfg));
		}
		if (context.nruxs != null && context.nruxs.Token.CanBeCanceled)
		{
			task = task.WaitAsync(context.nruxs.Token);
		}
		try
		{
			int read = await task.ConfigureAwait(continueOnCapturedContext: false);
			if (read > 0)
			{
				context.rqdkd((jvmqm)10, gp.he(31808), gp.he(28178), target.rnckr, target.bakor, read);
			}
			else
			{
				context.rvjlp((jvmqm)10, gp.he(31808), gp.he(28257));
				await CloseConnectionAsync().ConfigureAwait(continueOnCapturedContext: false);
			}
			return read;
		}
		catch (TimeoutException)
		{
			throw new Rebex.Net.HttpException(gp.he(28168), lgvrt.gryxb);
		}
		catch (OperationCanceledException)
		{
			throw new Rebex.Net.HttpException(gp.he(32049), lgvrt.pdjpy);
		}
	}

	/// <summary>
	/// Passing true maps to -1, which skips the readiness poll and blocks in the read; false polls
	/// with a 0 ms wait.
	/// </summary>
	public bool chxax(bool wait)
	{
		return tufaf(wait ? (-1) : 0);
	}

	public Task<bool> grohi(bool wait)
	{
		return dpxpa(wait ? (-1) : 0);
	}

	public bool tufaf(int timeoutSeconds)
	{
		// A negative timeout skips the check, while 5 becomes a 5000 ms wait; refilling happens
		// only when every buffered byte has been consumed.
		if (timeoutSeconds >= 0 && !uqobs(timeoutSeconds * 1000))
		{
			return false;
		}
		if (position >= length)
		{
			position = 0;
			length = ReadFromSocket(buffer, 0, buffer.Length);
		}
		return length > position;
	}

	public async Task<bool> dpxpa(int timeout)
	{
		if (position < length)
		{
			return true;
		}
		if (closed)
		{
			return false;
		}
		if (await FillBufferAsync(timeout).ConfigureAwait(continueOnCapturedContext: false))
		{
			return length > position;
		}
		return false;
	}

	/// <summary>
	/// When nothing needs reading, the shared rlpyr.kzrgc task is returned and no fill is started.
	/// </summary>
	public Task<bool> kmhrs(int timeout)
	{
		if (closed || position < length)
		{
			return rlpyr.kzrgc;
		}
		return FillBufferAsync(timeout);
	}

	/// <summary>
	/// The caller must have consumed the buffer, otherwise this throws, because refilling resets
	/// position and length and would drop the unread bytes.
	/// </summary>
	private async Task<bool> FillBufferAsync(int timeout)
	{
		if (position < length)
		{
			throw new InvalidOperationException(gp.he(28230));
		}
		position = 0;
		length = 0;
		// With a zero timeout and no read in flight, an unready socket returns false without
		// starting a read.
		if (timeout == 0 && pendingRead == null && !socket.aekqz(0))
		{
			return false;
		}
		if (pendingRead == null)
		{
			pendingRead = ReadFromStreamAsync((grzng<byte>)buffer);
		}
		if (pendingRead.IsCompleted)
		{
			try
			{
				length = await pendingRead.ConfigureAwait(continueOnCapturedContext: false);
				return true;
			}
			finally
			{
				pendingRead = null;
			}
		}
		if (timeout == 0)
		{
			return false;
		}
		if (timeout == -1)
		{
			try
			{
				length = await pendingRead.ConfigureAwait(continueOnCapturedContext: false);
				return true;
			}
			finally
			{
				pendingRead = null;
			}
		}
		Task timeoutTask = rlpyr.seonw(timeout);
		// If the timeout wins the race, pendingRead stays set, so the next call awaits the same
		// read.
		if (await rlpyr.qtiad(pendingRead, timeoutTask).ConfigureAwait(continueOnCapturedContext: false) == timeoutTask)
		{
			return false;
		}
		try
		{
			length = await pendingRead.ConfigureAwait(continueOnCapturedContext: false);
			return true;
		}
		finally
		{
			pendingRead = null;
		}
	}

	public override int Read()
	{
		if (!chxax(wait: true))
		{
			return -1;
		}
		// The raw byte (0-255) is returned, with no character decoding.
		byte result = buffer[position++];
		return result;
	}

	/// <summary>
	/// CR, LF or CRLF ends a line, and each byte becomes the char with the same code. For example,
	/// bytes "AB\r\n" yield "AB" and consume all four. At end of data, partial text is returned,
	/// otherwise null.
	/// </summary>
	public override async Task<string> ReadLineAsync()
	{
		if (lineBuilder == null)
		{
			lineBuilder = new StringBuilder();
		}
		else
		{
			lineBuilder.Length = 0;
		}
		while (true)
		{
			if (position >= length && !(await EnsureDataAsync().ConfigureAwait(continueOnCapturedContext: false)))
			{
				return ((lineBuilder.Length > 0) ? lineBuilder.ToString() : null);
			}
			byte b = buffer[position++];
			if (b != 13 && b != 10)
			{
				lineBuilder.Append((char)b);
				continue;
			}
			if (b == 13)
			{
				if (!(await EnsureDataAsync().ConfigureAwait(continueOnCapturedContext: false)))
				{
					return (lineBuilder.Length > 0) ? lineBuilder.ToString() : null;
				}
				// EnsureDataAsync succeeded, so position is below length and this index is valid.
				if (buffer[position] == 10)
				{
					position++;
				}
			}
			return lineBuilder.ToString();
		}
	}

	public override int Peek()
	{
		if (!chxax(wait: true))
		{
			return -1;
		}
		return buffer[position];
	}

	public bool uqobs(int milliseconds)
	{
		// A closed reader reports ready so the caller goes on to a read that returns 0 at once.
		if (closed)
		{
			return true;
		}
		if (position < length)
		{
			return true;
		}
		context.fepbx();
		return socket.aekqz(milliseconds);
	}

	/// <summary>
	/// Buffered bytes are served first, then direct socket reads until count is met or a read
	/// returns 0. For example, with 100 bytes buffered and count 300, 100 are copied and 200 more
	/// are requested from the socket.
	/// </summary>
	public int dsnwl(byte[] data, int offset, int count)
	{
		int total = 0;
		while (position < length)
		{
			int available = length - position;
			int chunk = Math.Min(available, count);
			System.Array.Copy(buffer, position, data, offset, chunk);
			total += chunk;
			offset += chunk;
			position += chunk;
			count -= chunk;
			if (count <= 0)
			{
				break;
			}
		}
		while (count > 0)
		{
			int read = ReadFromSocket(data, offset, count);
			if (read == 0)
			{
				break;
			}
			total += read;
			offset += read;
			count -= read;
		}
		return total;
	}

	public async Task<int> mczrh(grzng<byte> target)
	{
		int total = 0;
		// An outstanding fill is awaited first so its bytes land in the buffer before the reads
		// that go straight into target.
		if (pendingRead != null)
		{
			await grohi(wait: true).ConfigureAwait(continueOnCapturedContext: false);
		}
		if (position < length && !target.kmqvk)
		{
			int chunk = Math.Min(length - position, target.jccfr);
			bijxv.qrniu(buffer, position, chunk).fkmnr(target);
			total += chunk;
			target = target.ayhoj(chunk);
			position += chunk;
		}
		while (!target.kmqvk)
		{
			int read = await ReadFromStreamAsync(target).ConfigureAwait(continueOnCapturedContext: false);
			if (read == 0)
			{
				break;
			}
			target = target.ayhoj(read);
			total += read;
		}
		return total;
	}

	public int yefal(byte[] data, int offset, int count)
	{
		context.fepbx();
		return socket.azotx(data, offset, count);
	}

	public async Task<int> zjdqg(byte[] data, int offset, int count)
	{
		context.fepbx();
		return await ((ltoor)stream).ltgxy(new ArraySegment<byte>(data, offset, count)).ConfigureAwait(continueOnCapturedContext: false);
	}

	public bool tccxf => closed;

	/// <summary>
	/// The socket is closed only if the reader was not detached.
	/// </summary>
	public override void Close()
	{
		base.Close();
		CloseConnection();
	}

	public async Task yhlgh()
	{
		base.Close();
		await CloseConnectionAsync().ConfigureAwait(continueOnCapturedContext: false);
	}

	private void CloseConnection()
	{
		closed = true;
		if (!detached)
		{
			socket.Close();
		}
	}

	/// <summary>
	/// The asynchronous path disposes the stream, whereas the synchronous path closes the socket.
	/// </summary>
	private Task CloseConnectionAsync()
	{
		closed = true;
		if (detached)
		{
			return rlpyr.ehaej;
		}
		return stream.DisposeAsync().AsTask();
	}

	private Task<bool> EnsureDataAsync()
	{
		if (position < length)
		{
			return rlpyr.kzrgc;
		}
		return grohi(wait: true);
	}
}
