/*
 * fvnie writes the three fields of nzgya in sequence. odcxv writes a byte span: it skips an empty
 * span, writes a contiguous span in one call, and otherwise writes it segment by segment.
 */
namespace idwzl {
   internal static class pladd {
       public static void fvnie(this hhquf writer, nzgya value) {
           writer.yqvca(value.vklar);
           writer.yqvca(value.gzhbw);
           writer.yqvca(value.hdlgh);
       }
       public static void odcxv(this hhquf writer, supgy<byte> data) {
           if (data.ffiau) {
               return;
           }
           if (data.vbzsk) {
               writer.loehu(data.ayntb, data.mlwpx, data.gecka);
               return;
           }
           foreach (supgy<byte> segment in data.kaluu) {
               odcxv(writer, segment);
           }
      }
  }
}
