/*
 * A list of iqsgn items read element by element, with each child creating and appending a new
 * item. vqxkd builds a new list holding the same item objects, and hkgcg calls dzjbd on each item
 * in order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace tzguv;

public class qrvno : sjczh<iqsgn>, xlbgj
{
    internal qrvno()
        : base(xkjxt.thsgm)
    {
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        iqsgn item = new iqsgn();
        base.pnlnd.Add(item);
        return item;
    }

    internal qrvno vqxkd()
    {
        qrvno copy = new qrvno();
        using IEnumerator<iqsgn> enumerator = ssvkn();
        while (enumerator.MoveNext())
        {
            iqsgn current = enumerator.Current;
            copy.Add(current);
        }
        return copy;
    }

    void xlbgj.hkgcg()
    {
        for (int i = 0; i < Count; i++)
        {
            this[i].dzjbd();
        }
    }
}
