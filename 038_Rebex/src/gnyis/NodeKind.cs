/*
 * Node kind: file or directory, with Unknown as zero, the default value.
 */
namespace gnyis
{
    internal enum NodeKind
    {
        Unknown = 0,

        File = 1,

        Directory = 2,
    }
}
