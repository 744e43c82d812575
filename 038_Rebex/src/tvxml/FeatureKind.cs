/*
 * Single-bit feature values from 1 to 128, but the enum is not marked as Flags and has no zero
 * member.
 */
namespace tvxml
{
    public enum FeatureKind
    {
        Feature1 = 1,
        Feature2 = 2,
        Feature4 = 4,
        Feature8 = 8,
        Feature16 = 16,
        Feature32 = 32,
        Feature64 = 64,
        Feature128 = 128,
    }
}
