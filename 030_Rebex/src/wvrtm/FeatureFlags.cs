/*
 * Feature switches with single-bit values, so several combine with bitwise OR.
 */
namespace wvrtm {
    internal enum FeatureFlags {
        Feature1 = 1 << 0,
        Feature2 = 1 << 1,
        Feature3 = 1 << 2,
        Feature4 = 1 << 3,
    }
}
