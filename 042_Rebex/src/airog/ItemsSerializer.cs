/*
 * Writes response objects to an XmlWriter. One ResponseSerializer writes the raork part of a
 * vhcxk, and thirty-six wrappers, each a kwiif over its own response type, pass their object to
 * it. Each class gets its instances through a static GetSerializer. It asks lpqkh.knoxw for an
 * existing one under the key namespace + '/' + element name, and otherwise builds one and hands it
 * to lpqkh.vxkpx. Each wrapper's constructor fetches its inner ResponseSerializer with a null
 * element name. Its vsepm may open an element, then calls the inner vsepm with the same writer and
 * object, then closes that element, so every level tests gvtwe the same way before and after its
 * body.
 */
using System.Xml;

using airog;

using nester;

namespace airog {
    #region class ResponseSerializer
    /// <summary>
    /// Writes the raork part of a vhcxk, optionally inside an element of its own. Every other class
    /// here reaches it through a field set in its constructor. Nothing else carried by a vhcxk is
    /// written by this class; the output is only the optional wrapping element plus whatever vbkkk
    /// writes for raork.
    /// </summary>
    internal class ResponseSerializer : kwiif<vhcxk> {

        /// <summary>
        /// Holds the vbkkk used by the most recent vsepm call whose raork was non-null. It is
        /// reassigned on each such call rather than set once, so between calls it only reflects the
        /// last write.
        /// </summary>
        private vbkkk messagesSerializer;

        #region public static ResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Returns the instance lpqkh.knoxw finds under the key xmlNamespace + '/' + elementName,
        /// or builds a new one and passes it to lpqkh.vxkpx before returning it. For example,
        /// elementName "FindItemResponse" in namespace "m" gives the key "m/FindItemResponse". For
        /// the null element name the wrappers pass, string concatenation treats null as empty, so
        /// namespace "m" gives "m/" and a null namespace as well gives "/".
        /// </summary>
        public static ResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            ResponseSerializer ret = lpqkh.knoxw<ResponseSerializer>(xmlNamespace + '/' + elementName);
            // A null result from knoxw is the only sign of a miss. Whether the instance registered
            // below is found by later calls with the same key depends on lpqkh. On a miss the new
            // instance is returned in any case, so this method never returns null.
            if (ret == null) {
                ret = new ResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Passes both arguments to the kwiif base unchanged and sets no field of its own.
        /// messagesSerializer stays null until the first vsepm call that finds a non-null raork.
        /// </summary>
        public ResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

        #region public override void Serialize(XmlWriter writer, vhcxk obj)
        /// <summary>
        /// Writes an optional wrapping element and, inside it, the raork value through a vbkkk. obj
        /// must not be null: obj.raork is read unconditionally, and reading it from a null obj
        /// throws NullReferenceException.
        /// </summary>
        public override void vsepm(XmlWriter writer, vhcxk obj) {
            // gvtwe is the local name and thmxp the namespace URI in the three-argument
            // XmlWriter.WriteStartElement, and the prefix is qugzu.lklko(thmxp). When gvtwe is
            // null nothing is opened, and the content goes straight into whatever element the
            // caller has open.
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            // When raork is null no messages content is written. With gvtwe set the output is one
            // empty element; with gvtwe null the call writes nothing at all.
            if (obj.raork != null) {
                // The element name and namespace passed to vbkkk.mujkl are fixed literals,
                // independent of this serializer's own thmxp. Changing the wrapper's namespace
                // therefore does not change what is requested here.
                this.messagesSerializer = vbkkk.mujkl("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // The same writer is reused, so when gvtwe is set the messages output lands inside
                // the element opened above.
                this.messagesSerializer.vsepm(writer, obj.raork);
            }

            // The same gvtwe test guards both ends, so a start tag written above is closed here.
            // If the vbkkk call throws, this line is not reached and the exception propagates with
            // the element still open.
            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class FindItemResponseSerializer
    /// <summary>
    /// Writes an lbzgz by optionally opening its own element and handing the object to a
    /// ResponseSerializer. The only content produced is what that serializer writes from raork.
    /// </summary>
    internal class FindItemResponseSerializer : kwiif<lbzgz> {

        /// <summary>
        /// Set once in the constructor and never reassigned. It is the instance lpqkh gives for the
        /// key formed from this class's namespace and a null element name.
        /// </summary>
        private ResponseSerializer responseSerializer;

        #region public static FindItemResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Uses the same lookup-or-create steps as ResponseSerializer.GetSerializer, but for this
        /// type. For example, "FindItemResponse" in namespace "m" gives the key
        /// "m/FindItemResponse", while the inner serializer this class uses is requested under
        /// "m/".
        /// </summary>
        public static FindItemResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            FindItemResponseSerializer ret = lpqkh.knoxw<FindItemResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new FindItemResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The inner serializer is requested with the same xmlNamespace but no element name. Both
        /// levels share a namespace, and only the outer one is given a name here.
        /// </summary>
        public FindItemResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, FindItemResponse obj)
        /// <summary>
        /// lbzgz is passed where ResponseSerializer.vsepm expects a vhcxk, so it must be implicitly
        /// convertible to vhcxk for this to compile. No explicit cast appears.
        /// </summary>
        public override void vsepm(XmlWriter writer, lbzgz obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            // A null obj is not checked here. It reaches ResponseSerializer.vsepm, which throws
            // when it reads raork.
            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class FindConversationResponseSerializer
    /// <summary>
    /// Serializes a utamr in three steps: a start tag when gvtwe is set, then the
    /// ResponseSerializer output, then the matching end tag.
    /// </summary>
    internal class FindConversationResponseSerializer : kwiif<utamr> {

        private ResponseSerializer responseSerializer;

        #region public static FindConversationResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static FindConversationResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            FindConversationResponseSerializer ret = lpqkh.knoxw<FindConversationResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new FindConversationResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The base constructor runs first, then GetSerializer(null, xmlNamespace). When reached
        /// through this class's GetSerializer, that lookup and any registration it triggers finish
        /// before the new wrapper itself is passed to lpqkh.vxkpx.
        /// </summary>
        public FindConversationResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, FindConversationResponse obj)
        /// <summary>
        /// Both the start tag here and the end tag after the inner call are gated on gvtwe. The
        /// inner serializer keeps its own pair balanced the same way, so when no exception occurs
        /// the writer ends at the depth it started at.
        /// </summary>
        public override void vsepm(XmlWriter writer, utamr obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class FindResponseSerializer
    /// <summary>
    /// Handles ayqkb by passing it on; apart from its type argument and its key it has the same
    /// members and flow as the other wrappers in this file.
    /// </summary>
    internal class FindResponseSerializer : kwiif<ayqkb> {

        private ResponseSerializer responseSerializer;

        #region public static FindResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// With a null xmlNamespace the key is "/" + elementName, for example "/FindResponse", and
        /// the namespace passed to the base and to the inner lookup is null too.
        /// </summary>
        public static FindResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            FindResponseSerializer ret = lpqkh.knoxw<FindResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new FindResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public FindResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, FindResponse obj)
        /// <summary>
        /// When gvtwe is null no element of this class's own is written. The output is then only
        /// what ResponseSerializer produces for obj.
        /// </summary>
        public override void vsepm(XmlWriter writer, ayqkb obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            // The writer is not flushed or closed here; the caller keeps it and decides when the
            // output is complete.
            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetItemResponseSerializer
    /// <summary>
    /// Serializes a drdlu by passing it on. Its only state of its own is one reference to a
    /// ResponseSerializer, fixed at construction.
    /// </summary>
    internal class GetItemResponseSerializer : kwiif<drdlu> {

        private ResponseSerializer responseSerializer;

        #region public static GetItemResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static GetItemResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetItemResponseSerializer ret = lpqkh.knoxw<GetItemResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetItemResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The inner lookup uses only xmlNamespace. Two GetItemResponseSerializer instances built
        /// for different element names in one namespace therefore both ask lpqkh for the key "ns/".
        /// </summary>
        public GetItemResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetItem obj)
        /// <summary>
        /// The prefix of the wrapping element comes from qugzu.lklko applied to thmxp. The prefix
        /// follows the namespace and is not stored in this class.
        /// </summary>
        public override void vsepm(XmlWriter writer, drdlu obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            // drdlu is implicitly converted to vhcxk for this call. The inner serializer sees only
            // what vhcxk exposes, in particular raork.
            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetConversationItemsResponseSerializer
    /// <summary>
    /// Writes a dfqed through a ResponseSerializer, optionally wrapped in an element named by gvtwe
    /// in namespace thmxp.
    /// </summary>
    internal class GetConversationItemsResponseSerializer : kwiif<dfqed> {

        private ResponseSerializer responseSerializer;

        #region public static GetConversationItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// A lookup hit returns the existing instance without running the constructor. The inner
        /// ResponseSerializer is therefore fetched only when a new
        /// GetConversationItemsResponseSerializer is built.
        /// </summary>
        public static GetConversationItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetConversationItemsResponseSerializer ret = lpqkh.knoxw<GetConversationItemsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetConversationItemsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetConversationItemsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetConversationItems obj)
        /// <summary>
        /// If the inner call throws, the end tag below is skipped. The exception leaves this method
        /// with the element opened above still open on the writer.
        /// </summary>
        public override void vsepm(XmlWriter writer, dfqed obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetItemAttachmentResponseSerializer
    /// <summary>
    /// Serializes a uqzmz. The type argument to kwiif fixes the object type its vsepm override
    /// accepts.
    /// </summary>
    internal class GetItemAttachmentResponseSerializer : kwiif<uqzmz> {

        private ResponseSerializer responseSerializer;

        #region public static GetItemAttachmentResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// For example, "GetItemAttachmentResponse" in namespace "m" gives the key
        /// "m/GetItemAttachmentResponse". A null elementName in the same namespace would instead
        /// give "m/".
        /// </summary>
        public static GetItemAttachmentResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetItemAttachmentResponseSerializer ret = lpqkh.knoxw<GetItemAttachmentResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetItemAttachmentResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The element name this constructor receives goes only to the base, never to the inner
        /// serializer.
        /// </summary>
        public GetItemAttachmentResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetItemAttachment obj)
        /// <summary>
        /// The order of writes is fixed: optional start tag, the passed-on content, optional end
        /// tag. Nothing is written from uqzmz except through the inner call.
        /// </summary>
        public override void vsepm(XmlWriter writer, uqzmz obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class SyncFolderItemsResponseSerializer
    /// <summary>
    /// Writes a gjuvn by passing it to a ResponseSerializer, inside an optional element.
    /// </summary>
    internal class SyncFolderItemsResponseSerializer : kwiif<gjuvn> {

        /// <summary>
        /// Private and assigned only in the constructor, so every vsepm call on an instance uses
        /// the same inner serializer.
        /// </summary>
        private ResponseSerializer responseSerializer;

        #region public static SyncFolderItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static SyncFolderItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            SyncFolderItemsResponseSerializer ret = lpqkh.knoxw<SyncFolderItemsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new SyncFolderItemsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The kwiif base is built first, then the inner lookup runs. If that lookup throws, the
        /// constructor throws, and GetSerializer neither returns nor registers an instance.
        /// </summary>
        public SyncFolderItemsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, SyncFolderItems obj)
        /// <summary>
        /// Element name, namespace and prefix all come from fields. The same instance therefore
        /// writes the same wrapper for each gjuvn, as long as those fields stay unchanged.
        /// </summary>
        public override void vsepm(XmlWriter writer, gjuvn obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetEventsResponseSerializer
    /// <summary>
    /// Serializes a gimsp. Beyond an optional element around the ResponseSerializer output, it
    /// writes nothing of its own.
    /// </summary>
    internal class GetEventsResponseSerializer : kwiif<gimsp> {

        private ResponseSerializer responseSerializer;

        #region public static GetEventsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// The key joins namespace, '/' and element name in that order. "m" and "GetEventsResponse"
        /// give "m/GetEventsResponse"; with the arguments swapped the key would be
        /// "GetEventsResponse/m".
        /// </summary>
        public static GetEventsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetEventsResponseSerializer ret = lpqkh.knoxw<GetEventsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetEventsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetEventsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetEvents obj)
        /// <summary>
        /// For example, with gvtwe "GetEventsResponse", thmxp "m" and a gimsp whose raork is null,
        /// the output is one element in namespace "m". Inside it is whatever the inner serializer
        /// writes, which for a null raork is at most its own empty element.
        /// </summary>
        public override void vsepm(XmlWriter writer, gimsp obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetServiceConfigurationResponseSerializer
    /// <summary>
    /// Writes an fqfod through a ResponseSerializer. It keeps no state from one call to the next.
    /// </summary>
    internal class GetServiceConfigurationResponseSerializer : kwiif<fqfod> {

        private ResponseSerializer responseSerializer;

        #region public static GetServiceConfigurationResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// On a miss the new instance is returned whatever vxkpx does with it, so the caller gets a
        /// usable serializer either way.
        /// </summary>
        public static GetServiceConfigurationResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetServiceConfigurationResponseSerializer ret = lpqkh.knoxw<GetServiceConfigurationResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetServiceConfigurationResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// xmlNamespace is used twice: once given to the base for this element, and once for the
        /// inner lookup. The inner ResponseSerializer is therefore keyed by the same namespace.
        /// </summary>
        public GetServiceConfigurationResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetServiceConfiguration obj)
        /// <summary>
        /// fqfod must be implicitly convertible to vhcxk for the call to the inner serializer to
        /// compile.
        /// </summary>
        public override void vsepm(XmlWriter writer, fqfod obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetPersonaResponseSerializer
    /// <summary>
    /// Serializes a giand by passing it on. Instances are built and fetched through GetSerializer.
    /// </summary>
    internal class GetPersonaResponseSerializer : kwiif<giand> {

        private ResponseSerializer responseSerializer;

        #region public static GetPersonaResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static GetPersonaResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetPersonaResponseSerializer ret = lpqkh.knoxw<GetPersonaResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetPersonaResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The null element name leaves nothing after the slash in the inner key: namespace "t"
        /// gives "t/".
        /// </summary>
        public GetPersonaResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetPersona obj)
        /// <summary>
        /// Nesting depth is one level for this element when gvtwe is set, plus whatever levels the
        /// inner ResponseSerializer and its vbkkk add.
        /// </summary>
        public override void vsepm(XmlWriter writer, giand obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetDelegateResponseSerializer
    /// <summary>
    /// Writes an lgobd: an optional element, then the ResponseSerializer content.
    /// </summary>
    internal class GetDelegateResponseSerializer : kwiif<lgobd> {

        private ResponseSerializer responseSerializer;

        #region public static GetDelegateResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static GetDelegateResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetDelegateResponseSerializer ret = lpqkh.knoxw<GetDelegateResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetDelegateResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// This runs inside GetSerializer, before vxkpx. If knoxw had no ResponseSerializer for
        /// this namespace, one is created and passed to vxkpx first.
        /// </summary>
        public GetDelegateResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetDelegateResponse obj)
        /// <summary>
        /// The start tag is written before any content is produced. An exception in the inner call
        /// after this point leaves partial output on the writer.
        /// </summary>
        public override void vsepm(XmlWriter writer, lgobd obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetUserPhotoResponseSerializer
    /// <summary>
    /// Serializes a zikrh. All of the body output comes from the inner ResponseSerializer.
    /// </summary>
    internal class GetUserPhotoResponseSerializer : kwiif<zikrh> {

        private ResponseSerializer responseSerializer;

        #region public static GetUserPhotoResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// "GetUserPhotoResponse" in namespace "m" gives the key "m/GetUserPhotoResponse". An empty
        /// elementName gives "m/", the same key as a null one.
        /// </summary>
        public static GetUserPhotoResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetUserPhotoResponseSerializer ret = lpqkh.knoxw<GetUserPhotoResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetUserPhotoResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetUserPhotoResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetUserPhoto obj)
        /// <summary>
        /// When this class has no gvtwe, a zikrh is written exactly as a direct call to
        /// ResponseSerializer would write it.
        /// </summary>
        public override void vsepm(XmlWriter writer, zikrh obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class FindMailboxStatisticsByKeywordsResponseSerializer
    /// <summary>
    /// Writes a yfefa by passing it on, wrapping the result in an element when gvtwe is set.
    /// </summary>
    internal class FindMailboxStatisticsByKeywordsResponseSerializer : kwiif<yfefa> {

        private ResponseSerializer responseSerializer;

        #region public static FindMailboxStatisticsByKeywordsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static FindMailboxStatisticsByKeywordsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            FindMailboxStatisticsByKeywordsResponseSerializer ret = lpqkh.knoxw<FindMailboxStatisticsByKeywordsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new FindMailboxStatisticsByKeywordsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The inner serializer is held by reference. If lpqkh gives an instance shared with other
        /// wrappers, they all use that one object, including its messagesSerializer field.
        /// </summary>
        public FindMailboxStatisticsByKeywordsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, FindMailboxStatisticsByKeywords obj)
        /// <summary>
        /// The prefix lookup through qugzu.lklko happens on each call, just before the start tag,
        /// and only when gvtwe is set.
        /// </summary>
        public override void vsepm(XmlWriter writer, yfefa obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetPasswordExpirationDateResponseSerializer
    /// <summary>
    /// Serializes an ehztj through a ResponseSerializer held in its field.
    /// </summary>
    internal class GetPasswordExpirationDateResponseSerializer : kwiif<ehztj> {

        private ResponseSerializer responseSerializer;

        #region public static GetPasswordExpirationDateResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Each call builds the key string anew before the lookup; no key is stored on the class.
        /// </summary>
        public static GetPasswordExpirationDateResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetPasswordExpirationDateResponseSerializer ret = lpqkh.knoxw<GetPasswordExpirationDateResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetPasswordExpirationDateResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetPasswordExpirationDateResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetPasswordExpirationDateResponse obj)
        /// <summary>
        /// ehztj reaches the inner serializer as a vhcxk, so raork is the only part of it that gets
        /// written.
        /// </summary>
        public override void vsepm(XmlWriter writer, ehztj obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class FindPeopleResponseSerializer
    /// <summary>
    /// Writes a pexjd by passing it on, with an optional wrapping element.
    /// </summary>
    internal class FindPeopleResponseSerializer : kwiif<pexjd> {

        private ResponseSerializer responseSerializer;

        #region public static FindPeopleResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static FindPeopleResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            FindPeopleResponseSerializer ret = lpqkh.knoxw<FindPeopleResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new FindPeopleResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// This wrapper's name and namespace go to the kwiif base; only the namespace goes further,
        /// to the inner lookup.
        /// </summary>
        public FindPeopleResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, FindPeopleResponse obj)
        /// <summary>
        /// For example, gvtwe "FindPeopleResponse" in namespace "m" with a non-null raork gives, in
        /// order, a start tag, the messages output from vbkkk, and the matching end tag.
        /// </summary>
        public override void vsepm(XmlWriter writer, pexjd obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class ExpandDLResponseSerializer
    /// <summary>
    /// Serializes a dcxto. Its behaviour is only to pass the object on and write an optional
    /// element around it.
    /// </summary>
    internal class ExpandDLResponseSerializer : kwiif<dcxto> {

        private ResponseSerializer responseSerializer;

        #region public static ExpandDLResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// If knoxw returns an instance, it is used as it is; this call's arguments serve only to
        /// form the key.
        /// </summary>
        public static ExpandDLResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            ExpandDLResponseSerializer ret = lpqkh.knoxw<ExpandDLResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new ExpandDLResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public ExpandDLResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, ExpandDL obj)
        /// <summary>
        /// A null obj is passed on unchecked, and the inner serializer throws when it reads raork.
        /// </summary>
        public override void vsepm(XmlWriter writer, dcxto obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class SearchMailboxesResponseSerializer
    /// <summary>
    /// Writes a zwevt through a ResponseSerializer, within an optional element.
    /// </summary>
    internal class SearchMailboxesResponseSerializer : kwiif<zwevt> {

        private ResponseSerializer responseSerializer;

        #region public static SearchMailboxesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static SearchMailboxesResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            SearchMailboxesResponseSerializer ret = lpqkh.knoxw<SearchMailboxesResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new SearchMailboxesResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The inner lookup happens during construction, not on each call, so vsepm never queries
        /// lpqkh.
        /// </summary>
        public SearchMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, SearchMailboxes obj)
        /// <summary>
        /// With gvtwe null, no qugzu lookup is made, and the writer sees only the inner
        /// serializer's calls.
        /// </summary>
        public override void vsepm(XmlWriter writer, zwevt obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetSearchableMailboxesResponseSerializer
    /// <summary>
    /// Serializes an hwjiq, passing all content to the inner serializer.
    /// </summary>
    internal class GetSearchableMailboxesResponseSerializer : kwiif<hwjiq> {

        private ResponseSerializer responseSerializer;

        #region public static GetSearchableMailboxesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// "m" and "GetSearchableMailboxesResponse" give "m/GetSearchableMailboxesResponse". A '/'
        /// inside either argument is not escaped, so "a/b" with "c" and "a" with "b/c" both give
        /// the key "a/b/c".
        /// </summary>
        public static GetSearchableMailboxesResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetSearchableMailboxesResponseSerializer ret = lpqkh.knoxw<GetSearchableMailboxesResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetSearchableMailboxesResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetSearchableMailboxesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetSearchableMailboxes obj)
        /// <summary>
        /// hwjiq is passed on as vhcxk. The same writer continues at its current depth, or inside
        /// this class's element when gvtwe is set.
        /// </summary>
        public override void vsepm(XmlWriter writer, hwjiq obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class MailboxSearchResponseSerializer
    /// <summary>
    /// Writes a vwuzp by passing it to the inner ResponseSerializer.
    /// </summary>
    internal class MailboxSearchResponseSerializer : kwiif<vwuzp> {

        private ResponseSerializer responseSerializer;

        #region public static MailboxSearchResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static MailboxSearchResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            MailboxSearchResponseSerializer ret = lpqkh.knoxw<MailboxSearchResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new MailboxSearchResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// This class sets its only field in the constructor, so a constructed instance can be
        /// passed to vsepm right away.
        /// </summary>
        public MailboxSearchResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, vwuzp obj)
        /// <summary>
        /// Both gvtwe tests read the field when the call runs. Start and end tags match as long as
        /// gvtwe does not change in between.
        /// </summary>
        public override void vsepm(XmlWriter writer, vwuzp obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetInboxRulesResponseSerializer
    /// <summary>
    /// Serializes a kjbxs, with an optional wrapping element.
    /// </summary>
    internal class GetInboxRulesResponseSerializer : kwiif<kjbxs> {

        private ResponseSerializer responseSerializer;

        #region public static GetInboxRulesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// On a hit the constructor is skipped, so no second ResponseSerializer lookup happens for
        /// this key.
        /// </summary>
        public static GetInboxRulesResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetInboxRulesResponseSerializer ret = lpqkh.knoxw<GetInboxRulesResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetInboxRulesResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetInboxRulesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetInboxRules obj)
        /// <summary>
        /// Opening after the inner call, or closing before it, would place the messages output
        /// outside this element.
        /// </summary>
        public override void vsepm(XmlWriter writer, kjbxs obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class UpdateInboxRulesResponseSerializer
    /// <summary>
    /// Writes a bjazp through the inner ResponseSerializer.
    /// </summary>
    internal class UpdateInboxRulesResponseSerializer : kwiif<bjazp> {

        private ResponseSerializer responseSerializer;

        #region public static UpdateInboxRulesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static UpdateInboxRulesResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            UpdateInboxRulesResponseSerializer ret = lpqkh.knoxw<UpdateInboxRulesResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new UpdateInboxRulesResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Passing null rather than elementName keeps the inner key the same for every wrapper in a
        /// namespace: "m/", whatever this wrapper is called.
        /// </summary>
        public UpdateInboxRulesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, UpdateInboxRules obj)
        /// <summary>
        /// bjazp is implicitly converted to vhcxk for the inner call, which reads only its raork.
        /// </summary>
        public override void vsepm(XmlWriter writer, bjazp obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class MailboxQueryResponseSerializer
    /// <summary>
    /// Serializes a uuvye by passing it to a ResponseSerializer.
    /// </summary>
    internal class MailboxQueryResponseSerializer : kwiif<uuvye> {

        private ResponseSerializer responseSerializer;

        #region public static MailboxQueryResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// "m" and "MailboxQueryResponse" give the key "m/MailboxQueryResponse". The lookup is
        /// typed as knoxw&lt;MailboxQueryResponseSerializer&gt;.
        /// </summary>
        public static MailboxQueryResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            MailboxQueryResponseSerializer ret = lpqkh.knoxw<MailboxQueryResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new MailboxQueryResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public MailboxQueryResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, uuvye obj)
        /// <summary>
        /// No attributes are written. The element carries only the name, namespace and prefix given
        /// to WriteStartElement, and all of its content comes from the inner call.
        /// </summary>
        public override void vsepm(XmlWriter writer, uuvye obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetMailTipsResponseSerializer
    /// <summary>
    /// Writes a trcti by passing it on, inside an optional element.
    /// </summary>
    internal class GetMailTipsResponseSerializer : kwiif<trcti> {

        private ResponseSerializer responseSerializer;

        #region public static GetMailTipsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static GetMailTipsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetMailTipsResponseSerializer ret = lpqkh.knoxw<GetMailTipsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetMailTipsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// If the ResponseSerializer lookup throws, construction fails and GetSerializer does not
        /// reach vxkpx for this instance.
        /// </summary>
        public GetMailTipsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetMailTips obj)
        /// <summary>
        /// A trcti with a null raork, serialized with gvtwe set, produces only empty elements.
        /// These are this one and, when the inner serializer has a gvtwe, its own.
        /// </summary>
        public override void vsepm(XmlWriter writer, trcti obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class ResolveNamesResponseSerializer
    /// <summary>
    /// Serializes a pmhlp. Its output is the ResponseSerializer's, optionally wrapped.
    /// </summary>
    internal class ResolveNamesResponseSerializer : kwiif<pmhlp> {

        private ResponseSerializer responseSerializer;

        #region public static ResolveNamesResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Repeated calls with the same arguments return whatever knoxw finds, so building an
        /// instance costs anything only on a miss.
        /// </summary>
        public static ResolveNamesResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            ResolveNamesResponseSerializer ret = lpqkh.knoxw<ResolveNamesResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new ResolveNamesResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public ResolveNamesResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, ResolveNames obj)
        /// <summary>
        /// pmhlp is passed on as vhcxk; nothing specific to pmhlp is written here.
        /// </summary>
        public override void vsepm(XmlWriter writer, pmhlp obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class FindMessageTrackingReportResponseSerializer
    /// <summary>
    /// Writes a yxjlc through the inner ResponseSerializer.
    /// </summary>
    internal class FindMessageTrackingReportResponseSerializer : kwiif<yxjlc> {

        private ResponseSerializer responseSerializer;

        #region public static FindMessageTrackingReportResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static FindMessageTrackingReportResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            FindMessageTrackingReportResponseSerializer ret = lpqkh.knoxw<FindMessageTrackingReportResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new FindMessageTrackingReportResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The inner lookup uses the namespace as given, including null, which makes the key "/".
        /// </summary>
        public FindMessageTrackingReportResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, FindMessageTrackingReport obj)
        /// <summary>
        /// The start tag uses the three-argument WriteStartElement overload, so the element is
        /// written with an explicit prefix and namespace URI.
        /// </summary>
        public override void vsepm(XmlWriter writer, yxjlc obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetMessageTrackingReportResponseSerializer
    /// <summary>
    /// Serializes a cucwf, with its content produced by the inner serializer.
    /// </summary>
    internal class GetMessageTrackingReportResponseSerializer : kwiif<cucwf> {

        private ResponseSerializer responseSerializer;

        #region public static GetMessageTrackingReportResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// "m" and "GetMessageTrackingReportResponse" give the key
        /// "m/GetMessageTrackingReportResponse". It differs from
        /// FindMessageTrackingReportResponseSerializer's key only through the element name passed
        /// in.
        /// </summary>
        public static GetMessageTrackingReportResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetMessageTrackingReportResponseSerializer ret = lpqkh.knoxw<GetMessageTrackingReportResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetMessageTrackingReportResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetMessageTrackingReportResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetMessageTrackingReport obj)
        /// <summary>
        /// A failure in the inner call propagates after the start tag, leaving the writer inside
        /// this element.
        /// </summary>
        public override void vsepm(XmlWriter writer, cucwf obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetRoomListsResponseSerializer
    /// <summary>
    /// Writes a pfhap by passing it to a ResponseSerializer.
    /// </summary>
    internal class GetRoomListsResponseSerializer : kwiif<pfhap> {

        private ResponseSerializer responseSerializer;

        #region public static GetRoomListsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static GetRoomListsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetRoomListsResponseSerializer ret = lpqkh.knoxw<GetRoomListsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetRoomListsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The field is private and no member here assigns it after construction, so the inner
        /// serializer cannot be swapped from outside this class.
        /// </summary>
        public GetRoomListsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetRoomLists obj)
        /// <summary>
        /// pfhap is implicitly converted to vhcxk. The output between the tags is whatever
        /// ResponseSerializer writes.
        /// </summary>
        public override void vsepm(XmlWriter writer, pfhap obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetRoomsResponseSerializer
    /// <summary>
    /// Serializes a jymjk, with an optional element around the content produced by the inner
    /// serializer.
    /// </summary>
    internal class GetRoomsResponseSerializer : kwiif<jymjk> {

        private ResponseSerializer responseSerializer;

        #region public static GetRoomsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Namespace "" with element "GetRoomsResponse" gives "/GetRoomsResponse", the same key as
        /// a null namespace.
        /// </summary>
        public static GetRoomsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetRoomsResponseSerializer ret = lpqkh.knoxw<GetRoomsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetRoomsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetRoomsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetRooms obj)
        /// <summary>
        /// With gvtwe null this method adds no tags. Two calls in a row then write their inner
        /// output as siblings in the writer's current element.
        /// </summary>
        public override void vsepm(XmlWriter writer, jymjk obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetUserOofSettingsResponseSerializer
    /// <summary>
    /// Writes an xtixq through a ResponseSerializer.
    /// </summary>
    internal class GetUserOofSettingsResponseSerializer : kwiif<xtixq> {

        private ResponseSerializer responseSerializer;

        #region public static GetUserOofSettingsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static GetUserOofSettingsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetUserOofSettingsResponseSerializer ret = lpqkh.knoxw<GetUserOofSettingsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetUserOofSettingsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The element name goes only to the base. The inner lookup always uses a literal null, so
        /// the name never reaches the inner key.
        /// </summary>
        public GetUserOofSettingsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetUserOofSettings obj)
        /// <summary>
        /// xtixq goes in as vhcxk. With raork null and both levels' gvtwe null, this call writes
        /// nothing.
        /// </summary>
        public override void vsepm(XmlWriter writer, xtixq obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class UpdateUserOofSettingsResponseSerializer
    /// <summary>
    /// Serializes an iztwj by passing it to the inner ResponseSerializer.
    /// </summary>
    internal class UpdateUserOofSettingsResponseSerializer : kwiif<iztwj> {

        private ResponseSerializer responseSerializer;

        #region public static UpdateUserOofSettingsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Both arguments are used only to form the key and to build a new instance; neither is
        /// validated here.
        /// </summary>
        public static UpdateUserOofSettingsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            UpdateUserOofSettingsResponseSerializer ret = lpqkh.knoxw<UpdateUserOofSettingsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new UpdateUserOofSettingsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public UpdateUserOofSettingsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, UpdateUserOofSettings obj)
        /// <summary>
        /// iztwj is written only through its raork, by the inner call. The tags here bracket that
        /// output.
        /// </summary>
        public override void vsepm(XmlWriter writer, iztwj obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetClientAccessTokenResponseSerializer
    /// <summary>
    /// Writes an lussc by passing it to a ResponseSerializer.
    /// </summary>
    internal class GetClientAccessTokenResponseSerializer : kwiif<lussc> {

        private ResponseSerializer responseSerializer;

        #region public static GetClientAccessTokenResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static GetClientAccessTokenResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetClientAccessTokenResponseSerializer ret = lpqkh.knoxw<GetClientAccessTokenResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetClientAccessTokenResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// ResponseSerializer.GetSerializer never returns null, because a miss builds a new
        /// instance. The field is therefore non-null once this constructor finishes.
        /// </summary>
        public GetClientAccessTokenResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetClientAccessToken obj)
        /// <summary>
        /// A null lussc is not checked here; it fails inside the inner call when raork is read.
        /// </summary>
        public override void vsepm(XmlWriter writer, lussc obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class GetAttachmentResponseSerializer
    /// <summary>
    /// Serializes a bbdbb: an optional element plus the content produced by the inner serializer.
    /// </summary>
    internal class GetAttachmentResponseSerializer : kwiif<bbdbb> {

        private ResponseSerializer responseSerializer;

        #region public static GetAttachmentResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Never returns null: a miss builds and returns a new instance.
        /// </summary>
        public static GetAttachmentResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            GetAttachmentResponseSerializer ret = lpqkh.knoxw<GetAttachmentResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new GetAttachmentResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public GetAttachmentResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, GetAttachment obj)
        /// <summary>
        /// The prefix, local name and namespace of the start tag come from qugzu.lklko(thmxp),
        /// gvtwe and thmxp respectively.
        /// </summary>
        public override void vsepm(XmlWriter writer, bbdbb obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class ExportItemsResponseSerializer
    /// <summary>
    /// Writes a tkxtg through the inner ResponseSerializer.
    /// </summary>
    internal class ExportItemsResponseSerializer : kwiif<tkxtg> {

        private ResponseSerializer responseSerializer;

        #region public static ExportItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static ExportItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            ExportItemsResponseSerializer ret = lpqkh.knoxw<ExportItemsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new ExportItemsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The base is built first, then the inner lookup runs. The field is the only state this
        /// class adds to kwiif.
        /// </summary>
        public ExportItemsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, ExportItems obj)
        /// <summary>
        /// tkxtg is passed on as vhcxk, and its raork decides whether any messages content is
        /// written.
        /// </summary>
        public override void vsepm(XmlWriter writer, tkxtg obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class UploadItemsResponseSerializer
    /// <summary>
    /// Serializes an mrwyz, with its content produced by the inner serializer.
    /// </summary>
    internal class UploadItemsResponseSerializer : kwiif<mrwyz> {

        private ResponseSerializer responseSerializer;

        #region public static UploadItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        /// <summary>
        /// Namespace "m" and element "UploadItemsResponse" give the key "m/UploadItemsResponse".
        /// The '/' is added as a single character between them.
        /// </summary>
        public static UploadItemsResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            UploadItemsResponseSerializer ret = lpqkh.knoxw<UploadItemsResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new UploadItemsResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        public UploadItemsResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, UploadItems obj)
        /// <summary>
        /// The order of writes is optional start tag, inner content, optional end tag. An exception
        /// in between skips the end tag.
        /// </summary>
        public override void vsepm(XmlWriter writer, mrwyz obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class ConvertIdResponseSerializer
    /// <summary>
    /// Writes an mxmpx by passing it to a ResponseSerializer.
    /// </summary>
    internal class ConvertIdResponseSerializer : kwiif<mxmpx> {

        private ResponseSerializer responseSerializer;

        #region public static ConvertIdResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static ConvertIdResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            ConvertIdResponseSerializer ret = lpqkh.knoxw<ConvertIdResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new ConvertIdResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// The same namespace string reaches both the base and the inner lookup, so changing it
        /// here changes both.
        /// </summary>
        public ConvertIdResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, ConvertId obj)
        /// <summary>
        /// mxmpx is implicitly converted to vhcxk for the inner call.
        /// </summary>
        public override void vsepm(XmlWriter writer, mxmpx obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion

    #region class IdConversionResponseSerializer
    /// <summary>
    /// Serializes a vwmst, with the same members and flow as the other wrappers.
    /// </summary>
    internal class IdConversionResponseSerializer : kwiif<vwmst> {

        private ResponseSerializer responseSerializer;

        #region public static IdConversionResponseSerializer GetSerializer(string elementName, string xmlNamespace)
        public static IdConversionResponseSerializer GetSerializer(string elementName, string xmlNamespace) {
            IdConversionResponseSerializer ret = lpqkh.knoxw<IdConversionResponseSerializer>(xmlNamespace + '/' + elementName);
            if (ret == null) {
                ret = new IdConversionResponseSerializer(elementName, xmlNamespace);
                lpqkh.vxkpx(ret);
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// Asks for the ResponseSerializer under the key namespace + "/", the key each wrapper
        /// constructor in this file uses.
        /// </summary>
        public IdConversionResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
            this.responseSerializer = ResponseSerializer.GetSerializer(null, xmlNamespace);
        }

        #region public override void Serialize(XmlWriter writer, vwmst obj)
        /// <summary>
        /// With gvtwe set and a non-null raork, the output is this element containing the inner
        /// output. With both gvtwe null and raork null, nothing is written.
        /// </summary>
        public override void vsepm(XmlWriter writer, vwmst obj) {
            if (this.gvtwe != null)
                writer.WriteStartElement(qugzu.lklko(this.thmxp), this.gvtwe, this.thmxp);

            this.responseSerializer.vsepm(writer, obj);

            if (this.gvtwe != null)
                writer.WriteEndElement();
        }
        #endregion
    }
    #endregion
}
