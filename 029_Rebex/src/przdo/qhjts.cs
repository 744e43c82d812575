/*
 * Mutable record of public fields with no behaviour; whichever code fills and reads it decides its
 * meaning and order.
 */
namespace przdo {
    internal class qhjts {
        
        public krgyz<yhxoa> cgtxl;
        
        /// <summary>
        /// jjnpr equality compares only its nqscu, so Contains or Remove on this list matches
        /// entries by method alone.
        /// </summary>
        public System.Collections.Generic.List<jjnpr> wcmws;
        
        public System.Collections.Generic.IDictionary<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, yhxoa> abtnj;
        
        public dgwnx<jxget> iinyb;
        
        public krgyz<lzaya> gtyul;
        
        public krgyz<oclel> oafnb;
        
        public krgyz<oclel> gvtyn;
        
        public bool igjrv;
        
        public brbas zaemx;
        
        public saiiq tttjw;
        
        public krgyz<hevyd> lxzzo;

        public krgyz<hevyd> cftmf;

        public krgyz<rfivb> wsawa;

        public krgyz<rfivb> wwdqo;
        
        public int wxlhd;

        public wgbsj giihs;
        
        public System.Collections.Generic.Stack<bttvl> siqnp;
        
        public System.Nullable<int> bvdqa;        
    }
}
