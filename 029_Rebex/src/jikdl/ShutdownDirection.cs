namespace jikdl
{
    /// <summary>
    /// 終了するソケット接続側
    /// </summary>
    internal enum ShutdownDirection : int
    {
        /// <summary>
        /// どちらも終了しません。
        /// </summary>
        None = 0,

        /// <summary>
        /// ソケット受信を終了します。
        /// </summary>
        Receive = 1,

        /// <summary>
        /// ソケット送信を終了します。
        /// </summary>
        Send = 2
    }
}
