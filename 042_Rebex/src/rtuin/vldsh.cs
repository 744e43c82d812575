/*
 * Page view set by an offset counted from an origin. njope emits a bwcas holding the offset and
 * the origin already converted by hartc.lxnsx.
 */
namespace rtuin {
  using Rebex.Net;

  internal class vldsh : EwsPageView {
    private int offset;
    private bhgke basePoint;

    /// <summary>
    /// Keeps the offset and origin but takes a new count.
    /// </summary>
    internal vldsh(vldsh original, int newCount)
      : base(newCount) {
      this.offset = original.offset;
      this.basePoint = original.basePoint;
    }

    public vldsh(int offset, int count, EwsIndexOrigin basePoint)
      : base(count) {
      this.offset = offset;
      this.basePoint = hartc.lxnsx(basePoint);
    }

    internal override mqdku njope() {
      return new bwcas {
        lplau = offset,
        eewiu = basePoint,
      };
    }
  }
}
