using System;
namespace ictql;

internal class ClientHelloData
{
    iliio<byte> clientHelloRawData;

    iliio<byte> additionalRawData;

    /// <summary>
    /// Only the first buffer is checked: when its phqoi flag is set, construction throws
    /// ArgumentNullException, while the additional buffer is stored as given.
    /// </summary>
    public ClientHelloData(iliio<byte> clientHello, iliio<byte> additional)
    {
        if (clientHello.phqoi)
        {
            throw new System.ArgumentNullException("clientHelloRawData");
        }

        ClientHelloRawData = clientHello;
        AdditionalRawData = additional;
    }

    /// <summary>
    /// Both setters are private, so neither buffer can be replaced once the constructor has run.
    /// </summary>
    public iliio<byte> ClientHelloRawData
    {
        get
        {
            return clientHelloRawData;
        }
        private set
        {
            clientHelloRawData = value;
        }
    }

    public iliio<byte> AdditionalRawData
    {
        get
        {
            return additionalRawData;
        }
        private set
        {
            additionalRawData = value;
        }
    }

    /// <summary>
    /// These static properties return onnyt fields and read nothing held by an instance.
    /// </summary>
    static public iliio<byte> DefaultRawData
    {
        get
        {
            return onnyt.cvsds;
        }
    }

    static public iliio<byte> AlternateRawData
    {
        get
        {
            return onnyt.gfjza;
        }
    }
}
