/*
 * Holds a group of mutable public fields and has no behaviour of its own. These include rhoes
 * contexts (one optional value and a map keyed by KeyScheduleType), a list of kxvjb, certificate
 * chains, optional gfoqx and mhvlq values, a log and a stack of xdgzd states. Each field keeps its
 * default value until something assigns it.
 */
using Rebex.Security.Certificates;
using System.Collections.Generic;

namespace idwzl
{
    internal class yvidu
    {
        public kfstl<rhoes> tdffj;
        public List<kxvjb> ykiox;
        public IDictionary<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, rhoes> mqrmk;
        public adjwe<gqeoo> jkvky;
        public kfstl<lvmhq> pwwdo;
        public kfstl<CertificateChain> kacpx;
        public kfstl<CertificateChain> qqrwq;
        public bool kttmq;
        public hblmm jemjc;
        public zszws ilepi;
        public kfstl<gfoqx> ndkgb;
        public kfstl<gfoqx> pmuxu;
        public kfstl<mhvlq> thwsw;
        public kfstl<mhvlq> wasin;
        public int ianma;
        public cjbnu gdtqj;
        public System.Collections.Generic.Stack<xdgzd> sheyc;
        public int? ghzan;
    }
}
