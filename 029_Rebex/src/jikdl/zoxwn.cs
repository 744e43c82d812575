using System;
using Rebex.Net;

namespace jikdl
{
    /// <summary>
    /// エラー処理コールバック
    /// </summary>
    /// <param name="log">ログ</param>
    /// <param name="sessionObjectId">セッションのオブジェクトID</param>
    /// <param name="error">The exception thrown to prompt this callback.</param>
    internal delegate bool ErrorCallback(xaarx log, int sessionObjectId, Exception error);
}
