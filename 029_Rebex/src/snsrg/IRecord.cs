namespace snsrg
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Record contract that exposes a header, content type, version, encryption flag and payload
    /// bytes, plus a List of tpbxp messages that callers can modify in place.
    /// </summary>
    internal interface IRecord : wprgr
    {
        zzsmk Header { get; }

        TlsContentTypeCode ContentType { get; }

        nfovv Version { get; }

        bool IsEncrypted { get; }

        ookce<byte> Payload { get; }

        System.Collections.Generic.List<tpbxp> Messages { get; }
    }
}
