namespace aymjo
{
    /// <summary>
    /// Call maps a T0 to an Rebex.FileSystem.OperationResult&lt;T1&gt;; everything else comes from bmodj.
    /// </summary>
    internal interface vtgxn<T0, T1> : bmodj
    {
        Rebex.FileSystem.OperationResult<T1> Call(T0 argument);
    }
}
