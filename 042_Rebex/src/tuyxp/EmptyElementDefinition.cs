/*
 * Defines an element definition with no content, fetched by namespace and name or created and
 * passed to zyvjj.ylnzi, that writes a start and end tag pair when pawua is set.
 */
using System.Net.Mail;


using System.Xml;
 
 namespace tuyxp { 
 internal class EmptyElementDefinition : iabpz { 		 
 		public static EmptyElementDefinition GetOrCreate(string name,string namespaceUri) 		 		
 		{ 		
 			// The lookup key joins namespace and name with a slash, so "urn:a" and "item" give
 			// "urn:a/item".
 			EmptyElementDefinition definition = zyvjj.ddpea<EmptyElementDefinition>(namespaceUri + "/" + name);
			if (definition==null)
			{
				definition=new EmptyElementDefinition(name,namespaceUri);
				zyvjj.ylnzi(definition);
			}
			return definition;
 		} 
     public EmptyElementDefinition(string name,string namespaceUri) 	               	: base(name,namespaceUri) 	                 { 	 		 	 
 	} 		
 	public void WriteTo(XmlWriter writer, xfuwr context) 		
 	{ 			
 	 		if (this.pawua != null) 				
 	 		{ 					
 	 			// Prefix comes from scqrg.drfjx on guwey; the same pawua check below closes the
 	 			// element at once, leaving it empty.
 	 			writer.WriteStartElement(scqrg.drfjx(this.guwey), this.pawua, this.guwey); 				
 	 		} 						
 	 		if (this.pawua != null) 				
 	 		{ 					
 	 			writer.WriteEndElement(); 						 				 				
			} 		
 	} 
	} 
	 
} 
