/*
 * Declares a provider whose parameterless Create call returns a context object.
 */
namespace mhtpo {
    public interface IContextProvider {
        taaar Create();
    }
}
