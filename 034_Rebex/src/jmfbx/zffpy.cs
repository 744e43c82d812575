/*
 * Parses each text line into an FtpItem and adds it to the result collection instead of the base
 * class's plain list. Duplicate paths are logged and then either skipped or rejected. When
 * statistics are enabled, new files are counted and their sizes summed. Under the default listing
 * type, a line with ';' whose parse result still has the default qyajx is held back. If the next
 * line starts with a space, both are joined and parsed again with wcytl. Otherwise the held line
 * is added on its own and the new line is handled as usual.
 */
using System.Text.RegularExpressions;using System.Net.Security;using System.Collections;using System.Net.WebSockets;using System.Text;using Rebex;using Rebex.Security.Certificates;using Rebex.Security.Cryptography;using System.Collections.Generic;using Rebex.Net;using System.IO;using System.Net.Sockets;using System.Net;using System;using Rebex.IO;
namespace jmfbx{
	internal class zffpy:dzeyt{
		Ftp owner;
		nrxaq statistics;

		FtpItemCollection items;
		FtpListingType listingType;

		string pendingLine;
		FtpItem pendingItem;
		FtpSettings settings;
		bool serverModeMatch;

		/// <summary>
		/// Without an owner, no event is raised, nothing is logged and settings stay null. As a
		/// result, duplicates are skipped silently rather than rejected.
		/// </summary>
		public zffpy(FtpItemCollection results,FtpListingType type):base(null,FtpListingType.List,null)
		{
			items=results;
			listingType=type;
		}

		public zffpy(FtpItemCollection results,FtpListingType type,Ftp owner,nrxaq statistics):base(owner,type,null)
		{
			items=results;
			listingType=type;
			this.owner=owner;
			this.statistics=statistics;

			if(!(owner is null)) {
				settings=this.owner.Settings;
				serverModeMatch=this.owner.dallv==xnfwd.udbde;
			}
		}

		void AddItem(string text,FtpItem item)
		{
			if(!kaqky(ref text,ref item))
				return;

			if(item!=null) {
				// Duplicates are detected by path only.
				if(items.Contains(item.Path)) {
					if(owner != null) {
						owner.iixxs(LogLevel.Warning,"Info","Duplicate item encountered: '{0}'.",new object[] {
							item.Path
						});
					}

					if((settings != null) && (!settings.SkipDuplicateItems)) {
						throw new FtpException(gqicq.hriki("Duplicate item '{0}' encountered.",item.Name),FtpExceptionStatus.ServerProtocolViolation);
					}
				} else {
					items.Add(item);

					// Only counted when the statistics' qiqfz flag is set, and only for
					// non-directories. Sizes of zero or below are not added.
					if((statistics!=null)&&(statistics.qiqfz)&&(!item.IsDirectory)) {
						statistics.tnuhz++;
						if(item.Length>0)
							statistics.xvihd+=item.Length;
					}
				}
			}

			pendingLine=null;
			pendingItem=null;
		}

		public override void wdyou(string text)
		{
			if(text.Length==0)
				return;

			FtpItem item;
			if(pendingLine != null) {
				// Only a line starting with a space can continue a held line. The joined text
				// replaces both lines only when wcytl's result has qyajx equal to btpam.
				if((text.Length>0) && (text[0]==' ')) {
					string s=pendingLine+text;
						item = FtpItem.wcytl(s,settings);
					if((item!=null) && (item.qyajx==shpyi.btpam)) {
						AddItem(s,item);
						pendingItem=null;
						pendingLine=null;
						return;
					}
				}
				AddItem(pendingLine,pendingItem);
				pendingItem=null;
				pendingLine=null;
			}

			item=FtpItem.lkzfv(text,listingType,settings,serverModeMatch,false);
			if(item!=null) {
				if((listingType==default(FtpListingType))&&(item.qyajx==default(shpyi))&&(text.IndexOf(';')>0)) {
					pendingLine=text;
					pendingItem=item;
					return;
				}
				AddItem(text,item);
				pendingLine=null;
				pendingItem=null;
			}
			return;
		}
	}
}
