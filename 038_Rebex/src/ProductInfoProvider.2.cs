/*
 * Builds product information from fixed values: two kmiva members, three strings fetched through
 * az.bp, and a build number.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Resources;
using System.Net.Sockets;
using System.Net.Security;
using Rebex;
using Rebex.IO;
using heth.mdioj;

internal static class ProductInfoProvider
{
    public static kmiva.yuhyw GetProductInfo()
    {
        // Each call constructs a new instance, so separate callers get separate objects.
        return new kmiva.yuhyw(
        	kmiva.fuixp.zoqui,
        	az.bp(30541),
        	7906, // Build number
        	az.bp(30532),
        	az.bp(30553),
        	kmiva.gxrpb.mqqku);
    }
}
