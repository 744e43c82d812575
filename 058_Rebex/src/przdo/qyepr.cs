using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using pmgae;

namespace przdo;

public class mikfs : qkxxd
{
    /// <summary>
    /// Default console size is 80 columns by 25 rows.
    /// </summary>
    public short uqvjv { get; init; } = 80;

    public short gxmns { get; init; } = 25;

    public string kefiq { get; init; } = default!;
}

/// <summary>
/// Class for representing pseudo console.
/// </summary>
public sealed class qisiu : IDisposable
{
	/// <summary>
	/// Gets a value indicating whether pseudo console is supported.
	/// </summary>
	public static bool dwjny => isSupported.Value;

	/// <summary>
	/// Returns the underlying pseudo console handle for P/Invoke.
	/// </summary>
	public uqiut yrpux
	{
		get
		{
			ThrowIfDisposed();
			return this.handle;
		}
	}

	private readonly uqiut handle;
	private int disposed = 0;

	/// <summary>
	/// Initializes a new instance of the <see cref="qisiu"/> class.
	/// </summary>
    public qisiu(nint hPC, bool owns) => handle = new uqiut(hPC, owns);

	public qisiu(short col, short row, SafePipeHandle inputReadSide, SafePipeHandle outputWriteSide)
	{
		feskf size = new feskf(col, row);
		// The lock keeps handle duplication and console creation from interleaving with other code
		// that holds it.
		lock (pouaq.rnpte)
        {
            nint ihs = (inputReadSide is null) ? nint.Zero : fqkwl.unlio(inputReadSide.DangerousGetHandle(), true);
			nint ohd = (outputWriteSide is null) ? nint.Zero : fqkwl.unlio(outputWriteSide.DangerousGetHandle(), true);
			umzpb result = fqkwl.CreatePseudoConsole(size, inputReadSide, outputWriteSide, 0, out handle);
			// Both pipe handles passed in are closed here, so callers must not use them after
			// construction.
			inputReadSide?.Close();
			outputWriteSide?.Close();
			// The extra handles made by unlio are closed whether or not creation succeeded; the
			// result is checked only afterwards.
			fqkwl.CloseHandle(ihs);
			fqkwl.CloseHandle(ohd);
			dejtv.wzndl(result);
        }
	}

	/// <summary>
	/// Closes the handle to pseudo console.
	/// </summary>
	public void qzdwr()
	{
		Dispose();
	}

	public void Dispose()
	{
		// Interlocked exchange makes Dispose run the release once even when called concurrently or
		// repeatedly.
		if (Interlocked.Exchange(ref this.disposed, 1) == 0)
		{
			this.handle.Dispose();
		}
	}

	/// <summary>
	/// Resizes the pseudo console.
	/// </summary>
	/// <param name="col">Columns size index.</param>
	/// <param name="row">Row size index.</param>
	public void fgwey(short col, short row)
	{
		// Resize does not check disposal, unlike the handle getter.
		fqkwl.ResizePseudoConsole(handle, new feskf(col, row));
	}

	private void ThrowIfDisposed()
	{
		bool isDisposed = this.disposed != 0;
		if (isDisposed)
			throw new ObjectDisposedException(global::af.av(6329));
	}

	/// <summary>
	/// The support check runs once, on first use, and the result is cached.
	/// </summary>
	private static readonly Lazy<bool> isSupported = new(() => fqkwl.awwsm(global::af.av(15848), global::af.av(6311)));
}
