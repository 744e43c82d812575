/*
 * Mutable HTTP request settings: timeout, user agent, automatic decompression, headers and
 * transport, plus keep-alive and abort with a reason.
 */
namespace pndmn {
    using Rebex.Net;
    using System;
    using System.Net;
    using System.Net.Sockets;
    internal interface IHttpRequestSettings {
        int Timeout { get; set; }
        euqzf Headers { get;}
        string UserAgent { get; set; }
        /// <summary>
        /// DecompressionMethods is a flags enum, so GZip and Deflate can be enabled together.
        /// </summary>
        DecompressionMethods AutomaticDecompression { get; set; }
        pndmn.yvakq Transport { get;}
        void Reset();
        void SetKeepAlive(bool keepAlive);
        void Abort(string reason,Exception error);
    }
}
