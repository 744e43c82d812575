/*
 * Declares two small internal interfaces: one exposing a Channel, one returning a result.
 */
namespace Rebex.Common.System.Threading.Channels
{
	internal interface IChannelSource
	{
		coduo Channel { get; }
	}

	internal interface IResultProvider : ialdw
	{
		efmvw GetResult();
	}
}
