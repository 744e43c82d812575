/*
 * Declares a factory that builds a context provider for a given user and context.
 */
namespace mhtpo {
    public interface IContextProviderFactory {
        IContextProvider Create(eaoeg user, alfuj context);
    }
}
