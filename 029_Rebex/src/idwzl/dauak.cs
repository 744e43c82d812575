/*
 * Extension methods on the apdrh reader that read a three-byte value, byte spans, counted arrays,
 * ASCII text and item lists limited by a byte budget. They treat rtcxf minus vwtbl as the bytes
 * still available. The view helpers slice the buffer returned by ekhdo at positions relative to
 * vwtbl.
 */
using System;

namespace idwzl {
   internal static class dauak {
       public static nzgya duxpg(this apdrh reader) {
           if (reader == null) {
               throw new ArgumentNullException("reader");
           }
           byte first = reader.xkfob();
           byte second = reader.xkfob();
           byte third = reader.xkfob();
           // The three bytes go to nzgya in the reverse of the order they were read, so the third
           // byte read becomes the first argument.
           return new nzgya(third, second, first);
       }
       public static supgy<byte> xukcz(this apdrh reader, int length) {
           if (reader == null) {
               throw new ArgumentNullException("reader");
           }
           // A zero length returns mmdaw.ummxf without calling gtait at all.
           return (supgy<byte>)(length == 0 ? mmdaw.ummxf : reader.gtait(length));
       }
       public static TITem[] jsvmf<TITem>(this apdrh reader, Func<apdrh, TITem> readItem, int numberOfElements) {
           if (reader == null) {
               throw new ArgumentNullException("reader");
           }
          if (numberOfElements < 0) {
              throw new ArgumentOutOfRangeException("numberOfElements");
          }
          // A count of zero yields an empty array, and readItem is never invoked.
          TITem [] items = new TITem[numberOfElements];
          for (int i = 0; i < numberOfElements; i++) {
              items[i] = readItem.Invoke(reader);
          }
          return items;
      }
      public static bool ujszk(this apdrh reader) {
          if (reader == null) {
              throw new ArgumentNullException("reader");
          }
          return reader.vwtbl == reader.rtcxf;
      }
      public static string kuxtx(this apdrh reader, int length) {
          if (reader == null) {
              throw new ArgumentNullException("reader");
          }
          if (length < 0) {
              throw new ArgumentOutOfRangeException("length");
          }
          if (length > reader.rtcxf - reader.vwtbl) {
              throw new oygnw("Not enough data available.");
          }
          supgy<byte> buffer = reader.ekhdo().pnqby();
          // Decoding starts at the buffer's own offset plus vwtbl; for example, mlwpx 10 and vwtbl
          // 4 begin at array index 14.
          string text = Rebex.EncodingTools.ASCII.GetString(buffer.ayntb, buffer.mlwpx + reader.vwtbl, length);
          reader.zmbrt(length);
          return text;
      }
      public static supgy<byte> hxgsy(this apdrh reader) {
          if (reader == null) {
              throw new ArgumentNullException("reader");
          }
          return reader.ekhdo().zegii(reader.vwtbl);
      }
      public static supgy<byte> wiguf(this apdrh reader, int offset, int count) {
          if (reader == null) {
              throw new ArgumentNullException("reader");
          }
          // offset is relative to vwtbl and is not range-checked here: vwtbl 5 with offset 3
          // starts the slice at 8.
          return reader.ekhdo().jzetw(reader.vwtbl + offset, count);
      }
      public static supgy<byte> kinoi(this apdrh reader, int offset) {
          if (reader == null) {
              throw new ArgumentNullException("reader");
          }
          return reader.ekhdo().zegii(reader.vwtbl + offset);
      }
      public static supgy<TItem> zpjwg<TItem>(this apdrh reader, Func<apdrh, TItem> readItem, int length) {
          int consumed = 0;
          xtgwq<TItem, mcggl<TItem>> list = zuerf.rerdq<TItem>(8);
          int start;
          TItem item;
          while (consumed < length) {
              start = reader.vwtbl;
              item = readItem.Invoke(reader);
              list.crjud(item);
              // Each item's size is measured as the change in vwtbl, so readItem has to advance
              // the reader for the loop to progress.
              consumed += reader.vwtbl - start;
          }
          // An item that crosses the budget leaves consumed above length: with length 6 and 4-byte
          // items, the second item brings consumed to 8 and this throws. A length of 0 yields an
          // empty result.
          if (consumed > length) {
              throw new Rebex.Net.Tls13.Tls13SyntaxException("Invalid raw (byte[]) data for extension.");
          }
          TItem [] items = erubu.xctpa ? list.ogzjj() : list.ddhdo();
          return (supgy<TItem>)items;
      }
  }
}
