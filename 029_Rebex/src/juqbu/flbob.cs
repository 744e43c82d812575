/*
 * Asynchronous contract in which zobgu, gfntf and bwtfy each yield a zkajh: from a brnpl with two
 * byte arrays and a string, from a string alone, or from a native-sized integer. iimzp returns a
 * uajqd and also a yxnhp through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Cryptography;


namespace juqbu
{
    interface flbob
    {
        Task kfntb();
        bool wjcgn();
        Task<bool> pynwi(brnpl hoihp, string wzeqh);
        xtekq fqzbr();
        Task<zkajh> zobgu(brnpl hoihp, byte[] kqpjf, byte[] wojzx, string egokz);
        Task<zkajh> gfntf(string udobq);
        Task<zkajh> bwtfy(nint lbixm);

        kxclc mobxk();

        uajqd iimzp(IEnumerable<yxnhp> pwaph, out yxnhp jyuvz);

        Task<bool> nflrb(string xzjqf, string rzykk);

        IEnumerable<string> nrjuo();
    }
}
