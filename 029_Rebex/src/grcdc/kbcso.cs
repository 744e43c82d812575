using System;

namespace grcdc;

/// <summary>
/// Agent protocol message numbers and sizes; the byte values are the wire codes and must not
/// change.
/// </summary>
internal static class kbcso
{
    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.1"/>
    /// </summary>
    public const byte flffz = 5;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.2"/>
    /// </summary>
    public const byte eromm = 6;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.4"/>
    /// </summary>
    public const byte uoabb = 11;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.1"/>
    /// </summary>
    public const byte afmko = 12;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.1"/>
    /// </summary>
    public const byte vmhdz = 13;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.1"/>
    /// </summary>
    public const byte xigkg = 14;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.6"/>
    /// </summary>
    public const byte covxj = 18;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.7"/>
    /// </summary>
    public const byte mowan = 19;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.8"/>
    /// </summary>
    public const byte wvjoy = 22;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.9"/>
    /// </summary>
    public const byte zrkam = 23;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.9"/>
    /// </summary>
    public const byte igtom = 27;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-5.10"/>
    /// </summary>
    public const byte bmeui = 28;

    /// <summary>
    /// Used as an extension type name rather than a message code.
    /// </summary>
    public const string kxltv = "query";

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-01#section-4.1"/>
    /// </summary>
    public const int ywyrt = 1;

    /// <summary>
    /// <see href="https://tools.ietf.org/html/draft-miller-ssh-agent-04#section-4.2"/>
    /// </summary>
    public const int bbunn = 4;

    /// <summary>
    /// Size of the 4-byte length prefix that precedes each message.
    /// </summary>
    public const int hixpo = 4;
    /// <summary>
    /// 65540 is 65536 plus the 4-byte length prefix, used as a maximum framed message size.
    /// </summary>
    public const int gegoc = 65540;

    public static Lazy<string> bwfco = qhpvt.rzcpr.qpbgx;
}
