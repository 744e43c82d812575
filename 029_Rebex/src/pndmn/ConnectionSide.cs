/*
 * The local role, passed to signing, key-share and early-secret calls. None is the default value.
 */
namespace pndmn {
    internal enum ConnectionSide {
        None=0,Client=1,Server=2
    }
}
