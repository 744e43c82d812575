/*
 * Extension helpers of two kinds. The first formats a cqwtc key as a single text line or as a
 * readable description. The second reads a whole stream into a byte array through a MemoryStream.
 */
namespace zalbenor;

public static class HostKeyFormatting
{
    /// <summary>
    /// Joins vxmyk, a space and the Base64 encoding of the bytes returned by hpptz().
    /// </summary>
    public static string ToPublicKeyLine(this cqwtc key) => key.vxmyk + " " + System.Convert.ToBase64String(key.hpptz());

    /// <summary>
    /// The three ECDSA variants are named by curve alone. Other algorithms are prefixed with wsgjq
    /// as a bit count, so an RSA key with wsgjq 3072 gives "3072-bit RSA". Unlisted algorithms fall
    /// back to vxmyk.
    /// </summary>
    public static string Describe(this cqwtc key, bool withDetails = false)
    {
        string description;
        switch (key.lecwd)
        {
            case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
                description = "ECDSA NIST P-256";
                break;

            case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
                description = "ECDSA NIST P-384";
                break;

            case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
                description = "ECDSA NIST P-521";
                break;

            case Rebex.Net.SshHostKeyAlgorithm.RSA:
                description = $"{key.wsgjq}-bit RSA";
                break;

            case Rebex.Net.SshHostKeyAlgorithm.DSS:
                description = $"{key.wsgjq}-bit DSA";
                break;

            case Rebex.Net.SshHostKeyAlgorithm.ED25519:
                description = $"{key.wsgjq}-bit Ed25519";
                break;

            default:
                description = $"{key.wsgjq}-bit {key.vxmyk}";
                break;
        }
        // With details, the result of cnzyd.budwj(key, true) is appended in parentheses.
        return !withDetails ? description : description + " (" + cnzyd.budwj(key, true) + ")";
    }
}

public static class StreamExtensions
{
    /// <summary>
    /// Copies from the stream's current position to its end and leaves the stream open.
    /// </summary>
    public static byte[] ReadAllBytes(this System.IO.Stream stream)
    {
        using (var buffer = new System.IO.MemoryStream())
        {
            stream.CopyTo(buffer);
            return buffer.ToArray();
        }
    }

    /// <summary>
    /// The token is passed to CopyToAsync, so cancellation stops the copy.
    /// </summary>
    public static async System.Threading.Tasks.Task<byte[]> ReadAllBytesAsync(this System.IO.Stream stream, System.Threading.CancellationToken cancellationToken = default)
    {
        using (System.IO.MemoryStream buffer = new System.IO.MemoryStream())
        {
            await stream.CopyToAsync(buffer, cancellationToken).ConfigureAwait(false);
            byte[] result = buffer.ToArray();
            return result;
        }
    }
}
