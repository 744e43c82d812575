/*
 * Holds a spawned process together with the pipe that writes its standard input and the stream
 * that carries its output. It only stores the three values passed to its constructor.
 */
using System.IO.Pipes;

namespace DorviFen;

/// <summary>
/// Communication with external process, data received from Standard Input
/// </summary>
public class SynchroProcess
{
    public SynchroProcess(SpawnedProcess process, PipeStream stdIn, ProcessOutputStream stdOut)
    {
        Process = process;
        StdIn = stdIn;
        StdOut = stdOut;
    }

    /// <summary>Process handle</summary>
    public SpawnedProcess Process { get; }

    public PipeStream StdIn { get; }

    public ProcessOutputStream StdOut { get; }
}
