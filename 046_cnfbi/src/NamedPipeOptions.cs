using System.Security.AccessControl;
#nullable enable
namespace cnfbi;

/// <summary>
///   Named pipe options.
/// </summary>
internal class NamedPipeOptions
{
    /// <summary>
    ///   Initializes the class from security descriptor (and its own options).
    /// </summary>
    /// <param name="securityDescriptor">Security descriptor of the pipe.</param>
    /// <param name="openMode">Pipe open mode.</param>
    public NamedPipeOptions(RawSecurityDescriptor securityDescriptor,
        guvmn.tsszo openMode)
    {
        // The descriptor is not checked here; CreateHandle rejects a null one.
        SecurityDescriptor = securityDescriptor;
        OpenMode = openMode;
    }

    /// <summary>
    ///   Gets a pipe input buffer size in bytes.
    /// </summary>
    public int InBufferSize { get; init; } = 524288;

    /// <summary>
    ///   Gets the pipe mode.
    /// </summary>
    public guvmn.qywus PipeMode { get; init; }

    /// <summary>
    ///   Gets the pipe open mode, including the directions in which data
    ///   can be transferred through the pipe.
    /// </summary>
    public guvmn.tsszo OpenMode { get; }

    /// <summary>
    ///   Gets a pipe output buffer size in bytes.
    /// </summary>
    public int OutBufferSize { get; init; } = 524288;

    /// <summary>
    ///   Gets a security descriptor to be applied to the pipe.
    /// </summary>
    public RawSecurityDescriptor SecurityDescriptor { get; }
}
