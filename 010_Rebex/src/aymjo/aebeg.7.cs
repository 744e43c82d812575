/*
 * Provides overridable node operations and event-raising hooks for the abstract aebeg class. The
 * content copy opens the first node's content for reading and the second node's content for
 * writing, then streams one into the other. The child walk passes each child of the first node to
 * jdtbk with the same second argument. Several two-node operations forward to eskhg or volks, so a
 * derived class can override each one separately. Most of the other methods each raise one
 * delegate field, with this as sender and the argument passed through unchanged, and do nothing
 * when there are no subscribers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.ExceptionServices;
using Rebex;
using Rebex.IO;
using Rebex.IO.FileSystem;

namespace aymjo
{
    internal abstract partial class aebeg : cuxuu, ejbpv, cjebi, tyaqu, IDisposable, cukxo, royzz, waxvl, IEquatable<aebeg>
    {
        /// <summary>
        /// Reads through p0.mpmlb.wokcz and writes through p1.wrnrp, then returns p0, the source
        /// node, not the target.
        /// </summary>
        protected virtual ghsrh fnmxk(ghsrh p0, ghsrh p1)
        {
            // The source and target contents and their streams are all disposed by the using
            // declarations.
            using var sourceContent = p0.mpmlb.wokcz(p0, NodeContentParameters.ReadAccess);
            // The GetStream result is cast to Stream, so CopyTo below can be used on both ends.
            using var source = (Stream)sourceContent.GetStream();
            using var targetContent = p1.wrnrp(NodeContentParameters.WriteAccess);
            // Using declarations dispose in reverse order when the method ends: target stream,
            // target content, source stream, then source content.
            using var target = (Stream)targetContent.GetStream();

            // Stream.CopyTo keeps reading until the source reports its end, so the whole remaining
            // source is written at the target stream's current position. If it throws, all four
            // objects are still disposed.
            source.CopyTo(target);

            return p0;
        }

        protected virtual ghsrh zvgjl(ghsrh p0, ghsrh p1)
        {
            // Lists children of every node type through p0.mpmlb.tqxpu. An empty listing skips the
            // loop, and p0 is returned without any call to jdtbk.
            foreach (var child in p0.mpmlb.tqxpu<ghsrh>(p0, NodeType.Any))
            {
                // Every child gets the same p1, so all children are handled against one
                // destination argument.
                jdtbk(child, p1);
            }

            return p0;
        }

        /// <summary>
        /// Builds a fresh qgalv holding one entry under pcsey, whose value depends on p0.
        /// </summary>
        protected virtual qgalv ttkit(ghsrh p0)
        {
            var result = new qgalv();
            // Stays null unless p0.qidfh is true, so in that case the entry is stored with a null
            // value.
            object value = null;
            if (p0.qidfh)
            {
                value = (p0 as dmqrs).evgzm;
            }
            result.tpuyf(pcsey, value);
            return result;
        }

        protected virtual ghsrh osssg(ghsrh p0, ghsrh p1)
        {
            // Forwarding through a separate virtual method lets a subclass change only this
            // operation, while eskhg keeps its own behavior for other callers.
            return eskhg(p0, p1);
        }

        protected virtual ghsrh rnyfc(ghsrh p0, ghsrh p1)
        {
            // rnyfc, upvfj and qgciu all forward to volks with the same arguments. Overriding one
            // of them leaves the other two still on volks.
            return volks(p0, p1);
        }

        protected virtual ghsrh upvfj(ghsrh p0, ghsrh p1)
        {
            return volks(p0, p1);
        }

        protected virtual ghsrh qgciu(ghsrh p0, ghsrh p1)
        {
            return volks(p0, p1);
        }

        /// <summary>
        /// Each raiser from here on reads its delegate field with ?., so an event with no
        /// subscribers is skipped and a null field never throws. Handlers of a multicast delegate
        /// run in subscription order. An exception from one handler stops the rest and reaches the
        /// caller of the raiser.
        /// </summary>
        protected virtual void orntr(hndlh<object> p0)
        {
            mqhrs?.Invoke(this, p0);
        }

        /// <summary>
        /// The argument object handed to the handlers is the same p0 the caller passed. A caller
        /// that keeps p0 sees whatever state the handlers leave on it.
        /// </summary>
        protected virtual void maccp(fwdma<onxet> p0)
        {
            rvcuj?.Invoke(this, p0);
        }

        protected virtual void npyqj(fwdma<onxet> p0)
        {
            neipl?.Invoke(this, p0);
        }

        protected virtual void eintu(hndlh<IEnumerable<wqmsy>> p0)
        {
            rhxxf?.Invoke(this, p0);
        }

        protected virtual void tbrtj(fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>> p0)
        {
            qsxbz?.Invoke(this, p0);
        }

        protected virtual void mmnln(fwdma<Tuple<IEnumerable<wqmsy>, IEnumerable<ghsrh>>> p0)
        {
            bkysy?.Invoke(this, p0);
        }

        protected virtual void eeeoz(hndlh<wqmsy> p0)
        {
            drtty?.Invoke(this, p0);
        }

        protected virtual void ogxlj(fwdma<Tuple<wqmsy, ghsrh>> p0)
        {
            tzvmp?.Invoke(this, p0);
        }

        protected virtual void wrnar(fwdma<Tuple<wqmsy, ghsrh>> p0)
        {
            mkyqj?.Invoke(this, p0);
        }

        protected virtual void qbohw(hndlh<ghsrh> p0)
        {
            iewlv?.Invoke(this, p0);
        }

        protected virtual void jxafy(fwdma<Tuple<ghsrh, bool>> p0)
        {
            ncbzs?.Invoke(this, p0);
        }

        protected virtual void ndyyo(fwdma<Tuple<ghsrh, bool>> p0)
        {
            fkald?.Invoke(this, p0);
        }

        protected virtual void dtltc(hndlh<ghsrh> p0)
        {
            owmnu?.Invoke(this, p0);
        }

        protected virtual void cdext(fwdma<ghsrh> p0)
        {
            bsngh?.Invoke(this, p0);
        }

        protected virtual void xjagx(fwdma<ghsrh> p0)
        {
            nhlxv?.Invoke(this, p0);
        }

        protected virtual void bjfsf(hndlh<Tuple<string, ghsrh>> p0)
        {
            vfnem?.Invoke(this, p0);
        }

        protected virtual void qciuv(fwdma<Tuple<string, ghsrh>> p0)
        {
            wqoic?.Invoke(this, p0);
        }

        protected virtual void albev(fwdma<Tuple<ghsrh, ghsrh>> p0)
        {
            dksxt?.Invoke(this, p0);
        }

        protected virtual void sdghb(hndlh<ghsrh> p0)
        {
            wfwit?.Invoke(this, p0);
        }

        protected virtual void rahsk(fwdma<Tuple<ghsrh, wqmsy>> p0)
        {
            sfubj?.Invoke(this, p0);
        }

        protected virtual void ndftx(fwdma<Tuple<ghsrh, wqmsy>> p0)
        {
            nlicf?.Invoke(this, p0);
        }

        protected virtual void kherm(hndlh<Tuple<ghsrh, ghsrh>> p0)
        {
            fmxwc?.Invoke(this, p0);
        }

        protected virtual void wwctf(fwdma<Tuple<wqmsy, ghsrh, ghsrh>> p0)
        {
            pcqqg?.Invoke(this, p0);
        }

        protected virtual void gkubl(fwdma<Tuple<ghsrh, ghsrh>> p0)
        {
            chgsn?.Invoke(this, p0);
        }

        protected virtual void ybilt(hndlh<ghsrh> p0)
        {
            ofcrc?.Invoke(this, p0);
        }

        protected virtual void ljylp(fwdma<ghsrh> p0)
        {
            ecwah?.Invoke(this, p0);
        }

        protected virtual void dpkna(fwdma<ghsrh> p0)
        {
            amrxz?.Invoke(this, p0);
        }

        protected virtual void uavvi(hndlh<Tuple<ghsrh, NodeContent>> p0)
        {
            ctzhh?.Invoke(this, p0);
        }

        protected virtual void eoifz(fwdma<Tuple<ghsrh, NodeContent>> p0)
        {
            djsgp?.Invoke(this, p0);
        }

        protected virtual void xubls(fwdma<ghsrh> p0)
        {
            ancjx?.Invoke(this, p0);
        }

        protected virtual void tvzag(hndlh<Tuple<ghsrh, NodeAttributes>> p0)
        {
            sjftz?.Invoke(this, p0);
        }

        protected virtual void ctilj(fwdma<Tuple<ghsrh, NodeAttributes>> p0)
        {
            ovndt?.Invoke(this, p0);
        }

        protected virtual void vkojz(fwdma<ghsrh> p0)
        {
            yteme?.Invoke(this, p0);
        }

        protected virtual void aoizr(hndlh<Tuple<ghsrh, NodeTimeInfo>> p0)
        {
            rxryp?.Invoke(this, p0);
        }

        protected virtual void vtwdw(fwdma<Tuple<ghsrh, NodeTimeInfo>> p0)
        {
            tjnwo?.Invoke(this, p0);
        }

        protected virtual void lxyvf(fwdma<ghsrh> p0)
        {
            dhctv?.Invoke(this, p0);
        }

        protected virtual void tjljs(hndlh<ghsrh> p0)
        {
            huogb?.Invoke(this, p0);
        }

        protected virtual void kfrhu(fwdma<Tuple<ghsrh, long>> p0)
        {
            fbhki?.Invoke(this, p0);
        }

        protected virtual void qhjtg(fwdma<Tuple<ghsrh, long>> p0)
        {
            sjwis?.Invoke(this, p0);
        }

        protected virtual void xwxlu(hndlh<ghsrh> p0)
        {
            erqoq?.Invoke(this, p0);
        }

        protected virtual void gpdnw(fwdma<Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>> p0)
        {
            nembd?.Invoke(this, p0);
        }

        protected virtual void iouyu(fwdma<Tuple<ghsrh, NodeType, IEnumerable<ghsrh>>> p0)
        {
            graqq?.Invoke(this, p0);
        }

        protected virtual void cckax(hndlh<Tuple<ghsrh, NodeContentParameters>> p0)
        {
            pxaje?.Invoke(this, p0);
        }

        /// <summary>
        /// Copies the field into a local so that the null test and the call use the same delegate,
        /// even if subscribers change in between.
        /// </summary>
        protected virtual void sgpkj(fwdma<Tuple<ghsrh, NodeContentParameters, NodeContent>> p0)
        {
            var handler = cpsiy;
            if (handler == null)
            {
                // With no subscriber the content is still linked back to its node.
                carhg(p0);
                return;
            }

            handler.Invoke(this, p0);
            // Runs only after every handler has returned. If a handler throws, this line is
            // skipped and the content is not linked to its node.
            carhg(p0);
        }

        /// <summary>
        /// Does nothing when Item3 is null. Otherwise it passes Item1, the node, to the content's
        /// exhzw. It reads p0.fomsb at the time of the call, after any handlers have run.
        /// </summary>
        private static void carhg(fwdma<Tuple<ghsrh, NodeContentParameters, NodeContent>> p0)
        {
            NodeContent content;
            if ((content = p0.fomsb.Item3) != null)
            {
                content.exhzw(p0.fomsb.Item1);
            }
        }
    }
}
