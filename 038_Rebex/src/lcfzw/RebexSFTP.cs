#pragma warning disable 0162, 0219, 0169, 1998, 219, 162, 168, 693, 1591
using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;
namespace lcfzw
{
/// <summary>
/// Flags lets members combine bitwise; each value is a single distinct bit, so iooqz | ftnlb gives
/// 0x21.
/// </summary>
[Flags]
public enum ymkzm : int {
iooqz = 1,
jxtgi = 2,
ftnlb = 0x00000020,
hcadc = 0x00001000,
fhmxb = 0x00008000,
myqca = 0x00000200,
ilrzd = 0x00000100,
}
internal static class yotvi
{
/// <summary>
/// Casts the integer 9 to HashingAlgorithmId rather than using a named member.
/// </summary>
public const HashingAlgorithmId bwsjf = (HashingAlgorithmId)9;
}
public enum yvplw : int {
clrvq = 0,
dejkz = 1,
yotue = 2,
slksz = 5,
}
public enum ywcop : int {
bsgqo = 0x10,
hxfrv = 0,
}
public enum ywefm : int {
avpbw = 1,
atlnw = 2,
vkrwz = 3,
czaws = 4,
nkiyl = 5,
}
internal interface yxyxo
{
byte[] tgpmt { get; set; }
byte[] upejq { get; set; }
int uwwbu { get; set; }
KeySizes[] qmyfd { get; }
ICryptoTransform ejnae();
ICryptoTransform tfdpn(byte[] rgbKey, byte[] rgbIV);
ICryptoTransform figex();
ICryptoTransform tgvbt(byte[] rgbKey, byte[] rgbIV);
void wdsgs();
void wevca();
}
internal interface yyhcu<T>
{
/// <summary>
/// The callback receives ArraySegment&lt;T&gt; views, each giving an array, an offset and a count.
/// </summary>
void ajsoy(Action<ArraySegment<T>> callback);
}
internal interface yzyvq
{
mubad gqhmu();
mubad weinx(xxmru value);
mubad zalac(uudjd value);
}
public interface zautg
{
ftqfv qrxkr(qmyvr otherPrivateKey, ggwyx throwException);
}
public enum zlkcb : int
{
biema = 0,
mfdzh = 1,
mjpil = 2,
phjoz = 4,
}
internal interface zntya
{
bool styvv(sjmxh key);

byte[] rahwz(byte[] data, sjmxh key);

byte[] twkmn(byte[] data, sjmxh key);
}
internal interface zrlgp
{
sdphh amylr(byte[] data);
}
/// <summary>
/// An implementer is itself a makbg and also enumerates makbg items.
/// </summary>
internal interface zscug : makbg, System.Collections.Generic.IEnumerable<makbg>, System.Collections.IEnumerable
{
makbg nlmit { get; }
makbg ttkvu();

ydbcy uwkex();

ydbcy amxsu();
}
/// <summary>
/// An interface for all hash algorithms.
/// </summary>
public interface zvgwk : System.IDisposable
{
/// <summary>
/// Gets the size of the hash value.
/// </summary>
int HashSize { get; }
/// <summary>
/// Takes the count bytes starting at offset within buffer.
/// </summary>
void efiwp(byte[] buffer, int offset, int count);
/// <summary>
/// Returns the hash value.
/// </summary>
/// <returns>A hash value.</returns>
byte[] rmurh();
/// <summary>
/// Resets the hasher state.
/// </summary>
void szsmc();
}
}
