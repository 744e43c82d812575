/*
 * Starts a child process through kzpfi.vvzih with two anonymous pipes. The child gets the far end
 * of each pipe, and this class keeps the near ends as streams: juvpk writes to the child and swupv
 * reads from it. cwakx is the only way to build an instance. Dispose releases the process handle
 * first, then both streams.
 */
using System.Threading.Tasks;
using System;
using System.Diagnostics;
using System.IO.Pipes;
using Microsoft.Win32.SafeHandles;
using pmgae;

namespace przdo;

public class jcqhp : czgmi, IDisposable
{
	public System.Nullable<kqhmj> gksjt => this.processHandle.dqyzy!;

	private readonly ekvdc processHandle;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly PipeStream stdIn;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly PipeStream stdOut;

	public PipeStream juvpk => this.stdIn;

	public PipeStream swupv => this.stdOut;

	private jcqhp(ekvdc handle, PipeStream stdIn, PipeStream stdOut)
	{
		processHandle = handle;
		this.stdIn = stdIn;
		this.stdOut = stdOut;
	}

	public static jcqhp cwakx(qkxxd setup)
	{
		if (setup is null)
		{
			throw new ArgumentNullException(nameof(setup));
		}

		int size = 524288;
		// Both pipes ask for a 524288-byte buffer. The output pipe's write end goes to both ymqtz
		// and kgvlv, so the child's writes through either handle arrive in the single stream that
		// swupv reads.
		gbljc.aqpsj(out SafePipeHandle outputRead, out SafePipeHandle outputWrite, size);
		gbljc.aqpsj(out SafePipeHandle inputRead, out SafePipeHandle inputWrite, 524288);

		PipeStream stdIn = new AnonymousPipeClientStream(PipeDirection.Out, inputWrite);
		PipeStream stdOut = new AnonymousPipeClientStream(PipeDirection.In, outputRead);
		aykcb plugin = new(setup.dsdyj)
		{
			ymqtz = outputWrite,
			kgvlv = outputWrite,
			xpuvd = inputRead,
			ydqto = setup.vekse?.lovcb,
			bocct = setup.vekse?.rhktw,
			dwzrq = setup.vekse?.baqqq,
			foxry = setup.ddwjh,
			zopvd = setup.einnl,
			uzoeo = setup.etvif
		};

		ekvdc phandle = kzpfi.vvzih(plugin);
		return new jcqhp(phandle, stdIn, stdOut);
	}

	public void Dispose()
	{
		this.processHandle.Dispose();
		this.juvpk.Dispose();
		this.swupv.Dispose();
	}

	public Task<kqhmj> nltai() => this.processHandle.jvodu();
}
