/*
 * Declares the contracts of namespace kotiy: interfaces, enums, delegates, plain structs and
 * constant holders, none with method bodies, so all behaviour comes from implementing types.
 * Several interfaces build on others: bpsgv gathers udmpj, nvvix, IDisposable and usist; cbrnn
 * extends fkody; omvfc and rdmcd extend ceclv; qrnhj extends mwhue; mtako extends rajvp; jlits and
 * qngah are vhlwe nodes that also enumerate vhlwe. Many enums are [Flags] whose composite members
 * are built with bitwise OR. Cryptographic contracts use System.Security.Cryptography types and
 * Rebex algorithm identifiers.
 */
using System;
using System.Threading.Tasks;

namespace kotiy;

/// <summary>
/// Most methods come in pairs that differ only in taking a vhlwe or a cauap, such as czgnr and
/// hocln, uvvgc and xljsw, zvuux and guwhl, tytzb and vqyjx, iwfkj and zctnb. rowar converts a
/// vhlwe into a cauap.
/// </summary>
interface bpsgv:udmpj,nvvix,IDisposable,usist
{
string nbugs{get;}
gmcli dyhvj{get;}
object dtgff{get;set;}
vhlwe ewjdm(vhlwe p0,vhlwe p1);
vhlwe cspzo(cauap p0,vhlwe p1);
vhlwe kxuhr(vhlwe p0,string p1);
vhlwe xivlh(cauap p0,string p1);
vhlwe jqppl(vhlwe p0,vhlwe p1);
vhlwe xbrsj(vhlwe p0,cauap p1);
vhlwe yfoec(cauap p0,vhlwe p1);
vhlwe vdhnh(vhlwe p0,vhlwe p1);
vhlwe pfpfl(cauap p0,cauap p1);
vhlwe ucqcq(cauap p0,vhlwe p1);
vhlwe lwwfv(vhlwe p0,cauap p1);
vhlwe oaclb(vhlwe p0);
vhlwe ddhqd(cauap p0);
nobgx bocxm(cauap p0,qnedb p1);
nobgx vivdz(vhlwe p0,qnedb p1);
vhlwe cayog(cauap p0,nobgx p1);
vhlwe ipedb(vhlwe p0,nobgx p1);
vhlwe pitlf(vhlwe p0,aidfi p1);
vhlwe exgmg(cauap p0,aidfi p1);
long czgnr(vhlwe p0);
long hocln(cauap p0);
aidfi uvvgc(vhlwe p0);
aidfi xljsw(cauap p0);
rbqgn zvuux(vhlwe p0);
rbqgn guwhl(cauap p0);
vhlwe tytzb(vhlwe p0,rbqgn p1);
vhlwe vqyjx(cauap p0,rbqgn p1);
/// <summary>
/// The default emqwq.rebry is -1, which sets every bit, so it includes dwmgb, jhwda and whoby at
/// once. TNode must be a reference type that implements vhlwe.
/// </summary>
global::System.Collections.Generic.IEnumerable<TNode>iwfkj<TNode>(vhlwe p0,emqwq p1=emqwq.rebry)where TNode:class,vhlwe;
global::System.Collections.Generic.IEnumerable<TNode>zctnb<TNode>(cauap p0,emqwq p1=emqwq.rebry)where TNode:class,vhlwe;
cauap rowar(vhlwe p0);
}
interface bujvr
{
TInterface uphly<TInterface>()where TInterface:class;
}
interface caoqx<T0>
{
Task czbsj(Func<ArraySegment<T0>,object,Task>p0,object p1);
}
/// <summary>
/// kroej and xijkz are inherited from fkody. bhlqp has the same (knajv, long) to long signature as
/// omvfc.bhlqp, so one class can implement both with a single method.
/// </summary>
interface cbrnn:fkody
{
long bhlqp(knajv p0,long p1);
ValueTask<int>iwadg(byte[]p0,int p1,int p2);
Task jkdje(byte[]p0,int p1,int p2);
Task yumwo();
}
/// <summary>
/// kroej(qxycj) has the same signature here as in fkody, so a class implementing both interfaces
/// can satisfy both with one public method.
/// </summary>
interface ceclv
{
void yyciw(bool p0);
void kroej(qxycj p0);
}
/// <summary>
/// Each transform factory comes in two forms: one with no arguments and one that takes two byte
/// arrays. zhiyv reports the permitted sizes as a KeySizes array.
/// </summary>
interface ceybe
{
byte[]oxmcs{get;set;}
byte[]mlshk{get;set;}
int oldbb{get;set;}
System.Security.Cryptography.KeySizes[]zhiyv{get;}
System.Security.Cryptography.ICryptoTransform xezpu();
System.Security.Cryptography.ICryptoTransform shynu(byte[]p0,byte[]p1);
System.Security.Cryptography.ICryptoTransform kadmj();
System.Security.Cryptography.ICryptoTransform yzrdw(byte[]p0,byte[]p1);
void ntqoe();
void ujecm();
}
/// <summary>
/// gubwi is 0 and means no flags. The other members are single bits, so zginx|fwrmh is 3.
/// </summary>
[Flags]
enum cmbba:int
{
gubwi=0,
zginx=1,
fwrmh=2,
bswaq=4,
}
public enum cqnur:int
{
tpuvq=0,
nrwxa=1,
}
interface degfy
{
trhdt flxdh(byte[]p0,dvtss p1);
qrnhj mgtvu(byte[]p0,dvtss p1);
qzmau itnxq(byte[]p0,dvtss p1);
bgbni urdmo(byte[]p0,dvtss p1);
}
interface dergh
{
void escpp(ulbqc p0);
void pxgnp(ulbqc p0);
bool ajcom(ulbqc p0);
bool vkmyg(string p0);
}
interface dotxn
{
umnil hempr(byte[]p0);
byte[]maagk(umnil p0);
}
/// <summary>
/// The backing type is long. yyamj is 0, and the seven other members are single bits from 1 to 64.
/// </summary>
[Flags]
public enum dzgor:long
{
yyamj=0L,
deysq=1L,
owjps=2L,
bnssv=4L,
wlgri=8L,
rspfh=16L,
lwshn=32L,
xmsdy=64L,
}
/// <summary>
/// There is no member with value 0, so default(eixll) is 0 and matches no named member. The same
/// holds for fcoit, which starts at 1.
/// </summary>
enum eixll:int
{
cpmbn=-1,
simcm=1,
ogxrm=2,
}
[Flags]
public enum emqwq:int
{
pdjlx=0,
dwmgb=2,
jhwda=4,
whoby=8,
rebry=-1,
}
enum fcoit:int
{
henlb=1,
sakth=2,
jibqb=3,
tkmnl=4,
nphbq=5,
fctcb=6,
wqshu=7,
msyyd=8,
frlvg=9,
cvaue=10,
vhnos=11,
ytqpm=12,
prngy=13,
vrswz=14,
nugnp=15,
idjay=16,
xjoom=17,
fcwvg=18,
bqxma=19,
llvgl=20,
}
/// <summary>
/// The backing type is ushort. duion is 256 (0x100), and qjrid through eavca follow it as 0x101 to
/// 0x104.
/// </summary>
enum fdzid:ushort
{
xnbtr=0,
duion=256,
qjrid=0x101,
txpsy=0x102,
paohu=0x103,
eavca=0x104,
}
interface feahl
{
czoln dsrvm(ecmki p0,string p1);
lzrob doejv(czoln p0);
}
public interface ffjue:IDisposable
{
int HashSize{get;}
void rtdtr(byte[]p0,int p1,int p2);
byte[]dbgrg();
void rubeh();
}
interface fkody
{
void kroej(qxycj p0);
Task xijkz(bool p0);
}
interface flauh
{
int npygo{get;}
void ngszb(byte[]p0,int p1,byte[]p2,int p3);
void stggv(byte[]p0,int p1,byte[]p2,int p3);
}
public enum flyax:int
{
veecd=0,
gvdim=1,
cslkc=2,
qgtgs=3,
qffqn=4,
wgmum=5,
bnley=6,
zbeot=8,
frdkd=9,
bibhy=10,
}
public enum fsjfh:int
{
mqosk=1,
ofqsu=2,
crrhj=3,
}
/// <summary>
/// Worked composites: qqwkn = 1|32 = 33, bvuli = 1|64 = 65, zldte = 1|32|64 = 97, uxmnk = 1|64|128
/// = 193, and oaxsg = 4|8|16|1024 = 1052. nvjup is 32768, so bits 2048 to 16384 have no names.
/// </summary>
[Flags]
enum fxebh:int
{
qxlyk=1,
olxdv=2,
bxvab=4,
ifief=8,
rettt=16,
typpk=32,
alskw=64,
plued=128,
pofet=256,
qtrtt=512,
ritks=1024,
nvjup=32768,
qqwkn=fxebh.qxlyk|fxebh.typpk,
bvuli=fxebh.qxlyk|fxebh.alskw,
zldte=fxebh.qxlyk|fxebh.typpk|fxebh.alskw,
uxmnk=fxebh.qxlyk|fxebh.alskw|fxebh.plued,
oaxsg=fxebh.bxvab|fxebh.ifief|fxebh.rettt|fxebh.ritks,
}
public interface gcwan
{
hfsgw zlswk{get;}

}
enum ghnib:int
{
bkbrl=1,
qmdqk=2,
}
public struct ghuvv
{
public byte[]ptddr;
public byte[]mjcvp;
public byte[]flvtn;
public byte[]yvcwr;
}
public enum gmkyk:int
{
lulza=0,
vbwiz=1,
cehnf=2,
}
enum goagk:int
{
iiktd=0,
ucqsh=1,
ttpyv=2,
}
enum gzgrr:int
{
uxiyl=0,
hpoxv=1,
bjscg=3,
isiec=4,
ehbls=5,
xtiyw=6,
giagc=15,
}
public enum gzqlw:int
{
mesxf=-1,
npnov=0,
izgwq=1,
jilhw=2,
errds=3,
}
[Flags]
enum hbagz:int
{
kjgrw=1,
qhzoo=2,
hbgtu=4,
iraxx=8,
ztxbx=16,
atsqg=32,
gmorf=64,
/// <summary>
/// bngfy = 1|2|4|8|32|64 = 111, so it leaves out ztxbx (16).
/// </summary>
bngfy=(kjgrw|qhzoo|hbgtu|iraxx)|atsqg|gmorf,
}
public enum hbnop:int
{
wzvjo=0,
pplln=1,
}
/// <summary>
/// vikar and ghmpp share their first five parameters; ghmpp adds a byte array and two ints. gcwan
/// exposes an instance through zlswk.
/// </summary>
public interface hfsgw
{
lnixs bfdxk{get;set;}
void vikar(lnixs p0,Type p1,int p2,string p3,string p4);
void ghmpp(lnixs p0,Type p1,int p2,string p3,string p4,byte[]p5,int p6,int p7);
}
interface hhlxp
{
bool llflr{get;}

}
public enum hkytr:int
{
zwqgx=1,
ppwlb=2,
xhkpa=3,
}
interface hocme
{
void vjpcu(ecmki p0);
}
/// <summary>
/// lcbab is 3 (kxals|2) and dmqic is 5 (kxals|4), so a flag test for either one also needs the
/// kxals bit.
/// </summary>
[Flags]
enum hrpvf:int
{
ythun=0,
kxals=1,
lcbab=3,
dmqic=5,
}
public enum htdrz:int
{
oopnk=1,
avetn=2,
gmaco=3,
cslut=4,
vustd=5,
infvg=6,
tvgyu=7,
adhwf=8,
umdkm=9,
dprkw=10,
cxffa=11,
orkqj=12,
iatno=13,
ssgeq=14,
yxmdr=15,
hfdhp=16,
dmedc=17,
sbaxp=18,
jxkyh=19,
}
enum hysjc:byte
{
oazne=0,
wgpln=1,
nlcsn=2,
}
interface ihofj
{
byte[]yqrow(byte[] p0);
}
enum iksbr:int
{
izvod=0,
sgnia=1,
usvqv=2,
wjzxc=3,
modyh=4,
}
interface ipdyo:udmpj
{
vhlwe enygv<T>(vhlwe p0,string p1,T p2);
}
/// <summary>
/// wekok = 2|4|1 = 7 and tbghl = 256|512|1024|2048 = 3840. fkhtz and ddhjt both hold 0x10000000, so
/// they compare equal. kmbbw is 0x8000000, a lower bit.
/// </summary>
[Flags]
public enum itigc:int
{
vemsh=0,
jsdqa=1,
telac=2,
mpyvx=4,
wekok=(telac|mpyvx)|jsdqa,
kkeip=8,
fyqwp=16,
dsacs=32,
jbjka=128,
ajnwy=256,
hvwlc=512,
uhscc=1024,
rbvsp=2048,
tbghl=((ajnwy|hvwlc)|uhscc)|rbvsp,
mwbld=32768,
lpaki=16384,
fkhtz=0x10000000,
wmhmd=0x20000000,
demcn=0x40000000,
kmbbw=0x8000000,
ddhjt=0x10000000,
}
public interface ivmgq
{
lwuxm fgnbj(oqspa p0,usxkq p1);
}
/// <summary>
/// ctftz = 1|2|4|32|512|1024 = 1575.
/// </summary>
[Flags]
enum jepis:int
{
hbutj=1,
ojxfz=2,
hzeno=4,
nruhh=32,
igyea=512,
qmpjc=1024,
ctftz=(((hbutj|ojxfz)|hzeno)|nruhh)|igyea|qmpjc,
}
interface jkxvy
{
byte[]umuax(byte[] p0,Rebex.Security.Cryptography.HashingAlgorithmId p1);
bool xweoz(byte[] p0,Rebex.Security.Cryptography.HashingAlgorithmId p1,byte[] p2);
}
interface jlits:vhlwe,global::System.Collections.Generic.IEnumerable<vhlwe>,global::System.Collections.IEnumerable
{
global::System.Collections.Generic.IEnumerable<jlits>ttiuw();
global::System.Collections.Generic.IEnumerable<dbkrn>jeljb();
vhlwe vemio(vhlwe p0);
bpsgv fwmoa();
}
enum joems:int
{
mxutp=1,
oibtd=2,
fwclr=3,
ojxwu=4,
pcmag=5,
}
/// <summary>
/// The constant is an integer cast to the enum type. Because it is const, callers compile the value
/// in directly.
/// </summary>
static class jozwe
{
public const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId pyeui=(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;
}
struct jrckz
{
public string nhqkb;
public byte[]idgdz;
public byte[]vutym;
public byte[]fobxk;
}
public enum kacni:int
{
siehy=0,
kkekb=1,
}
interface kcrdh
{
System.Security.Cryptography.CspParameters ulqov();
umnil pcdgt();
czoln iwvuq(bool p0);
}
enum knajv:int
{
zpwye=0,
lszte=1,
lwqoa=2,
}
public enum koecq:int
{
enjnf=0,
zrhka=1,
crzua=2,
}
interface konlv
{
bool veovr(hymjo p0);
byte[]ulxwr(byte[] p0,hymjo p1);
byte[]rodeq(byte[] p0,hymjo p1);
}
interface ktdzm<T0>:IDisposable
{
void ypccg(T0 p0);
Task mgmbj(T0 p0);
Task<T0>gtejp(System.Threading.CancellationToken p0);
T0[]hpnhh();
}
interface kxaye
{
rdmcd cdoin(string p0,string p1);
omvfc lgvex(string p0,joems p1,aqnuc p2);
void ufkmb(string p0);
void wnabb(string p0);
void filyy(string p0);
qxycj lqxfp(string p0);
void hsexx(string p0,qxycj p1);
void otnrd(string p0,string p1);
void drjtk(string p0,string p1);
eciyr uwspe();
}
/// <summary>
/// sanfq = 128|32|16|0xF00000 = 15728816 and amgvi = 8|16|32|0xF000000 = 251658296. rfzgj is
/// int.MaxValue, which sets every non-sign bit and so covers all the other members.
/// </summary>
enum kxgbm:int
{
niwsw=1,
lmqmf=2,
cilqj=4,
xaigi=8,
xknfd=16,
vgtvt=32,
agitq=64,
cgzxn=128,
yspmr=256,
hwwat=512,
tauro=1024,
umrnq=2048,
ivyhe=4096,
viccs=8192,
cloel=16384,
ypqfy=32768,
qvxds=65536,
lchhx=131072,
sanfq=(cgzxn|vgtvt|xknfd)|0xF00000,
amgvi=(xaigi|xknfd|vgtvt)|0xF000000,
rfzgj=0x7FFFFFFF,
}
public enum lantb:int
{
bapmo=0,
rfamk=1,
rdnno=2,
zhils=3,
evnga=4,
tiqda=5,
xlnal=6,
sddpt=7,
rdyvj=8,
rvign=9,
}
enum ljfhj:int
{
ramqb=0,
pujae=1,
duvct=2,
immki=3,
}
[Flags]
public enum ljpyp:long
{
qojtz=1L,
gfwrb=2L,
vqetl=4L,
hgfoq=8L,
}
/// <summary>
/// The members are spaced 10 apart up to 40, and rthtg is int.MaxValue. hfsgw takes this type as a
/// property and as the first argument of both of its methods.
/// </summary>
public enum lnixs:int
{
tjglr=10,
uprag=20,
sptpp=30,
smqbq=40,
rthtg=0x7fffffff,
}
/// <summary>
/// Like pbyxy, it requires both Dispose and DisposeAsync, because it lists IDisposable and
/// IAsyncDisposable next to qcjye.
/// </summary>
interface loday:qcjye,IDisposable,IAsyncDisposable
{
Task<int>ivcwc(ArraySegment<byte>p0);
Task cxcwj();
}
/// <summary>
/// tpsrz = 1|4|2 = 7, every nonzero member combined.
/// </summary>
[Flags]
public enum lwtjc:int
{
dnfas=0,
twgni=1,
agasq=2,
rhzmp=4,
tpsrz=((twgni|rhzmp)|agasq),
}
interface mfucr
{
void gkvzm(xzalh p0,bool p1,int p2);
mfucr tjdfj(xzalh p0,bool p1,int p2);
void olmds(byte[]p0,int p1,int p2);
void llrwi();
void dpftn(wfikw p0);
}
public enum mkkvn:int
{
zpcmz=1,
oxgpk=2,
lnmjp=3,
ninka=4,
}
enum mqged:int
{
ryigz=1,
kvcpi=2,
erdwd=3,
pwjlj=4,
vwaeq=5,
ozlcy=6,
jgomt=7,
hkujo=8,
iykiw=9,
bejwd=10,
bsejj=11,
yccol=12,
bvcku=13,
eadpa=14,
kimiw=15,
vihnl=16,
iicco=17,
grdeq=18,
ajsfd=19,
szpvq=20,
zhfys=21,
wkumq=22,
yycqx=23,
afeio=24,
ngwpz=25,
vdbsd=26,
foyzd=27,
}
enum mqtsb:int
{
yfucj=0,
zapal=1,
ywdyz=2,
vorrn=3,
dzgta=4,
tmhak=5,
jahaq=6,
cflsa=7,
znnxc=8,
ujesx=9,
axzuh=10,
qvjdv=11,
kkfyt=12,
ahroi=13,
ybcor=14,
odpdd=15,
}
interface mtako:rajvp
{
bool voxie{get;}

}
public enum mvzdj:int
{
xwieg=1,
ougef=2,
aztvx=4,
virqm=8,
spnqt=16,
gtofr=32,
rhdom=64,
qiyya=128,
}
interface mwhue:IDisposable
{
int InputBlockSize{get;}
void iqqfk(byte[]p0);
void exaee(byte[]p0);
int ibcay(byte[] p0,int p1,int p2,byte[] p3,int p4);
}
/// <summary>
/// xeiwi is 3, so it equals zskyf|kazna.
/// </summary>
[Flags]
public enum mxhha:int
{
zskyf=1,
kazna=2,
xeiwi=3,
}
public enum myyli:int
{
lbstb=0,
ounjd=1,
}
public enum nfvpe:int
{
ayppq=1,
wfuic=2,
}
enum nhhfn:int
{
iogbh=0,
uoknd=0x45435300,
fhzfv=0x45434B00,
yuiir=0x45434450,
lvcmz=0x45434456,
tvlri=0x45434B50,
nsxuq=0x45434B56,
daogz=0x45434400,
boldd=0x45434B,
}
enum nrqoe:int
{
sandg=0,
iddsc=1,
}
enum nttrt:int
{
korxb=0,
atbrs=1,
}
interface nuxvj
{
int Timeout{get;set;}
bool ubwpd(int p0);
int rlinu(byte[] p0,int p1,int p2);
int qbmzy(byte[]p0,int p1,int p2);
void Close();
}
interface nvvix
{
qngah bgyyp(string p0,jlits p1,mgvcz p2);
dbkrn bgzll(string p0,jlits p1,mgvcz p2);
jlits iiviq(string p0,jlits p1,mgvcz p2);
}
/// <summary>
/// Both values are internal const, so they are compiled into every use.
/// </summary>
static class obmfi
{
internal const int wwwkx=15;
internal const int gnypa=16;
}
enum ohyll:int
{
oaber=0,
fpgru=1,
pjfyw=2,
grrav=4,
tcitz=6,
zwfir=7,
}
enum ojylj:int
{
nmjlq=0,
amcio=1,
goacf=2,
}
interface omvfc:ceclv
{
long rsutq{get;}
int edymb(byte[]p0,int p1,int p2);
void bmitw(byte[]p0,int p1,int p2);
long bhlqp(knajv p0,long p1);
void rzvgt();
}
/// <summary>
/// The signatures mirror TaskCompletionSource's result, exception-list, single-exception and cancel
/// shapes. Each comes in a bool-returning form (gwecr, telqq, bieye, mzgnj) and a void form (bzjdt,
/// nosul, hrdbo, sacoo).
/// </summary>
interface opjoh<T0>
{
bool gwecr(T0 p0,TaskCompletionSource<T0>p1);
void bzjdt(T0 p0,TaskCompletionSource<T0>p1);
bool telqq(global::System.Collections.Generic.IEnumerable<Exception> p0,TaskCompletionSource<T0>p1);
bool bieye(Exception p0,TaskCompletionSource<T0>p1);
void nosul(global::System.Collections.Generic.IEnumerable<Exception> p0,TaskCompletionSource<T0>p1);
void hrdbo(Exception p0,TaskCompletionSource<T0>p1);
bool mzgnj(TaskCompletionSource<T0>p0);
void sacoo(TaskCompletionSource<T0>p0);
}
enum orrfu:int
{
gewgl=0x02,
etove=0x03,
oirio=0x05,
xsonj=0x06,
jgtvt=0x12,
bbjrk=0x19,
xnurf=0x1d,
dxntn=0x1e,
wocig=0x20,
xoqwz=0x27,
nemsu=0x50,
ytdos=0x57,
jruvb=0x6E,
ohgzx=0x70,
rxxoz=0x7b,
mzpfk=0x91,
lires=0xB7,
oipqk=0xce,
zrneo=0x10b,
}
/// <summary>
/// Each method that produces a value from an int (konao, qasgb) has a matching method that takes
/// that same type back (dzjce, xslvs).
/// </summary>
interface ovamb<T0>
{
bpgbl<T0> konao(int p0);
void dzjce(bpgbl<T0>p0);
T0[]qasgb(int p0);
void xslvs(T0[]p0);
}
/// <summary>
/// srgrr (0) is the only member, so the sole named value is the empty flag set.
/// </summary>
[Flags]
public enum ovydl:long
{
srgrr=0L,
}
[Flags]
public enum oyqaq:long
{
juwrb=0L,
nlpxh=1L,
nkjmd=2L,
jufip=4L,
ptlpj=8L,
afcub=16L,
}
interface pbyxy:qcjye,IDisposable,IAsyncDisposable
{
Task<int>upqwn(ArraySegment<byte> p0);
}
/// <summary>
/// Code that uses vdgyq gets an obsolete warning at compile time. lgfjc is -1.
/// </summary>
public enum plkqt:int
{
mvpfe=0,
ubqag=1,
[Obsolete("CertificateChainEngine.Native has been deprecated. Use Rebex.Common.Native assembly instead.")]
vdgyq=2,
lgfjc=-1,
}
enum pzfbd:byte
{
jruwe=0,
mpvru=1,
homrv=2,
}
public enum qklkr:int
{
zhnsm=1,
vyelo=2,
qbkel=3,
vhcuw=4,
xvpxo=5,
}
interface qngah:vhlwe,global::System.Collections.Generic.IEnumerable<vhlwe>,global::System.Collections.IEnumerable
{
vhlwe movad{get;}
vhlwe hpnrz();
iecup fvkfr();
iecup lnwtd();
}
interface qrnhj:mwhue,IDisposable
{
void mdqvm(byte[]p0,int p1,int p2);
}
/// <summary>
/// Offers a read-only, dictionary-like view: a string indexer, key and value collections, a string
/// test in znytn, and a KeyValuePair&lt;string, object&gt; enumerator. skaeu exposes one through
/// rmlsv.
/// </summary>
interface qugpz
{
object this[string key]{get;}
global::System.Collections.Generic.ICollection<string>jlzhr{get;}
global::System.Collections.Generic.ICollection<object>csxbw{get;}
bool znytn(string p0);
global::System.Collections.Generic.IEnumerator<global::System.Collections.Generic.KeyValuePair<string,object>>cokea();
}
public enum qxxvf:int
{
mloqx=0,
qtxoi=1,
apqgy=2,
pblpi=3,
}
interface qzmau:IDisposable
{
int sldmz(gzrca<byte> p0,gzrca<byte> p1,gzrca<byte> p2,gzrca<byte> p3,gzrca<byte> p4);
}
interface rajvp
{
tdwoa zcxpa{get;}
void apbmt(byte[]p0,int p1,int p2,hrpvf p3);
int zcpjt(byte[] p0,int p1,int p2);
int gypkd();
}
delegate Task<int>rdcwd<T0>(ArraySegment<T0>segment);
struct rdhvr
{
public int xtgkg;
public int mifgd;
public int vhmkg;
public int ghney;
}
interface rdmcd:ceclv
{
qxycj leida();
}
interface rhbvo
{
bool yqoci(ptnur p0);
byte[]stzse(byte[] p0,ptnur p1);
bool hxqor(byte[] p0,byte[] p1,ptnur p2);
}
interface rjwbt
{
zlzzp klben();
zlzzp hcnod(czoln p0);
zlzzp zdlhq(umnil p0);
}
public enum rknel:int
{
qenzs=0,
iqjoe=1,
}
public enum rqags:int
{
jvkor=-1,
mxqzx=0,
gevog=1,
wnzey=2,
dutde=3,
nayxb=5,
cxiyb=6,
}
/// <summary>
/// It has the same shape as Func&lt;T0, T1&gt; but is a separate delegate type, so instances do not
/// convert implicitly to or from Func.
/// </summary>
delegate T1 ruoqi<T0,T1>(T0 ta1);
public enum rxico:int
{
eimys=0,
cjkjj=1,
tgqxc=2,
qiehb=3,
jtefo=4,
uvkcu=5,
ndmwc=6,
buchz=7,
}
public enum sadwx:int
{
krpzt=0,
uonfs=1,
}
public enum sbnzu:int
{
bnpmh=0,
nlyqr=1,
webhy=2,
kpdzp=3,
xyhdu=4,
bzstb=5,
}
static class sjdee
{
public const Rebex.Security.Cryptography.HashingAlgorithmId ahytl=(Rebex.Security.Cryptography.HashingAlgorithmId)9;
}
interface skaeu
{
qugpz rmlsv{get;}

}
