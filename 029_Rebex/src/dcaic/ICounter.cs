/*
 * Extends its base interface with reading the current value as a ulong.
 */
namespace dcaic {
    internal interface ICounter : uzzpq {
        ulong GetValue();
    }
}
