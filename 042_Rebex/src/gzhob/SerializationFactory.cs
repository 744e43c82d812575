/*
 * Writes response objects to XML through a set of near-identical serializer classes, each bound to
 * one payload type by its zqzdm base. Every class hands out instances from GetInstance, which
 * looks one up under the key p1 + "/" + p0 and, when the lookup returns null, builds a new one and
 * passes it to oubxn.uvxxd. Each outer serializer's xunsw may open a wrapper element named mhfup
 * in namespace cafqd, then passes the whole payload to a nested ResponseMessagesSerializer
 * obtained in its constructor, then closes the wrapper. ResponseMessagesSerializer in turn writes
 * the payload's hzbgd member through an hmrmc serializer for the ResponseMessages element.
 */
using System.Xml;

namespace gzhob
{
    /// <summary>
    /// Inner serializer shared by every other class here: each one requests it with a null first
    /// argument and passes its whole payload to it, so all of them end up on this one write path.
    /// </summary>
    internal class ResponseMessagesSerializer : zqzdm<vhkds>
    {
        /// <summary>
        /// The key joins p1, a slash and p0 in that order. For example, p1 "ns" with p0 "Foo" gives
        /// "ns/Foo". A null p0 gives "ns/", because C# string concatenation treats null as empty.
        /// </summary>
        public static ResponseMessagesSerializer GetInstance(string p0, string p1)
        {
            ResponseMessagesSerializer @as = oubxn.vgrpx<ResponseMessagesSerializer>(p1 + "/" + p0);
            // A null lookup result means nothing was found for this key, so a new instance is
            // built and handed to oubxn.uvxxd before it is returned. Either way the returned value
            // is non-null.
            if (@as == null)
            {
                @as = new ResponseMessagesSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        /// <summary>
        /// Adds no state of its own. p0 and p1 go straight to the zqzdm base, and xunsw later reads
        /// the inherited mhfup and cafqd.
        /// </summary>
        public ResponseMessagesSerializer(string p0, string p1)
            : base(p0, p1)
        {
        }

        /// <summary>
        /// Writes p1.hzbgd inside an optional wrapper. Example: with mhfup set and hzbgd null the
        /// output is only an empty wrapper element. With both null, nothing is written at all.
        /// </summary>
        public override void xunsw(XmlWriter p0, vhkds p1)
        {
            // The wrapper is emitted only when mhfup is non-null. Its prefix comes from
            // sntyf.wopfd applied to cafqd, and the element uses local name mhfup in namespace
            // cafqd.
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            if (p1.hzbgd != null)
            {
                // A serializer for the ResponseMessages element is fetched from hmrmc.clvuj on
                // every call and stored in the field just before use. The field therefore holds
                // whatever the latest write with a non-null hzbgd produced.
                messagesSerializer = hmrmc.clvuj("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                messagesSerializer.xunsw(p0, p1.hzbgd);
            }
            // Uses the same condition as the opening check, so an end tag is written exactly when
            // a start tag was. An unmatched WriteEndElement would close an element the caller
            // opened, or fail if none is open.
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        /// <summary>
        /// Stays null until xunsw first meets a payload whose hzbgd is non-null. Nothing else in
        /// this class reads it.
        /// </summary>
        private hmrmc messagesSerializer;
    }

    /// <summary>
    /// Writes parpf payloads. parpf must convert implicitly to vhkds, because the value is passed
    /// unchanged to ResponseMessagesSerializer.xunsw, which takes a vhkds.
    /// </summary>
    internal class AcceptMeetingMessagesResponseSerializer : zqzdm<parpf>
    {
        public static AcceptMeetingMessagesResponseSerializer GetInstance(string p0, string p1)
        {
            // Worked key: p1 "ns" and p0 "Accept" look up "ns/Accept". The type argument is passed
            // to oubxn.vgrpx along with the string.
            AcceptMeetingMessagesResponseSerializer @as = oubxn.vgrpx<AcceptMeetingMessagesResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new AcceptMeetingMessagesResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public AcceptMeetingMessagesResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // Requests the inner serializer with null as its first argument, so its lookup key is
            // p1 followed by a slash. Every outer constructor in this file uses that same key for
            // a given p1.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        /// <summary>
        /// Output order is fixed: the optional wrapper start, then everything the inner serializer
        /// writes, then the matching end.
        /// </summary>
        public override void xunsw(XmlWriter p0, parpf p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        /// <summary>
        /// Set once in the constructor and never reassigned, so every write through this instance
        /// goes through the same inner serializer.
        /// </summary>
        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializer for kvjkx payloads. It has the same shape as its siblings and differs only in the
    /// payload type and the type argument used for lookup.
    /// </summary>
    internal class CreateAttachmentResponseSerializer : zqzdm<kvjkx>
    {
        public static CreateAttachmentResponseSerializer GetInstance(string p0, string p1)
        {
            // The type argument CreateAttachmentResponseSerializer goes to oubxn.vgrpx together
            // with the string key. A null return leads to construction below.
            CreateAttachmentResponseSerializer @as = oubxn.vgrpx<CreateAttachmentResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new CreateAttachmentResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public CreateAttachmentResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // If nothing is found under p1 + "/", this call builds the inner serializer as well.
            // So the first outer serializer created for a given p1 also triggers the inner one's
            // creation and its hand-off to oubxn.uvxxd.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, kvjkx p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // p1 is not checked for null here. The inner xunsw reads p1.hzbgd, so a null payload
            // makes it throw a NullReferenceException.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes ttcft payloads. Beyond the inherited state, its only field is the reference to
    /// the inner serializer.
    /// </summary>
    internal class CreateItemResponseSerializer : zqzdm<ttcft>
    {
        public static CreateItemResponseSerializer GetInstance(string p0, string p1)
        {
            CreateItemResponseSerializer @as = oubxn.vgrpx<CreateItemResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new CreateItemResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public CreateItemResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // Only p1 is forwarded here, so this instance's own p0 plays no part in choosing the
            // inner serializer.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        /// <summary>
        /// Example: if mhfup holds "Foo" and sntyf.wopfd returns "m" for cafqd, the output is an
        /// m:Foo element in namespace cafqd that encloses the inner output.
        /// </summary>
        public override void xunsw(XmlWriter p0, ttcft p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes rocke payloads by delegation. The rocke object is passed on unchanged, so the
    /// inner serializer decides which of its members reach the XML; here that is only hzbgd.
    /// </summary>
    internal class CreateUserConfigurationResponseSerializer : zqzdm<rocke>
    {
        public static CreateUserConfigurationResponseSerializer GetInstance(string p0, string p1)
        {
            CreateUserConfigurationResponseSerializer @as = oubxn.vgrpx<CreateUserConfigurationResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new CreateUserConfigurationResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public CreateUserConfigurationResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // Runs on every construction, so each new instance performs one GetInstance lookup for
            // the inner serializer before it can be used.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, rocke p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Handles hqcwi payloads with the same wrapper logic and the same shared inner serializer as
    /// the parpf serializer above.
    /// </summary>
    internal class DeclineMeetingMessagesResponseSerializer : zqzdm<hqcwi>
    {
        public static DeclineMeetingMessagesResponseSerializer GetInstance(string p0, string p1)
        {
            // The order of concatenation matters. p1 "ns" with p0 "Decline" gives "ns/Decline",
            // while swapping the arguments gives "Decline/ns", a different key.
            DeclineMeetingMessagesResponseSerializer @as = oubxn.vgrpx<DeclineMeetingMessagesResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new DeclineMeetingMessagesResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public DeclineMeetingMessagesResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, hqcwi p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Handles oxfgs payloads. Because the constructor is public, calling it directly yields an
    /// instance that never went through the lookup or oubxn.uvxxd.
    /// </summary>
    internal class DeleteAttachmentResponseSerializer : zqzdm<oxfgs>
    {
        public static DeleteAttachmentResponseSerializer GetInstance(string p0, string p1)
        {
            DeleteAttachmentResponseSerializer @as = oubxn.vgrpx<DeleteAttachmentResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new DeleteAttachmentResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public DeleteAttachmentResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        /// <summary>
        /// Output nests inside whatever element the caller has open on p0. This method closes only
        /// the wrapper it opened itself, and only when mhfup is non-null.
        /// </summary>
        public override void xunsw(XmlWriter p0, oxfgs p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Writes pozlo payloads through the shared inner serializer, adding nothing but the optional
    /// wrapper.
    /// </summary>
    internal class DeleteFolderResponseSerializer : zqzdm<pozlo>
    {
        public static DeleteFolderResponseSerializer GetInstance(string p0, string p1)
        {
            // Different argument pairs can produce the same key when the joined text matches. For
            // example, p1 "a/b" with p0 "c" and p1 "a" with p0 "b/c" both give "a/b/c".
            DeleteFolderResponseSerializer @as = oubxn.vgrpx<DeleteFolderResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new DeleteFolderResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public DeleteFolderResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, pozlo p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes vpzey payloads. xunsw changes no field of this class, so one instance can serve
    /// repeated writes.
    /// </summary>
    internal class DeleteItemResponseSerializer : zqzdm<vpzey>
    {
        public static DeleteItemResponseSerializer GetInstance(string p0, string p1)
        {
            DeleteItemResponseSerializer @as = oubxn.vgrpx<DeleteItemResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new DeleteItemResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public DeleteItemResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, vpzey p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // If the inner serializer throws partway through, the end tag below is skipped and p0
            // is left with an open wrapper element.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes xsokg payloads. Whether a wrapper appears depends only on the inherited mhfup, so
    /// the same class can produce bare or wrapped output depending on how its base was set up.
    /// </summary>
    internal class DeleteUserConfigurationResponseSerializer : zqzdm<xsokg>
    {
        public static DeleteUserConfigurationResponseSerializer GetInstance(string p0, string p1)
        {
            DeleteUserConfigurationResponseSerializer @as = oubxn.vgrpx<DeleteUserConfigurationResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new DeleteUserConfigurationResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public DeleteUserConfigurationResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        /// <summary>
        /// Opening the wrapper raises the writer's element depth by one. The end call below lowers
        /// it back, so the caller sees p0 at the depth it had before the call.
        /// </summary>
        public override void xunsw(XmlWriter p0, xsokg p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes ltyig payloads in the same three steps as its siblings: optional open, delegate,
    /// optional close.
    /// </summary>
    internal class DisableAppResponseSerializer : zqzdm<ltyig>
    {
        public static DisableAppResponseSerializer GetInstance(string p0, string p1)
        {
            // GetInstance keeps no static field of its own. Whatever persists between calls does
            // so through oubxn.
            DisableAppResponseSerializer @as = oubxn.vgrpx<DisableAppResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new DisableAppResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public DisableAppResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, ltyig p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes iuydr payloads. Its xunsw override must take iuydr, since the parameter type is
    /// fixed by the zqzdm&lt;iuydr&gt; base.
    /// </summary>
    internal class EmptyFolderResponseSerializer : zqzdm<iuydr>
    {
        public static EmptyFolderResponseSerializer GetInstance(string p0, string p1)
        {
            EmptyFolderResponseSerializer @as = oubxn.vgrpx<EmptyFolderResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new EmptyFolderResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public EmptyFolderResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, iuydr p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // The iuydr object reaches the inner serializer typed as vhkds, so only members
            // reachable through vhkds, such as hzbgd, are read there.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes hzspi payloads via the shared inner serializer.
    /// </summary>
    internal class FindConversationResponseSerializer : zqzdm<hzspi>
    {
        public static FindConversationResponseSerializer GetInstance(string p0, string p1)
        {
            // A null p1 is also accepted by the concatenation: p1 null with p0 "Foo" gives the key
            // "/Foo".
            FindConversationResponseSerializer @as = oubxn.vgrpx<FindConversationResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new FindConversationResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public FindConversationResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, hzspi p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes nkiek payloads. Apart from the payload type, it is identical to the hzspi
    /// serializer above.
    /// </summary>
    internal class FindFolderResponseSerializer : zqzdm<nkiek>
    {
        public static FindFolderResponseSerializer GetInstance(string p0, string p1)
        {
            FindFolderResponseSerializer @as = oubxn.vgrpx<FindFolderResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new FindFolderResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public FindFolderResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // This runs inside the outer constructor, so the inner serializer already exists
            // before GetInstance passes the outer one to oubxn.uvxxd.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, nkiek p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes mmajj payloads with the optional wrapper around the inner serializer's output.
    /// </summary>
    internal class FindItemResponseSerializer : zqzdm<mmajj>
    {
        public static FindItemResponseSerializer GetInstance(string p0, string p1)
        {
            FindItemResponseSerializer @as = oubxn.vgrpx<FindItemResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new FindItemResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public FindItemResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, mmajj p1)
        {
            if (mhfup != null)
            {
                // The prefix is computed from cafqd through sntyf.wopfd on each call rather than
                // stored in a field.
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes bmvdy payloads. The whole payload object goes to the inner serializer, not just
    /// one member.
    /// </summary>
    internal class FindItemsStreamResponseSerializer : zqzdm<bmvdy>
    {
        public static FindItemsStreamResponseSerializer GetInstance(string p0, string p1)
        {
            FindItemsStreamResponseSerializer @as = oubxn.vgrpx<FindItemsStreamResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new FindItemsStreamResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public FindItemsStreamResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, bmvdy p1)
        {
            if (mhfup != null)
            {
                // When mhfup is null the inner output is written directly at the caller's current
                // position on p0, with no element of this class around it.
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes wzkso payloads. It writes no attributes or text of its own.
    /// </summary>
    internal class GetAppManifestsResponseSerializer : zqzdm<wzkso>
    {
        public static GetAppManifestsResponseSerializer GetInstance(string p0, string p1)
        {
            GetAppManifestsResponseSerializer @as = oubxn.vgrpx<GetAppManifestsResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                // Reached only when the lookup above returned null. On a hit, the existing
                // instance is returned without running the constructor.
                @as = new GetAppManifestsResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetAppManifestsResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, wzkso p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes fhgdt payloads by delegation to the shared inner serializer.
    /// </summary>
    internal class GetAppMarketplaceUrlResponseSerializer : zqzdm<fhgdt>
    {
        public static GetAppMarketplaceUrlResponseSerializer GetInstance(string p0, string p1)
        {
            GetAppMarketplaceUrlResponseSerializer @as = oubxn.vgrpx<GetAppMarketplaceUrlResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetAppMarketplaceUrlResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetAppMarketplaceUrlResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, fhgdt p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // With mhfup null here and hzbgd null on the payload, the call as a whole writes
            // nothing to p0.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes fyuxq payloads. Its GetInstance always returns a non-null instance, either the
    /// one found or a newly built one.
    /// </summary>
    internal class GetAppsResponseSerializer : zqzdm<fyuxq>
    {
        public static GetAppsResponseSerializer GetInstance(string p0, string p1)
        {
            GetAppsResponseSerializer @as = oubxn.vgrpx<GetAppsResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetAppsResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetAppsResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // Builds the inner link at construction time, so xunsw itself never does a lookup for
            // this instance.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, fyuxq p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes wyrcr payloads with the same wrapper rule as the rest of the file.
    /// </summary>
    internal class GetAttachmentResponseSerializer : zqzdm<wyrcr>
    {
        public static GetAttachmentResponseSerializer GetInstance(string p0, string p1)
        {
            GetAttachmentResponseSerializer @as = oubxn.vgrpx<GetAttachmentResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetAttachmentResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetAttachmentResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, wyrcr p1)
        {
            if (mhfup != null)
            {
                // The wrapper start and the end call further down are tied to the same mhfup
                // condition, so they always appear as a pair.
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes hharc payloads. Everything written for the payload itself comes from the inner
    /// serializer.
    /// </summary>
    internal class GetClientAccessTokenResponseSerializer : zqzdm<hharc>
    {
        public static GetClientAccessTokenResponseSerializer GetInstance(string p0, string p1)
        {
            // Example key: p1 "ns" and p0 "Token" give "ns/Token". The same strings with a
            // different type argument are still passed as this exact key.
            GetClientAccessTokenResponseSerializer @as = oubxn.vgrpx<GetClientAccessTokenResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetClientAccessTokenResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetClientAccessTokenResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, hharc p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes uzhvs payloads through the shared inner serializer.
    /// </summary>
    internal class GetConversationItemsResponseSerializer : zqzdm<uzhvs>
    {
        public static GetConversationItemsResponseSerializer GetInstance(string p0, string p1)
        {
            GetConversationItemsResponseSerializer @as = oubxn.vgrpx<GetConversationItemsResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetConversationItemsResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetConversationItemsResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, uzhvs p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // Resulting XML can have up to three nested levels: this wrapper, whatever the inner
            // serializer's own wrapper adds, then the ResponseMessages element from hmrmc.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes bckrx payloads. It holds no reference to the payload after xunsw returns.
    /// </summary>
    internal class GetDelegateResponseSerializer : zqzdm<bckrx>
    {
        public static GetDelegateResponseSerializer GetInstance(string p0, string p1)
        {
            GetDelegateResponseSerializer @as = oubxn.vgrpx<GetDelegateResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetDelegateResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetDelegateResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // The inner instance can be shared with every other serializer here that was built
            // with the same p1, since all of them look it up under the same key.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, bckrx p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes vvtlr payloads, using the same write order as its siblings.
    /// </summary>
    internal class GetEventsResponseSerializer : zqzdm<vvtlr>
    {
        public static GetEventsResponseSerializer GetInstance(string p0, string p1)
        {
            GetEventsResponseSerializer @as = oubxn.vgrpx<GetEventsResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetEventsResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetEventsResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, vvtlr p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // The writer p0 is passed through unchanged, so the inner output goes to the same
            // stream as the wrapper tags.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes awuac payloads by handing them to the shared inner serializer.
    /// </summary>
    internal class GetFolderResponseSerializer : zqzdm<awuac>
    {
        public static GetFolderResponseSerializer GetInstance(string p0, string p1)
        {
            GetFolderResponseSerializer @as = oubxn.vgrpx<GetFolderResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                // Construction runs the base constructor and then the inner lookup, in that order,
                // before the new object is handed to oubxn.uvxxd.
                @as = new GetFolderResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetFolderResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, awuac p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes ckihq payloads, adding only the optional wrapper around the inner output.
    /// </summary>
    internal class GetInboxRulesResponseSerializer : zqzdm<ckihq>
    {
        public static GetInboxRulesResponseSerializer GetInstance(string p0, string p1)
        {
            GetInboxRulesResponseSerializer @as = oubxn.vgrpx<GetInboxRulesResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetInboxRulesResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetInboxRulesResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, ckihq p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // The payload is not inspected here. Even a payload with every member null still
            // produces the wrapper when mhfup is set.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes djbnz payloads through the shared inner serializer.
    /// </summary>
    internal class GetItemResponseSerializer : zqzdm<djbnz>
    {
        public static GetItemResponseSerializer GetInstance(string p0, string p1)
        {
            GetItemResponseSerializer @as = oubxn.vgrpx<GetItemResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetItemResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetItemResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // Passing null rather than this instance's p0 keeps the inner key independent of which
            // response type is being built.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, djbnz p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes jpxiz payloads. Its structure matches the djbnz serializer above.
    /// </summary>
    internal class GetItemsResponseSerializer : zqzdm<jpxiz>
    {
        public static GetItemsResponseSerializer GetInstance(string p0, string p1)
        {
            GetItemsResponseSerializer @as = oubxn.vgrpx<GetItemsResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetItemsResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetItemsResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, jpxiz p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // Control returns here only after the inner serializer has written all of its output,
            // so the wrapper end tag always comes last.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes ilzwa payloads by delegating each write to the shared inner serializer.
    /// </summary>
    internal class GetMailTipsResponseMessageSerializer : zqzdm<ilzwa>
    {
        public static GetMailTipsResponseMessageSerializer GetInstance(string p0, string p1)
        {
            // Example: p1 "ns" with p0 "Tips" gives "ns/Tips". A later call with the same
            // arguments hits the same key.
            GetMailTipsResponseMessageSerializer @as = oubxn.vgrpx<GetMailTipsResponseMessageSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetMailTipsResponseMessageSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetMailTipsResponseMessageSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, ilzwa p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes xktfb payloads. It adds no logic beyond the optional wrapper.
    /// </summary>
    internal class GetPersonaResponseMessageSerializer : zqzdm<xktfb>
    {
        public static GetPersonaResponseMessageSerializer GetInstance(string p0, string p1)
        {
            GetPersonaResponseMessageSerializer @as = oubxn.vgrpx<GetPersonaResponseMessageSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetPersonaResponseMessageSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetPersonaResponseMessageSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, xktfb p1)
        {
            if (mhfup != null)
            {
                // The namespace cafqd is passed both to sntyf.wopfd for the prefix and to
                // WriteStartElement, so the prefix and namespace come from one value.
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes ktaxl payloads through the inner serializer held in its field.
    /// </summary>
    internal class GetRoomListsResponseMessageSerializer : zqzdm<ktaxl>
    {
        public static GetRoomListsResponseMessageSerializer GetInstance(string p0, string p1)
        {
            GetRoomListsResponseMessageSerializer @as = oubxn.vgrpx<GetRoomListsResponseMessageSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetRoomListsResponseMessageSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetRoomListsResponseMessageSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // The inner lookup cannot be skipped: without it the field stays null and xunsw would
            // throw on its first call.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, ktaxl p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes iddtj payloads with the same optional wrapper around the inner output.
    /// </summary>
    internal class GetRoomsResponseMessageSerializer : zqzdm<iddtj>
    {
        public static GetRoomsResponseMessageSerializer GetInstance(string p0, string p1)
        {
            GetRoomsResponseMessageSerializer @as = oubxn.vgrpx<GetRoomsResponseMessageSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetRoomsResponseMessageSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetRoomsResponseMessageSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, iddtj p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // Nothing is written between the wrapper start and the inner call, so the inner output
            // is the wrapper's first content.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes hnafm payloads via the shared inner serializer.
    /// </summary>
    internal class GetRulesResponseSerializer : zqzdm<hnafm>
    {
        public static GetRulesResponseSerializer GetInstance(string p0, string p1)
        {
            GetRulesResponseSerializer @as = oubxn.vgrpx<GetRulesResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                // The new instance is built from the same p0 and p1 that formed the lookup key.
                @as = new GetRulesResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetRulesResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, hnafm p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes tvaob payloads. Like every class here, it carries only the inherited state plus
    /// the inner reference.
    /// </summary>
    internal class GetSearchableMailboxesResponseMessageSerializer : zqzdm<tvaob>
    {
        public static GetSearchableMailboxesResponseMessageSerializer GetInstance(string p0, string p1)
        {
            GetSearchableMailboxesResponseMessageSerializer @as = oubxn.vgrpx<GetSearchableMailboxesResponseMessageSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetSearchableMailboxesResponseMessageSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetSearchableMailboxesResponseMessageSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, tvaob p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // The tvaob object is accepted wherever a vhkds is expected, which is what allows this
            // direct hand-off.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes iiclc payloads through the shared inner serializer.
    /// </summary>
    internal class GetServerTimeZonesResponseSerializer : zqzdm<iiclc>
    {
        public static GetServerTimeZonesResponseSerializer GetInstance(string p0, string p1)
        {
            GetServerTimeZonesResponseSerializer @as = oubxn.vgrpx<GetServerTimeZonesResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetServerTimeZonesResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetServerTimeZonesResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            // If GetInstance for the inner serializer throws, this constructor fails too and the
            // outer GetInstance never reaches oubxn.uvxxd.
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, iiclc p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes zfdep payloads by delegating to the shared inner serializer.
    /// </summary>
    internal class GetStreamingEventsResponseMessageSerializer : zqzdm<zfdep>
    {
        public static GetStreamingEventsResponseMessageSerializer GetInstance(string p0, string p1)
        {
            GetStreamingEventsResponseMessageSerializer @as = oubxn.vgrpx<GetStreamingEventsResponseMessageSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetStreamingEventsResponseMessageSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetStreamingEventsResponseMessageSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, zfdep p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // Each call writes one complete fragment. Nothing is buffered between calls, so
            // separate payloads produce separate output.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }

    /// <summary>
    /// Serializes mozrs payloads, the last in this set of delegating serializers.
    /// </summary>
    internal class GetUserAvailabilityResponseSerializer : zqzdm<mozrs>
    {
        public static GetUserAvailabilityResponseSerializer GetInstance(string p0, string p1)
        {
            GetUserAvailabilityResponseSerializer @as = oubxn.vgrpx<GetUserAvailabilityResponseSerializer>(p1 + "/" + p0);
            if (@as == null)
            {
                @as = new GetUserAvailabilityResponseSerializer(p0, p1);
                oubxn.uvxxd(@as);
            }
            return @as;
        }

        public GetUserAvailabilityResponseSerializer(string p0, string p1)
            : base(p0, p1)
        {
            responseMessages = ResponseMessagesSerializer.GetInstance(null, p1);
        }

        public override void xunsw(XmlWriter p0, mozrs p1)
        {
            if (mhfup != null)
            {
                p0.WriteStartElement(sntyf.wopfd(cafqd), mhfup, cafqd);
            }
            // Only the mozrs payload's hzbgd member, reached through the inner serializer,
            // contributes content inside the wrapper.
            responseMessages.xunsw(p0, p1);
            if (mhfup != null)
            {
                p0.WriteEndElement();
            }
        }

        private ResponseMessagesSerializer responseMessages;
    }
}
