namespace msvcr;

/// <summary>
/// File system provider decorator that allows customizing hybrid file systems' paths.
/// </summary>
/// <seealso cref="IPathProvider" />
internal class HybridFsAliasPathProviderDecorator : HybridFileSystemProviderDecorator
{
    /// <summary>
    /// nameof yields the class name as text, so renaming the class changes what ToString returns.
    /// </summary>
    private const string HybridFsAliasPathProviderDecoratorString = nameof(HybridFsAliasPathProviderDecorator);

    /// <summary>
    /// Initializes a new instance of the <see cref="HybridFsAliasPathProviderDecorator"/> class.
    /// </summary>
    /// <param name="pathProvider">The path transformer.</param>
    /// <param name="decorationOptions">The provider's additional options.</param>
    public HybridFsAliasPathProviderDecorator(IPathProvider pathProvider, HybridFileSystemProviderDecoratorOptions decorationOptions)
        : base(pathProvider, decorationOptions)
    {
    }


    /// <summary>
    /// Extension (or middleware) name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public override string Name
    {
        get
        {
            // This check runs before the name is read, so anything it throws surfaces on every
            // Name access.
            ValidateMode();
            // Name comes from the shared HybridFsAliasPath instance, so it can differ from the
            // ToString text.
            return HybridFsAliasPath.Instance.Address;
        }
    }

    /// <summary>
    /// Implementation of the middleware's "do-the-work" method.
    /// </summary>
    /// <param name="hybridPath">The path instance to work on.</param>
    /// <param name="operationType">Type of the operation.</param>
    /// <returns>
    /// The result path instance.
    /// </returns>
    protected override PathInstance OptionalPathTransformImpl(PathInstance hybridPath, OperationType operationType)
    {
        // Every call returns a factory-built path with this decorator passed in; no input is
        // returned unchanged.
        return PathInstanceFactory.Create(hybridPath, operationType, this);
    }

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="System.String" /> that represents this instance.
    /// </returns>
    public override string ToString()
    {
        // Fixed display text that does not depend on Name or the mode.
        return HybridFsAliasPathProviderDecoratorString;
    }

}
