/*
 * Nested operation contexts kept as a chain in a static IPropertyBag under a single key. Each
 * factory method builds a context whose parent is the current one, stores it as current and
 * returns it. Dispose puts the parent back, so contexts must be disposed in reverse order of
 * creation. The flags oohya, adndq and cxsvj are either set or inherited from the current context,
 * following the rules of each factory.
 */
using System;

namespace sjqkt {
    internal sealed class jpmti : IDisposable {

        private const string ContextKey = "FspOperationContext_Key";

        private static IPropertyBag storage;

        private bool combinedFlag;

        private bool primaryFlag;

        private jpmti parentContext;

        private bool secondaryFlag;

        static jpmti() {
            storage = new qfrcl();
        }

        private jpmti(bool primary, bool secondary, jpmti parent, bool inherited) {
            this.oohya = primary;
            this.vadzs = parent;
            this.adndq = secondary;
            // cxsvj is true when this context is primary or the creator passes true. ozgjc, pvnrz
            // and usjbd pass true whenever the current context has cxsvj set.
            this.cxsvj = this.oohya | inherited;
        }

        public bool cxsvj {
            get {
                return combinedFlag;
            }
            private set {
                combinedFlag = value;
            }
        }

        public bool oohya {
            get {
                return primaryFlag;
            }
            private set {
                primaryFlag = value;
            }
        }

        public static bool lurux => jpmti.GetCurrent() != null;

        public static jpmti ofhut => jpmti.GetCurrent();

        public jpmti vadzs {
            get {
                return parentContext;
            }
            private set {
                parentContext = value;
            }
        }

        public static IPropertyBag guvwp {
            get {
                return storage;
            }
            // Null assignments are ignored, so storage never loses the instance set by the static
            // constructor.
            set {
                if (value != null) {
                    storage = value;
                }
            }
        }

        public bool adndq {
            get {
                return secondaryFlag;
            }
            private set {
                secondaryFlag = value;
            }
        }

        public void Dispose() {
            // Restores vadzs as current whether or not this instance is the current one at that
            // moment.
            storage.SetValue(ContextKey, vadzs);
        }

        public static jpmti cikje(jpmti context) {
            if (context == null) {
                return null;
            }
            // The copy keeps the source's three flags but is parented to whatever context is
            // current now.
            jpmti copy = new jpmti(context.oohya, context.adndq, jpmti.GetCurrent(), context.cxsvj);
            jpmti.SetCurrent(copy);
            return copy;
        }

        public static jpmti kqceb() {
            jpmti current = jpmti.ofhut;
            // adndq is true at the top of a chain; below that it is taken from the current
            // context.
            jpmti created = new jpmti(true, current == null || current.adndq, current, true);
            jpmti.SetCurrent(created);
            return created;
        }

        public static jpmti ozgjc() {
            jpmti current = jpmti.ofhut;
            jpmti created = new jpmti(false, current == null || current.adndq, current, jpmti.IsCurrentCombined());
            jpmti.SetCurrent(created);
            return created;
        }

        public static jpmti pvnrz() {
            jpmti current = jpmti.ofhut;
            jpmti created = new jpmti(jpmti.IsPrimary(current), true, current, jpmti.IsCurrentCombined());
            jpmti.SetCurrent(created);
            return created;
        }

        private static bool IsPrimary(jpmti context) {
            return context != null && context.oohya;
        }

        public static jpmti usjbd() {
            jpmti current = jpmti.ofhut;
            jpmti created = new jpmti(jpmti.IsPrimary(current), false, current, jpmti.IsCurrentCombined());
            jpmti.SetCurrent(created);
            return created;
        }

        public static jpmti jfldo() {
            // With no current context, or one without cxsvj, kqceb makes a primary context; inside
            // such a chain, ozgjc adds a non-primary one. For example, two nested calls give oohya
            // true and then false, both with cxsvj true.
            if (!jpmti.IsNotCombined()) {
                return jpmti.ozgjc();
            }
            return jpmti.kqceb();
        }

        private static bool IsNotCombined() {
            return !jpmti.IsCurrentCombined();
        }

        private static jpmti GetCurrent() {
            return guvwp.GetValue<jpmti>(ContextKey);
        }

        private static bool IsCurrentCombined() {
            jpmti current = jpmti.ofhut;
            if (current != null) {
                return current.cxsvj;
            }
            return false;
        }

        private static void SetCurrent(jpmti context) {
            storage.SetValue(ContextKey, context);
        }
    }
}
