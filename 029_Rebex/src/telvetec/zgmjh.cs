/*
 * Contract with an async method returning jwjvk, a yfhds getter and a usdsv method taking tjvju,
 * an endpoint and two strings.
 */
using System.Net;
using System.Threading.Tasks;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.CryptoServices;

namespace telvetec;

interface zgmjh
{
	Task<jwjvk> khjny(tjvju p0, bool p1);
	yfhds luttd();
	usdsv gwica(tjvju p0, EndPoint p1, string p2, string p3);
}
