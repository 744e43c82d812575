/*
 * Holds eight string arrays, each kept in a descriptively named field (key exchange, host key, and
 * per-direction encryption, MAC and compression lists) and exposed through a property whose setter
 * is private, so only the two constructors fill them. One constructor keeps the caller's arrays as
 * given, while the other copies each array out of an xhiim instance.
 */
namespace ztpba;

public class cqudo
{
    private string[] compressionClientToServer;
    private string[] compressionServerToClient;
    private string[] encryptionClientToServer;
    private string[] encryptionServerToClient;
    private string[] keyExchangeAlgorithms;
    private string[] macClientToServer;
    private string[] macServerToClient;
    private string[] hostKeyAlgorithms;

    /// <summary>
    /// Argument order is p0 key exchange, p1 host key, p2 and p3 encryption client-to-server and
    /// server-to-client, then p4 and p5 MAC, then p6 and p7 compression in the same directions. The
    /// arrays are stored as references, not copied, so later element changes by the caller show up
    /// here.
    /// </summary>
    internal cqudo(string[] p0, string[] p1, string[] p2, string[] p3, string[] p4, string[] p5, string[] p6, string[] p7)
    {
        dqepz = p0;
        tjjpr = p1;
        fvsam = p2;
        yxkfu = p3;
        kjgrz = p4;
        exalg = p5;
        nnhom = p6;
        rdejm = p7;
    }

    /// <summary>
    /// Clone makes a shallow copy of each array, so later changes to the arrays held by p0 don't
    /// reach this object; if any of them is null, the Clone call throws NullReferenceException.
    /// </summary>
    internal cqudo(xhiim p0)
    {
        nnhom = (string[])p0.txhwj.Clone();
        rdejm = (string[])p0.vzijo.Clone();
        fvsam = (string[])p0.gzmiy.Clone();
        yxkfu = (string[])p0.nobnv.Clone();
        dqepz = (string[])p0.lqwbg.Clone();
        kjgrz = (string[])p0.qborw.Clone();
        exalg = (string[])p0.eydfu.Clone();
        tjjpr = (string[])p0.xodvu.Clone();
    }

    /// <summary>
    /// Each getter returns the stored array itself, so a caller can change its elements even though
    /// the setter is private.
    /// </summary>
    public string[] nnhom
    {
        get
        {
            return compressionClientToServer;
        }

        private set
        {
            compressionClientToServer = value;
        }
    }

    public string[] rdejm
    {
        get
        {
            return compressionServerToClient;
        }

        private set
        {
            compressionServerToClient = value;
        }
    }

    public string[] fvsam
    {
        get
        {
            return encryptionClientToServer;
        }

        private set
        {
            encryptionClientToServer = value;
        }
    }

    public string[] yxkfu
    {
        get
        {
            return encryptionServerToClient;
        }

        private set
        {
            encryptionServerToClient = value;
        }
    }

    public string[] dqepz
    {
        get
        {
            return keyExchangeAlgorithms;
        }

        private set
        {
            keyExchangeAlgorithms = value;
        }
    }

    public string[] kjgrz
    {
        get
        {
            return macClientToServer;
        }

        private set
        {
            macClientToServer = value;
        }
    }

    public string[] exalg
    {
        get
        {
            return macServerToClient;
        }

        private set
        {
            macServerToClient = value;
        }
    }

    public string[] tjjpr
    {
        get
        {
            return hostKeyAlgorithms;
        }

        private set
        {
            hostKeyAlgorithms = value;
        }
    }
}
