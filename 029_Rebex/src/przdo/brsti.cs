namespace przdo {
    /// <summary>
    /// Pairs a stream with its keys and records which of the two this instance must dispose.
    /// </summary>
    internal sealed class brsti : System.IDisposable {
        
        [xueel]
        private hrwgf stream;
        
        /// <summary>
        /// Whether the stream is disposed together with this instance.
        /// </summary>
        [xueel]
        private bool ownsStream;
        
        [xueel]
        private krgyz<yhxoa> keys;
        
        /// <summary>
        /// Whether the object has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// String presentation of <see cref="lykcp"/>.
        /// </summary>
        [xueel]
        private string streamText;

        private bool keysOwned;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="przdo.brsti" /> class.
        /// </summary>
        public brsti(hrwgf source, krgyz<yhxoa> sourceKeys, bool ownKeys = false, bool ownStream = false) {
            // The stream is required; the keys may be empty.
            if (source == null) throw new System.ArgumentNullException(global::gp.he(37654));

    pkral = ownKeys;

    stream = source;

    ownsStream = ownStream;

    // When the keys are owned and present, a copy made by yktcm is kept, so disposing it leaves
    // the caller's keys alone.
    if (ownKeys && sourceKeys.wopni) {
        this.keys = (krgyz<yhxoa>)sourceKeys.zqxrh().yktcm();

    } else {
        this.keys = sourceKeys;
    }

    // The text is captured once here, so later changes to the stream do not show in lvzyj.
    this.streamText = source.iseim();

    this.disposed = false;}
        
        public bool pkral {
            get { return this.keysOwned; }
            private set { this.keysOwned = value; }
        }

        public hrwgf lykcp {
            get {
    this.dmckv();

    return this.stream;}
        }

        public krgyz<yhxoa> jsjtm {
            get {
    this.dmckv();

    return this.keys;}
        }

        /// <summary>
        /// Gets the string presentation of <see cref="lykcp"/>.
        /// </summary>
        public string lvzyj {
            get {
    this.dmckv();

    return this.streamText;}
        }
        
        /// <summary>
        /// Gives up ownership of the keys, so Dispose leaves them alone and the caller must dispose
        /// them.
        /// </summary>
        public void iaiqv() {
            this.dmckv();

    this.pkral = false;}
        
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose() {
            if (this.disposed) { return; }

    // Keys are disposed only while still owned and present; the stream only if ownStream was
    // given.
    if (pkral && this.keys.wopni) { this.keys.zqxrh().Dispose(); }

    if (this.ownsStream) { this.stream.Dispose(); }

    this.disposed = true;}
        
        /// <summary>
        /// Throws if the object has been disposed.
        /// </summary>
        private void dmckv() {
            if (this.disposed) { ytzsi.fybps(this.GetType()); }        }
    }
}
