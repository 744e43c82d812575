/*
 * Declares a delegate that builds a config deserializer from a Serilog logger.
 */
namespace DorviFen;

public delegate ConfigDeserializer DeserializerFactory(Serilog.ILogger logger);
