/*
 * Extends jthaf with ehgwh, which takes a beazb; ihwez.pjnlu and zpvrx return this type.
 */
namespace juqbu
{
    interface krdeg :
        jthaf
    {
        void ehgwh(beazb p0);
    }
}
