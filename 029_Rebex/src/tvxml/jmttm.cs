using Rebex.Security.Cryptography;

namespace tvxml;

/// <summary>
/// TLS 1.3 key schedule functions.
/// </summary>
internal static class jmttm
{
    /// <summary>
    /// Creates the HKDF-Expand-Label binder key for given <paramref name="binderLabel"/>, <paramref name="context"/> and <paramref name="hashingAlgorithmId"/>.
    /// </summary>
    public static aruef gaaru(
        aruef binderSecret,
        umpfd binderLabel,
        nceka context,
        HashingAlgorithmId hashingAlgorithmId)
        => kpxii(binderSecret, binderLabel, (gufin)context, (int)fdcde.ugumq(hashingAlgorithmId), hashingAlgorithmId);

    /// <summary>
    /// Creates the HKDF-Expand-Label secret for given <paramref name="binderLabel"/> and <paramref name="context"/>.
    /// </summary>
    public static aruef kpxii(
        aruef secret,
        umpfd binderLabel,
        gufin context,
        int labelHashLength,
        HashingAlgorithmId hashingAlgorithmId)
    {
        // The label buffer is passed to uarrb.krghj as soon as the key is derived.
        mepqk<byte> hkdfLabel = createHkdfLabel(binderLabel, context, labelHashLength);
        hhieg key = biawt.drcsm((ppyfa)secret, hkdfLabel, (int)fdcde.ugumq(hashingAlgorithmId), labelHashLength, hashingAlgorithmId);
        uarrb.krghj(hkdfLabel);

        return (aruef)key;
    }

    /// <summary>
    /// The label is laid out as: a 2-byte output length, a 1-byte label length, the label, a 1-byte
    /// context length, then the context. For example, a 5-byte label and a 32-byte context give 2 +
    /// 1 + 5 + 1 + 32 = 41 bytes.
    /// </summary>
    private static mepqk<byte> createHkdfLabel(umpfd label, gufin context, int length)
    {
        int contextLength = context.vvrbd.sebwc;
        int labelLength = label.eiijk.sebwc;
        int totalLength = 2 + 1 + labelLength + 1 + contextLength;
        byte[] buffer = lpqcd<byte>.ytkhk.Rent(totalLength);

        // The pooled buffer may be larger than needed, so the result is cut to exactly totalLength
        // bytes.
        mepqk<byte> result = tsajv.hrcak(buffer, 0, totalLength);

        using var writer = tsicl.fworx.izsyh(result);
        writer.qeiwu((ushort)length);
        // Each length is stored in one byte, so the label and the context must each be at most 255
        // bytes.
        writer.mqtgi((byte)labelLength);
        pokef.ctuqc(writer, (mepqk<byte>)label);
        writer.mqtgi((byte)contextLength);
        pokef.ctuqc(writer, context);

        return result;
    }
}
