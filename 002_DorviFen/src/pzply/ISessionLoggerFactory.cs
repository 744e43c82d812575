/*
 * Delegate type that turns a Serilog logger into an rkozi instance.
 */
namespace pzply;

public delegate rkozi SessionLoggerFactory(Serilog.ILogger logger);
