/*
 * Defines bit flags for provider creation; both options can be combined.
 */
namespace mhtpo {
    [System.Flags]
    public enum ProviderOptions : int {
        None = 0,
        Option1 = 1,
        Option2 = 2
    }
}
