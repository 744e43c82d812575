/*
 * Wraps a stream so that once cdpho requests cancellation, every guarded operation throws an
 * exception built by the supplied factory. Each synchronous call goes through Execute, which
 * checks cancellation before calling the base stream. If the call fails after cancellation was
 * requested, Execute replaces the failure with the factory's exception.
 */
using System;
using System.IO;
using System.Threading;
using Rebex;
using System.Threading.Tasks;

namespace przdo;

internal sealed class rqahw : lbuju {
  private readonly Func<Exception, Exception> exceptionFactory;
  private readonly CancellationTokenSource cancellation;

  public bool ceyue => cancellation.IsCancellationRequested;

  public rqahw(Stream stream, CancellationTokenSource cancellation, Func<Exception, Exception> exceptionFactory) : this(stream, false, cancellation, exceptionFactory) { }

  public rqahw(Stream stream, bool leaveOpen, CancellationTokenSource cancellation, Func<Exception, Exception> exceptionFactory) : base(stream, leaveOpen) {
    if(exceptionFactory == null)
      throw new ArgumentNullException("func");
    this.exceptionFactory = exceptionFactory;
    // Without a supplied source an owned one is created, so ceyue and cdpho still work.
    this.cancellation = cancellation ?? new CancellationTokenSource();
  }


  private void ThrowIfCancelled() {
    karqo();
    // The factory receives null here because no operation has failed yet.
    if(ceyue)
      throw exceptionFactory(null);
  }

  public void cdpho() {
    karqo();
    cancellation.Cancel();
  }

  #region Stream

  /// <summary>
  /// Returns base.CanRead only while not cancelled. A true base value that matches a set cancel
  /// flag becomes false.
  /// </summary>
  public override bool CanRead {
    get {
      bool value = base.CanRead;
      if(value == ceyue) return false;
      return value;
    } }

  public override bool CanSeek {
    get {
      bool value = base.CanSeek;
      if(value == ceyue) return false;
      return value;
    } }

  public override bool CanWrite {
    get {
      bool value = base.CanWrite;
      if(value == ceyue) return false;
      return value;
    } }

  /// <summary>
  /// Length and the Position getter are not guarded and keep working after cancellation.
  /// </summary>
  public override long Length => base.Length;

  public override long Position {
    get => base.Position;
    set {
      ThrowIfCancelled();
      base.Position = value;
    } }

  public override void Flush() => Execute(FlushBase);

  public override int Read(byte[] buffer, int offset, int count) {
    return Execute(() => base.Read(buffer, offset, count)); }

  public override long Seek(long offset, SeekOrigin origin) {
    return Execute(() => base.Seek(offset, origin)); }

  public override void SetLength(long value) => Execute(() => base.SetLength(value));

  public override void Write(byte[] buffer, int offset, int count) => Execute(() => base.Write(buffer, offset, count));

  public override int ReadByte() {
    return Execute(ReadByteBase); }

  public override void WriteByte(byte value) => Execute(() => base.WriteByte(value));

  /// <summary>
  /// The caller's token is passed unchanged to the inner stream. This wrapper's own cancellation is
  /// checked only before the call and when it fails.
  /// </summary>
  public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) {
    ThrowIfCancelled();

    try {
      return await tymbw().ReadAsync(buffer, offset, count, cancellationToken).ConfigureAwait(false); }
    catch(Exception x) {
      if(ceyue)
        throw exceptionFactory(x);

      throw; }
  }

  public override async Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) {
    ThrowIfCancelled();

    try {
      await tymbw().WriteAsync(buffer, offset, count, cancellationToken).ConfigureAwait(false); }
    catch(Exception x) {
      if(ceyue)
        throw exceptionFactory(x);

      throw; }
  }

  #endregion

  #region Helper methods

  private T Execute<T>(Func<T> operation) {
    ThrowIfCancelled();

    try { return operation(); }
    catch(Exception x) {
      // A failure without cancellation is rethrown with throw; so its original stack trace is
      // kept.
      if(ceyue)
        throw exceptionFactory(x);

      throw; } }

  private void Execute(Action operation) {
    ThrowIfCancelled();

    try { operation(); }
    catch(Exception x) {
      if(ceyue)
        throw exceptionFactory(x);

      throw; } }

  private void FlushBase() {
    base.Flush();
  }

  private int ReadByteBase() => base.ReadByte();
  #endregion
}
