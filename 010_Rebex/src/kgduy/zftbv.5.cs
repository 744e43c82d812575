/*
 * An abstract provider class, shown here in part, that maps between paths and nodes. It resolves a
 * path by walking its segments down from the root node, and rebuilds a path by walking parent
 * links up from a node. It creates nodes through overridable factory methods and copies content
 * and children from one node to another. It tells nodes that implement hfwnn about changes and
 * raises many events through protected virtual raise methods. State-changing requests that come in
 * through the fzbqd and xhimu interfaces are wrapped in closures and handed to mrlwt. When oxyqf
 * fails for a node, the work goes to the provider returned by pumij.
 */
namespace kgduy{
    internal abstract partial class zftbv:szxyx,cvgfb,bcgul,azkei,System.IDisposable,eaqag,xhimu,fzbqd,System.IEquatable<zftbv>{
        /// <summary>
        /// Stores the name, the value and the node (cast with as, so it is null when node is not a
        /// foclg) in a qtfkn closure. It then passes that closure's delegates, together with the
        /// instance raisers zcyul, kxute and nyyfh, to kfpqy.sfhkf. The value goes in twice: as the
        /// first argument and inside the qmnxf built by ozgww.baxql. The object that comes back is
        /// run with bfuyq(this).
        /// </summary>
        public virtual void vqumq<T>(object node,string name,T value){
            zftbv.qtfkn<T> closure=new zftbv.qtfkn<T>();
            closure.wrmsh=this;
            closure.dsenq=name;
            closure.iqrtx=value;
            closure.ezsby=node as foclg;
            closure.ataze=closure.iqrtx;
            zftbv.kfpqy.sfhkf<qmnxf<foclg,string,object>,qmnxf<foclg,string,object>,goths<foclg,string>,object>(closure.ataze,new System.Action(closure.pnkdi),new gxxop<qmnxf<foclg,string,object>>(ozgww.baxql<foclg,string,object>(closure.ezsby,closure.dsenq,closure.ataze)),new System.Func<qmnxf<foclg,string,object>,ghgib<qmnxf<foclg,string,object>>>(closure.iamgk),new System.Func<ghgib<qmnxf<foclg,string,object>>,object>(closure.rzhrq),new System.Func<object,ghgib<goths<foclg,string>>>(closure.yatzf),new System.Func<ghgib<goths<foclg,string>>,object>(closure.dfuhz),new System.Action<gxxop<qmnxf<foclg,string,object>>>(zcyul),new System.Action<ghgib<qmnxf<foclg,string,object>>>(kxute),new System.Action<ghgib<goths<foclg,string>>>(nyyfh),new System.Func<object,object>(closure.zfhsg),null).bfuyq(this);
        }
        /// <summary>
        /// The fzpnb guard makes a second Dispose a no-op. The flag is set only after zwjno(true)
        /// returns, so if zwjno throws, a later Dispose call runs it again.
        /// </summary>
        public void Dispose(){
            if(fzpnb){
                return;
            }
            zwjno(true);
            System.GC.SuppressFinalize(this);
            fzpnb=true;
        }
        /// <summary>
        /// The paths are copied into an array once, so chftc and the jtcei selector in the closure
        /// both see the same sequence. The selector also gets each node's position. ToArray makes
        /// the whole result evaluate now, not lazily.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<TNode> xqxtv<TNode>(System.Collections.Generic.IEnumerable<knssf> paths)where TNode:class,foclg{
            zftbv.xaenj<TNode> closure=new zftbv.xaenj<TNode>();
            closure.dsuzn=System.Linq.Enumerable.ToArray<knssf>(paths);
            return System.Linq.Enumerable.ToArray<TNode>(System.Linq.Enumerable.Select<foclg,TNode>(chftc(closure.dsuzn),new System.Func<foclg,int,TNode>(closure.jtcei)));
        }
        public virtual TNode egxkh<TNode>(knssf path)where TNode:class,foclg{
            // The cast uses as, so a node of another type gives null. That null is still passed to
            // hjicg with the path text and is then returned.
            TNode node=vxmeo(path) as TNode;
            hjicg(path.ToString(),node);
            return node;
        }
        void xhimu.khwer(szxyx source){
            zftbv.qpvwt closure=new zftbv.qpvwt();
            closure.zisab=this;
            closure.lahrq=source;
            // A null source is ignored without an error, and mrlwt is not called.
            if(closure.lahrq==null){
                return;
            }
            System.Action action=new System.Action(closure.ampkl);
            mrlwt(action);
        }
        void fzbqd.xjlrw(){
            // Only sets the dqlyq flag. Nothing else happens here.
            dqlyq=true;
        }
        void fzbqd.wvvfu(uxvgr value){
            zftbv.rumoq closure=new zftbv.rumoq();
            closure.dqnnx=this;
            closure.lwnsv=value;
            // A null value is ignored without an error, and so is a null value in qxolq below.
            if(closure.lwnsv==null){
                return;
            }
            mrlwt(new System.Action(closure.jonvg));
        }
        void fzbqd.qxolq(uxvgr value){
            zftbv.maoab closure=new zftbv.maoab();
            closure.vbhix=this;
            closure.sbzxt=value;
            if(closure.sbzxt==null){
                return;
            }
            mrlwt(new System.Action(closure.kxfzp));
        }
        uxvgr fzbqd.klxkx(){
            return idjgd;
        }
        void fzbqd.oexon(System.Func<uxvgr,uxvgr> transformFunc){
            zftbv.wsszf closure=new zftbv.wsszf();
            closure.peztk=this;
            closure.jzbma=transformFunc;
            // Unlike wvvfu and qxolq, a null argument here throws instead of being ignored.
            if(closure.jzbma==null){
                throw new System.ArgumentNullException("transformFunc");
            }
            mrlwt(new System.Action(closure.imlnz));
        }
        vdral fzbqd.iyswj(){
            return ecwup;
        }
        public override string ToString(){
            // Formats the concrete type name and ipcky through lgfkz.kcpgm, rather than calling
            // string.Format directly.
            return lgfkz.kcpgm("Provider: {0} RootPath: {1}",new object[]{GetType().Name,ipcky});
        }
        public virtual foclg ydvhe(Rebex.IO.FileSystem.NodeType nodeType,string name,sxwyv parent,xkjyn attributes){
            zftbv.lsytg closure=new zftbv.lsytg();
            closure.nvhbu=this;
            closure.hgfxn=nodeType;
            closure.brquo=name;
            closure.ylztf=parent;
            closure.fylog=attributes;
            // The type, name, parent and attributes are stored in the lsytg closure. kfpqy.pofsd
            // receives this provider and the closure's cuzfr factory and returns the created node.
            return zftbv.kfpqy.pofsd<foclg>(this,new System.Func<foclg>(closure.cuzfr));
        }
        /// <summary>
        /// Returns false for null and true for the same reference. Any other zftbv goes to the
        /// typed Equals overload, and other types return false.
        /// </summary>
        public override bool Equals(object obj){
            if(obj==null){
                return false;
            }
            if((object)this==obj){
                return true;
            }
            zftbv other=obj as zftbv;
            return other!=null&&Equals(other);
        }
        public override int GetHashCode(){
            // The hash comes only from yoiwu, so any two providers that compare equal must have
            // equal yoiwu hashes.
            return yoiwu.GetHashCode();
        }
        public static bool operator==(zftbv left,zftbv right){
            // object.Equals treats two nulls as equal and a single null as unequal. Otherwise it
            // calls the virtual Equals, so these operators never throw on null.
            return object.Equals(left,right);
        }
        public static bool operator!=(zftbv left,zftbv right){
            return !object.Equals(left,right);
        }
        protected virtual xgefa eqokc(){
            // The xgefa flag is true unless fotlj.lzhtl equals jswdh.auewg. ynvyx returns the same
            // value unless it is overridden.
            return new xgefa(!(fotlj.lzhtl==jswdh.auewg));
        }
        protected virtual xgefa ynvyx(){
            return eqokc();
        }
        protected foclg thzgp(string name,sxwyv parent){
            foclg node=xzvil(name,parent);
            // parent is cast to foclg, so a parent that is not a foclg throws here. The child path
            // is computed even when the lookup has already found the node.
            knssf path=((foclg)parent).gnymq.olfrz(name);
            if(node!=null){
                return node;
            }
            // worcr with the child path is used only when xzvil finds no node.
            return worcr(path);
        }
        protected virtual daadd dujrm(string name,sxwyv parent,xkjyn attributes){
            foclg target=null;
            // The target comes from the attributes only when key nltyz is present, and it becomes
            // null if the stored value is not a foclg. pulfe fills this key when copying.
            if(attributes.pysme(nltyz)){
                target=attributes[nltyz] as foclg;
            }
            return new gefkz(name,target,parent,null,null,null,null);
        }
        protected virtual yzbez jznvh(string name,sxwyv parent,xkjyn attributes){
            return new zvwuj(name,parent,null,null,null,null);
        }
        protected virtual sxwyv woonr(string name,sxwyv parent,xkjyn attributes){
            return new mlbeb(name,parent,null,null,false,null,null);
        }
        protected virtual foclg ljixz(knssf path){
            // The epumv scope wraps only the vxmeo lookup and is disposed as soon as the node is
            // returned.
            using(epumv scope=epumv.ifjrq()){
                return vxmeo(path);
            }
        }
        protected virtual knssf toolp(foclg node){
            // A node for which oxyqf is false gets its path from the provider returned by pumij,
            // not from this one.
            if(!oxyqf(node)){
                return pumij(node).atsih(node);
            }
            System.Collections.Generic.Stack<string> names=new System.Collections.Generic.Stack<string>();
            foclg current=node;
            // When ixkbs is false, every node maps to the root path ipcky.
            if(!ixkbs){
                return ipcky;
            }
            sxwyv root=bequo();
            // Pushes names from the node upward until aejum returns false or a parent link is
            // null. Stack.ToArray returns the last pushed item first, so tmvnh leads. For example,
            // node c under b under a gives pushes c, b, a, tmvnh, and the array tmvnh, a, b, c,
            // which blfni.ugafa joins.
            while(current!=null&&aejum(current,root)){
                names.Push(current.nvsij);
                current=current.rpzjo;
            }
            names.Push(tmvnh);
            string path=blfni.ugafa(names.ToArray());
            // If the walk ran out of parents without aejum stopping it, the joined path goes
            // through ecwup.czbdu and its imggw is returned.
            if(current==null){
                return ecwup.czbdu((knssf)path).imggw;
            }
            return (knssf)path;
        }
        protected virtual foclg mtvws(knssf path){
            // The root path gives bequo() at once, with no cache lookup and no notification.
            if(path.Equals(ipcky)){
                return bequo();
            }
            // nyvky is consulted only when fotlj.hzdre is false. A cached hit returns early, so
            // jotfz is not called for it.
            if(!fotlj.hzdre){
                foclg cached=nyvky.mppuq(path);
                if(cached!=null){
                    return cached;
                }
            }
            System.Collections.Generic.List<foclg> nodes=new System.Collections.Generic.List<foclg>();
            sxwyv parent=bequo();
            bool skippedFirst=false;
            // The first segment from blfni.rvkvh is skipped, because the walk starts at bequo().
            // For example, segments r, a, b with rqajb c resolve a, then b under a, then c under
            // b.
            foreach(string segment in blfni.rvkvh(path.iejwl)){
                if(!skippedFirst){
                    skippedFirst=true;
                    continue;
                }
                parent=thzgp(segment,parent) as sxwyv;
                // Stops with null when a segment is missing or is not a sxwyv, because the as cast
                // gives null in both cases.
                if(parent==null){
                    return null;
                }
                nodes.Add((foclg)parent);
            }
            string name=path.rqajb;
            foclg node=thzgp(name,parent);
            if(node==null){
                return null;
            }
            nodes.Add(node);
            // Runs only after every segment and the final name have resolved. It receives each
            // intermediate container and the final node in order.
            jotfz(nodes);
            return node;
        }
        protected void jotfz(System.Collections.Generic.IEnumerable<foclg> nodes){
            // A null sequence is ignored. Among the nodes, only those that implement hfwnn are
            // passed to the cached swksr delegate.
            if(nodes==null){
                return;
            }
            System.Collections.Generic.IEnumerable<hfwnn> observers=System.Linq.Enumerable.OfType<hfwnn>(nodes);
            System.Action<hfwnn> action=zftbv.xcvru.rhbfc;
            // The delegate is created on first use and kept in the static xcvru.rhbfc field, so
            // later calls reuse it.
            if(action==null){
                action=new System.Action<hfwnn>(zftbv.xcvru.qmaml.swksr);
                zftbv.xcvru.rhbfc=action;
            }
            ulruk.fqjtt<hfwnn>(observers,action);
        }
        protected System.Collections.Generic.IEnumerable<foclg> fyung(System.Collections.Generic.IEnumerable<foclg> nodes){
            // A null input returns null rather than an empty sequence. Other sequences go to
            // ulruk.ocxrf with the kkcdh action.
            if(nodes==null){
                return null;
            }
            System.Action<foclg> action=zftbv.xcvru.yobmp;
            if(action==null){
                action=new System.Action<foclg>(zftbv.xcvru.qmaml.kkcdh);
                zftbv.xcvru.yobmp=action;
            }
            return ulruk.ocxrf<foclg>(nodes,action);
        }
        protected virtual foclg edtdf(foclg source,foclg target){
            // A source for which oxyqf is false is handed to the provider from pumij, which works
            // out the result through mrkpx.
            if(!oxyqf(source)){
                return pumij(source).mrkpx(source,target);
            }
            // The handler is chosen from vtzuy by the target's sofzi. The set uses the
            // caqwh<foclg>.wxsgi comparer, so target and result are notified once when that
            // comparer treats them as equal.
            foclg result=vtzuy[target.sofzi].Invoke(source,target);
            System.Collections.Generic.HashSet<foclg> toNotify=new System.Collections.Generic.HashSet<foclg>(caqwh<foclg>.wxsgi);
            toNotify.Add(target);
            toNotify.Add(result);
            kzhhm(toNotify);
            return result;
        }
        protected virtual void kzhhm(System.Collections.Generic.IEnumerable<foclg> toNotifyNodes){
            // Unlike jotfz, a null sequence throws here instead of being ignored.
            if(toNotifyNodes==null){
                throw new System.ArgumentNullException("toNotifyNodes");
            }
            System.Collections.Generic.IEnumerable<hfwnn> observers=System.Linq.Enumerable.OfType<hfwnn>(toNotifyNodes);
            System.Action<hfwnn> action=zftbv.xcvru.xuyvi;
            if(action==null){
                action=new System.Action<hfwnn>(zftbv.xcvru.qmaml.pbvjg);
                zftbv.xcvru.xuyvi=action;
            }
            ulruk.fqjtt<hfwnn>(observers,action);
        }
        protected virtual System.Collections.Generic.IEnumerable<foclg> kzchw(System.Collections.Generic.IEnumerable<knssf> paths){
            // ToList resolves every path through vxmeo at call time and keeps the input order.
            return System.Linq.Enumerable.ToList<foclg>(System.Linq.Enumerable.Select<knssf,foclg>(paths,new System.Func<knssf,foclg>(vxmeo)));
        }
        protected virtual foclg ofyca(foclg source,foclg targetParent,ref foclg created){
            // When oxyqf fails for the destination parent, creation goes to that parent's
            // provider, and created receives the same node that is returned.
            if(!oxyqf(targetParent)){
                created=pumij(targetParent).rljcp(source,targetParent);
                return created;
            }
            xkjyn attributes=pulfe(source);
            // The copy keeps the source's sofzi and nvsij. The parent is cast with as, so a parent
            // that is not a sxwyv arrives as null. wskmi may replace the node after folvr has run
            // on it.
            created=ydvhe(source.sofzi,source.nvsij,targetParent as sxwyv,attributes);
            folvr(created);
            created=wskmi(created);
            // The per-type handler from qfvyj makes the return value, while created still holds
            // the newly made node.
            return qfvyj[source.sofzi].Invoke(source,created);
        }
        protected virtual foclg pdqdy(foclg source,foclg target){
            // Content is copied only when ukuex accepts the source. Otherwise the source comes
            // back untouched.
            if(ukuex(source)){
                return ivjol(source,target);
            }
            return source;
        }
        protected virtual foclg ivjol(foclg source,foclg target){
            // Reads from the source with read access and writes to the target with write access,
            // copying through kkwda.mxjbj. The using blocks dispose output, then content, then
            // input. The source, not the target, is returned.
            using(System.IO.Stream input=source.etied.xgviq(source,Rebex.IO.FileSystem.NodeContentParameters.ReadAccess).GetStream()){
                using(Rebex.IO.FileSystem.NodeContent content=target.wvnif(Rebex.IO.FileSystem.NodeContentParameters.WriteAccess)){
                    using(System.IO.Stream output=content.GetStream()){
                        kkwda.mxjbj(input,output);
                    }
                }
            }
            return source;
        }
        protected virtual foclg movru(foclg source,foclg target){
            // Each child that vefip yields is passed to rljcp under the target. The source is
            // returned.
            foreach(foclg child in source.etied.vefip<foclg>(source,unchecked((Rebex.IO.FileSystem.NodeType)(-1)))){
                rljcp(child,target);
            }
            return source;
        }
        protected virtual xkjyn pulfe(foclg node){
            xkjyn attributes=new xkjyn();
            // When qwaza is true the node must be a daadd, because the as cast would otherwise
            // leave pqmgc read from null. In every other case the nltyz key is still added, with a
            // null value.
            attributes.rizyc(nltyz,node.qwaza?(object)(node as daadd).pqmgc:null);
            return attributes;
        }
        protected virtual foclg mmnkh(foclg source,foclg target){
            return ygjxm(source,target);
        }
        protected virtual foclg jlmik(foclg source,foclg target){
            // jlmik, aasmq and amqfx all route to nsbkq. Only mmnkh uses ygjxm.
            return nsbkq(source,target);
        }
        protected virtual foclg aasmq(foclg source,foclg target){
            return nsbkq(source,target);
        }
        protected virtual foclg amqfx(foclg source,foclg target){
            return nsbkq(source,target);
        }
        protected virtual void optvz(gxxop<object> args){
            // The handler is copied to a local first, so a subscriber removed between the check
            // and the call cannot cause a null invoke. Every raiser below follows the same pattern
            // and is virtual, so a subclass can intercept it.
            System.EventHandler<gxxop<object>> handler=lpymd;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void wdlmg(ghgib<sxwyv> args){
            System.EventHandler<ghgib<sxwyv>> handler=oxicv;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void ttsxn(ghgib<sxwyv> args){
            System.EventHandler<ghgib<sxwyv>> handler=pybbx;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void dpfvo(gxxop<System.Collections.Generic.IEnumerable<knssf>> args){
            System.EventHandler<gxxop<System.Collections.Generic.IEnumerable<knssf>>> handler=ifjib;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        /// <summary>
        /// This event and the one raised by mviat both carry a pair of path and node sequences.
        /// </summary>
        protected virtual void wiadl(ghgib<goths<System.Collections.Generic.IEnumerable<knssf>,System.Collections.Generic.IEnumerable<foclg>>> args){
            System.EventHandler<ghgib<goths<System.Collections.Generic.IEnumerable<knssf>,System.Collections.Generic.IEnumerable<foclg>>>> handler=yixcq;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void mviat(ghgib<goths<System.Collections.Generic.IEnumerable<knssf>,System.Collections.Generic.IEnumerable<foclg>>> args){
            System.EventHandler<ghgib<goths<System.Collections.Generic.IEnumerable<knssf>,System.Collections.Generic.IEnumerable<foclg>>>> handler=cqjjt;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void deghq(gxxop<knssf> args){
            System.EventHandler<gxxop<knssf>> handler=rqqgk;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        /// <summary>
        /// xsrll and gaacq both send a path-and-node pair, raised on djnib and koifc.
        /// </summary>
        protected virtual void xsrll(ghgib<goths<knssf,foclg>> args){
            System.EventHandler<ghgib<goths<knssf,foclg>>> handler=djnib;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void gaacq(ghgib<goths<knssf,foclg>> args){
            System.EventHandler<ghgib<goths<knssf,foclg>>> handler=koifc;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void ghvyn(gxxop<foclg> args){
            System.EventHandler<gxxop<foclg>> handler=jciju;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        /// <summary>
        /// khvqb and fppkm send a node with a boolean, raised on ctozf and drwva.
        /// </summary>
        protected virtual void khvqb(ghgib<goths<foclg,bool>> args){
            System.EventHandler<ghgib<goths<foclg,bool>>> handler=ctozf;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void fppkm(ghgib<goths<foclg,bool>> args){
            System.EventHandler<ghgib<goths<foclg,bool>>> handler=drwva;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void auksd(gxxop<foclg> args){
            System.EventHandler<gxxop<foclg>> handler=yozje;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void pnlhq(ghgib<foclg> args){
            System.EventHandler<ghgib<foclg>> handler=zhuqt;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void kytjh(ghgib<foclg> args){
            System.EventHandler<ghgib<foclg>> handler=zsbhq;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        /// <summary>
        /// viymf and eakni send a name-and-node pair, the first wrapped in gxxop and the second in
        /// ghgib.
        /// </summary>
        protected virtual void viymf(gxxop<goths<string,foclg>> args){
            System.EventHandler<gxxop<goths<string,foclg>>> handler=jaszh;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void eakni(ghgib<goths<string,foclg>> args){
            System.EventHandler<ghgib<goths<string,foclg>>> handler=ahzoq;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void vjpfk(ghgib<goths<foclg,foclg>> args){
            System.EventHandler<ghgib<goths<foclg,foclg>>> handler=ybqbh;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void hdhzl(gxxop<foclg> args){
            System.EventHandler<gxxop<foclg>> handler=mnric;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        /// <summary>
        /// lphyb and swnhc send a node with a path, raised on wpzbd and bhrpv.
        /// </summary>
        protected virtual void lphyb(ghgib<goths<foclg,knssf>> args){
            System.EventHandler<ghgib<goths<foclg,knssf>>> handler=wpzbd;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void swnhc(ghgib<goths<foclg,knssf>> args){
            System.EventHandler<ghgib<goths<foclg,knssf>>> handler=bhrpv;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
        protected virtual void mnljg(gxxop<goths<foclg,foclg>> args){
            // When kshjv has no subscribers, the call does nothing, as with every other raiser
            // here.
            System.EventHandler<gxxop<goths<foclg,foclg>>> handler=kshjv;
            if(handler!=null){
                handler.Invoke(this,args);
            }
        }
    }
}
