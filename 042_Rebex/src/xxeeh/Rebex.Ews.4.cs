using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using Rebex.Exchange;
using Rebex.Mail;
using Rebex.Net;

namespace xxeeh
{
    internal class ogsfb : kqezj
    {
        public string hwqpl;

        public string pszao;

        public pzsti ohlqt;

        public pzsti kxajj;

        public pzsti ijjmm;

        public string zaimf;

        public DateTime etyfz;

        public bool uhost;

        public DateTime rsgcg;

        public bool btdwt;

        public string xshof;

        public pzsti zimrt;

        public string bgdhz;

        public string xxmxr;

        public xfvpp[] attgp;
    }

    internal class mixco : kqezj
    {
        public pzsti vmgye;

        public kudlg[] efefi;

        public fqxsn hqvpl;
    }

    internal class blptv : kqezj
    {
        public odrqo[] rhneo;
    }

    internal class zfscx : kqezj
    {
        public DateTime cpolg;

        public bool pzqyk;

        public DateTime bnzup;

        public bool kfiyv;

        public int byuhc;

        public bool zmoqm;

        public deako wcqrn;

        public bool xqyes;
    }

    internal class ktnsj : kqezj
    {
        public pzsti lwhbe;
    }

    internal class asrun : kqezj
    {
    }

    internal class hgcpx : kqezj
    {
        public pzsti kncbi;
    }

    internal class ehlpz : kqezj
    {
        public pzsti ikkkn;

        public string ijlts;

        public okfhi ptkqg;
    }

    internal class lhohf : kqezj
    {
        public duzhy jsykc;
    }

    internal class zkmqo : kqezj
    {
        public qgwvx ryhpd;

        public vnpce amnyc;
    }

    internal class iplpq : kqezj
    {
        public qgwvx qmkuw;
    }

    internal class ybdqt : kqezj
    {
        public duzhy uuuth;
    }

    internal class ssydo : kqezj
    {
        public string ubuot;

        public xzkrj ukfua;

        public bool libmu;

        public string nupgi;
    }

    internal class hlhmv : kqezj
    {
        public ckbux trwkq;
    }

    internal class ulaxg : kqezj
    {
        public ckbux jwomy;

        public string jtsih;

        public string[] zldmn;
    }

    internal abstract class feyoh : kqezj
    {
        public pzsti hxuox;
    }

    internal class mkoul : feyoh
    {
        public yvkjp[] jyyll;

        public fuoko cmzfj;

        public bool mgtua;
    }

    internal class epuol : feyoh
    {
        public ixnvw[] fztig;
    }

    internal class eltol : feyoh
    {
        public yvkjp[] fqavh;

        public fuoko qdisr;

        public bool bpmdk;
    }

    internal class mmxxx : feyoh
    {
        public ixnvw[] kscjy;

        public bool booje;
    }

    internal class rkpap : kqezj
    {
        public xhwzq[] afpvu;

        public risep kjhsh;
    }

    internal class yuzen : kqezj
    {
        public nhidv xzkfe;

        public esour szifs;
    }

    internal class tfsto : kqezj
    {
        public nhidv mnruu;
    }

    internal class xnbqs : kqezj
    {
        public cears ivclx;

        public ncgfd[] vsrqq;

        public rfttt bqwzn;

        public erotw kyjcy;
    }

    internal class zsrlv : kqezj
    {
        public trnmj icpgs;

        public vtpbs zypia;

        public string dzqow;

        public rollb[] cyprn;

        public int iiszi;

        public vkgkb vaywc;

        public bool rpqni;
    }

    internal class ojdnm : kqezj
    {
        public uxauf axyka;

        public vtpbs rjqpd;

        public string mytok;
    }

    internal class qmshb : kqezj
    {
        public string[] njsmx;

        public int gcsoz;
    }

    internal class ubfck : kqezj
    {
        public string utseq;

        public string xbnrp;
    }

    internal class szzat : kqezj
    {
        public string dsogw;
    }

    internal class idvkk : kqezj
    {
        public object cloiq;
    }

    internal class eioai : kqezj
    {
        public string[] zlzcm;

        public pzsti kijwe;
    }

    internal class daxod : kqezj
    {
        public string[] uvekv;

        public bool oyvje;

        public bool jibwt;
    }

    internal class zlbed : kqezj
    {
        public pzsti cxbhc;
    }

    internal class ynyvf : kqezj
    {
        public string qbnbh;

        public string dxghu;
    }

    internal class beoql : kqezj
    {
        public string wjwvd;

        public int rutac;
    }

    internal class xsghs : kqezj
    {
        public string dflps;

        public string bxdgq;

        public byte[] vvjvw;
    }

    internal class rdjmf : kqezj
    {
        public string kppls;

        public string[] zhkdm;
    }

    internal class yhbnd : kqezj
    {
        public pvlpx gfuqq;
    }

    internal class fffhk : kqezj
    {
        public pvlpx zobum;
    }

    internal class lxwrs : kqezj
    {
        public rollb gutvf;

        public string lrznc;
    }

    internal class vyfup : kqezj
    {
        public pzsti osuct;

        public pzsti[] uwugj;

        public hoepf hmxrw;
    }

    internal class jwxqi : kqezj
    {
        public string tpahy;
    }

    internal class iyrba : kqezj
    {
        public xyjsa[] xmyby;

        public string zoxah;

        public bool cbxdg;

        public nzupa gjybf;

        public gtily nioau;

        public bool oxlcf;

        public iyrba()
        {
            // Every new instance starts with gjybf set to nzupa.fnhlh instead of the enum's
            // default value.
            gjybf = nzupa.fnhlh;
        }
    }

    internal class inedx : kqezj
    {
        public lpufi[] eqibj;
    }

    internal class dckqa : kqezj
    {
        public nvslw eejvg;

        public vcuvd[] gzeto;
    }

    internal class gfsau : kqezj
    {
        public vcuvd[] nrxmh;
    }

    internal class hwdsa : kqezj
    {
        public rollb sxpxc;

        public gbfly[] bcsbr;
    }

    internal class cnutn : kqezj
    {
        public string[] uxiyy;

        public string viliv;
    }

    internal class pytoz : kqezj
    {
        public string afuuh;
    }

    internal class ykftu : kqezj
    {
        public waeqo xotqo;

        public dhabx okmzg;
    }

    internal class vnnpx : kqezj
    {
        public rollb zpuvu;

        public pzsti ljapg;
    }

    internal class hetly : kqezj
    {
        public gojtc laqtu;

        public fjoch tlfue;

        public pdhyz rvtlm;

        public pdhyz ehzep;

        public byllj[] votfi;

        public vtpbs xuvgg;

        public string mswrg;
    }

    internal class tccnh : kqezj
    {
        public sferh[] zvgea;
    }

    internal class lydow : kqezj
    {
        public oofvm kaaex;

        public byllj[] sdevk;

        public vtpbs qwiln;

        public cgqku ioeeg;

        public bool vjgfe;

        public fyczy iqifp;

        public segwh xklxd;

        public zxjrq mztga;

        public bool cgluj;

        public byvhv ickhl;

        public bool rirhq;
    }

    internal class hotiv : kqezj
    {
        public trnmj qiwlh;

        public oofvm bflzh;

        public tecws mbxcx;

        public pdhyz zswle;

        public byllj[] qfuni;

        public xyjsa[] gglqu;

        public fyczy cnuju;

        public obujj ntouq;
    }

    internal class gdavw : kqezj
    {
        public ypsqv[] fjklc;

        public vtpbs solfl;

        public bool ntfio;
    }

    internal class ppjfw : kqezj
    {
        public vtpbs zzizi;

        public ypsqv[] acgzr;
    }

    internal class avliy : kqezj
    {
        public vtpbs bddfh;

        public ypsqv[] xrrmj;

        public bool bhvtn;

        public bool plenc;
    }

    internal class idtgu : avliy
    {
    }

    internal class aoqdn : avliy
    {
    }

    internal class fwtbb : kqezj
    {
        public ypsqv[] olcqh;

        public mdlyv fyaec;

        public agnsh qrjbz;

        public bool popld;

        public srhwu uzvps;

        public bool scrow;

        public bool rezhc;

        public bool yietb;
    }

    internal class hxxpk : kqezj
    {
        public rollb wwhcc;

        public ixiip[] jjwpg;

        public gbfly[] ikrtv;

        public bool jgdxs;

        public bool suwju;
    }

    internal class sxmuw : kqezj
    {
        public vtpbs kdixu;

        public afodv[] josjl;

        public grkfj adxhp;

        public gkwtx hcron;

        public bool ohrac;

        public fcfkc ljyex;

        public bool xgiaz;

        public bool rmjjd;

        public bool bocbs;
    }

    internal class ojuwv : kqezj
    {
        public vtpbs zfutk;

        public mtqsp zinch;

        public gkwtx wtqye;

        public bool uhrix;

        public agnsh dixwc;

        public bool rypnf;
    }

    internal class agcuq : kqezj
    {
        public trnmj rdpde;

        public ypsqv[] mwxzx;
    }

    internal class egsbn : kqezj
    {
        public vtpbs obzhd;

        public aqimh[] nkxgf;
    }

    internal class bzfsn : kqezj
    {
        public fulam[] wewon;
    }

    internal class qrwga : kqezj
    {
        public vtpbs fxukv;

        public xyjsa[] rbkff;
    }

    internal class yhbda : qrwga
    {
    }

    internal class gakck : qrwga
    {
    }

    internal class hfuru : kqezj
    {
        public xyjsa[] jyqsj;

        public mdlyv kaghk;

        public bool tqxon;
    }

    internal class xvbnr : kqezj
    {
        public xyjsa[] jrbjt;

        public mdlyv eavbq;
    }

    internal class dnaeu : kqezj
    {
        public uxauf tsdtj;

        public oofvm tygeb;

        public pdhyz gmene;

        public xyjsa[] hejqe;

        public achmm ekqie;
    }

    internal class gkqeo : kqezj
    {
        public vtpbs vtobz;

        public aqimh[] iyimv;
    }

    internal class gdjgj : kqezj
    {
        public rollb[] ecibr;
    }

    internal class kobqx : kqezj
    {
        public hauvh[] dgngw;
    }

    internal class rqqdy : kqezj
    {
        public uxauf owefu;

        public xyjsa[] cjlnu;
    }

    internal class lvcbw
    {
        public string wqfqq;
    }

    internal class mrqdh
    {
        public string xqbjs;
    }

    internal class uwyui
    {
        public string buumd;
    }

    internal class hhgzc
    {
        public string irgqj;
    }

    internal class ttlur
    {
        public object swljp;
    }

    internal class ylfei : acrjr
    {
        public int vqezd;

        public bool ttgrq;

        public int nnvom;

        public bool lsmqc;

        public int tvgou;

        public bool queav;

        public int qygoq;

        public bool cpuct;

        public string oqgeo;
    }

    internal class nczix : acrjr
    {
        public xbuur lnftd;

        public XmlAttribute[] zxqfu;
    }

    internal class fqpkm : acrjr
    {
        public ttlur ibwbx;

        public XmlAttribute[] mxzpq;
    }

    internal class loffy : acrjr
    {
        public trqnp euzty;

        public XmlAttribute[] susjl;

        public loffy()
        {
            // Every new instance starts with euzty set to trqnp.oslnx instead of the enum's
            // default value.
            euzty = trqnp.oslnx;
        }
    }

    internal class wnlqy : acrjr
    {
        public string[] omegi;

        public string[] ifzol;
    }

    internal class ueatv : acrjr
    {
        public string[] wunzc;
    }

    internal static class NativeValueFactory
    {
        /// <summary>
        /// Dates are always converted to UTC before formatting, so the literal 'Z' suffix is
        /// correct. A DateTime of Kind Unspecified is treated as local time by ToUniversalTime.
        /// </summary>
        internal const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ssZ";

        internal static pncat CreateFieldPath(voyci name)
        {
            return new pncat {rrtjm = name};
        }

        internal static ccqyv CreateStringValue(string value)
        {
            return new ccqyv {tfnsr = value};
        }

        /// <summary>
        /// Lowercase "true" and "false" are written, as the XML boolean type requires, rather than
        /// bool.ToString's "True" and "False".
        /// </summary>
        internal static ccqyv CreateBooleanValue(bool value)
        {
            return new ccqyv {tfnsr = value ? "true" : "false"};
        }

        internal static ccqyv CreateEnumValue(Enum value)
        {
            // The enum's member name is sent, not its number, so renaming a member changes what is
            // sent.
            return new ccqyv {tfnsr = value.ToString()};
        }

        /// <summary>
        /// The value is sent in whole seconds, because the format drops fractions of a second.
        /// </summary>
        internal static ccqyv CreateDateTimeValue(DateTime value)
        {
            return new ccqyv {tfnsr = value.ToUniversalTime().ToString(DateTimeFormat,
                CultureInfo.InvariantCulture)};
        }

        internal static ccqyv CreateDateValue(DateTime value)
        {
            // The time of day is removed first, and then the value is shifted to UTC. For a local
            // midnight east of UTC, the result lands on the previous UTC day, for example a date
            // in UTC+2 becomes 22:00:00Z of the day before.
            return new ccqyv {tfnsr = value.Date.ToUniversalTime().ToString(DateTimeFormat,
                CultureInfo.InvariantCulture)};
        }

        internal static string FormatDateTime(DateTime value)
        {
            return value.ToUniversalTime().ToString(DateTimeFormat, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Unique identifier and change key of an item or folder.
    /// </summary>
    internal class ItemIdentifier
    {
        /// <summary>
        /// Unique identifier.
        /// </summary>
        private readonly string uniqueId;

        /// <summary>
        /// Unique change key.
        /// </summary>
        private readonly string uniqueChangeKey;

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        public string Id
        {
            get { return uniqueId; }
        }

        /// <summary>
        /// Gets the unique change key.
        /// </summary>
        public string ChangeKey
        {
            get { return uniqueChangeKey; }
        }

        /// <summary>
        /// Native EWS ID.
        /// </summary>
        public string NativeId
        {
            get { return nativeId; }
        }

        /// <summary>
        /// Native EWS associated change ID.
        /// </summary>
        public string NativeChangeKey
        {
            get { return nativeChangeKey; }
        }

        /// <summary>
        /// Native EWS ID.
        /// </summary>
        private readonly string nativeId;

        /// <summary>
        /// Native EWS associated change ID.
        /// </summary>
        private readonly string nativeChangeKey;

        /// <summary>
        /// Initializes a new instance of the identifier.
        /// </summary>
        /// <param name="id">Native base64 encoded ID or human-readable ID ending with '-'.</param>
        /// <param name="changeKey">Native base64 encoded change key or human-readable change key ending with '-'.</param>
        /// <exception cref="T:System.ArgumentNullException" />
        /// <exception cref="T:System.ArgumentException" />
        internal ItemIdentifier(string id, string changeKey)
        {
            // Validation runs before any conversion, so a null, empty or lone "-" ID fails with an
            // argument error rather than a base64 or parse error further down.
            if (id == null) throw new ArgumentNullException("id");
            if (id.Length == 0) throw new ArgumentException("ID cannot be empty.", "id");
            // A lone "-" would pass the human-readable test below and then trim to an empty
            // string, so it is rejected here as having no value.
            if (id.Equals("-", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("ID does not have a valid value.", "id");

            // A null change key is allowed and skips these checks; only an empty or lone "-"
            // change key is rejected.
            if (changeKey != null)
            {
                if (changeKey.Length == 0) throw new ArgumentException("Change key cannot be empty.", "changeKey");
                if (changeKey.Equals("-", StringComparison.OrdinalIgnoreCase)) throw new ArgumentException("Change key does not have a valid value.", "changeKey");
            }

            var idWasHumanReadable = id.EndsWith("-", StringComparison.OrdinalIgnoreCase);
            // When no change key is given, it takes the ID's form, so a null change key never
            // triggers the mismatch error below.
            var changeKeyWasHumanReadable = changeKey == null ? idWasHumanReadable : changeKey.EndsWith("-", StringComparison.OrdinalIgnoreCase);

            // Both values must be in the same form, since one branch converts both from base64 and
            // the other converts both from the readable form. For example, a base64 ID with a
            // change key ending in '-' is rejected.
            if (idWasHumanReadable != changeKeyWasHumanReadable)
            {
                throw new ArgumentException("ID and Change key value mismatched.");
            }

            // The trailing '-' is the only marker of the readable form. A base64 value never ends
            // in '-', so a value without it is treated as native and must be valid base64, or
            // Convert.FromBase64String throws FormatException.
            if (!idWasHumanReadable)
            {
                // In this branch the native values are stored exactly as given, and the readable
                // forms are derived from their decoded bytes.
                nativeId = id;
                nativeChangeKey = changeKey;

                var bytes = Convert.FromBase64String(id);
                byte[] changeKeyBytes = null;

                if (changeKey != null)
                {
                    changeKeyBytes = Convert.FromBase64String(changeKey);
                }

                // The readable forms always get a trailing '-' appended, so passing them back into
                // this constructor selects the readable branch and reproduces the same native
                // values.
                uniqueId = $"{ujacn.agegf(bytes, ujacn.xknwn.bzhil)}-";
                // Only a given change key is converted; without one uniqueChangeKey stays null.
                if (changeKeyBytes != null)
                {
                    uniqueChangeKey = $"{ujacn.agegf(changeKeyBytes, ujacn.xknwn.bzhil)}-";
                }
            }
            else
            {
                // In this branch the readable values are kept as given, including their trailing
                // '-', and the native base64 forms are derived from them.
                uniqueId = id;
                uniqueChangeKey = changeKey;

                // TrimEnd removes every trailing '-', not just one, before the readable text is
                // turned back into bytes.
                var bytes = ujacn.hvvfn(id.TrimEnd('-'), ujacn.xknwn.bzhil);
                nativeId = Convert.ToBase64String(bytes);

                if (changeKey != null)
                {
                    var changeKeyBytes = ujacn.hvvfn(changeKey.TrimEnd('-'), ujacn.xknwn.bzhil);
                    // nativeChangeKey is set only when the conversion returns bytes, so it can
                    // stay null even when a change key was supplied. nativeId gets no such check.
                    if (changeKeyBytes != null) nativeChangeKey = Convert.ToBase64String(changeKeyBytes);
                }
            }
        }

        /// <summary>
        /// Returns the string representation of this identifier.
        /// </summary>
        /// <returns>
        /// Unique identifier.
        /// </returns>
        public override string ToString()
        {
            return uniqueId;
        }
    }

    /// <summary>
    /// A generic collection of found items in a search result.
    /// </summary>
    /// <typeparam name="T1">Type of items in a search result collection.</typeparam>
    internal class ResultCollection<T1> : ICollection<T1>
    {
        private readonly List<T1> items;

        /// <summary>
        /// Gets information about what subset of the found items was actually returned.
        /// </summary>
        /// <value>The result.</value>
        public EwsPageViewResult PageResult => pageResult;

        private readonly EwsPageViewResult pageResult;

        /// <summary>
        /// The synchronization root is the inner list, which code outside this class never sees.
        /// </summary>
        public object SyncRoot => items;

        /// <summary>
        /// The explicit range check throws with the parameter name "index" before the list is
        /// accessed.
        /// </summary>
        public T1 this[int index]
        {
            get
            {
                if (index < 0 || index >= items.Count) throw new ArgumentOutOfRangeException(nameof(index));

                return items[index];
            }
        }

        /// <summary>
        /// Initializes a new instance of the collection.
        /// </summary>
        public ResultCollection()
        {
            items = new List<T1>();
            // The page result is created once here and is exposed through PageResult for the life
            // of the collection.
            pageResult = new EwsPageViewResult();
        }

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para><paramref name="item" /> is <b>null</b>.</para>
        /// </exception>
        public void Add(T1 item)
        {
            // Null items are rejected, so the collection never holds null and Contains and Remove
            // can reject null as well.
            if (item == null) throw new ArgumentNullException(nameof(item));

            items.Add(item);
        }

        /// <summary>
        /// Adds the items from the specified collection.
        /// </summary>
        /// <param name="collection">The collection.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para><paramref name="collection" /> is <b>null</b>.</para>
        /// </exception>
        public void AddRange(IEnumerable<T1> collection)
        {
            // Items are added one at a time through Add, so a null element throws partway through
            // and the items already added stay in the collection.
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            using (var enumerator = collection.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var callee = enumerator.Current;
                    Add(callee);
                }
            }
        }

        /// <summary>
        /// Removes all items from this collection.
        /// </summary>
        public void Clear()
        {
            // Clear empties the items but leaves PageResult unchanged.
            items.Clear();
        }

        /// <summary>
        /// Determines whether this collection contains a specific item.
        /// </summary>
        /// <param name="item">The object to locate in this collection.</param>
        /// <returns>
        /// <c>true</c> if item is found in this collection; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para><paramref name="item" /> is <b>null</b>.</para>
        /// </exception>
        public bool Contains(T1 item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));

            return items.Contains(item);
        }

        /// <summary>
        /// Copies the contents of this collection to an array, starting at the specified array index.
        /// </summary>
        /// <param name="array">The destination array.</param>
        /// <param name="arrayIndex">Index in <paramref name="array"/> at which copying begins.</param>
        public void CopyTo(T1[] array, int arrayIndex)
        {
            items.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Gets the number of items contained in this collection.
        /// </summary>
        /// <value>
        /// The count.
        /// </value>
        public int Count => items.Count;

        public bool IsReadOnly => false;

        /// <summary>
        /// Removes the specified item from this collection.
        /// </summary>
        /// <param name="item">The object to remove from this collection.</param>
        /// <returns>
        /// <c>true</c> if item is successfully removed; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// <para><paramref name="item" /> is <b>null</b>.</para>
        /// </exception>
        public bool Remove(T1 item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));

            return items.Remove(item);
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An enumerator that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<T1> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>
    /// A set of additional properties to be returned along with item properties/fields.
    /// </summary>
    internal class PropertySet
    {
        /// <summary>
        /// Property values at or above this threshold are not sent as field paths; GetFields skips
        /// them.
        /// </summary>
        private const int ExtendedPropertyThreshold = 0x2000000;

        private List<gdcya> properties;

        internal List<gdcya> Properties => properties;

        /// <summary>
        /// Initializes a new instance of the property set.
        /// </summary>
        /// <param name="property">Property to include in a query.</param>
        /// <param name="additionalProperties">Additional properties.</param>
        public PropertySet(gdcya property, params gdcya[] additionalProperties)
        {
            properties = new List<gdcya>();
            AddProperties(property, additionalProperties);
        }

        /// <summary>
        /// Adds properties to the query.
        /// </summary>
        /// <param name="property">Property to include in a query.</param>
        /// <param name="additionalProperties">Additional properties.</param>
        public void AddProperties(gdcya property, params gdcya[] additionalProperties)
        {
            // The first property is added without a null or duplicate check, and the additional
            // properties are appended in the order given.
            properties.Add(property);

            // A null params array, from an explicit null argument, is ignored rather than failing.
            if (additionalProperties != null)
            {
                properties.AddRange(additionalProperties);
            }
        }

        /// <summary>
        /// Builds one field-path entry per stored property, in insertion order, with duplicates
        /// kept. For example, gdcya.vofit added twice yields two flag fields.
        /// </summary>
        internal List<hmrmg> GetFields(ygsxx itemType)
        {
            var fields = new List<hmrmg>();

            foreach (var property in properties)
            {
                // Properties at or above ExtendedPropertyThreshold produce no field here, so a set
                // holding only such properties returns an empty list.
                if ((int)property >= ExtendedPropertyThreshold)
                {
                    continue;
                }

                switch (property)
                {
                    // This property maps to a dedicated field from EwsFlag rather than a plain
                    // field path.
                    case gdcya.vofit:
                        var flagField = EwsFlag.xowsf();
                        fields.Add(flagField);
                        break;
                    case gdcya.gpocw:
                        // Only item types ordered at or below ygsxx.djbez get the message-body
                        // field. Later enum values fall back to a plain field path, so this
                        // depends on the declaration order of ygsxx.
                        if (itemType <= ygsxx.djbez)
                        {
                            var bodyField = EwsMessageBody.ewtbr();
                            fields.Add(bodyField);
                        }
                        else
                        {
                            // The plain field path casts the gdcya value directly to voyci, so the
                            // two enums must share numeric values for every property that reaches
                            // this point.
                            fields.Add(new pncat { rrtjm = (voyci) property });
                        }
                        break;
                    default:
                        fields.Add(new pncat { rrtjm = (voyci) property });
                        break;
                }
            }

            return fields;
        }
    }

    /// <summary>
    /// Helper methods for conversion of all Ews types.
    /// </summary>
    internal static class ConversionHelper
    {
        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsItemSortOrder"/> value to the native sort order value.
        /// </summary>
        /// <param name="sortOrder">The <see cref="T:Rebex.Net.EwsItemSortOrder"/> value to convert.</param>
        /// <returns>
        /// The corresponding native sort order value.
        /// </returns>
        public static kkgeh ToSortOrderType(EwsItemSortOrder sortOrder)
        {
            // Caller-supplied values outside the defined members, such as an integer cast to the
            // enum, throw through cpvrb.wsqey instead of being passed to the server.
            switch (sortOrder)
            {
                case EwsItemSortOrder.Descending:
                    return kkgeh.ayxoo;
                case EwsItemSortOrder.Ascending:
                    return kkgeh.bijwd;
                default:
                    throw cpvrb.wsqey(nameof(sortOrder), sortOrder, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsItemSortBy"/> value to the native field path value.
        /// </summary>
        /// <param name="sortBy">The <see cref="T:Rebex.Net.EwsItemSortBy"/> value to convert.</param>
        /// <returns>
        /// The corresponding native field path value.
        /// </returns>
        public static voyci ToSortField(EwsItemSortBy sortBy)
        {
            switch (sortBy)
            {
                case EwsItemSortBy.ReceivedDate:
                    return voyci.eauyt;
                case EwsItemSortBy.From:
                    return voyci.ihoni;
                case EwsItemSortBy.To:
                    return voyci.fvspq;
                case EwsItemSortBy.Sender:
                    return voyci.cncom;
                case EwsItemSortBy.SentDate:
                    return voyci.rcqpi;
                default:
                    throw cpvrb.wsqey(nameof(sortBy), sortBy, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsTraversalScope"/> value to the native traversal value.
        /// </summary>
        /// <param name="mode">The <see cref="T:Rebex.Net.EwsTraversalScope"/> value to convert.</param>
        /// <returns>
        /// The corresponding native traversal value.
        /// </returns>
        public static achmm ToTraversalType(EwsTraversalScope mode)
        {
            switch (mode)
            {
                case EwsTraversalScope.ShallowSearch:
                    return achmm.oanvp;
                case EwsTraversalScope.Deep:
                    return achmm.psufg;
                default:
                    throw cpvrb.wsqey(nameof(mode), mode, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsItemSensitivity"/> value to <see cref="T:Rebex.Exchange.SensitivityChoicesType"/> value.
        /// </summary>
        /// <param name="sensitivity">The <see cref="T:Rebex.Net.EwsItemSensitivity"/> value to convert.</param>
        /// <returns>
        /// The corresponding <see cref="T:Rebex.Exchange.SensitivityChoicesType"/> value.
        /// </returns>
        public static SensitivityChoicesType ToSensitivityChoice(EwsItemSensitivity sensitivity)
        {
            switch (sensitivity)
            {
                case EwsItemSensitivity.Normal:
                    return SensitivityChoicesType.Normal;
                case EwsItemSensitivity.Personal:
                    return SensitivityChoicesType.Personal;
                case EwsItemSensitivity.Private:
                    return SensitivityChoicesType.Private;
                case EwsItemSensitivity.Confidential:
                    return SensitivityChoicesType.Confidential;
                default:
                    throw cpvrb.wsqey(nameof(sensitivity), sensitivity, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Exchange.SensitivityChoicesType"/> value to <see cref="T:Rebex.Net.EwsItemSensitivity"/> value.
        /// </summary>
        /// <param name="choice">The <see cref="T:Rebex.Exchange.SensitivityChoicesType"/> value to convert.</param>
        /// <returns>
        /// The value for the <see cref="T:Rebex.Net.EwsItemSensitivity"/> enumeration based on a value received from the server.
        /// </returns>
        public static EwsItemSensitivity ToItemSensitivity(SensitivityChoicesType choice)
        {
            // Values coming from the server that fall outside the four known choices throw an
            // EwsException with ParsingError instead of an argument error, because the bad input
            // is the response, not the caller's.
            switch (choice)
            {
                case SensitivityChoicesType.Normal:
                    return EwsItemSensitivity.Normal;
                case SensitivityChoicesType.Personal:
                    return EwsItemSensitivity.Personal;
                case SensitivityChoicesType.Private:
                    return EwsItemSensitivity.Private;
                case SensitivityChoicesType.Confidential:
                    return EwsItemSensitivity.Confidential;
                default:
                    throw new EwsException("Unexpected sensitivity value received from the server.", EwsExceptionStatus.ParsingError);
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Mail.MailPriority"/> value to the native importance value.
        /// </summary>
        /// <param name="importance">The <see cref="T:Rebex.Mail.MailPriority"/> value to convert.</param>
        /// <returns>
        /// The corresponding native importance value.
        /// </returns>
        public static bbgry ToImportanceChoice(MailPriority importance)
        {
            switch (importance)
            {
                case MailPriority.Low:
                    return bbgry.rcnuk;
                case MailPriority.Normal:
                    return bbgry.yrnll;
                case MailPriority.High:
                    return bbgry.eaash;
                default:
                    throw cpvrb.wsqey(nameof(importance), importance, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts the native importance value to <see cref="T:Rebex.Mail.MailPriority"/> value.
        /// </summary>
        /// <param name="choice">The native importance value to convert.</param>
        /// <returns>
        /// The value for the <see cref="T:Rebex.Mail.MailPriority"/> enumeration based on a value received from the server.
        /// </returns>
        public static MailPriority ToMailPriority(bbgry choice)
        {
            // Unknown server importance values throw a parsing error rather than falling back to
            // Normal.
            switch (choice)
            {
                case bbgry.rcnuk:
                    return MailPriority.Low;
                case bbgry.yrnll:
                    return MailPriority.Normal;
                case bbgry.eaash:
                    return MailPriority.High;
                default:
                    throw new EwsException("Unexpected importance value received from the server.", EwsExceptionStatus.ParsingError);
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsSpecialFolder"/> value to the native distinguished folder value.
        /// </summary>
        /// <param name="specialFolder">The <see cref="T:Rebex.Net.EwsSpecialFolder"/> value to convert.</param>
        /// <returns>
        /// The corresponding native distinguished folder value.
        /// </returns>
        public static nzxyf ToDistinguishedFolderId(EwsSpecialFolder specialFolder)
        {
            switch (specialFolder)
            {
                case EwsSpecialFolder.Root:
                    return nzxyf.hcsed;
                case EwsSpecialFolder.Drafts:
                    return nzxyf.iveed;
                case EwsSpecialFolder.Inbox:
                    return nzxyf.mjcwi;
                case EwsSpecialFolder.SentItems:
                    return nzxyf.nyhjq;
                case EwsSpecialFolder.Calendar:
                    return nzxyf.ouvpv;
                case EwsSpecialFolder.Tasks:
                    return nzxyf.ptvsh;
                case EwsSpecialFolder.Contacts:
                    return nzxyf.eeaaw;
                case EwsSpecialFolder.DeletedItems:
                    return nzxyf.heaxi;
                case EwsSpecialFolder.JunkEmail:
                    return nzxyf.jcbbs;
                case EwsSpecialFolder.Outbox:
                    return nzxyf.jojpe;
                case EwsSpecialFolder.PublicFolders:
                    return nzxyf.ybwhs;
                default:
                    throw cpvrb.wsqey(nameof(specialFolder), specialFolder, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsIndexOrigin"/> value to the native index base point value.
        /// </summary>
        /// <param name="indexOrigin">The <see cref="T:Rebex.Net.EwsIndexOrigin"/> value to convert.</param>
        /// <returns>
        /// The corresponding native index base point value.
        /// </returns>
        public static lytbp ToIndexBasePoint(EwsIndexOrigin indexOrigin)
        {
            switch (indexOrigin)
            {
                case EwsIndexOrigin.Beginning:
                    return lytbp.xafyy;
                case EwsIndexOrigin.End:
                    return lytbp.avlno;
                default:
                    throw cpvrb.wsqey(nameof(indexOrigin), indexOrigin, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsBodyFormat"/> value to the native body type value.
        /// </summary>
        /// <param name="format">The <see cref="T:Rebex.Net.EwsBodyFormat"/> value to convert.</param>
        /// <returns>
        /// The corresponding native body type value.
        /// </returns>
        public static bhhew ToBodyType(EwsBodyFormat format)
        {
            switch (format)
            {
                case EwsBodyFormat.Html:
                    return bhhew.ictln;
                case EwsBodyFormat.Text:
                    return bhhew.zlibt;
                default:
                    throw cpvrb.wsqey(nameof(format), format, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts the native body type value to <see cref="T:Rebex.Net.EwsBodyFormat"/> value.
        /// </summary>
        /// <param name="bodyType">The native body type value to convert.</param>
        /// <returns>
        /// The value for the <see cref="T:Rebex.Net.EwsBodyFormat"/> enumeration based on a value received from the server.
        /// </returns>
        public static EwsBodyFormat ToBodyFormat(bhhew bodyType)
        {
            // Unknown body types from the server throw a parsing error rather than defaulting to
            // text.
            switch (bodyType)
            {
                case bhhew.ictln:
                    return EwsBodyFormat.Html;
                case bhhew.zlibt:
                    return EwsBodyFormat.Text;
                default:
                    throw new EwsException("Unexpected body type value received from the server.", EwsExceptionStatus.ParsingError);
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsDeleteMode"/> value to the native disposal value.
        /// </summary>
        /// <param name="deleteMode">The <see cref="T:Rebex.Net.EwsDeleteMode"/> value to convert.</param>
        /// <returns>
        /// The corresponding native disposal value.
        /// </returns>
        public static mdlyv ToDisposalType(EwsDeleteMode deleteMode)
        {
            switch (deleteMode)
            {
                case EwsDeleteMode.SoftDelete:
                    return mdlyv.ifirf;
                case EwsDeleteMode.Permanent:
                    return mdlyv.twmup;
                default:
                    throw cpvrb.wsqey(nameof(deleteMode), deleteMode, @"Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Net.EwsFlagStatus"/> value to its native string value.
        /// </summary>
        /// <param name="flagStatus">The <see cref="T:Rebex.Net.EwsFlagStatus"/> value to convert.</param>
        /// <returns>
        /// The numeric value of the flag status as a string.
        /// </returns>
        public static string ToFlagStatusValue(EwsFlagStatus flagStatus)
        {
            // Only the three listed statuses are accepted, and each is sent as its numeric enum
            // value. The server therefore depends on the numbers EwsFlagStatus declares, not on
            // its names.
            switch (flagStatus)
            {
                case EwsFlagStatus.NotFlagged:
                case EwsFlagStatus.Complete:
                case EwsFlagStatus.Flagged:
                    return ((int)flagStatus).ToString();
                default:
                    throw cpvrb.wsqey(nameof(flagStatus), flagStatus, @"Argument is out of range of valid values.");
            }
        }
    }

    /// <summary>
    /// Represents a view of item folder at a certain index.
    /// </summary>
    internal class IndexedPageView : EwsPageView
    {
        private readonly int offset;

        private readonly lytbp basePoint;

        /// <summary>
        /// This copies the offset and base point of an existing view but takes a new count, so a
        /// follow-up page request keeps the same starting position.
        /// </summary>
        internal IndexedPageView(IndexedPageView original, int newCount)
            : base(newCount)
        {
            offset = original.offset;
            basePoint = original.basePoint;
        }

        /// <summary>
        /// The origin is converted at construction, so an invalid EwsIndexOrigin fails here rather
        /// than when the request is built. The offset is not range-checked.
        /// </summary>
        public IndexedPageView(int offset, int count, EwsIndexOrigin basePoint) : base(count)
        {
            this.offset = offset;
            this.basePoint = ConversionHelper.ToIndexBasePoint(basePoint);
        }

        /// <summary>
        /// Builds a fresh native view on every call from the stored base point and offset. The
        /// count is held by the base class.
        /// </summary>
        internal override oofvm euojp()
        {
            var result = new fjoch
            {
                osnfl = basePoint,
                vhnlc = offset
            };
            return result;
        }
    }
}
