/*
 * Delegate type that builds a message decoder from a given Serilog logger.
 */
namespace DorviFen;

public delegate MessageDecoder MessageDecoderFactory(Serilog.ILogger logger);
