namespace gnyis
{
	using System;
	using System.Xml;
    using System.Collections.Generic;
    #if (USEQUERYLIST)
    using System.Linq;
    #endif
	#pragma warning disable 168
	#pragma warning disable 219
	#pragma warning disable 414




	internal class efpjv : zfvls<akfwx> {

	    private ffsau fallbackReader;
	    public static efpjv lldgq(string xml){
	        efpjv instance = ldtsy.mchvn<efpjv>(xml);
	        if (instance == null) {
	            instance = new efpjv(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public efpjv(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, akfwx c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class kefdu : zfvls<bbhws> {

	    private ffsau fallbackReader;
	    public static kefdu mlrwh(string xml){
	        kefdu instance = ldtsy.mchvn<kefdu>(xml);
	        if (instance == null) {
	            instance = new kefdu(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public kefdu(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, bbhws c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class kazvu : zfvls<fzijr> {

	    private ffsau fallbackReader;
	    public static kazvu ehwft(string xml){
	        kazvu instance = ldtsy.mchvn<kazvu>(xml);
	        if (instance == null) {
	            instance = new kazvu(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public kazvu(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, fzijr c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class qdycf : zfvls<mvsnt> {

	    private ffsau fallbackReader;
	    public static qdycf azamo(string xml){
	        qdycf instance = ldtsy.mchvn<qdycf>(xml);
	        if (instance == null) {
	            instance = new qdycf(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public qdycf(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, mvsnt c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class aqayo : zfvls<mkkef> {

	    private ffsau fallbackReader;
	    public static aqayo ksduh(string xml){
	        aqayo instance = ldtsy.mchvn<aqayo>(xml);
	        if (instance == null) {
	            instance = new aqayo(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public aqayo(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, mkkef c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class wmuvi : zfvls<zskgj> {

	    private ffsau fallbackReader;
	    public static wmuvi utcxr(string xml){
	        wmuvi instance = ldtsy.mchvn<wmuvi>(xml);
	        if (instance == null) {
	            instance = new wmuvi(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public wmuvi(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, zskgj c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class ohggk : zfvls<hptax> {

	    private ffsau fallbackReader;
	    public static ohggk acjep(string xml){
	        ohggk instance = ldtsy.mchvn<ohggk>(xml);
	        if (instance == null) {
	            instance = new ohggk(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public ohggk(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, hptax c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class teyht : zfvls<sknys> {

	    private ffsau fallbackReader;
	    public static teyht hlail(string xml){
	        teyht instance = ldtsy.mchvn<teyht>(xml);
	        if (instance == null) {
	            instance = new teyht(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public teyht(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, sknys c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class okwvw : zfvls<jduuf> {

	    private ffsau fallbackReader;
	    public static okwvw xbkvr(string xml){
	        okwvw instance = ldtsy.mchvn<okwvw>(xml);
	        if (instance == null) {
	            instance = new okwvw(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public okwvw(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, jduuf c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class mhqjc : zfvls<xrnbk> {

	    private ffsau fallbackReader;
	    public static mhqjc gtaft(string xml){
	        mhqjc instance = ldtsy.mchvn<mhqjc>(xml);
	        if (instance == null) {
	            instance = new mhqjc(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public mhqjc(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, xrnbk c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class ubekj : zfvls<fiaxj> {

	    private ffsau fallbackReader;
	    public static ubekj palpt(string xml){
	        ubekj instance = ldtsy.mchvn<ubekj>(xml);
	        if (instance == null) {
	            instance = new ubekj(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public ubekj(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, fiaxj c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class ixmvs : zfvls<lslhl> {

	    private ffsau fallbackReader;
	    public static ixmvs sfpvj(string xml){
	        ixmvs instance = ldtsy.mchvn<ixmvs>(xml);
	        if (instance == null) {
	            instance = new ixmvs(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public ixmvs(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, lslhl c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class mchme : zfvls<icasn> {

	    private ffsau fallbackReader;
	    public static mchme rcxim(string xml){
	        mchme instance = ldtsy.mchvn<mchme>(xml);
	        if (instance == null) {
	            instance = new mchme(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public mchme(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, icasn c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class iyecl : zfvls<ovfjr> {

	    private ffsau fallbackReader;
	    public static iyecl qlnoh(string xml){
	        iyecl instance = ldtsy.mchvn<iyecl>(xml);
	        if (instance == null) {
	            instance = new iyecl(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public iyecl(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, ovfjr c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class ltycs : zfvls<jplkm> {

	    private ffsau fallbackReader;
	    public static ltycs zxkss(string xml){
	        ltycs instance = ldtsy.mchvn<ltycs>(xml);
	        if (instance == null) {
	            instance = new ltycs(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public ltycs(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, jplkm c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class snaql : zfvls<ycjqc> {

	    private ffsau fallbackReader;
	    public static snaql hcxxs(string xml){
	        snaql instance = ldtsy.mchvn<snaql>(xml);
	        if (instance == null) {
	            instance = new snaql(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public snaql(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, ycjqc c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class erepj : zfvls<hybpd> {

	    private ffsau fallbackReader;
	    public static erepj dpfvw(string xml){
	        erepj instance = ldtsy.mchvn<erepj>(xml);
	        if (instance == null) {
	            instance = new erepj(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public erepj(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, hybpd c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class tukbd : zfvls<xunjr> {

	    private ffsau fallbackReader;
	    public static tukbd mzqmo(string xml){
	        tukbd instance = ldtsy.mchvn<tukbd>(xml);
	        if (instance == null) {
	            instance = new tukbd(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public tukbd(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, xunjr c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class jpzug : zfvls<wflly> {

	    private ffsau fallbackReader;
	    public static jpzug vbovo(string xml){
	        jpzug instance = ldtsy.mchvn<jpzug>(xml);
	        if (instance == null) {
	            instance = new jpzug(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public jpzug(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, wflly c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class khncs : zfvls<vqrwt> {

	    private ffsau fallbackReader;
	    public static khncs ahlpl(string xml){
	        khncs instance = ldtsy.mchvn<khncs>(xml);
	        if (instance == null) {
	            instance = new khncs(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public khncs(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, vqrwt c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class oiaat : zfvls<qurrz> {

	    private ffsau fallbackReader;
	    public static oiaat evbds(string xml){
	        oiaat instance = ldtsy.mchvn<oiaat>(xml);
	        if (instance == null) {
	            instance = new oiaat(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public oiaat(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, qurrz c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class zujiz : zfvls<ogvtc> {

	    private ffsau fallbackReader;
	    public static zujiz atbec(string xml){
	        zujiz instance = ldtsy.mchvn<zujiz>(xml);
	        if (instance == null) {
	            instance = new zujiz(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public zujiz(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, ogvtc c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class bvhza : zfvls<olmmk> {

	    private ffsau fallbackReader;
	    public static bvhza fvise(string xml){
	        bvhza instance = ldtsy.mchvn<bvhza>(xml);
	        if (instance == null) {
	            instance = new bvhza(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public bvhza(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, olmmk c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class gjfdv : zfvls<xsqgl> {

	    private ffsau fallbackReader;
	    public static gjfdv ksuwb(string xml){
	        gjfdv instance = ldtsy.mchvn<gjfdv>(xml);
	        if (instance == null) {
	            instance = new gjfdv(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public gjfdv(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, xsqgl c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class bztfv : zfvls<ckmre> {

	    private ffsau fallbackReader;
	    public static bztfv dmfly(string xml){
	        bztfv instance = ldtsy.mchvn<bztfv>(xml);
	        if (instance == null) {
	            instance = new bztfv(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public bztfv(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, ckmre c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class rilyu : zfvls<nnkdq> {

	    private ffsau fallbackReader;
	    public static rilyu reccq(string xml){
	        rilyu instance = ldtsy.mchvn<rilyu>(xml);
	        if (instance == null) {
	            instance = new rilyu(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public rilyu(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, nnkdq c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class jeube : zfvls<tlkxc> {

	    private ffsau fallbackReader;
	    public static jeube uocon(string xml){
	        jeube instance = ldtsy.mchvn<jeube>(xml);
	        if (instance == null) {
	            instance = new jeube(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public jeube(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, tlkxc c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class etiug : zfvls<gqixu> {

	    private ffsau fallbackReader;
	    public static etiug ttvbi(string xml){
	        etiug instance = ldtsy.mchvn<etiug>(xml);
	        if (instance == null) {
	            instance = new etiug(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public etiug(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, gqixu c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class emikk : zfvls<dklpq> {

	    private ffsau fallbackReader;
	    public static emikk dltel(string xml){
	        emikk instance = ldtsy.mchvn<emikk>(xml);
	        if (instance == null) {
	            instance = new emikk(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public emikk(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, dklpq c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class rxtgz : zfvls<vokcz> {

	    private ffsau fallbackReader;
	    public static rxtgz mxbnq(string xml){
	        rxtgz instance = ldtsy.mchvn<rxtgz>(xml);
	        if (instance == null) {
	            instance = new rxtgz(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public rxtgz(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, vokcz c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class jzmsj : zfvls<fxznp> {

	    private ffsau fallbackReader;
	    public static jzmsj fltcm(string xml){
	        jzmsj instance = ldtsy.mchvn<jzmsj>(xml);
	        if (instance == null) {
	            instance = new jzmsj(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public jzmsj(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, fxznp c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class fvhyw : zfvls<hxavk> {

	    private ffsau fallbackReader;
	    public static fvhyw vhkzg(string xml){
	        fvhyw instance = ldtsy.mchvn<fvhyw>(xml);
	        if (instance == null) {
	            instance = new fvhyw(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public fvhyw(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, hxavk c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;{
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }

	internal class nfyhs : zfvls<oyvyj> {

	    private ffsau fallbackReader;
	    private ycpmn identityReader;
	    public static nfyhs qqhpg(string xml){
	        nfyhs instance = ldtsy.mchvn<nfyhs>(xml);
	        if (instance == null) {
	            instance = new nfyhs(xml);
	            ldtsy.pqxye(instance);
	        }
	        return instance;
	    }

	    public nfyhs(string xml) : base(xml){
	        this.fallbackReader = gnyis.ffsau.adbhq(null);
	    }

	    public override void sblzi(System.Xml.XmlReader r, oyvyj c){
	        if (qlyhz(r)) this.dspjo(r);
	do {
	            switch (r.NodeType) {
	                case System.Xml.XmlNodeType.Element:
	                case System.Xml.XmlNodeType.Attribute:
	                    string s1 = r.LocalName;if (s1=="Members") {
	                        System.Xml.XmlReader r0 = r.ReadSubtree();
	                        System.Collections.Generic.List<mdmaq> l0 = new System.Collections.Generic.List<mdmaq>();
	                        while (this.ugqqb(r0)) {
	                            if (r.NodeType == System.Xml.XmlNodeType.Element) {
	                                string s2 = r0.LocalName;if (s2=="IdentityDetails") {
	                                    this.identityReader = gnyis.ycpmn.yfowp("IdentityDetails");
	                                    l0.Add(this.identityReader.vynbh(r0.ReadSubtree()));
	                                    this.fpeku(r, "IdentityDetails");
	                                }
	                            }
	                            this.dspjo(r0);
	                        }
	                        c.bfnbh = l0.ToArray();
	
	                    }
	                    else if (s1=="Owners") {
	                        System.Xml.XmlReader r1 = r.ReadSubtree();
	                        System.Collections.Generic.List<mdmaq> l1 =
	                        new System.Collections.Generic.List<mdmaq>();
	                        while (this.ugqqb(r1)) {
	                            if (r.NodeType == System.Xml.XmlNodeType.Element) {
	                                string s3 = r1.LocalName;if (s3=="IdentityDetails") {
	                                    this.identityReader = gnyis.ycpmn.yfowp("IdentityDetails");
	                                    l1.Add(this.identityReader.vynbh(r1.ReadSubtree()));
	                                    this.fpeku(r, "IdentityDetails");
	                                }
	                            }
	                            this.dspjo(r1);
	                        }
	                        c.grqif = l1.ToArray();
	
	                    }
	                    else {
	                        this.fallbackReader.sblzi(r, c);
	                    }
	                    break;
	            }
	
				// Iterate to next element
	            if (this.rvymr) this.dspjo(r);			
	        } while (this.kqgdt(r));
	    }
    }
}
