/*
 * Wraps a file system (YOE) so that it refuses changes by throwing FileSystemIsReadOnlyException
 * with the shared message UF. Move, copy, rename, attribute, time-info, property and file-creation
 * calls always throw. Create, delete, set-content, make-directory and make-link calls first ask
 * the predicates of a DMM instance and are passed to YOE only when the predicate returns false. By
 * default every predicate returns true, so all of them are refused. Handlers on YOE's events also
 * throw, which blocks changes that reach YOE without going through this wrapper, until disposal
 * unsubscribes them.
 */
using System;
using Rebex.IO.FileSystem;

namespace Rebex.IO.FileSystem.Internal
{
    internal class CMM : EZM
    {
        public const string UF = "Operation is not supported on read-only file system.";
        /// <summary>
        /// Decides which create, delete, set-content, directory and link requests are allowed;
        /// holds the shared DMM.PE unless a non-null custom instance was given.
        /// </summary>
        private readonly DMM behavior;
        public CMM(QWN fileSystem)
            : base(fileSystem)
        {
            behavior = DMM.PE;
            // Every constructor reaches this point, because the two-argument constructor chains
            // here, so the event handlers are attached exactly once per instance.
            Subscribe();
        }
        public CMM(QWN fileSystem, DMM customBehavior)
            : this(fileSystem)
        {
            // A null customBehavior falls back to the shared default. The chained constructor has
            // already subscribed, but the handlers read behavior only when an event fires, so
            // overwriting it here still takes effect.
            DMM effectiveBehavior = customBehavior;
            if (customBehavior == null)
            {
                effectiveBehavior = DMM.PE;
            }
            behavior = effectiveBehavior;
        }
        public override HN JK(HN parent, HN node)
        {
            XEE();
            // The check runs against the parent's path before YOE is called, so a refused create
            // never reaches the inner file system.
            CheckCreate(parent.UG, node);
            return ((IN)YOE).JK(parent, node);
        }
        public override HN JK(RN parentPath, HN node)
        {
            XEE();
            CheckCreate(parentPath, node);
            return ((IN)YOE).JK(parentPath, node);
        }
        public override HN PS(HN source, HN target)
        {
            XEE();
            // Moving is refused outright; unlike create, delete and set-content, there is no DMM
            // predicate that can allow it.
            throw new FileSystemIsReadOnlyException(UF);
        }
        public override HN PS(HN source, RN target)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }
        public override HN PS(RN source, HN target)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }
        public override HN ES(HN source, HN target)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }
        public override HN ES(RN source, RN target)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }
        public override HN ES(RN source, HN target)
        {
            XEE();

            throw new FileSystemIsReadOnlyException(UF);
        }

        public override HN ES(HN source, RN target)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        /// <summary>
        /// Delete is the only removing operation that can be allowed, and only when
        /// behavior.DeleteProhibited returns false for the node's path.
        /// </summary>
        public override HN ZS(HN node)
        {
            XEE();
            CheckDelete(node.UG);
            return ((IN)YOE).ZS(node);
        }

        public override HN ZS(RN path)
        {
            XEE();
            CheckDelete(path);
            return ((IN)YOE).ZS(path);
        }

        public override HN BK(HN node, string newName)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        public override HN BK(RN path, string newName)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        public override HN MS(HN node, NodeAttributes attributes)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        public override HN MS(RN path, NodeAttributes attributes)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        public override HN HS(HN node, NodeTimeInfo timeInfo)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        public override HN HS(RN path, NodeTimeInfo timeInfo)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        public override void SK<T>(object owner, string name, T value)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }

        /// <summary>
        /// Content writes go through SetContentProhibited with both the path and the content, so a
        /// custom DMM can allow some writes and block others.
        /// </summary>
        public override HN NS(HN node, NodeContent content)
        {
            XEE();
            CheckSetContent(node.UG, content);
            return ((IN)YOE).NS(node, content);
        }
        public override HN NS(RN path, NodeContent content)
        {
            XEE();
            CheckSetContent(path, content);
            return ((IN)YOE).NS(path, content);
        }

        public override XN LK(string name, XN parent, EN options)
        {
            XEE();
            // MakeDirectoryProhibited takes no arguments, so the answer is the same for every name
            // and parent; the default answer is true.
            if (behavior.MakeDirectoryProhibited.Invoke())
            {
                throw new FileSystemIsReadOnlyException(UF);
            }
            return ((YN)YOE).LK(name, parent, options);
        }
        /// <summary>
        /// Files cannot be created by name at all, even though directories and links can be allowed
        /// through behavior.
        /// </summary>
        public override FN AK(string name, XN parent, EN options)
        {
            XEE();
            throw new FileSystemIsReadOnlyException(UF);
        }
        public override KN WK(string name, XN parent, EN options)
        {
            XEE();
            if (behavior.MakeLinkProhibited.Invoke())
            {
                throw new FileSystemIsReadOnlyException(UF);
            }
            return ((YN)YOE).WK(name, parent, options);
        }

        /// <summary>
        /// The new wrapper gets a copy of the predicates, so setting a property on one instance's
        /// DMM later does not change the other's. The copy holds the same delegate instances,
        /// though.
        /// </summary>
        public override QWN RB(QWN fileSystem)
        {
            XEE();
            DMM behaviorCopy = new DMM(behavior);
            return new CMM(fileSystem, behaviorCopy);
        }

        public override NodeContent GS(HN node, NodeContentParameters parameters)
        {
            XEE();
            // Write access is rejected before base.GS is called, so no writable content is ever
            // opened.
            ThrowIfWriteAccess(parameters);
            return base.GS(node, parameters).ZE();
        }
        private static void ThrowIfWriteAccess(NodeContentParameters parameters)
        {
            if (RequestsWriteAccess(parameters))
            {
                throw new FileSystemIsReadOnlyException(UF);
            }
        }
        private static bool RequestsWriteAccess(NodeContentParameters parameters)
        {
            // A bitwise test, so any AccessType that has all the Write bits set fails. For
            // example, Read combined with Write is refused even though Read is also requested.
            return (parameters.AccessType & NodeContentAccess.Write) == NodeContentAccess.Write;
        }

        public override NodeContent GS(RN path, NodeContentParameters parameters)
        {
            ThrowIfWriteAccess(parameters);
            return base.GS(path, parameters).ZE();
        }

        protected override void NW(bool disposing)
        {
            // Handlers are detached only on an explicit dispose (disposing true), so after that
            // YOE stops throwing on changes made directly to it.
            if (disposing)
            {
                Unsubscribe();
                base.NW(disposing);
            }
        }
        private void CheckSetContent(RN path, NodeContent content)
        {
            if (behavior.SetContentProhibited.Invoke(path, content))
            {
                throw new FileSystemIsReadOnlyException(UF);
            }
        }
        private void CheckDelete(RN path)
        {
            if (behavior.DeleteProhibited.Invoke(path))
            {
                throw new FileSystemIsReadOnlyException(UF);
            }
        }
        private void CheckCreate(RN parentPath, HN node)
        {
            if (behavior.CreateProhibited.Invoke(parentPath, node))
            {
                throw new FileSystemIsReadOnlyException(UF);
            }
        }
        private void Subscribe()
        {
            // JM, SY and AY go to handlers that consult behavior. The other six events go straight
            // to OnModifying, so those changes are always refused even when made directly on YOE.
            YOE.JM += new EventHandler<PDN<HN>>(OnCreating);
            YOE.XY += new EventHandler<PDN<Tuple<HN, HN>>>(OnModifying);
            YOE.UY += new EventHandler<PDN<Tuple<RN, HN, HN>>>(OnModifying);
            YOE.SY += new EventHandler<PDN<HN>>(OnDeleting);
            YOE.EY += new EventHandler<PDN<Tuple<string, HN>>>(OnModifying);
            YOE.DY += new EventHandler<PDN<Tuple<HN, NodeAttributes>>>(OnModifying);
            YOE.ZU += new EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>(OnModifying);
            YOE.JY += new EventHandler<QTN<Tuple<HN, string, object>>>(OnModifying);
            YOE.AY += new EventHandler<PDN<Tuple<HN, NodeContent>>>(OnSettingContent);
        }
        private void OnDeleting(object sender, PDN<HN> e)
        {
            if (behavior.DeleteProhibited.Invoke(e.Q.UG))
            {
                OnModifying(sender, e);
            }
        }
        private void OnCreating(object sender, PDN<HN> e)
        {
            // A node with no parent is refused without asking CreateProhibited, which would
            // otherwise be given e.Q.ParentNode.UG.
            if (e.Q.ParentNode == null || behavior.CreateProhibited.Invoke(e.Q.ParentNode.UG, e.Q))
            {
                OnModifying(sender, e);
            }
        }
        /// <summary>
        /// The EventArgs parameter lets this single method be bound to every event's handler type,
        /// so one throw blocks all unconditional modifications.
        /// </summary>
        private void OnModifying(object sender, EventArgs e)
        {
            throw new FileSystemIsReadOnlyException(UF);
        }
        private void Unsubscribe()
        {
            // Each removal builds a new delegate from the same method and target, and such a
            // delegate compares equal to the one added in Subscribe. That is what lets the removal
            // succeed, so this list has to mirror Subscribe's exactly.
            YOE.JM -= new EventHandler<PDN<HN>>(OnCreating);
            YOE.XY -= new EventHandler<PDN<Tuple<HN, HN>>>(OnModifying);
            YOE.UY -= new EventHandler<PDN<Tuple<RN, HN, HN>>>(OnModifying);
            YOE.SY -= new EventHandler<PDN<HN>>(OnDeleting);
            YOE.EY -= new EventHandler<PDN<Tuple<string, HN>>>(OnModifying);
            YOE.DY -= new EventHandler<PDN<Tuple<HN, NodeAttributes>>>(OnModifying);
            YOE.ZU -= new EventHandler<PDN<Tuple<HN, NodeTimeInfo>>>(OnModifying);
            YOE.JY -= new EventHandler<QTN<Tuple<HN, string, object>>>(OnModifying);
            YOE.AY -= new EventHandler<PDN<Tuple<HN, NodeContent>>>(OnSettingContent);
        }
        private void OnSettingContent(object sender, PDN<Tuple<HN, NodeContent>> e)
        {
            if (behavior.SetContentProhibited.Invoke(e.Q.Item1.UG, e.Q.Item2))
            {
                OnModifying(sender, e);
            }
        }
        /// <summary>
        /// Holds the five predicates that CMM consults; a return value of true means the operation
        /// is refused.
        /// </summary>
        public class DMM
        {
            /// <summary>
            /// A single shared instance with settable properties, so assigning a predicate on
            /// DMM.PE changes every CMM that was built without its own DMM.
            /// </summary>
            private static readonly DMM DefaultBehavior = new DMM();

            public DMM()
            {
                CreateProhibited = (parentPath, node) => true;
                DeleteProhibited = path => true;
                SetContentProhibited = (path, content) => true;
                MakeLinkProhibited = () => true;
                MakeDirectoryProhibited = () => true;
            }
            /// <summary>
            /// Copies the delegate references one by one, so the new instance starts with the same
            /// decisions but can be changed on its own afterwards.
            /// </summary>
            public DMM(DMM originalDecoratorBehavior)
            {
                if (originalDecoratorBehavior == null)
                {
                    throw new ArgumentNullException("originalDecoratorBehavior");
                }
                CreateProhibited = originalDecoratorBehavior.CreateProhibited;
                DeleteProhibited = originalDecoratorBehavior.DeleteProhibited;
                SetContentProhibited = originalDecoratorBehavior.SetContentProhibited;
                MakeLinkProhibited = originalDecoratorBehavior.MakeLinkProhibited;
                MakeDirectoryProhibited = originalDecoratorBehavior.MakeDirectoryProhibited;
            }
            public Func<RN, HN, bool> CreateProhibited { get; set; }
            public Func<RN, bool> DeleteProhibited { get; set; }
            public Func<bool> MakeLinkProhibited { get; set; }
            public Func<bool> MakeDirectoryProhibited { get; set; }
            public Func<RN, NodeContent, bool> SetContentProhibited { get; set; }
            public static DMM PE
            {
                get
                {
                    return DefaultBehavior;
                }
            }
        }
    }
}
