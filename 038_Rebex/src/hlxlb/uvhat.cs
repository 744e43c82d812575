/*
 * Gets arrays from the shared liqdq<T>.yawsf object and later hands them back to it.
 */
using System.Runtime.Intrinsics;

namespace hlxlb {
internal struct uvhat<T> : dqrjl<T> {
    public adwov<T> cigux(int elements) {
        var array = liqdq<T>.yawsf.ifmya(elements);
        // The same array is passed as both adwov arguments.
        return new adwov<T>(array, array);
    }

    public void fvbwi(adwov<T> buffer) {
        liqdq<T>.yawsf.opxgt(buffer.qwyzc, true);
    }
}
}
