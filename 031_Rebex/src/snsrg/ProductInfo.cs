/*
 * Returns a fixed product description: name "Time", build 9709, version "8.0.9709", and a target
 * framework label.
 */
namespace snsrg {
    internal static class ProductInfo {
        public static mbazt GetInfo() {
            return new mbazt(ysrbd.e, "Time", 9709, "8.0.9709", ".NET Framework 2.0-3.5", dipew.a);
        }
    }
}
