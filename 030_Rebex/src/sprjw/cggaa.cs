/*
 * Buffers characters written to a lugcl console and writes them in batches through ykoxa, tracking
 * the cursor column locally between flushes. Every setter or operation that changes console state
 * first flushes the buffer under the console's own lock, so queued text reaches the console before
 * the change. The constructor inserts this object as the console's zdsvq handler and keeps the
 * previous handler as innerHandler. Invalidations from the console are only recorded and are
 * forwarded later by uablc, while cursor, action and change notifications pass straight through.
 * Protected virtual hooks let subclasses react around writes and state changes.
 */
using Rebex.TerminalEmulation;
using System;
using System.Text;

#nullable disable
namespace sprjw;

internal class cggaa : lmznj, mtyoj
{
  private readonly lugcl console;
  private readonly mtyoj innerHandler;
  private readonly object syncRoot;
  /// <summary>
  /// Characters accepted by mmwen but not yet written; only FlushPendingText empties it.
  /// </summary>
  private StringBuilder pendingText;
  /// <summary>
  /// Locally tracked cursor column. It advances for each buffered printable character and is read
  /// back from console.jfeoj after flushes and cursor moves.
  /// </summary>
  private int column;
  /// <summary>
  /// Set when a '\r' is buffered. The next character forces a flush, and the column getters skip
  /// flushing while it is set.
  /// </summary>
  private bool carriageReturnPending;
  /// <summary>
  /// Set by xfotx and consumed by uablc, guarded by invalidateLock rather than syncRoot.
  /// </summary>
  private bool invalidatePending;
  private object invalidateLock;

  int lmznj.ngbcv
  {
    get => this.console.ngbcv;
    set
    {
      // Flushing first makes buffered text reach the console before the new value is applied.
      lock (this.syncRoot)
      {
        this.FlushPendingText();
        this.console.ngbcv = value;
      }
    }
  }

  int lmznj.ouspi
  {
    get => this.console.ouspi;
    set
    {
      lock (this.syncRoot)
      {
        this.FlushPendingText();
        this.console.ouspi = value;
      }
    }
  }

  ConsoleUnderline lmznj.uwihs
  {
    get => this.console.uwihs;
    set
    {
      lock (this.syncRoot)
      {
        this.FlushPendingText();
        this.console.uwihs = value;
      }
    }
  }

  bremy lmznj.otwuj
  {
    get => this.console.otwuj;
    set
    {
      lock (this.syncRoot)
      {
        this.FlushPendingText();
        this.console.otwuj = value;
      }
    }
  }

  udfiu lmznj.faicg => this.console.faicg;

  public yssmy kqytz
  {
    get => this.console.kqytz;
    set
    {
      lock (this.syncRoot)
      {
        this.FlushPendingText();
        this.console.kqytz = value;
      }
    }
  }

  bool lmznj.hgbbp
  {
    get => this.console.hgbbp;
    set
    {
      lock (this.syncRoot)
      {
        this.FlushPendingText();
        this.console.hgbbp = value;
      }
    }
  }

  public bool sltjn
  {
    get => this.console.sltjn;
    set => this.console.sltjn = value;
  }

  public int jurts => this.console.jurts;

  public int brwif => this.console.brwif;

  int lmznj.jfeoj
  {
    get
    {
      lock (this.syncRoot)
      {
        // While a '\r' is pending the flush is deferred, so this returns the local column, which
        // the carriage return has not yet reset.
        if (!this.carriageReturnPending)
        {
          this.FlushPendingText();
          this.appak();
        }
        return this.column;
      }
    }
  }

  public int hrmzr
  {
    get
    {
      lock (this.syncRoot)
      {
        if (!this.carriageReturnPending)
        {
          this.FlushPendingText();
          this.appak();
        }
        // Clamps the column to the last valid one: with jurts 80 and column 80, this returns 79.
        return this.column >= this.console.jurts ? this.console.jurts - 1 : this.column;
      }
    }
  }

  public int ioviz
  {
    get
    {
      lock (this.syncRoot)
      {
        if (!this.carriageReturnPending)
        {
          this.FlushPendingText();
          this.appak();
        }
        return this.console.ioviz;
      }
    }
  }

  int lmznj.hhlhe => this.console.hhlhe;

  int lmznj.orgel => this.console.orgel;

  public cggaa(lugcl console)
  {
    this.console = console;
    // Shares the console's zuqjn lock, so flushes serialize with any other code that locks it.
    this.syncRoot = this.console.zuqjn;
    // The previous zdsvq handler is kept so calls can be forwarded to it after this object
    // replaces it.
    this.innerHandler = this.console.zdsvq;
    this.console.zdsvq = this;
    this.pendingText = new StringBuilder();
    this.column = this.console.jfeoj;
    this.carriageReturnPending = false;
    // Flushing on the changing event and resyncing the column on the changed event keeps buffered
    // text and column from going stale across a console change.
    this.console.ysorm += new EventHandler(this.OnConsoleChanging);
    this.console.qaqtz += new EventHandler(this.OnConsoleChanged);
    this.invalidateLock = new object();
  }

  private void OnConsoleChanging(object sender, EventArgs e)
  {
    this.FlushPendingText();
    this.ngzns();
  }

  private void OnConsoleChanged(object sender, EventArgs e)
  {
    this.column = this.console.jfeoj;
    this.appak();
    this.rsbuw();
    this.fxfsl();
  }

  /// <summary>
  /// Queues one character. Control characters other than '\r' flush at once, while '\r' only marks
  /// a pending carriage return that the next character of any kind flushes. A printable character
  /// advances the column and flushes when it reaches jurts. For example, with jurts 80, a character
  /// at column 79 makes column 80, triggers the flush, and column is then read back from the
  /// console.
  /// </summary>
  public virtual void mmwen(char c)
  {
    lock (this.syncRoot)
    {
      this.ngzns();
      this.pendingText.Append(c);
      if (cggaa.IsControlCharacter(c))
      {
        if (c == '\r')
        {
          this.carriageReturnPending = true;
        }
        else
        {
          this.FlushPendingText();
          this.appak();
        }
      }
      else if (this.carriageReturnPending)
      {
        // The character following '\r' is flushed together with it, and hkrvm is skipped; the
        // column then comes from the console.
        this.FlushPendingText();
        this.appak();
      }
      else
      {
        this.hkrvm(c);
        ++this.column;
        if (this.column >= this.console.jurts)
        {
          this.FlushPendingText();
          this.appak();
        }
      }
      this.rsbuw();
      // Backspace, delete and line feed get an extra appak, and line feed calls lxrre before it.
      switch (c)
      {
        case '\b':
        case '\u007F':
          this.appak();
          break;
        case '\n':
          this.lxrre();
          this.appak();
          break;
      }
    }
  }

  public void uvznt() => this.console.rvojh();

  public void bxlom() => this.console.dvhew();

  public void exuks() => this.console.ajjkp();

  public void fhbim() => this.console.ocqkn();

  public void nmsew(int x, int y)
  {
    lock (this.syncRoot)
    {
      this.FlushPendingText();
      this.ngzns();
      this.console.nmsew(x, y);
      this.column = this.console.jfeoj;
      this.appak();
      this.rsbuw();
    }
  }

  public void kfmkk(int left, int top, int right, int bottom)
  {
    lock (this.syncRoot)
    {
      this.FlushPendingText();
      this.ngzns();
      this.console.kfmkk(left, top, right, bottom);
      this.appak();
      this.rsbuw();
    }
  }

  public void vqwkx(int left, int top, int right, int bottom, int targetX, int targetY)
  {
    lock (this.syncRoot)
    {
      this.FlushPendingText();
      this.ngzns();
      this.console.vqwkx(left, top, right, bottom, targetX, targetY);
      this.appak();
      this.rsbuw();
    }
  }

  public void rlurw(urrnp value)
  {
    lock (this.syncRoot)
    {
      this.FlushPendingText();
      this.ngzns();
      this.console.rlurw(value);
      this.appak();
      this.rsbuw();
    }
  }

  public void cuzad(udfiu value, bool flag)
  {
    lock (this.syncRoot)
    {
      this.FlushPendingText();
      this.ngzns();
      this.console.cuzad(value, flag);
      this.column = this.console.jfeoj;
      this.appak();
      this.rsbuw();
    }
  }

  public void uvaeu(ezjaa value)
  {
    lock (this.syncRoot)
    {
      this.FlushPendingText();
      this.ngzns();
      this.console.uvaeu(value);
      this.rsbuw();
    }
  }

  void lmznj.epavy(int width, int height) => this.console.epavy(width, height);

  /// <summary>
  /// Writes any buffered text, then forwards a recorded invalidation if one is pending.
  /// </summary>
  public void elibm()
  {
    this.FlushPendingText();
    this.uablc();
  }

  /// <summary>
  /// Writes the whole buffer in one ykoxa call and resyncs the column. The pending carriage return
  /// is cleared even when the buffer is empty. The lock re-enters safely when callers already hold
  /// syncRoot.
  /// </summary>
  private void FlushPendingText()
  {
    lock (this.syncRoot)
    {
      if (this.pendingText.Length > 0)
      {
        this.console.ykoxa(this.pendingText.ToString());
        this.pendingText.Length = 0;
        this.column = this.console.jfeoj;
      }
      this.carriageReturnPending = false;
    }
  }

  protected virtual void appak()
  {
  }

  protected virtual void hkrvm(char c)
  {
  }

  protected virtual void lxrre()
  {
  }

  protected virtual void ngzns()
  {
  }

  protected virtual void rsbuw()
  {
  }

  protected virtual void fxfsl()
  {
  }

  /// <summary>
  /// Only BEL, BS, TAB, LF, CR and DEL count here; any other code, such as ESC, is buffered and
  /// advances the column like printable text.
  /// </summary>
  private static bool IsControlCharacter(char c)
  {
    switch (c)
    {
      case '\a':
      case '\b':
      case '\t':
      case '\n':
      case '\r':
      case '\u007F':
        return true;
      default:
        return false;
    }
  }

  public void uablc()
  {
    // The unlocked check skips the lock in the common case. The flag is re-read and cleared under
    // invalidateLock, so each recorded invalidation is forwarded once.
    if (!this.invalidatePending)
      return;
    bool flag;
    lock (this.invalidateLock)
    {
      flag = this.invalidatePending;
      this.invalidatePending = false;
    }
    if (flag)
      this.innerHandler.xfotx();
  }

  /// <summary>
  /// The console's invalidation is only recorded here; uablc forwards it to innerHandler later.
  /// </summary>
  void mtyoj.xfotx()
  {
    lock (this.invalidateLock)
      this.invalidatePending = true;
  }

  public void djetp() => this.innerHandler.lcysa();

  void mtyoj.lcysa()
  {
  }

  void mtyoj.jeslq(
    ref int x,
    ref int y,
    bool visible,
    out CursorStyle style)
  {
    this.innerHandler.jeslq(ref x, ref y, visible, out style);
  }

  void lmznj.xwsux(ActionRequestEventArgs e)
  {
    // Flushing first makes buffered output precede the action request passed to innerHandler.
    this.FlushPendingText();
    this.innerHandler.trtre(e);
  }

  void mtyoj.trtre(ActionRequestEventArgs e)
  {
  }

  zbmey lmznj.oanjh
  {
    get => this.console.oanjh;
    set
    {
      // innerHandler is notified through iismd only when the value actually changes.
      if (this.console.oanjh == value)
        return;
      this.console.oanjh = value;
      this.innerHandler.iismd();
    }
  }

  void mtyoj.iismd()
  {
  }
}
