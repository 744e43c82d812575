/*
 * Base for readers over a galxj stream, whose casyp result is the OutputType each subclass
 * declares.
 */
namespace mjyed;

internal abstract class MessageReader : hyqkv
{
	public abstract fqttw OutputType { get; }

	public MessageReader(galxj stream, hoygo parserOptions) : base(stream, parserOptions)
	{
	}

	/// <inheritdoc/>
	public override fqttw casyp()
	{
		return OutputType;
	}
}
