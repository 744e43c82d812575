/*
 * Runs a process attached to a pseudo console and exposes the console's two pipe ends as streams.
 * Start checks the options, makes two pipe pairs, gives the input read end and the output write
 * end to the qisiu console, and starts the process through ekvdc.znxlx with the console's yrpux
 * value. Callers write to Input, read from Output, and may call Resize, WaitForExitAsync or
 * Dispose. The console is disposed when the process exits, when WaitForExitAsync completes, and on
 * Dispose.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.IO.Pipes;

namespace przdo;

public sealed class ConsoleSession : djeax, czgmi, IDisposable
{
    private readonly qisiu pseudoConsole;
    /// <summary>
    /// The first Dispose call sets this to 1, and Interlocked.Exchange keeps later or concurrent
    /// calls from repeating the teardown.
    /// </summary>
    private int disposed;
    private readonly ekvdc process;
    private readonly PipeStream input;
    private readonly PipeStream output;

    private ConsoleSession(qisiu pseudoConsole, ekvdc process, PipeStream input, PipeStream output)
    {
        this.pseudoConsole = pseudoConsole;
        this.process = process;
        this.input = input;
        this.output = output;
    }

    public kqhmj? ExitStatus => process.dqyzy;
    public PipeStream Input => input;
    public PipeStream Output => output;

    public static ConsoleSession Start(mikfs options)
    {
        if (options == null)
        {
            throw new ArgumentNullException(af.av(7869));
        }

        if (options.dsdyj == null)
        {
            throw new ArgumentNullException(af.av(7848));
        }

        if (options.kefiq == null)
        {
            throw new ArgumentNullException(af.av(7824));
        }

        // Options with vekse set are rejected before any pipe, console or process is created.
        if (options.vekse != null)
        {
            throw new NotSupportedException(af.av(7837));
        }

        gbljc.aqpsj(out var outputRead, out var outputWrite, 524288);
        gbljc.aqpsj(out var inputRead, out var inputWrite, 524288);

        // The session keeps the opposite ends: it writes to the pipe the console reads from, and
        // it reads the pipe the console writes to.
        var inputStream = new AnonymousPipeClientStream(PipeDirection.Out, inputWrite);
        var outputStream = new AnonymousPipeClientStream(PipeDirection.In, outputRead);
        var console = new qisiu(options.uqvjv, options.gxmns, inputRead, outputWrite);

        var startInfo =
            new aykcb(options.dsdyj)
            {
                uzoeo = options.etvif,
                lrdmv = console.yrpux,
                foxry = OnExited,
                zopvd = options.einnl
            };

        var startedProcess = ekvdc.znxlx(startInfo, true);

        return new(console, startedProcess, inputStream, outputStream);

        // Runs when the process exits. It releases the console first and then reports the status
        // to the optional ddwjh callback.
        void OnExited(kqhmj status)
        {
            console.Dispose();
            options.ddwjh?.Invoke(
                status
            );
        }
    }

    public async Task<kqhmj> WaitForExitAsync()
    {
        var result = await process.jvodu().ConfigureAwait(false);

        pseudoConsole.Dispose();

        return result;
    }

    public void Resize(short columns, short rows) => pseudoConsole.fgwey(columns, rows);

    public void Dispose()
    {
        if (Interlocked.Exchange(ref disposed, 1) != 0)
        {
            return;
        }

        // A null dqyzy means no exit status is known yet, so uulmw is called on the process before
        // it is disposed.
        if (process.dqyzy == null)
        {
            process.uulmw();
        }

        process.Dispose();

        pseudoConsole.Dispose();
    }
}
