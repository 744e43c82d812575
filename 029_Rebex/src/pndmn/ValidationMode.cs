/*
 * Chooses how strict validation is. Default is 0, so unset fields use it.
 */
namespace pndmn {
    internal enum ValidationMode {
        Default=0,Strict=1,Lenient=2
    }
}
