/*
 * Wraps an alias path provider so that path translation goes through
 * HybridPathTranslator.Translate, and the resolved storage is reported as its description text.
 */
using Rebex;
using Rebex.IO.FileSystem;

namespace FileSystemInternals;

internal class HybridFsAliasPathProviderDecorator : AliasPathProviderDecoratorBase
{
    private const string DecoratorName = "HybridFsAliasPathProviderDecorator";

    public HybridFsAliasPathProviderDecorator(AliasPathProvider aliasPathProvider, FileSystemResolver fileSystemResolver) : base(aliasPathProvider, fileSystemResolver) { }

    /// <summary>
    /// Resolved storage string.
    /// </summary>
    public override string ResolvedStorage
    {
        get
        {
            // Called before Resolution is read, so the getter never reads it without first going
            // through EnsureResolved.
            EnsureResolved();
            return Resolution.Storage.Description;
        }
    }

    protected override NodePath TranslatePath(NodePath path, PathContext context)
    {
        return HybridPathTranslator.Translate(path, context, this);
    }

    public override string ToString()
    {
        // Returns the fixed decorator name rather than the resolved storage.
        return DecoratorName;
    }
}
