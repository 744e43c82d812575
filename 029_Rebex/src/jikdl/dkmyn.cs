using System.Net;

namespace jikdl
{
    /// <summary>
    /// 指定したエンド ポイントを使用して、非同期 TCP 接続を試みるために呼び出す非同期メソッド
    /// </summary>
    /// <param name="remoteEndPoint">接続を試みるサーバーを表す EndPoint</param>
    /// <param name="ct">キャンセル トークン</param>
    /// <returns>非同期処理</returns>
    internal delegate dkmyn AsyncConnectMethod(EndPoint remoteEndPoint, borpi ct);
}
