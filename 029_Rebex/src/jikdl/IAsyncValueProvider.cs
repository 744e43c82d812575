namespace jikdl
{
    /// <summary>
    /// 非同期に値を取得するインタフェース
    /// </summary>
    internal interface IAsyncValueProvider
    {
        /// <summary>
        /// 値を非同期に取得します。
        /// </summary>
        zdqhv<int> GetValueAsync();

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        string Name { get; }
    }
}
