/*
 * Declares an interface that also inherits idfsm, eshtc, wthya and IDisposable. After its three
 * properties, every operation is offered in a form taking a gyuix node and a form taking a zcooo
 * key, so callers can use whichever they hold. fczdz gives the zcooo for a node.
 */
using System;
using System.Collections.Generic;

namespace siesm {
    internal interface yyfza : idfsm, eshtc, IDisposable, wthya {
        string iswlh { get; }
        uglre clwbd { get; }
        object qlyiv { get; set; }

        gyuix gvrbi(gyuix node, gyuix other);
        gyuix dlfky(zcooo key, gyuix other);
        gyuix eioua(gyuix node, string name);
        gyuix koqtb(zcooo key, string name);
        /// <summary>
        /// These four overloads cover all node and key pairings of the two operands.
        /// </summary>
        gyuix duenh(gyuix node, gyuix other);
        gyuix surrk(gyuix node, zcooo otherKey);
        gyuix gxdkt(zcooo key, gyuix other);
        /// <summary>
        /// These three overloads cover node/node, key/node and node/key operands.
        /// </summary>
        gyuix gacvv(gyuix node, gyuix other);
        gyuix uoiqj(zcooo key, zcooo otherKey);
        gyuix tsilu(zcooo key, gyuix other);
        gyuix vkcen(gyuix node, zcooo otherKey);

        gyuix sewhy(gyuix node);
        gyuix iubni(zcooo key);

        tqpjw ugkwi(zcooo key, mulzq kind);
        tqpjw bnkih(gyuix node, mulzq kind);

        gyuix tqzex(zcooo key, tqpjw item);
        gyuix fkslr(gyuix node, tqpjw item);

        gyuix yhmtt(gyuix node, fjcxy state);
        gyuix chijo(zcooo key, fjcxy state);

        long ucizm(gyuix node);
        long kctui(zcooo key);

        fjcxy lpcbr(gyuix node);
        fjcxy eurth(zcooo key);

        tlwkz dvzoq(gyuix node);
        tlwkz gslyp(zcooo key);
        gyuix amowx(gyuix node, tlwkz info);
        gyuix ifmyu(zcooo key, tlwkz info);

        /// <summary>
        /// Results are yielded as TNode, which must be a class implementing gyuix; the mode
        /// defaults to nizsh.kzzwa.
        /// </summary>
        IEnumerable<TNode> puskq<TNode>(gyuix node, nizsh mode = nizsh.kzzwa) where TNode : class, gyuix;
        IEnumerable<TNode> rjuqa<TNode>(zcooo key, nizsh mode = nizsh.kzzwa) where TNode : class, gyuix;

        /// <summary>
        /// fczdz is the only member here that returns a zcooo.
        /// </summary>
        zcooo fczdz(gyuix node);
    }
}
