namespace idwzl {

  /// <summary>
  /// Client side of a TLS 1.3 handshake.
  /// </summary>
  internal class lxsnv : iisgb {
    /// <summary>
    /// Initializes a new instance of the <see cref="lxsnv"/> class.
    /// </summary>
    /// <param name="options">The handshake options.</param>
    /// <param name="negotiator">The negotiator.</param>
    /// <param name="exchange">The key exchange.</param>
    public lxsnv(lowme options, iisgb negotiator, dbzct exchange) : base(options, exchange, negotiator, wdyns.wdskz) {
    }
  }
}
