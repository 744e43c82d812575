/*
 * Builds a qtfir object from a GraphMessageData, storing each message property under a fixed
 * camel-case name through pzthy helpers, then passes it with yytdz.cliwf to snzpp.kmndy together
 * with the caller's TextWriter.
 */
namespace rpolm {
using Rebex.Net;
using System.IO;
internal static class GraphMessageJson {


// Raw data to JSON

public static void WriteMessageData(Rebex.Net.GraphMessageData data, TextWriter writer)
{
  var obj = new qtfir();

  // A null Categories list adds no "categories" entry, while an empty list still adds an empty
  // nhzab.
  if (data.Categories != null)
  {
    var categories = new nhzab();
    if (data.Categories.Count > 0)
    {
      categories.qfydy(System.Linq.Enumerable.Select(data.Categories, delegate(string s) { return (qgrpp)(new ogzcb(s)); }));
    }
    pzthy.ywuwa(obj, "categories", categories);
  }

  pzthy.ywuwa(obj, "internetMessageId", pzthy.epghz(data.MessageId));
  pzthy.aumbx(obj, "subject", data.Subject);
  pzthy.ywuwa(obj, "importance", pzthy.uhndi(data.Importance));
  pzthy.ywuwa(obj, "isRead", (qgrpp)data.IsRead);
  pzthy.ywuwa(obj, "from", pzthy.zkthb(data.From));
  pzthy.ywuwa(obj, "sender", pzthy.cwqie(data.imvnu));
  pzthy.ywuwa(obj, "toRecipients", pzthy.qdcai(data.To));
  pzthy.ywuwa(obj, "ccRecipients", pzthy.qdcai(data.CC));
  pzthy.ywuwa(obj, "bccRecipients", pzthy.qdcai(data.Bcc));
  pzthy.ywuwa(obj, "replyTo", pzthy.qdcai(data.ReplyTo));
  pzthy.ywuwa(obj, "flag", pzthy.loxje(data.Flag));
  pzthy.ywuwa(obj, "body", pzthy.vopbh(data.afjor));

  // Runs last, so every entry added above is already present in obj.
  snzpp.kmndy((qgrpp)obj, yytdz.cliwf, writer);
}
}
}
