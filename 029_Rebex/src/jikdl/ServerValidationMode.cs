namespace jikdl
{
    /// <summary>
    /// サーバ検証モードを表す列挙型
    /// </summary>
    internal enum ServerValidationMode : int
    {
        /// <summary>
        /// サーバ証明書のチェーンを検査します。
        /// </summary>
        Chain = 0,

        /// <summary>
        /// サーバ証明書ベースの検証モードを表します。
        /// </summary>
        Certificate = 1
    }
}
