/*
 * Writes a permission set by passing six values to nvzew.faipr under the names CreateAssociated,
 * CreateContents, CreateHierarchy, Delete, Modify and Read, then ViewPrivateItems only when its
 * flag is set, all in the types namespace and inside an optional wrapper. It holds no child
 * binders, so the constructor only passes the name and namespace to the base.
 */
using System.Net.Mail;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Security.Certificates;

namespace alvodor
{
	internal class PermissionSetTypeBinder : nchqh<msvnt>
	{
		// no binding member

		public static PermissionSetTypeBinder GetInstance(string elementName, string ns)
		{
			PermissionSetTypeBinder binder = cilai./*Tools*/uohqr<PermissionSetTypeBinder>(ns + "/" + elementName);
			if (binder == null)
			{
				binder = new PermissionSetTypeBinder(elementName, ns);
				cilai./*Tools*/mmgtf(binder);
			}
			return binder;
		}

		public PermissionSetTypeBinder(string elementName, string ns) : base(elementName, ns)
		{
		}

		public override void jsriw/*Write*/(System.Xml.XmlWriter writer, msvnt value)
		{
			if (this.uhbjz /*loadedRootElementName*/ != null)
			{
				writer.WriteStartElement(ugqqb/*StringTools*/.kaynr(this.tjnea /*loadedRootNs*/), this.uhbjz /*loadedRootElementName*/, this.tjnea /*loadedRootNs*/);
			}
			// These six have no Specified flag here and are passed to faipr on every write, in
			// this fixed order.
			nvzew/*MyTools*/.faipr(writer, value.fktvj /*CreateAssociated*/, "CreateAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.faipr(writer, value.hmwif /*CreateContents*/, "CreateContents", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.faipr(writer, value.njcwz /*CreateHierarchy*/, "CreateHierarchy", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.faipr(writer, value.jjrnw /*Delete*/, "Delete", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.faipr(writer, value.hmmmv /*Modify*/, "Modify", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			nvzew/*MyTools*/.faipr(writer, value.gfqcj /*Read*/, "Read", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			// ViewPrivateItems depends on apihh: when apihh is false nothing for it is passed to
			// faipr, whatever pmumi holds.
			if (value.apihh /*ViewPrivateItemsSpecified*/)
			{
				nvzew/*MyTools*/.faipr(writer, value.pmumi /*ViewPrivateItems*/, "ViewPrivateItems", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo/*NillableHandling*/.rnoyk);
			}
			if (this.uhbjz != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
