/*
 * Builds an ISessionHandler from a buisp event argument and an einor context.
 */
namespace pzply;

public interface ISessionHandlerFactory
{
    ISessionHandler Create(buisp eventArgs, einor context);
}
