/*
 * Helper members of a partial class: they resolve paths, reuse a byte buffer that only grows,
 * reset or create a cached object, cancel one of two token sources, judge errors unless
 * cancellation was requested, close the socket, and send formatted text. Several members replace
 * shared fields (mzacv, efvgt, vykqz), so later calls see the new buffer, object or socket.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace grcdc {
    internal partial class vwaoq : gspca, IDisposable, sxnpx, pgsvb {
        internal mnydc mmacx {
            get {
                return blyzv.thkxj;
            }
        }
        
        /// <summary>
        /// The path is resolved by uqgqx.hzqfo first, and only the resolved form is combined with
        /// basePath.
        /// </summary>
        private string ufnrm(string basePath, string path) {
            string resolved = uqgqx.hzqfo(path, uhgmm, rmacc);
            
            return uhgmm.byels(basePath, resolved);
        }
        
        /// <summary>
        /// A buffer that is too small is replaced by a new, empty array of exactly minimumSize. For
        /// example, a 512-byte buffer asked for 2048 becomes 2048, and a later request for 100
        /// returns that same 2048-byte buffer.
        /// </summary>
        private System.ArraySegment<byte> tghxb(int minimumSize) {
            if (mzacv.Count < minimumSize) {
                mzacv = new ArraySegment<byte>(new byte[minimumSize]);
            }
            return mzacv;
        }
        
        /// <summary>
        /// The first call creates efvgt. Later calls run ewlms on the existing instance, so the
        /// same object is returned each time.
        /// </summary>
        private yggjo ytlcp() {
            yggjo certificate = efvgt;
            if (certificate == null) {
                efvgt = new yggjo();
            } else {
                efvgt.ewlms();
            }
            
            return efvgt;
        }
        
        /// <summary>
        /// Nothing is done once bcznu.dmked is set. akyzzn cancels rjwiu, and any other kind
        /// cancels opqvj.
        /// </summary>
        private void slmyl(psqll kind) {
            if (bcznu.dmked) {
                return;
            }
            
            switch (kind) {
                case psqll.akyzzn:
                    sovss(global::cf.cu(13498));
                    rjwiu.Cancel();
                    break;
                
                default:
                    sovss(global::cf.cu(13407));
                    opqvj.Cancel();
                    break;
            }
        }
        
        /// <summary>
        /// A cancellation on yjzzz always gives false. With no error, the odkqz.iabie setting
        /// decides. Otherwise the result is true if that setting is on and nruhc accepts the error,
        /// and datch decides in all other cases.
        /// </summary>
        private bool wtyln(System.Exception error) {
            if (yjzzz.IsCancellationRequested) {
                return false;
            }
            
            if (error == null) {
                return odkqz.iabie;
            }
            
            if (odkqz.iabie && wljnx.nruhc(error)) {
                return true;
            }
            
            return wljnx.datch(error);
        }
        
        /// <summary>
        /// This makes the same decision as wtyln, but it uses odkqz.ijpst.
        /// </summary>
        private bool tkasp(System.Exception error) {
            if (yjzzz.IsCancellationRequested) {
                return false;
            }
            
            if (error == null) {
                return odkqz.ijpst;
            }
            
            if (odkqz.ijpst && wljnx.nruhc(error)) {
                return true;
            }
            
            return wljnx.datch(error);
        }
        
        /// <summary>
        /// A null args is ignored. An exception from nenit goes to jkisi instead of reaching the
        /// caller.
        /// </summary>
        private void rmlet(iozbx args, bool flag) {
            if (((object) args == null)) {
                return;
            }
            
            try {
                ((vljbo) args).nenit(flag);
            } catch (System.Exception error) {
                jkisi(global::cf.cu(13425), error, true);
            }
        }
        
        private void sksqz(bdyit args, bool flag) {
            if (((object) args == null)) {
                return;
            }
            
            try {
                ((vljbo) args).nenit(flag);
            } catch (System.Exception error) {
                jkisi(global::cf.cu(13346), error, true);
            }
        }
        
        /// <summary>
        /// vykqz is cleared unless keepReference is true. Exceptions from Close are swallowed.
        /// </summary>
        private void nrdws(bool keepReference = false) {
            Socket socket = vykqz;
            if (socket == null) {
                return;
            }
            
            if (!keepReference) {
                vykqz = null;
            }
            
            try {
                socket.Close();
            } catch 
            {
            }
        }
        
        /// <summary>
        /// The text is formatted through xtexa and passed to aqrmt. The next two methods do the
        /// same with two and three arguments.
        /// </summary>
        private Task crfui(string format, object arg0) {
            return aqrmt(xtexa.pygjj(format, arg0));
        }
        
        private Task ylemp(string format, object arg0, object arg1) {
            return aqrmt(xtexa.jtszp(format, arg0, arg1));
        }
        
        private Task dowtg(string format, object arg0, object arg1, object arg2) {
            return aqrmt(xtexa.tmsnd(format, arg0, arg1, arg2));
        }
        
        private Task<bool> ekaqu(string format, object arg0) {
            return mojoa(xtexa.pygjj(format, arg0));
        }
        
        /// <summary>
        /// Because &amp;&amp; stops early, Result is read only after wljnx.ynfya accepts
        /// teasq.fuppp.
        /// </summary>
        private Task<bool> zlmua() {
            if (wljnx.ynfya(teasq.fuppp) && teasq.fuppp.Result.sqfbu != null) {
                return ekaqu(global::cf.cu(13813), wljnx.tkvje(teasq.cqnik));
            }
            
            return ekaqu(global::cf.cu(13768), wljnx.tkvje(teasq.cqnik));
        }
        
        /// <summary>
        /// A faulted task throws when Result is read, and the empty catch swallows that. A task
        /// that is still pending is left alone.
        /// </summary>
        private static object vjcws(Task<Socket> connectTask) {
            if (connectTask.IsCompleted) {
                try {
                    connectTask.Result.Close();
                } catch 
                {
                }
            }
            
            return null;
        }
        
        /// <summary>
        /// The token is obtained before dispatch. Any connection type other than skyzt or qfqri
        /// throws.
        /// </summary>
        private Task<zgohz> oekgo(thhvw connectionType, bool flag, IPEndPoint endPoint = null) {
            CancellationToken token = ttibx();
            
            switch (connectionType) {
                case thhvw.skyzt:
                    return kqotq(
                    endPoint,
                    flag,
                    token);
                
                case thhvw.qfqri:
                    return fzizx(flag, token);
            
                default:
                    throw gpowc(global::cf.cu(13738));
            }
        }
    }
}
