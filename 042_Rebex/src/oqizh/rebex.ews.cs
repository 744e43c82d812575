/*
 * Writes the strings held in a zzlyw value as XML, one String element per item, optionally inside
 * a wrapper element. GetOrCreate looks up an instance through aozer by a key made from namespace
 * and element name. Only when that lookup returns null does it build a new instance and pass it to
 * aozer.znckw. clqjd opens the wrapper only when xpiur is non-null and closes it under the same
 * test.
 */
using azdor;
using blynj;
using btlsj;
using byxgh;
using chbcn;
using cjwef;
using cvevu;
using cyitl;
using dewpe;
using ebjtt;
using edacv;
using enkwv;
using ewvos;
using exfzk;
using fctzq;
using ffckv;
using gfasw;
using gjkpv;
using gkjff;
using gmadu;
using gumsq;
using gzkwj;
using hljol;
using hnjth;
using iojul;
using iopzt;
using iqwoh;
using isawh;
using iueey;
using jefsj;
using jhadj;
using jqubp;
using jtack;
using jtirl;
using jvzjp;
using jwdee;
using jwgmv;
using jzpuy;
using kaejg;
using kerld;
using kkbeg;
using knwvt;
using laued;
using laweh;
using ldjbc;
using lkkqn;
using lwpka;
using lymlq;
using lzgez;
using mcuok;
using mghkf;
using mghrc;
using mlbfz;
using mlypj;
using mnuoj;
using morkt;
using mwgyi;
using mxcth;
using nbdlq;
using nfujb;
using nmwen;
using nstqz;
using nurmv;
using nwlhz;
using oddpu;
using oecaf;
using okkgq;
using omfal;
using paiev;
using pakno;
using pbarw;
using phghl;
using pjhbb;
using pkzek;
using pqbwe;
using pqcsg;
using pzafq;
using pzjav;
using qegwc;
using qehvi;
using qlksj;
using qoufw;
using qpatn;
using qqwbd;
using qvaec;
using qwqpd;
using rapkd;
using rapxt;
using rbzso;
using rgeys;
using rljxf;
using rmffr;
using rozse;
using rrilt;
using rsdgv;
using rtcac;
using rvvxj;
using rwkiy;
using rycye;
using rzltr;
using sbqky;
using sclgq;
using sisgr;
using siupv;
using sjdgi;
using smwxp;
using snmzy;
using soiew;
using sqvtr;
using srtth;
using stddw;
using szrzi;
using tcoiu;
using tdttr;
using tjqzr;
using toiri;
using tonbp;
using trlfd;
using tuiaj;
using uhqqg;
using unvrv;
using uqsdg;
using uruav;
using urwah;
using uybwo;
using uzpqk;
using vaxge;
using vcsxm;
using vebpo;
using vgdof;
using vgzmb;
using virsh;
using vjcnt;
using vjjny;
using vobij;
using vvzhj;
using vxwjv;
using vyvoi;
using wbcfi;
using wddfm;
using wdxpx;
using wgbbm;
using wgvjl;
using wjkbl;
using wknyd;
using wmple;
using wmscn;
using wqsrb;
using wrglr;
using wrpog;
using ygpgm;
using ylumi;
using ynphr;
using yzsli;
using zehda;
using zlgie;
using zmjnn;
using znwol;
using zopjb;
using zstbg;
using zswpb;
using zywco;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Schema;

#region StringArraySerializer.cs
namespace oqizh
{
	internal class StringArraySerializer: divtz<zzlyw>
	{
		public static StringArraySerializer GetOrCreate(string elementName, string namespaceUri)
		{
			// The key is the namespace, a slash, then the element name, so namespace "ns" with
			// element "Items" gives "ns/Items".
			var serializer = aozer.blnce<StringArraySerializer>($"{namespaceUri}/{elementName}");
			if (serializer == null)
			{
				serializer = new StringArraySerializer(elementName, namespaceUri);
				// Only a newly built instance is passed to znckw, and that same instance is
				// returned.
				aozer.znckw(serializer);
			}
			return serializer;
		}

		public StringArraySerializer(string elementName, string namespaceUri)
			: base(elementName, namespaceUri)
		{
		}

		public override void clqjd(XmlWriter writer, zzlyw value)
		{
			if (xpiur != null)
			{
				// This overload takes prefix, local name and namespace in that order, so xpiur is
				// the local name, vfchr the namespace, and the prefix comes from wmscn.wdhyh.
				writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
			}
			// A null array writes no items, though any wrapper is still written, empty.
			if (value.akqyo != null)
			{
				foreach (var item in value.akqyo)
				{
					// Each item becomes a String element in the fixed types namespace, with
					// rljxf.rwykx passed through unchanged.
					mkumc.iygzq(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", rljxf.rwykx);
				}
			}
			if (xpiur != null)
			{
				// This uses the same test as the start, so an end element is written only when a
				// start element was.
				writer.WriteEndElement();
			}
		}
	}
}
#endregion
