/*
 * Splits the bytes written to it into lines, one per listing entry, and hands each line on as
 * text. A line is only complete once its '\n' arrives, so bytes without one wait in the stream's
 * own buffer until a later write or Dispose supplies the rest. Each line has its trailing CR/LF
 * bytes removed, is decoded, logged through the owner and passed to kaqky, which can raise the
 * owner's item event and stop the whole listing. Whatever text survives is added to the list,
 * unless a subclass overrides wdyou.
 */
using System.Security.Cryptography;using Rebex.Net;using Rebex.Security.Cryptography;using Rebex.IO;using Rebex;using System;using Rebex.Security.Certificates;using System.Collections.Generic;using System.Text;using System.IO;
namespace jmfbx{
    internal class dzeyt:MemoryStream{
        Ftp owner;
        Encoding encoding;
        FtpListingType listingType;
        IList<string> lines;
        bool aborted;

        public bool dskhl=>aborted;
        public dzeyt(Ftp ime,FtpListingType type,IList<string> list)
        {
            owner=ime;
            // With no owner, encoding stays null and ProcessLine falls back to UTF-8.
            if(!(owner is null)) //make sure that we don't break direct usage of this class
                encoding=owner.cjxkh();
            listingType=type;
            lines=list;
        }

        /// <summary>
        /// Returns an absolute index into buffer, not one relative to start, or -1 when the slice
        /// holds no '\n'.
        /// </summary>
        static int FindNewLine(byte[] buffer,int start,int count)
        {
            for(int i=0;i<count;i++)
                if(buffer[start+i]=='\n')
                    return start+i;
            return -1;
        }

        /// <summary>
        /// Raises the ListItemReceived event when nessesary.
        /// </summary>
        protected bool kaqky(ref string key,ref FtpItem item)
        {
            // Returns false once aborted. When the event handler sets the args' ekhdy flag, key
            // and item come back as null so that the caller drops the entry.
            if(aborted)
                return false;
            if((owner!=null)&&(owner.nhevl)) {
                var e=new FtpListItemReceivedEventArgs(listingType,key,item,owner.azeee);
                owner.zloqe(e);
                aborted=e.mkyng;
                if(e.ekhdy) {
                    key=null;
                    item=null;
                }
            }
            return true;
        }

        public virtual void wdyou(string text)
        {
            if(text.Length==0)
                return;
            FtpItem item=null;
            if(!kaqky(ref text,ref item))
                return;
            if(text!=null)
                lines.Add(text);
        }

        void ProcessLine(byte[] buffer,int offset,int count)
        {
            if(aborted)
                return;

            bool stop=false;
            // Drops every trailing '\n' or '\r' byte, so a CRLF line and a bare LF line decode to
            // the same text.
            while(count>0&&!stop) {
                byte last=buffer[offset+count-1];
                if((last=='\n')||(last=='\r')) {
                    count--;
                } else {
                    stop=true;
                }
            }

            string s=(encoding??Encoding.UTF8).GetString(buffer,offset,count);
            owner?.iixxs(LogLevel.Info,"Info","Item: {0}",new object[]{s});
            wdyou(s);
        }

        public override void Write(byte[] buffer,int offset,int count)
        {
            if(aborted)
                return;

            // A non-zero length means an earlier write left a partial line. The first '\n' here
            // completes it, so the two parts are joined and processed together. For example, "ab"
            // stored and then "c\nde" written gives the line "abc", and "de" is then stored.
            if(base.Length>0) {
                int i=FindNewLine(buffer,offset,count);
                if(i<0) { // no \n
                    base.Write(buffer,offset,count);
                    return;
                } else {
                    int u=i-offset;
                    base.Write(buffer,offset,u);
                    count-=u+1;
                    offset=i+1;
                    ProcessLine(GetBuffer(), 0, (int)Length);
                    // Empties the stored partial line so the next one starts at offset 0 of the
                    // internal buffer.
                    SetLength(0);
                }
            }

            while(true) {
                int i=FindNewLine(buffer,offset,count);
                if(i<0) { // no \n
                    base.Write(buffer,offset,count);
                    return;
                } else {
                    int u=i-offset;
                    ProcessLine(buffer,offset,u);
                    count-=u+1;
                    offset=i+1;
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing)
                FlushRest();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Processes a final line that has no trailing '\n'. If the stream is empty, the line
        /// decodes to an empty string, which wdyou ignores.
        /// </summary>
        void FlushRest() {
            if(aborted)
                return;
            ProcessLine(GetBuffer(), 0, (int)Length);
        }
    }
}
