/*
 * Page view holding a numerator and denominator, which are stored without any check. njope emits a
 * jfebe carrying both values. The copy constructor keeps the pair and changes only the count.
 */
namespace rtuin {
  using System.Xml.Serialization;
  using Rebex.Net;

  internal class wouno : EwsPageView {
    private int numerator;
    private int denominator;

    internal wouno(wouno original, int newCount)
      : base(newCount) {
      this.numerator = original.numerator;
      this.denominator = original.denominator;
    }

    public wouno(int numerator, int denominator, int count)
      : base(count) {
      this.numerator = numerator;
      this.denominator = denominator;
    }

    internal override mqdku njope() {
      return new jfebe {
        miqpm = numerator,
        bwwev = denominator,
      };
    }
  }
}
