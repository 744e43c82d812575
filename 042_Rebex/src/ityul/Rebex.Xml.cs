namespace ityul {
    /// <summary>
    /// ID changes.
    /// </summary>
    internal class xlubp : lmhnu<uujdd> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static xlubp avsby(string name) {
            // The parser is looked up by element name first, so every caller asking for the same
            // name shares one instance and its inner parser.
            xlubp parser = dvagk.xxeea<xlubp>(name);
            // A null result means no parser is registered under this name yet. Only then is a new
            // one built and registered.
            if (parser == null) {
                parser = new xlubp(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public xlubp(string name) : base(name) {
        	// The inner parser is built once per instance, so cached parsers reuse it on every
        	// call instead of creating one per document.
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, uujdd obj) {
            // This check runs once before the loop. When it succeeds, eqwcc moves the reader
            // before any node is handed on.
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // This is a do-while, so the current node is examined at least once even if gbmzm
            // would report nothing more to read.
            do {
                // Only element start and end tags reach the inner parser. Text, whitespace,
                // comments and other node kinds pass through without changing the target object.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    // The same target object is handed on for every element, so each element read
                    // adds to or overwrites values already set on it.
                    this.innerParser.zdobc(reader, obj);
                }
                // The flag is read after the inner parser has run, so the inner parser's handling
                // of the current node can decide whether the reader moves here.
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// Details about the folder that was deleted.
    /// </summary>
    internal class proys : lmhnu<cdjpj> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static proys wlsqa(string name) {
            // Lookup by element name comes first; the same name always yields the same cached
            // instance once it is registered.
            proys parser = dvagk.xxeea<proys>(name);
            // Construction and registration happen only when no cached parser exists for this
            // name.
            if (parser == null) {
                parser = new proys(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public proys(string name) : base(name) {
        	// The inner parser is created once here and kept for the instance's whole cached
        	// lifetime.
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, cdjpj obj) {
            // Runs once, before the loop, and may move the reader before the first node is
            // examined.
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            do {
                // Only Element and EndElement nodes are forwarded; every other node type is
                // skipped without touching the target.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                // Checked after each node, so it reflects state left by the inner parser call just
                // made.
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// GetStreamingEvents operation response.
    /// </summary>
    internal class dkhgz : lmhnu<amikm> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static dkhgz tdxgb(string name) {
            // Streaming-events responses reuse one parser per element name through this cache.
            dkhgz parser = dvagk.xxeea<dkhgz>(name);
            // A new parser is built and registered only on a cache miss.
            if (parser == null) {
                parser = new dkhgz(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public dkhgz(string name) : base(name) {
        	// Built once; every later call on this cached instance reuses the same inner parser.
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, amikm obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The body runs before the loop condition is first tested, so the starting node is
            // always considered.
            do {
                // End tags are forwarded as well as start tags, so the inner parser sees where
                // each element closes.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///     Each response to a streaming subscription request contains events that
    ///     describe changes that occurred in the folders that the user subscribed to.
    /// 
    ///      This is a Microsoft Exchange Server 2007 schema type.
    /// </summary>
    internal class ridtv : lmhnu<jnxdz> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static ridtv crfli(string name) {
            // Repeated requests for the same element name return the instance registered earlier.
            ridtv parser = dvagk.xxeea<ridtv>(name);
            if (parser == null) {
                parser = new ridtv(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public ridtv(string name) : base(name) {
        	// The inner parser is shared by all uses of this cached instance.
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, jnxdz obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Iteration stops only when gbmzm returns false. Ending the loop therefore depends
            // entirely on that method.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///             Contains single object from GetStreamingEvents response.
    ///         
    /// </summary>
    internal class wrgwx : lmhnu<suqew> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static wrgwx naggo(string name) {
            // A single parser serves every occurrence of this element name once it is cached.
            wrgwx parser = dvagk.xxeea<wrgwx>(name);
            if (parser == null) {
                parser = new wrgwx(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public wrgwx(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, suqew obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The first node is processed before gbmzm is ever called.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///     Details about the object that caused a change in the streaming subscription.
    ///         
    /// </summary>
    internal class eyrie : lmhnu<adhji> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static eyrie moior(string name) {
            // Cached by element name; a miss creates and registers a new instance.
            eyrie parser = dvagk.xxeea<eyrie>(name);
            if (parser == null) {
                parser = new eyrie(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public eyrie(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, adhji obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Nodes are handed on one at a time, each followed by an optional eqwcc step when
            // egxkt is set.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                 Details about the status of the streaming subscription.
    ///             
    /// </summary>
    internal class tgppf : lmhnu<bkces> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static tgppf epxxr(string name) {
            // Reuses a registered parser for this element name when one exists.
            tgppf parser = dvagk.xxeea<tgppf>(name);
            if (parser == null) {
                parser = new tgppf(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public tgppf(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, bkces obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Non-element nodes fall straight through to the egxkt check without reaching the
            // inner parser.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///                             Stores information about current progress of event fetching.
    ///                         
    /// </summary>
    internal class rartf : lmhnu<twbka> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static rartf vxnlr(string name) {
            // One instance per element name; later lookups return the registered one.
            rartf parser = dvagk.xxeea<rartf>(name);
            if (parser == null) {
                parser = new rartf(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public rartf(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, twbka obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // At least one pass is made, even for a node that the loop condition would otherwise
            // end on.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                                     Contains descripiton of a custom event.
    ///                                 
    /// </summary>
    internal class rbagd : lmhnu<htshg> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static rbagd momyj(string name) {
            // Cache miss leads to construction and registration; a hit returns the shared
            // instance.
            rbagd parser = dvagk.xxeea<rbagd>(name);
            if (parser == null) {
                parser = new rbagd(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public rbagd(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, htshg obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Start and end tags are forwarded to the same target object.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///         Type of CreateAttachmentRequestType with ContentId element.
    ///     
    /// </summary>
    internal class mbrsa : lmhnu<faafh> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static mbrsa uafka(string name) {
            // The cache is keyed by element name, so two different names give two separate
            // instances.
            mbrsa parser = dvagk.xxeea<mbrsa>(name);
            if (parser == null) {
                parser = new mbrsa(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public mbrsa(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, faafh obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The first node is processed unconditionally before gbmzm decides whether to
            // continue.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///             Contains the results type for the add delegate server function.
    ///         
    /// </summary>
    internal class ysszq : lmhnu<dpbfp> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static ysszq eazow(string name) {
            // Registered after construction, so later requests for this name skip building a new
            // parser.
            ysszq parser = dvagk.xxeea<ysszq>(name);
            if (parser == null) {
                parser = new ysszq(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public ysszq(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, dpbfp obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Each pass forwards at most one element or end tag before the reader may advance.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///      
    ///         Rappresenta la risposta per la RemoveDelegate.
    ///     
    /// </summary>
    internal class gastg : lmhnu<qgvyo> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static gastg xvoiz(string name) {
            // Cached per element name and reused across calls.
            gastg parser = dvagk.xxeea<gastg>(name);
            if (parser == null) {
                parser = new gastg(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public gastg(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, qgvyo obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Loop termination rests on gbmzm; the body itself never breaks out.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///      
    ///         Rappresenta la risposta per la UpdateDelegate.
    ///     
    /// </summary>
    internal class kixdm : lmhnu<jlojz> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static kixdm ivbob(string name) {
            // A null from the cache is the only case that creates a new parser.
            kixdm parser = dvagk.xxeea<kixdm>(name);
            if (parser == null) {
                parser = new kixdm(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public kixdm(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, jlojz obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Only Element and EndElement nodes alter the target; all other nodes are ignored
            // here.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///         Specifies the values to use when a disposition token is not specified for
    ///         the CreatePostReply operation.
    ///     
    /// </summary>
    internal class ssfgu : lmhnu<xwjps> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static ssfgu iyarq(string name) {
            // Returns the registered parser for this name, creating one only when none exists.
            ssfgu parser = dvagk.xxeea<ssfgu>(name);
            if (parser == null) {
                parser = new ssfgu(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public ssfgu(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, xwjps obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Runs at least once before the continuation test.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///         Represents the result of an item reply that is returned with a CreateItem
    ///         operation.
    ///     
    /// </summary>
    internal class adgby : lmhnu<mkvrh> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static adgby cmeav(string name) {
            // Parsers for the same element name are shared through the cache.
            adgby parser = dvagk.xxeea<adgby>(name);
            if (parser == null) {
                parser = new adgby(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public adgby(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, mkvrh obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Every element and end tag goes to the inner parser with the same target, so values
            // accumulate on one object.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///         The response message for the CreateItem operation.
    ///     
    /// </summary>
    internal class rakkd : lmhnu<jzzbu> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static rakkd spztn(string name) {
            // Lookup precedes construction; registration follows it on a miss.
            rakkd parser = dvagk.xxeea<rakkd>(name);
            if (parser == null) {
                parser = new rakkd(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public rakkd(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, jzzbu obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The loop body runs before the first continuation check.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// CounterValue.
    /// </summary>
    internal class qftxc : lmhnu<pgctc> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static qftxc qmvyu(string name) {
            // One cached parser per element name.
            qftxc parser = dvagk.xxeea<qftxc>(name);
            if (parser == null) {
                parser = new qftxc(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public qftxc(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, pgctc obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Only element boundaries are forwarded to the inner parser.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                             Represents the expression of a new e-mail message that does not break
    ///                             an existing conversation.
    ///                         
    /// </summary>
    internal class bsubj : lmhnu<qhrqv> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static bsubj jasdc(string name) {
            // The instance is created and registered only when the cache has none for this name.
            bsubj parser = dvagk.xxeea<bsubj>(name);
            if (parser == null) {
                parser = new bsubj(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public bsubj(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, qhrqv obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // gbmzm alone ends the loop.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///                         
    ///                         Represents the results for a CreateManagedFolder request.
    ///                     
    /// </summary>
    internal class cpcgb : lmhnu<cecle> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static cpcgb qfkyc(string name) {
            // Same-name requests share the registered instance.
            cpcgb parser = dvagk.xxeea<cpcgb>(name);
            if (parser == null) {
                parser = new cpcgb(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public cpcgb(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, cecle obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The first node is always processed before the loop condition is checked.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                             Represents a response to a CreateUserConfiguration operation.
    ///                         
    /// </summary>
    internal class gxwyg : lmhnu<owlrh> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static gxwyg zkfiq(string name) {
            // Cache hit returns the shared parser; a miss builds and registers one.
            gxwyg parser = dvagk.xxeea<gxwyg>(name);
            if (parser == null) {
                parser = new gxwyg(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public gxwyg(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, owlrh obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Element starts and ends go to the inner parser; other nodes are passed over.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                         Specifies the parameters to use to filter user configurations
    ///                         for a GetUserConfiguration operation.
    ///                     
    /// </summary>
    internal class sigmq : lmhnu<xzveb> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static sigmq yxppv(string name) {
            // Reused per element name once registered.
            sigmq parser = dvagk.xxeea<sigmq>(name);
            if (parser == null) {
                parser = new sigmq(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public sigmq(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, xzveb obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // At least one iteration happens regardless of the reader's position.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///             Represents the results for a GetUserConfiguration request.
    ///         
    /// </summary>
    internal class dpimk : lmhnu<rtsdo> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static dpimk gxpyw(string name) {
            // Cache lookup by element name precedes any construction.
            dpimk parser = dvagk.xxeea<dpimk>(name);
            if (parser == null) {
                parser = new dpimk(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public dpimk(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, rtsdo obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The same target object receives every forwarded element.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                             Represents the requested parameter types on the GetUserConfiguration request.
    ///                         
    /// </summary>
    internal class cdkuq : lmhnu<ljzku> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static cdkuq ovges(string name) {
            // A new parser is built only when none is cached under this name.
            cdkuq parser = dvagk.xxeea<cdkuq>(name);
            if (parser == null) {
                parser = new cdkuq(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public cdkuq(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, ljzku obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // gbmzm decides whether another node is read; the body never exits early.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                                     Represents the results for a DeleteUserConfiguration request.
    ///                                 
    /// </summary>
    internal class rdakf : lmhnu<ozvqw> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static rdakf qfnhc(string name) {
            // Registered instances are returned for repeated element names.
            rdakf parser = dvagk.xxeea<rdakf>(name);
            if (parser == null) {
                parser = new rdakf(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public rdakf(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, ozvqw obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The loop body runs before the first gbmzm test.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///                             Represents the results of a delivery report for the DeliveryReceiptRequested
    ///                             extended property.
    ///                         
    /// </summary>
    internal class cgjqs : lmhnu<swrgk> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static cgjqs mworw(string name) {
            // Shared per element name through the cache.
            cgjqs parser = dvagk.xxeea<cgjqs>(name);
            if (parser == null) {
                parser = new cgjqs(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public cgjqs(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, swrgk obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Only Element and EndElement nodes are handed on.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// Represents an DeliverReceiptRequested e-mail message.
    /// </summary>
    internal class hpbar : lmhnu<gusvb> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static hpbar bdxbe(string name) {
            // Creates and registers a parser only on a cache miss.
            hpbar parser = dvagk.xxeea<hpbar>(name);
            if (parser == null) {
                parser = new hpbar(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public hpbar(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, gusvb obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Iterates node by node until gbmzm returns false.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                             The response to an ExportItems operation.
    ///                         
    /// </summary>
    internal class oyxfi : lmhnu<fsapd> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static oyxfi cdmrc(string name) {
            // The same element name always maps to the registered instance after the first call.
            oyxfi parser = dvagk.xxeea<oyxfi>(name);
            if (parser == null) {
                parser = new oyxfi(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public oyxfi(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, fsapd obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The first node is processed unconditionally.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///  
    ///                             Returns the exported data and any additional contextual information that is
    ///                             required to parse and process exported data.
    ///                         
    /// </summary>
    internal class bbdhl : lmhnu<nklxy> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static bbdhl ckjhe(string name) {
            // Lookup by name; construction and registration happen only when nothing is cached.
            bbdhl parser = dvagk.xxeea<bbdhl>(name);
            if (parser == null) {
                parser = new bbdhl(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public bbdhl(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, nklxy obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Start and end tags reach the inner parser; other node types do not.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///                     The response for a GetStreaming Events operation request.
    ///                 
    /// </summary>
    internal class cafna : lmhnu<ormts> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static cafna iqktc(string name) {
            // Shared instance per element name.
            cafna parser = dvagk.xxeea<cafna>(name);
            if (parser == null) {
                parser = new cafna(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public cafna(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, ormts obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // The body runs at least once before the continuation check.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    ///                     
    ///                     Represents the response to an GetStreamingEvents operation.
    ///                 
    /// </summary>
    internal class fzcni : lmhnu<wsqqe> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static fzcni vzpjl(string name) {
            // Cache miss creates and registers; a hit returns the existing parser.
            fzcni parser = dvagk.xxeea<fzcni>(name);
            if (parser == null) {
                parser = new fzcni(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public fzcni(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, wsqqe obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Loop ends only through gbmzm.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// Type that controls which properties are returned by various operations.
    /// </summary>
    internal class jufdz : lmhnu<qelxw> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static jufdz zfgqu(string name) {
            // One parser per element name, reused across calls.
            jufdz parser = dvagk.xxeea<jufdz>(name);
            if (parser == null) {
                parser = new jufdz(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public jufdz(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, qelxw obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Forwards element boundaries to a single target object on each pass.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///         Represents the results for a GetClientAccessToken request.
    ///     
    /// </summary>
    internal class spetu : lmhnu<ajivl> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static spetu vwiht(string name) {
            // The registered instance is returned when present; otherwise a new one is built and
            // registered.
            spetu parser = dvagk.xxeea<spetu>(name);
            if (parser == null) {
                parser = new spetu(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public spetu(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, ajivl obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // At least one node is processed before gbmzm is consulted.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
namespace ityul {
    /// <summary>
    /// 
    ///         Represents a response to getting server information.
    ///     
    /// </summary>
    internal class ubwgt : lmhnu<iasxh> {

        /// <summary>
        /// Gets new or cached instance of parser.
        /// </summary>
        /// <param name="name">Element name</param>
        /// <returns>Instance of new or cached parser.</returns>
        public static ubwgt fgonf(string name) {
            // Parsers for this element name are looked up first and created only on a miss.
            ubwgt parser = dvagk.xxeea<ubwgt>(name);
            if (parser == null) {
                parser = new ubwgt(name);
                dvagk.oniwp(parser);
            }

            return parser;
        }

        /// <summary>
        /// Creates new parser.
        /// </summary>
        /// <param name="name">Element name</param>
        public ubwgt(string name) : base(name) {
        	innerParser = mlwlq.rjivf(null);
        }

        /// <summary>
        /// Parses data from XmlReader and sets properties of given object.
        /// </summary>
        /// <param name="reader">XmlReader containing data.</param>
        /// <param name="obj">Target object.</param>
        public override void zdobc(System.Xml.XmlReader reader, iasxh obj) {
            if (sxfzc(reader)) {
            	eqwcc(reader);
            }
            // Only Element and EndElement nodes change the target; the loop continues while gbmzm
            // returns true.
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.EndElement) {
                    string name = reader.LocalName;
                    this.innerParser.zdobc(reader, obj);
                }
                if (this.egxkt) {
                    this.eqwcc(reader);
                }
              } while (this.gbmzm(reader));
            }

        private mlwlq innerParser;
    }
}
