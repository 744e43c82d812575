/*
 * Holds a set of file-system flags, a text option and a log writer in a state object that is
 * replaced by copy, with one shared default instance. Every instance setter goes through Update.
 * Update refuses when the current state is locked, copies that state, applies one change to the
 * copy and hands the copy to the holder with a reference check against the snapshot it started
 * from. ToLocked produces a frozen copy whose setters all throw FileSystemException, so later
 * edits to the original cannot reach it. Inside SettingsState every public setter checks the lock
 * too, so a locked state cannot be changed through either layer.
 */
using System;
using ILogWriter = Rebex.ILogWriter;

namespace przdo {
    public sealed class FileSystemSettings {
        /// <summary>
        /// The current SettingsState is read through hkntc and stored through zzape or srrbh; the
        /// outer class never edits the stored object in place.
        /// </summary>
        private readonly idwzl.jfetv<FileSystemSettings.SettingsState> state = new idwzl.jfetv<FileSystemSettings.SettingsState>();
        /// <summary>
        /// Option5 starts true and every other flag starts false, with no handler, an empty
        /// TextOption and an unlocked state.
        /// </summary>
        public FileSystemSettings() {
            string textOption = string.Empty;
            ILogWriter handler = null;
            state.zzape(new FileSystemSettings.SettingsState(false, false, false, false, false, handler, true, textOption, false, false, false));
        }
        /// <summary>
        /// Copies every value from source into a fresh state but takes the lock flag from locked;
        /// ToLocked calls it with true.
        /// </summary>
        private FileSystemSettings(FileSystemSettings.SettingsState source, bool locked) {
            FileSystemSettings.SettingsState temp = new FileSystemSettings.SettingsState(source.Option1, source.Option2, source.Option3, source.Option4, source.HasHandler, source.Handler, source.Option5, source.TextOption, source.Option6, source.Option7, locked);
            state.zzape(temp);
        }
        public bool Option2 {
            get {
                return CurrentState.Option2;
            }
            set {
                Update(s => {
                    s.Option2 = value;
                    return s;
                });
            }
        }
        public bool Option1 {
            get {
                return CurrentState.Option1;
            }
            set {
                Update(s => {
                    s.Option1 = value;
                    return s;
                });
            }
        }
        public bool Option3 {
            get {
                return CurrentState.Option3;
            }
            set {
                Update(s => {
                    s.Option3 = value;
                    return s;
                });
            }
        }
        public bool Option4 {
            get {
                return CurrentState.Option4;
            }
            set {
                Update(s => {
                    s.Option4 = value;
                    return s;
                });
            }
        }
        internal bool HasHandler {
            get {
                return CurrentState.HasHandler;
            }
            set {
                Update(s => {
                    s.HasHandler = value;
                    return s;
                });
            }
        }
        public ILogWriter Handler {
            get {
                return CurrentState.Handler;
            }
            set {
                Update(s => {
                    s.Handler = value;
                    // HasHandler follows the writer within the same copy: assigning null clears it
                    // and assigning any writer sets it.
                    s.HasHandler = value != null;
                    return s;
                });
            }
        }
        public bool Option5 {
            get {
                return CurrentState.Option5;
            }
            set {
                Update(s => {
                    s.Option5 = value;
                    return s;
                });
            }
        }
        public string TextOption {
            get {
                return CurrentState.TextOption;
            }
            set {
                Update(s => {
                    s.TextOption = value;
                    return s;
                });
            }
        }
        public bool Option6 {
            get {
                return CurrentState.Option6;
            }
            set {
                Update(s => {
                    s.Option6 = value;
                    return s;
                });
            }
        }
        public bool Option7 {
            get {
                return CurrentState.Option7;
            }
            set {
                Update(s => {
                    s.Option7 = value;
                    return s;
                });
            }
        }
        public static FileSystemSettings Default {
            get {
                return (FileSystemSettings) defaultSettings;
            }
            // A null assignment is ignored and leaves the previous default in place.
            set {
                if (value == null) {
                    return;
                }
                defaultSettings.zzape(value);
            }
        }
        private FileSystemSettings.SettingsState CurrentState {
            get {
                return state.hkntc;
            }
        }
        /// <summary>
        /// An already locked instance is returned as is, because it can no longer change. Otherwise
        /// a new FileSystemSettings is built around a locked copy and this instance stays editable.
        /// For example, s.ToLocked().Option1 = true throws, while s.Option1 = true still works.
        /// </summary>
        internal FileSystemSettings ToLocked() {
            return !state.hkntc.IsLocked ? new FileSystemSettings(state.hkntc, true) : this;
        }
        /// <summary>
        /// The lock check runs on the snapshot before anything is copied, so a locked instance
        /// throws FileSystemException with nothing changed. The copy constructor always clears the
        /// lock flag, so the setters inside the change lambda do not throw. Because the lambda
        /// edits a copy, the stored state stays untouched until the holder takes the new one. The
        /// predicate given to srrbh is true only when its first argument is, by reference, the very
        /// object read as current.
        /// </summary>
        private void Update(System.Func<FileSystemSettings.SettingsState, FileSystemSettings.SettingsState> change) {
            FileSystemSettings.SettingsState current = CurrentState;
            current.EnsureNotLocked();
            FileSystemSettings.SettingsState updated = new FileSystemSettings.SettingsState(current);
            updated = change(updated);
            state.srrbh(updated, (System.Func<FileSystemSettings.SettingsState, FileSystemSettings.SettingsState, bool>) ((value, other) => (object) value == (object) current));
        }
        private static readonly idwzl.jfetv<FileSystemSettings> defaultSettings = new idwzl.jfetv<FileSystemSettings>(new FileSystemSettings());
        /// <summary>
        /// State record behind FileSystemSettings; both its own setters and the outer Update guard
        /// against changes once it is locked.
        /// </summary>
        private class SettingsState {
            private const string LockedMessage = "FileSystemSettings are locked.";
            private bool hasHandler;
            private bool option3;
            private bool option2;
            private bool option4;
            private bool option1;
            private ILogWriter handler;
            private bool option5;
            private string textOption;
            private bool option6;
            private bool option7;
            private bool isLocked;
            /// <summary>
            /// Copy constructor that never copies IsLocked, so the result is unlocked whatever the
            /// source was.
            /// </summary>
            public SettingsState(FileSystemSettings.SettingsState source) : this(source.Option1, source.Option2, source.Option3, source.Option4, source.HasHandler, source.Handler, source.Option5, source.TextOption, source.Option6, source.Option7, false) {
            }
            public SettingsState(bool option1Value, bool option2Value, bool option3Value, bool option4Value, bool hasHandlerValue, ILogWriter handlerValue, bool option5Value, string textOptionValue, bool option6Value, bool option7Value, bool isLockedValue) {
                Option1 = option1Value;
                Option2 = option2Value;
                Option3 = option3Value;
                Option4 = option4Value;
                HasHandler = hasHandlerValue;
                Handler = handlerValue;
                Option5 = option5Value;
                TextOption = textOptionValue;
                Option6 = option6Value;
                Option7 = option7Value;
                // IsLocked is assigned last because each setter above calls EnsureNotLocked;
                // setting the flag to true any earlier would make the next assignment throw.
                IsLocked = isLockedValue;
            }
            public bool Option1 {
                get {
                    return option1;
                }
                set {
                    EnsureNotLocked();
                    option1 = value;
                }
            }
            public bool Option2 {
                get {
                    return option2;
                }
                set {
                    EnsureNotLocked();
                    option2 = value;
                }
            }
            public bool Option3 {
                get {
                    return option3;
                }
                set {
                    EnsureNotLocked();
                    option3 = value;
                }
            }
            public bool Option4 {
                get {
                    return option4;
                }
                set {
                    EnsureNotLocked();
                    option4 = value;
                }
            }
            public bool HasHandler {
                get {
                    return hasHandler;
                }
                set {
                    EnsureNotLocked();
                    hasHandler = value;
                }
            }
            public ILogWriter Handler {
                get {
                    return handler;
                }
                set {
                    EnsureNotLocked();
                    handler = value;
                }
            }
            /// <summary>
            /// Only the constructor sets this flag, so a state built locked stays locked.
            /// </summary>
            public bool IsLocked {
                get {
                    return isLocked;
                }
                private set {
                    isLocked = value;
                }
            }
            public bool Option5 {
                get {
                    return option5;
                }
                set {
                    EnsureNotLocked();
                    option5 = value;
                }
            }
            public string TextOption {
                get {
                    return textOption;
                }
                set {
                    EnsureNotLocked();
                    // A null value is stored as an empty string, and the constructor passes
                    // through this setter too, so TextOption never returns null.
                    textOption = (value ?? string.Empty);
                }
            }
            public bool Option6 {
                get {
                    return option6;
                }
                set {
                    EnsureNotLocked();
                    option6 = value;
                }
            }
            public bool Option7 {
                get {
                    return option7;
                }
                set {
                    EnsureNotLocked();
                    option7 = value;
                }
            }
            /// <summary>
            /// Guards every public setter here and FileSystemSettings.Update; on an unlocked state
            /// it does nothing.
            /// </summary>
            public void EnsureNotLocked() {
                if (IsLocked) {
                    throw new FileSystemException(bg.ck(46658));
                }
            }
        }
    }
}
