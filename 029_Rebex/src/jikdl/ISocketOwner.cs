using System.Net.Sockets;
using Rebex.Net;

namespace jikdl
{
    /// <summary>
    /// ソケットを保持するクラスのインタフェース
    /// </summary>
    internal interface ISocketOwner
    {
        /// <summary>
        /// 通信を続けるかどうかを示す値を取得します。
        /// </summary>
        bool CanContinue();

        /// <summary>
        /// 基礎となる ISocket オブジェクトを取得します。
        /// </summary>
        ISocket Socket { get; }
    }
}
