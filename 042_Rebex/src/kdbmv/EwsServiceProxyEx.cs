/*
 * Walks an XmlReader over a node sequence and hands each element or attribute node, together with
 * a caller-supplied target object, to a per-instance content handler. Each of the eighteen classes
 * does this for a different type argument of wmkpm and shares the same shape: a static factory, a
 * constructor and the acrsd override. The factory first asks kyvmi.pzgoh for an instance keyed by
 * the element name. It builds and hands a new one to kyvmi.dzxae only when that lookup returns
 * null. All traversal decisions go through base-class members (jxunj, yvdwq, yqwke, mnarx), so
 * changes to them affect every class here at once.
 */
using System.Xml;

namespace kdbmv {
    /// <summary>
    /// Handler bound to tayru values; the classes that follow differ from this one only in their
    /// type argument and their factory's name.
    /// </summary>
    internal class yfvoz : wmkpm<tayru> {
        /// <summary>
        /// Set once in the constructor and never reassigned, so every acrsd call on this instance
        /// goes through the same mqfnr object.
        /// </summary>
        private mqfnr contentDeserializer;

        /// <summary>
        /// Returns an instance for elementName, preferring one kyvmi.pzgoh already knows about over
        /// building a new one.
        /// </summary>
        public static yfvoz macme(string elementName) {
            yfvoz item;
            // The for loop runs its body at most once: if pzgoh returns null, the iterator assigns
            // a freshly constructed object, which is never null, so the condition fails
            // immediately and no second lookup is made. The returned item is therefore either the
            // looked-up instance or the new one just passed to dzxae.
            for (item = kyvmi.pzgoh<yfvoz>(elementName); item == null; item = new yfvoz(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        /// <summary>
        /// Element naming is handled by the base constructor; this class only adds the content
        /// handler.
        /// </summary>
        public yfvoz(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// If jxunj reports true for the reader's starting position, yvdwq runs once before any
        /// node is inspected. The loop then visits nodes until mnarx returns false, delegating only
        /// elements and attributes.
        /// </summary>
        public override void acrsd(XmlReader reader, tayru value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            // A do-while ensures the current node is examined at least once, even when mnarx would
            // report nothing further on the first check.
            do {
                // Text, whitespace, end tags and other node types fall through without delegation,
                // and only yqwke and mnarx act on them.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    // The same value reference is passed for every matched node, so all delegated
                    // calls in one acrsd invocation work against a single target.
                    this.contentDeserializer.acrsd(reader, value);
                }
                // yqwke is a base-class member read fresh on each pass, so its value may differ
                // between iterations if the delegate or mnarx changes it.
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Same pattern for vkdxd values; dicdm is its lookup-or-create entry point.
    /// </summary>
    internal class svutt : wmkpm<vkdxd> {
        private mqfnr contentDeserializer;

        public static svutt dicdm(string elementName) {
            svutt item;
            // As with the first class, a null lookup leads to exactly one construction and one
            // dzxae call. The loop never re-queries pzgoh, so a concurrent registration under the
            // same name would not be picked up here.
            for (item = kyvmi.pzgoh<svutt>(elementName); item == null; item = new svutt(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public svutt(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// Example flow: with three child nodes, an element, a text node and an attribute, the
        /// handler is called twice, for the element and the attribute, and the text node is only
        /// stepped over by the loop.
        /// </summary>
        public override void acrsd(XmlReader reader, vkdxd value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for qitvi values, built through ywoys.
    /// </summary>
    internal class hugtq : wmkpm<qitvi> {
        private mqfnr contentDeserializer;

        public static hugtq ywoys(string elementName) {
            hugtq item;
            for (item = kyvmi.pzgoh<hugtq>(elementName); item == null; item = new hugtq(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public hugtq(string elementName) : base(elementName) {
            // Each instance gets its own mqfnr from ewziz, created with the same null argument as
            // every other class in this file.
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// yvdwq can run both before the loop and inside it, so a reader positioned where jxunj is
        /// true and yqwke stays true triggers it on every pass.
        /// </summary>
        public override void acrsd(XmlReader reader, qitvi value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for vntkt values, obtained through ancom.
    /// </summary>
    internal class hclno : wmkpm<vntkt> {
        private mqfnr contentDeserializer;

        public static hclno ancom(string elementName) {
            hclno item;
            for (item = kyvmi.pzgoh<hclno>(elementName); item == null; item = new hclno(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public hclno(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// If the reader ends up on a non-element, non-attribute node for the whole run, acrsd
        /// returns without ever calling the content handler and leaves value untouched by this
        /// class.
        /// </summary>
        public override void acrsd(XmlReader reader, vntkt value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for vcnqy values, obtained through wijyf.
    /// </summary>
    internal class qrmim : wmkpm<vcnqy> {
        private mqfnr contentDeserializer;

        public static qrmim wijyf(string elementName) {
            qrmim item;
            // Because dzxae receives the instance before it is returned, a later wijyf call with
            // the same name can return it through pzgoh, depending on what dzxae records.
            for (item = kyvmi.pzgoh<qrmim>(elementName); item == null; item = new qrmim(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public qrmim(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        public override void acrsd(XmlReader reader, vcnqy value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for reeva values, obtained through vusbk.
    /// </summary>
    internal class moaaq : wmkpm<reeva> {
        private mqfnr contentDeserializer;

        public static moaaq vusbk(string elementName) {
            moaaq item;
            for (item = kyvmi.pzgoh<moaaq>(elementName); item == null; item = new moaaq(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public moaaq(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// Termination depends entirely on mnarx eventually returning false; the loop itself never
        /// advances the reader.
        /// </summary>
        public override void acrsd(XmlReader reader, reeva value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for ywkcs values, obtained through tevoi.
    /// </summary>
    internal class judgr : wmkpm<ywkcs> {
        private mqfnr contentDeserializer;

        public static judgr tevoi(string elementName) {
            judgr item;
            for (item = kyvmi.pzgoh<judgr>(elementName); item == null; item = new judgr(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public judgr(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// The value argument is not checked here, so a null target reaches the content handler
        /// unchanged.
        /// </summary>
        public override void acrsd(XmlReader reader, ywkcs value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for ncbui values, obtained through czcoc.
    /// </summary>
    internal class ambnv : wmkpm<ncbui> {
        private mqfnr contentDeserializer;

        public static ambnv czcoc(string elementName) {
            ambnv item;
            for (item = kyvmi.pzgoh<ambnv>(elementName); item == null; item = new ambnv(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public ambnv(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        public override void acrsd(XmlReader reader, ncbui value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                // Attributes are accepted alongside elements, so the handler must cope with the
                // reader sitting on either kind of node.
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for kvhyl values, obtained through vbtfn.
    /// </summary>
    internal class temsg : wmkpm<kvhyl> {
        private mqfnr contentDeserializer;

        public static temsg vbtfn(string elementName) {
            temsg item;
            // Two different element names give two separate lookups in pzgoh, so each name can end
            // up with its own instance and content handler.
            for (item = kyvmi.pzgoh<temsg>(elementName); item == null; item = new temsg(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public temsg(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        public override void acrsd(XmlReader reader, kvhyl value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for yckis values, obtained through bwvnf.
    /// </summary>
    internal class vkmmh : wmkpm<yckis> {
        private mqfnr contentDeserializer;

        public static vkmmh bwvnf(string elementName) {
            vkmmh item;
            for (item = kyvmi.pzgoh<vkmmh>(elementName); item == null; item = new vkmmh(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public vkmmh(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// Call order on each pass is fixed: delegate first, then yvdwq if yqwke holds, then the
        /// mnarx check. Reordering would change which node the handler sees.
        /// </summary>
        public override void acrsd(XmlReader reader, yckis value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for edtum values, obtained through fqqwz.
    /// </summary>
    internal class oiesu : wmkpm<edtum> {
        private mqfnr contentDeserializer;

        public static oiesu fqqwz(string elementName) {
            oiesu item;
            for (item = kyvmi.pzgoh<oiesu>(elementName); item == null; item = new oiesu(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public oiesu(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// Nothing here catches exceptions, so a failure in the content handler or a reader error
        /// ends the walk and propagates to the caller.
        /// </summary>
        public override void acrsd(XmlReader reader, edtum value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for advxd values, obtained through ltggi.
    /// </summary>
    internal class rzwax : wmkpm<advxd> {
        private mqfnr contentDeserializer;

        public static rzwax ltggi(string elementName) {
            rzwax item;
            for (item = kyvmi.pzgoh<rzwax>(elementName); item == null; item = new rzwax(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public rzwax(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// The type argument only fixes the declared type of value; the traversal is identical to
        /// the other classes, so a behavioral change must be repeated in all eighteen overrides.
        /// </summary>
        public override void acrsd(XmlReader reader, advxd value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for izqxe values, obtained through cybkq.
    /// </summary>
    internal class xoqre : wmkpm<izqxe> {
        private mqfnr contentDeserializer;

        public static xoqre cybkq(string elementName) {
            xoqre item;
            for (item = kyvmi.pzgoh<xoqre>(elementName); item == null; item = new xoqre(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public xoqre(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        public override void acrsd(XmlReader reader, izqxe value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for evfyg values, obtained through xvxsf.
    /// </summary>
    internal class ccdzr : wmkpm<evfyg> {
        private mqfnr contentDeserializer;

        public static ccdzr xvxsf(string elementName) {
            ccdzr item;
            for (item = kyvmi.pzgoh<ccdzr>(elementName); item == null; item = new ccdzr(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public ccdzr(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// Before the loop, jxunj decides whether to run an extra yvdwq step; after that, the
        /// reader's NodeType alone decides whether delegation happens.
        /// </summary>
        public override void acrsd(XmlReader reader, evfyg value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for vhbxp values, obtained through htqnp.
    /// </summary>
    internal class dznlt : wmkpm<vhbxp> {
        private mqfnr contentDeserializer;

        public static dznlt htqnp(string elementName) {
            dznlt item;
            for (item = kyvmi.pzgoh<dznlt>(elementName); item == null; item = new dznlt(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public dznlt(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        public override void acrsd(XmlReader reader, vhbxp value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for aulfu values, obtained through zblsu.
    /// </summary>
    internal class tqhnn : wmkpm<aulfu> {
        private mqfnr contentDeserializer;

        public static tqhnn zblsu(string elementName) {
            tqhnn item;
            for (item = kyvmi.pzgoh<tqhnn>(elementName); item == null; item = new tqhnn(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public tqhnn(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// The delegate call is the only place value is used, so any effect on the target comes
        /// from mqfnr and not from this method.
        /// </summary>
        public override void acrsd(XmlReader reader, aulfu value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for zymdb values, obtained through gqomp.
    /// </summary>
    internal class iflng : wmkpm<zymdb> {
        private mqfnr contentDeserializer;

        public static iflng gqomp(string elementName) {
            iflng item;
            for (item = kyvmi.pzgoh<iflng>(elementName); item == null; item = new iflng(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public iflng(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        public override void acrsd(XmlReader reader, zymdb value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    
    /// <summary>
    /// Handler for lhzhf values, obtained through dhmzd; it is the last of the eighteen and is
    /// built the same way.
    /// </summary>
    internal class mauhl : wmkpm<lhzhf> {
        private mqfnr contentDeserializer;

        public static mauhl dhmzd(string elementName) {
            mauhl item;
            // As in each factory here, an existing instance from pzgoh wins. Otherwise one new
            // object is built, handed to dzxae and returned without a second lookup.
            for (item = kyvmi.pzgoh<mauhl>(elementName); item == null; item = new mauhl(elementName), kyvmi.dzxae(item));
            return item;
        }
        
        public mauhl(string elementName) : base(elementName) {
            this.contentDeserializer = mqfnr.ewziz(null);
            return;
        }
        
        /// <summary>
        /// If jxunj is false and the first node is an element, the handler runs immediately on that
        /// element before mnarx is consulted.
        /// </summary>
        public override void acrsd(XmlReader reader, lhzhf value) {
            if (jxunj(reader)) {
                yvdwq(reader);
            }
            do {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
                    this.contentDeserializer.acrsd(reader, value);
                }
                if (yqwke) {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
