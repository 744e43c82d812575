/*
 * Delegate type that creates a ynrkp from a given Serilog logger.
 */
using Serilog;

namespace lanbelio;

public delegate ynrkp LoggerBoundFactory(ILogger logger);
