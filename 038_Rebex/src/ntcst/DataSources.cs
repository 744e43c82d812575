namespace ntcst;

/// <summary>
/// Represents a store of constant values.
/// </summary>
internal interface IConstantStore
{
    /// <summary>
    /// Gets a constant stored in the current data source with the key specified.
    /// </summary>
    T GetConstant<T>(object idOrIndex, string key);
    /// <summary>
    /// Pairs with GetConstant; the same idOrIndex and key should be used to read the value back.
    /// </summary>
    void SetConstant<T>(object idOrIndex, string key, T value);
}

/// <summary>
/// Represents a constant store able to set a constant on a node.
/// </summary>
internal interface INodeConstantStore : IConstantStore
{
    /// <summary>
    /// Returns a node instead of void, so callers should use the returned node from here on.
    /// </summary>
    yatno SetNodeConstant<T>(yatno node, string key, T value);
}
