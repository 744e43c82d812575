/*
 * Defines a family of parsers that share one shape, each deriving from jrjgx with its own target
 * type. A static method on each class first asks erhmn.vagqq for an instance with the given name,
 * and constructs and registers one through erhmn.gjhux only when that lookup returns null. Each
 * instance builds a single hkgln from hkgln.nzfwi(null) in its constructor and keeps it for every
 * later call. Its revom override walks the reader in three steps. It makes an optional vyfjt call
 * when yqmbm holds, then runs a do-while loop that hands each Element or Attribute node to that
 * hkgln along with the caller's target. Inside the loop it calls vyfjt whenever xydrr is set, and
 * repeats while htbyl returns true.
 */
using System;
namespace pgdhn
{
    /// <summary>
    /// Parser whose revom works on eerjt targets; all node-level work is handed to the hkgln it
    /// creates, and this class only decides which reader positions that parser sees.
    /// </summary>
    class zuhtg : jrjgx<eerjt>
    {
        public static zuhtg xgvsv(string name)
        {
            // Lookup comes first, so when erhmn already holds an object for this name, that object
            // is returned and no constructor runs.
            zuhtg cube = erhmn.vagqq<zuhtg>(name);
            if (cube == null)
            {
                cube = new zuhtg(name);
                // Registration happens before the return, so the caller receives the very object
                // that was passed to gjhux.
                erhmn.gjhux(cube);
            }
            return cube;
        }
        /// <summary>
        /// Created once per instance and reused by every revom call on it, so any state the hkgln
        /// keeps carries over from one call to the next.
        /// </summary>
        hkgln innerParser;
        public zuhtg(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, eerjt target)
        {
            // This vyfjt call runs at most once per revom call, before the loop, and only when
            // yqmbm returns true for the reader's starting position.
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            // A do-while, so the current node is examined once before htbyl is first called; a
            // reader that htbyl would stop on at once still has its first node checked.
            do {
                // Only Element and Attribute nodes reach the hkgln; Text, Whitespace, Comment and
                // EndElement positions are passed over without a call.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // xydrr is tested after the delegate call on each pass, so whatever innerParser
                // did with the reader has already happened when vyfjt runs.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class lwgma : jrjgx<dvjow>
    {
        /// <summary>
        /// Returns the lwgma that erhmn already holds under this name, or else a newly built one; a
        /// null result from vagqq is the only thing that triggers construction.
        /// </summary>
        public static lwgma eysra(string name)
        {
            lwgma cube = erhmn.vagqq<lwgma>(name);
            if (cube == null)
            {
                cube = new lwgma(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public lwgma(string name) : base(name)
        {
            // hkgln.nzfwi is passed null here, as in every class of this set, and the parser it
            // returns is the only one this lwgma ever uses.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, dvjow target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: if the reader is on an Element in the first pass and on a Text node in
                // the second, and htbyl returns true and then false, the body runs twice and
                // innerParser receives only the Element.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class bjuzm : jrjgx<immnv>
    {
        /// <summary>
        /// Get-or-create by name: erhmn.vagqq&lt;bjuzm&gt; is asked first, and gjhux is called only
        /// for an object built here, never for one that was found.
        /// </summary>
        public static bjuzm lixeh(string name)
        {
            bjuzm cube = erhmn.vagqq<bjuzm>(name);
            if (cube == null)
            {
                cube = new bjuzm(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public bjuzm(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Fills the immnv target only indirectly; this method writes nothing to target itself and
        /// passes the same reference to innerParser on every delegated node.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, immnv target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            // The condition is checked at the bottom, so at least one node is always inspected
            // even when htbyl would return false straight away.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class mrisx : jrjgx<ellmz>
    {
        /// <summary>
        /// The result is never null: if vagqq yields null, the variable is reassigned to a freshly
        /// constructed mrisx before the return.
        /// </summary>
        public static mrisx favee(string name)
        {
            mrisx cube = erhmn.vagqq<mrisx>(name);
            if (cube == null)
            {
                cube = new mrisx(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        /// <summary>
        /// Holds the delegate that parses ellmz content; it is assigned only in the constructor, so
        /// every revom call on this object shares it.
        /// </summary>
        hkgln innerParser;
        public mrisx(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, ellmz target)
        {
            // vyfjt can run here and again on each pass inside the loop. With yqmbm true and xydrr
            // true on three passes, for example, one revom call makes four vyfjt calls.
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class gvjiy : jrjgx<ejmwq>
    {
        /// <summary>
        /// A gvjiy is registered only when none is found under the name; a name already known to
        /// erhmn returns that instance unchanged.
        /// </summary>
        public static gvjiy scduv(string name)
        {
            gvjiy cube = erhmn.vagqq<gvjiy>(name);
            if (cube == null)
            {
                cube = new gvjiy(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        /// <summary>
        /// The constructor is public, so creating a gvjiy directly skips the erhmn lookup and
        /// registration that scduv performs.
        /// </summary>
        public gvjiy(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, ejmwq target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Both element and attribute positions are delegated, so the hkgln must cope with
                // the reader sitting on either kind when it is handed the ejmwq target.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class qksag : jrjgx<fbprr>
    {
        public static qksag cbgfw(string name)
        {
            // The lookup is typed by the generic argument, so vagqq<qksag> asks erhmn for a qksag
            // stored under this name.
            qksag cube = erhmn.vagqq<qksag>(name);
            if (cube == null)
            {
                cube = new qksag(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public qksag(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Drives the reader for an fbprr target: this method only filters node types and calls the
        /// base members, while the hkgln does the actual parsing.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, fbprr target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            // The loop has no count limit of its own; it ends only when htbyl returns false or
            // when a call inside it throws.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class uxgdi : jrjgx<qfvvc>
    {
        public static uxgdi lkvvx(string name)
        {
            // If erhmn already holds a uxgdi under this name, it comes back from here as is, and
            // neither the constructor nor gjhux is reached.
            uxgdi cube = erhmn.vagqq<uxgdi>(name);
            if (cube == null)
            {
                cube = new uxgdi(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public uxgdi(string name) : base(name)
        {
            // A new hkgln is built for every uxgdi, so two uxgdi objects never share one through
            // this constructor.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, qfvvc target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // Nothing here catches exceptions, so an exception thrown by innerParser.revom
                    // leaves this method and the loop at once, with the reader wherever the
                    // delegate left it.
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class kjotk : jrjgx<yrnlu>
    {
        public static kjotk iscgt(string name)
        {
            // Construction and registration both sit inside the null branch, so a found kjotk is
            // never passed to gjhux a second time.
            kjotk cube = erhmn.vagqq<kjotk>(name);
            if (cube == null)
            {
                cube = new kjotk(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public kjotk(string name) : base(name)
        {
            // The hkgln is obtained through the static nzfwi with a null argument rather than
            // through a constructor; the object it returns is stored and never replaced.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, yrnlu target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: a reader on a Comment node is skipped here, but xydrr is still tested
                // on that pass, so vyfjt may still run for a node that innerParser never saw.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class ptsng : jrjgx<veeqn>
    {
        public static ptsng bzevz(string name)
        {
            // A lookup that returns a ptsng under this name ends the method right away; otherwise
            // the newly built object is handed to erhmn before it is returned.
            ptsng cube = erhmn.vagqq<ptsng>(name);
            if (cube == null)
            {
                cube = new ptsng(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public ptsng(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Delegates veeqn parsing node by node, and its only decisions are whether to call vyfjt
        /// and which node types to forward.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, veeqn target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            // Because the test comes after the body, the first pass always uses whatever node the
            // reader was on when the loop began, or after the optional vyfjt call above.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class atrjw : jrjgx<fhpab>
    {
        public static atrjw fyrbr(string name)
        {
            // fyrbr never returns null, because a null lookup is replaced by a new atrjw before
            // the return statement.
            atrjw cube = erhmn.vagqq<atrjw>(name);
            if (cube == null)
            {
                cube = new atrjw(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public atrjw(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// The fhpab target is not read or changed here; it is only forwarded, and the same
        /// reference goes to the hkgln on every Element or Attribute pass.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, fhpab target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // xydrr takes no arguments and is checked once per pass, after the node-type test,
                // so on a pass where it is set vyfjt follows any delegate call.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class uwopx : jrjgx<sunyh>
    {
        public static uwopx fqvev(string name)
        {
            // Name-keyed get-or-create: erhmn is consulted before anything is built, and a new
            // uwopx is registered only when the lookup comes back null.
            uwopx cube = erhmn.vagqq<uwopx>(name);
            if (cube == null)
            {
                cube = new uwopx(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public uwopx(string name) : base(name)
        {
            // The hkgln created here serves every sunyh target this uwopx parses; it is shared
            // across calls rather than created per call.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, sunyh target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Attribute positions count as well as Element positions, so a reader that htbyl
                // leaves on an attribute is still handed to innerParser.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class petjh : jrjgx<npdld>
    {
        public static petjh ajgpt(string name)
        {
            // When vagqq returns an existing petjh, it is returned unchanged; only a null result
            // leads to a new object and a call to gjhux.
            petjh cube = erhmn.vagqq<petjh>(name);
            if (cube == null)
            {
                cube = new petjh(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public petjh(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, npdld target)
        {
            // yqmbm is consulted once, before the loop, and decides only whether the opening vyfjt
            // call happens; it does not affect which nodes the loop forwards.
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: with the reader on EndElement and htbyl returning false, the body runs
                // once, nothing is delegated, and only the xydrr check can lead to a call.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class awuqm : jrjgx<itnfm>
    {
        public static awuqm dnkrm(string name)
        {
            // The lookup is keyed on the name string alone, with awuqm as the type argument.
            awuqm cube = erhmn.vagqq<awuqm>(name);
            if (cube == null)
            {
                cube = new awuqm(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public awuqm(string name) : base(name)
        {
            // Assigning innerParser in the constructor means revom can use it without a null
            // check, as long as the object was created through this constructor.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, itnfm target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Any node type other than Element or Attribute is skipped, so the itnfm target
                // receives nothing from text or whitespace positions.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class jqnma : jrjgx<gttiq>
    {
        public static jqnma yuyah(string name)
        {
            // If gjhux were skipped, the object would still be returned but would not be the one
            // erhmn was given; the call sits right after construction for that reason.
            jqnma cube = erhmn.vagqq<jqnma>(name);
            if (cube == null)
            {
                cube = new jqnma(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public jqnma(string name) : base(name)
        {
            // The parser obtained here is the sole consumer of gttiq content for this instance and
            // lives as long as the jqnma does.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, gttiq target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // The same gttiq target is passed on every delegated pass, so results from
                    // several nodes accumulate in one object, however hkgln records them.
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class ezzba : jrjgx<xphod>
    {
        public static ezzba untpy(string name)
        {
            // untpy is the intended entry point: it returns the registered ezzba for the name, and
            // creates and registers one only when vagqq finds none.
            ezzba cube = erhmn.vagqq<ezzba>(name);
            if (cube == null)
            {
                cube = new ezzba(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public ezzba(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Runs a fixed sequence: an optional vyfjt call, then a filtered walk of nodes that lasts
        /// as long as htbyl returns true.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, xphod target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // The xydrr check lies outside the node-type test, so it runs on every pass,
                // whatever node the reader is on.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class vkbil : jrjgx<mhzyj>
    {
        public static vkbil vtdyk(string name)
        {
            // The found-or-new vkbil is returned through a single exit, so both paths end at the
            // same return.
            vkbil cube = erhmn.vagqq<vkbil>(name);
            if (cube == null)
            {
                cube = new vkbil(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public vkbil(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// The mhzyj target flows straight into innerParser; the loop's node filter is the only
        /// thing that limits which parts of the input reach it.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, mhzyj target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            // Termination rests on htbyl alone; a reader for which htbyl keeps returning true
            // keeps this loop running.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class kquax : jrjgx<mhbps>
    {
        public static kquax unbeh(string name)
        {
            // A kquax already known to erhmn is reused, and construction happens only on a null
            // lookup result, with gjhux called right after.
            kquax cube = erhmn.vagqq<kquax>(name);
            if (cube == null)
            {
                cube = new kquax(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public kquax(string name) : base(name)
        {
            // Passing null to nzfwi is fixed here; this constructor takes no parser argument, so
            // the delegate cannot be chosen from outside.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, mhbps target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: three passes over Element, Attribute and Text nodes send the first two
                // to innerParser and skip the third.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class gnfti : jrjgx<bnjcw>
    {
        public static gnfti vorbv(string name)
        {
            // gnfti objects are found or created by name; the newly created path differs from the
            // found path only by the constructor and gjhux calls.
            gnfti cube = erhmn.vagqq<gnfti>(name);
            if (cube == null)
            {
                cube = new gnfti(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public gnfti(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Forwards bnjcw targets to the hkgln; any state this call changes in innerParser remains
        /// for the next revom on this object.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, bnjcw target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // vyfjt can run several times within one revom call, once for each pass on which
                // xydrr is true.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class cyoxz : jrjgx<uifho>
    {
        public static cyoxz exdxa(string name)
        {
            // The generic lookup returns a cyoxz or null; a null result is the only case that
            // leads to a new cyoxz.
            cyoxz cube = erhmn.vagqq<cyoxz>(name);
            if (cube == null)
            {
                cube = new cyoxz(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public cyoxz(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// The uifho target is never replaced or read locally, so everything that happens to it
        /// comes from innerParser.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, uifho target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // The filter compares NodeType directly, so element and attribute nodes are
                // forwarded whatever their name or namespace.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class qdzsq : jrjgx<qgjvs>
    {
        public static qdzsq lqyik(string name)
        {
            // Registration goes through gjhux with the qdzsq instance only; the name reaches erhmn
            // through the object built from it.
            qdzsq cube = erhmn.vagqq<qdzsq>(name);
            if (cube == null)
            {
                cube = new qdzsq(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public qdzsq(string name) : base(name)
        {
            // Every qdzsq gets its own hkgln from the same nzfwi(null) call, and no other member
            // of this class reassigns it.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, qgjvs target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // At least one pass always happens, so an Element or Attribute at the reader's
                // position when the loop starts is always sent to innerParser.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class vnuqe : jrjgx<zspfc>
    {
        public static vnuqe ezbei(string name)
        {
            // A name already known to erhmn gives back that vnuqe without side effects; only an
            // unknown name triggers construction and registration.
            vnuqe cube = erhmn.vagqq<vnuqe>(name);
            if (cube == null)
            {
                cube = new vnuqe(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public vnuqe(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Processes zspfc targets by forwarding filtered reader positions; the work between
        /// positions is left to htbyl and vyfjt from the base.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, zspfc target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // Placing this check after the delegate call means vyfjt acts on the reader as
                // innerParser left it on that pass.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class dzesh : jrjgx<rmxul>
    {
        public static dzesh bmqss(string name)
        {
            // bmqss never returns null, because the null branch always assigns a new dzesh before
            // the method returns.
            dzesh cube = erhmn.vagqq<dzesh>(name);
            if (cube == null)
            {
                cube = new dzesh(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public dzesh(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// An exception from yqmbm, vyfjt, htbyl or the delegate leaves this method with the rmxul
        /// target possibly only partly filled.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, rmxul target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: if an Attribute is followed by Whitespace, the attribute is forwarded,
                // the whitespace is skipped, and the loop goes on only if htbyl returns true.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class odvxj : jrjgx<lchvr>
    {
        public static odvxj fvtlw(string name)
        {
            // One lookup, then at most one construction and one registration per call.
            odvxj cube = erhmn.vagqq<odvxj>(name);
            if (cube == null)
            {
                cube = new odvxj(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public odvxj(string name) : base(name)
        {
            // Holds the single hkgln for this odvxj; because it is stored in an instance field,
            // concurrent revom calls on the same object would share it.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, lchvr target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Only these two node types are forwarded, so the lchvr target sees nothing from
                // nodes of any other type.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class jihfd : jrjgx<fqksh>
    {
        public static jihfd kdpio(string name)
        {
            // erhmn.vagqq<jihfd> decides the path: a non-null result is returned directly, and a
            // null one leads to a new registered jihfd.
            jihfd cube = erhmn.vagqq<jihfd>(name);
            if (cube == null)
            {
                cube = new jihfd(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public jihfd(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Parses into the fqksh target by repeating filter, delegate and xydrr check until htbyl
        /// returns false.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, fqksh target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // This vyfjt call depends only on xydrr, not on whether innerParser was called on
                // this pass.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class iovfn : jrjgx<najse>
    {
        public static iovfn fsakn(string name)
        {
            // Lookup before creation means repeated calls with a name already held by erhmn do not
            // build further iovfn objects.
            iovfn cube = erhmn.vagqq<iovfn>(name);
            if (cube == null)
            {
                cube = new iovfn(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public iovfn(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// najse targets reach the hkgln unchanged; this override adds control flow around the
        /// reader and nothing else.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, najse target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            // The bottom-tested loop pairs one htbyl call with each pass, so n passes make n htbyl
            // calls, the last of which returns false.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class kzacg : jrjgx<gmhur>
    {
        public static kzacg rpedh(string name)
        {
            // The kzacg built on a failed lookup is registered before being returned, so both
            // branches return an object that erhmn has received.
            kzacg cube = erhmn.vagqq<kzacg>(name);
            if (cube == null)
            {
                cube = new kzacg(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public kzacg(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Handles gmhur targets through the shared hkgln, and its first step is the optional vyfjt
        /// call that yqmbm allows.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, gmhur target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: a reader on ProcessingInstruction is not forwarded; the pass goes
                // straight to the xydrr check and then to htbyl.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class tcght : jrjgx<fkxhs>
    {
        public static tcght byers(string name)
        {
            // Returns the tcght stored under the name, or registers and returns a new one when
            // vagqq returns null.
            tcght cube = erhmn.vagqq<tcght>(name);
            if (cube == null)
            {
                cube = new tcght(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public tcght(string name) : base(name)
        {
            // The delegate comes from nzfwi(null) and is fixed for the lifetime of this tcght.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, fkxhs target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Both conditions read the current NodeType, so the check follows any move that
                // htbyl or vyfjt made before this pass.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class syoco : jrjgx<vrvqn>
    {
        public static syoco pjlno(string name)
        {
            // No other path creates or registers a syoco in this method; the null check is the
            // only branch.
            syoco cube = erhmn.vagqq<syoco>(name);
            if (cube == null)
            {
                cube = new syoco(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public syoco(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Forwards filtered positions to the hkgln with the vrvqn target; this override itself
        /// never stops early, so only htbyl or an exception ends the walk.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, vrvqn target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // xydrr is checked once per pass, so a pass makes at most one vyfjt call, and the
                // opening call before the loop is separate.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class blewu : jrjgx<efgov>
    {
        public static blewu hzktq(string name)
        {
            // Lookup first, then build and register on null, so hzktq returns one object per call
            // and never null.
            blewu cube = erhmn.vagqq<blewu>(name);
            if (cube == null)
            {
                cube = new blewu(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public blewu(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// The efgov target is handed to innerParser as is on each Element or Attribute pass, and
        /// this method does nothing else with it.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, efgov target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: passes over Element, Element and EndElement make two delegate calls and
                // none for the closing tag.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class lnvkl : jrjgx<juiev>
    {
        public static lnvkl emrmn(string name)
        {
            // Finding an existing lnvkl skips the constructor, so no new hkgln is created on that
            // path.
            lnvkl cube = erhmn.vagqq<lnvkl>(name);
            if (cube == null)
            {
                cube = new lnvkl(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public lnvkl(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Walks the reader for a juiev target, with vyfjt called before the loop when yqmbm holds
        /// and inside the loop when xydrr holds.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, juiev target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // This check runs after the node test whether or not that test passed, so skipped
                // node types can still lead to a vyfjt call.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class xwulq : jrjgx<ndwgg>
    {
        public static xwulq ooknl(string name)
        {
            // The found-or-created xwulq is the value returned, and only the created one goes
            // through gjhux.
            xwulq cube = erhmn.vagqq<xwulq>(name);
            if (cube == null)
            {
                cube = new xwulq(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public xwulq(string name) : base(name)
        {
            // The stored hkgln is the only parser this xwulq calls, and it receives every ndwgg
            // target passed to revom.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, ndwgg target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // The filter forwards Element and Attribute nodes alone, so any other position
                // reaches only the xydrr check.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class qdrhl : jrjgx<nqqij>
    {
        public static qdrhl dghkq(string name)
        {
            // The lookup uses the qdrhl type argument and the caller's name, and construction
            // happens only when it yields null.
            qdrhl cube = erhmn.vagqq<qdrhl>(name);
            if (cube == null)
            {
                cube = new qdrhl(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public qdrhl(string name) : base(name)
        {
            innerParser = hkgln.nzfwi(null);
        }
        /// <summary>
        /// Parses nqqij targets through the single hkgln, and the loop ends only when htbyl returns
        /// false or a call throws.
        /// </summary>
        public override void revom(System.Xml.XmlReader reader, nqqij target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                // When xydrr is set on a pass, vyfjt runs before htbyl decides whether another
                // pass follows.
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
    class mqzqm : jrjgx<hlows>
    {
        public static mqzqm qfoxc(string name)
        {
            // Returns the registered mqzqm for this name or a newly registered one, and never
            // null.
            mqzqm cube = erhmn.vagqq<mqzqm>(name);
            if (cube == null)
            {
                cube = new mqzqm(name);
                erhmn.gjhux(cube);
            }
            return cube;
        }
        hkgln innerParser;
        public mqzqm(string name) : base(name)
        {
            // The one hkgln this mqzqm uses is created here and reused for every hlows target it
            // parses.
            innerParser = hkgln.nzfwi(null);
        }
        public override void revom(System.Xml.XmlReader reader, hlows target)
        {
            if (yqmbm(reader))
            {
                vyfjt(reader);
            }
            do {
                // Example: a single pass on an Attribute with htbyl then returning false makes
                // exactly one delegate call for the hlows target.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    innerParser.revom(reader, target);
                }
                if (xydrr)
                {
                    vyfjt(reader);
                }
            } while (htbyl(reader));
        }
    }
}
