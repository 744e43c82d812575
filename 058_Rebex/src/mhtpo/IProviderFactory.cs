/*
 * Declares a factory that builds a named provider from a per-user selector and option flags.
 */
namespace mhtpo {
    public interface IProviderFactory {
        bmvpv Create(string name, System.Func<eaoeg, mzuwn> selector, ProviderOptions options);
    }
}
