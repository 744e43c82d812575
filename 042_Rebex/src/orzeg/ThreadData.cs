/*
 * Returns one ThreadData per mailbox and party pair, creating and registering it on a miss, and
 * writes it as an empty XML element when ipicf is set.
 */
namespace orzeg
{
	using System.Xml;
	using System.Xml.Schema;

	internal class 
ThreadData : fquqz{
		public static ThreadData GetOrCreate(string partyKey, string mailbox) {
			// The lookup key joins mailbox and partyKey with a slash, so mailbox "a" and partyKey
			// "b" give "a/b".
			ThreadData instance=cxmnr.mwvgw<ThreadData>(mailbox+'/'+partyKey);
			if (instance==null){
				instance=new ThreadData(partyKey,mailbox);
				cxmnr.bcqtk(instance);
			}
			return instance;
		}

		public ThreadData(string partyKey,string mailbox)
			:base(partyKey,mailbox){
		}

		public void WriteTo(XmlWriter writer, kxkmu context){
			if (ipicf!=null)
				writer.WriteStartElement(mgayq.jcrvp(dfmtu),ipicf , dfmtu);
			if (ipicf!=null)
				writer.WriteEndElement();
		}
	}
}
