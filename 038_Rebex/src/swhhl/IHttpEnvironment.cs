/*
 * Holds HTTP settings: timeout, user agent and decompression can be set, while proxy and cookies
 * are read-only. It can also reset, close and report errors.
 */
namespace swhhl {
    using System.Net;

    internal interface IHttpEnvironment {
        int Timeout { get; set; }
        mbiow Proxy { get; }
        string UserAgent { get; set; }
        System.Net.DecompressionMethods AutomaticDecompression { get; set; }
        lzjen Cookies { get; }
        void Reset();
        void Close(bool force);
        void ReportError(string message, System.Exception error);

    }
}
