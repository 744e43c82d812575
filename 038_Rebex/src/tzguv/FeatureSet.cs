namespace tzguv;

/// <summary>
/// Eight public features, each a distinct bit from 1 up to 128.
/// </summary>
public enum FeatureSet
{
    Feature1 = 1,
    Feature2 = 2,
    Feature3 = 4,
    Feature4 = 8,
    Feature5 = 16,
    Feature6 = 32,
    Feature7 = 64,
    Feature8 = 128
}
