using Rebex.Net;
using Rebex.Security.Certificates;

namespace jikdl
{
    /// <summary>
    /// サーバ証明書検証のためのインタフェース
    /// </summary>
    internal interface ICertificateValidationSettings
    {
        /// <summary>
        /// サーバー証明書の検証に失敗しても、接続を続行する必要がある場合Trueを返します
        /// </summary>
        bool IgnoreValidationErrors { get; }

        /// <summary>
        /// リモート証明書検証のイベントハンドラ
        /// </summary>
        /// <param name="e">A <see cref="Rebex.Net.SslCertificateValidationEventArgs" /> that contains the event data.</param>
        void OnValidatingCertificate(SslCertificateValidationEventArgs e);

        /// <summary>
        /// SSL設定を取得
        /// </summary>
        SslSettings Settings { get; }
    }
}
