/*
 * Computes a SHA-512 or SHA-384 digest: hdyts folds one 128-byte block into eight 64-bit chaining
 * words, and pdhon writes those words out as the digest. Reset reloads the starting words for the
 * chosen variant and clears the message schedule. The constructor calls Reset, so the state is
 * ready before the first block. Both variants share the compression code and the round constants;
 * they differ only in their starting words and in how many words pdhon emits.
 */
using System;
namespace swhhl {
internal class eofoy : mmffv {
	/// <summary>
	/// Chaining state, the eight 64-bit words that hdyts updates after each block and pdhon reads
	/// at the end.
	/// </summary>
	private ulong state0;
	private ulong state1;
	private ulong state2;
	private ulong state3;
	private ulong state4;
	private ulong state5;
	private ulong state6;
	private ulong state7;
	/// <summary>
	/// Message schedule of 80 words, rebuilt for every block and reused across blocks to avoid
	/// allocating.
	/// </summary>
	private ulong[] schedule;
	/// <summary>
	/// Selects both the starting words in Reset and whether pdhon emits eight words or six.
	/// </summary>
	private bool isSha512;
	private int hashSize;
	public override int HashSize {
		get {
			return hashSize;
		}
	}
	protected override int bktpx {
		get {
			return 128;
		}
	}
	protected override int egiza {
		get {
			return 16;
		}
	}
	protected override byte[] pdhon() {
		// The digest is hashSize/8 bytes: 512 bits gives 64 bytes (eight words), and 384 bits
		// gives 48 bytes. For the shorter form, state6 and state7 are left out.
		var hash = new byte[HashSize /8];
		ksfzh(hash,0,state0);
		ksfzh(hash,8,state1);
		ksfzh(hash,16,state2);
		ksfzh(hash,24,state3);
		ksfzh(hash,32,state4);
		ksfzh(hash,40,state5);
		if(this.isSha512) {
			ksfzh(hash,48,state6);
			ksfzh(hash,56,state7);
		}
		return hash;
	}
	public eofoy(bool sha512,bool option) : base(option) {
		this.isSha512 = sha512;
		hashSize = sha512? 512: 384;
		// The schedule must be allocated before Reset runs, because Reset clears it and would fail
		// on a null array.
		schedule = new ulong[80];
		Reset();
	}
	/// <summary>
	/// Reads eight bytes as a big-endian word and advances offset by 8. For example, the bytes 01
	/// 02 03 04 05 06 07 08 give 0x0102030405060708.
	/// </summary>
	private ulong ReadUInt64(byte[] buffer,ref int offset) {
		return((ulong)buffer[offset++] << 56) | ((ulong)buffer[offset++] << 48) | ((ulong)buffer[offset++] << 40) | ((ulong)buffer[offset++] << 32) | ((ulong)buffer[offset++] << 24) | ((ulong)buffer[offset++] << 16) | ((ulong)buffer[offset++] << 8) | buffer[offset++];
	}
	public override void Reset() {
		// The base reset runs first; this class then restores its own variant-specific state.
		base.Reset();
		Array.Clear(schedule,0,schedule.Length);
		if(this.isSha512) {
			state0 = 7640891576956012808ul;
			state1 = 13503953896175478587ul;
			state2 = 4354685564936845355ul;
			state3 = 11912009170470909681ul;
			state4 = 5840696475078001361ul;
			state5 = 11170449401992604703ul;
			state6 = 2270897969802886507ul;
			state7 = 6620516959819538809ul;
		} else {
			state0 = 14680500436340154072ul;
			state1 = 7105036623409894663ul;
			state2 = 10473403895298186519ul;
			state3 = 1526699215303891257ul;
			state4 = 7436329637833083697ul;
			state5 = 10282925794625328401ul;
			state6 = 15784041429090275239ul;
			state7 = 5167115440072839076ul;
		}
	}
	/// <summary>
	/// Reads 128 bytes starting at offset, so the caller must supply a full block. It expands the
	/// block into 80 schedule words, runs 80 rounds on copies of the state, then adds the results
	/// back into the state.
	/// </summary>
	protected override void hdyts(byte[] block,int offset) {
		ulong a,b,c,d,e,f,g,h;
		for(int i = 0; i < 16; i++) {
			this.schedule[i] = this.ReadUInt64(block,ref offset);
		}
		for(int j = 16; j < 80; j++) {
			ulong w2 = this.schedule[j - 2];
			ulong w15 = this.schedule[j - 15];
			// Each rotation is written as a right and left shift whose amounts sum to 64. Sigma1
			// of w[j-2] uses rotations 19 and 61 and a shift of 6. Sigma0 of w[j-15] uses
			// rotations 1 and 8 and a shift of 7. All additions wrap modulo 2^64.
			this.schedule[j] = (((w2 >> 19) | (w2 << 45)) ^ ((w2 >> 61) | (w2 << 3)) ^ (w2 >> 6)) + this.schedule[j - 7] + (((w15 >> 1) | (w15 << 63)) ^ ((w15 >> 8) | (w15 << 56)) ^ (w15 >> 7)) + this.schedule[j - 16];
		}
		a = state0;
		b = state1;
		c = state2;
		d = state3;
		e = state4;
		f = state5;
		g = state6;
		h = state7;
		// The loop is unrolled eight rounds per pass: k advances inside the body, and 80/8 gives
		// 10 passes. The eight working values are never shifted. Instead, each round's new a and e
		// go into fresh names, and the role of each name rotates. After eight rounds every name
		// holds its own role again, ending with the newest values in a and e.
		for(int k = 0; k < 80; k++) {
			ulong e1,a1,e2,a2,e3,a3,e4,a4;
			// t1 is h plus Sigma1(e), using rotations 14, 18 and 41, plus Ch(e,f,g), written as
			// (e&(f^g))^g, plus the round constant and the schedule word.
			ulong t1 = h + (((e >> 14) | (e << 50)) ^ ((e >> 18) | (e << 46)) ^ ((e >> 41) | (e << 23))) + ((e & (f ^ g)) ^ g) + roundConstants[k] + this.schedule[k];
			// The new a adds Sigma0(a), using rotations 28, 34 and 39, and Maj(a,b,c), written as
			// (a&(b|c))|(b&c). The new e is d plus t1.
			a1 = t1 + (((a >> 28) | (a << 36)) ^ ((a >> 34) | (a << 30)) ^ ((a >> 39) | (a << 25))) + ((a & (b | c)) | (b & c));
			e1 = d + t1;
			k++;
			t1 = g + (((e1 >> 14) | (e1 << 50)) ^ ((e1 >> 18) | (e1 << 46)) ^ ((e1 >> 41) | (e1 << 23))) + ((e1 & (e ^ f)) ^ f) + roundConstants[k] + this.schedule[k];
			a2 = t1 + (((a1 >> 28) | (a1 << 36)) ^ ((a1 >> 34) | (a1 << 30)) ^ ((a1 >> 39) | (a1 << 25))) + ((a1 & (a | b)) | (a & b));
			e2 = c + t1;
			k++;
			t1 = f + (((e2 >> 14) | (e2 << 50)) ^ ((e2 >> 18) | (e2 << 46)) ^ ((e2 >> 41) | (e2 << 23))) + ((e2 & (e1 ^ e)) ^ e) + roundConstants[k] + this.schedule[k];
			a3 = t1 + (((a2 >> 28) | (a2 << 36)) ^ ((a2 >> 34) | (a2 << 30)) ^ ((a2 >> 39) | (a2 << 25))) + ((a2 & (a1 | a)) | (a1 & a));
			e3 = b + t1;
			k++;
			t1 = e + (((e3 >> 14) | (e3 << 50)) ^ ((e3 >> 18) | (e3 << 46)) ^ ((e3 >> 41) | (e3 << 23))) + ((e3 & (e2 ^ e1)) ^ e1) + roundConstants[k] + this.schedule[k];
			a4 = t1 + (((a3 >> 28) | (a3 << 36)) ^ ((a3 >> 34) | (a3 << 30)) ^ ((a3 >> 39) | (a3 << 25))) + ((a3 & (a2 | a1)) | (a2 & a1));
			e4 = a + t1;
			k++;
			t1 = e1 + (((e4 >> 14) | (e4 << 50)) ^ ((e4 >> 18) | (e4 << 46)) ^ ((e4 >> 41) | (e4 << 23))) + ((e4 & (e3 ^ e2)) ^ e2) + roundConstants[k] + this.schedule[k];
			d = t1 + (((a4 >> 28) | (a4 << 36)) ^ ((a4 >> 34) | (a4 << 30)) ^ ((a4 >> 39) | (a4 << 25))) + ((a4 & (a3 | a2)) | (a3 & a2));
			h = a1 + t1;
			k++;
			t1 = e2 + (((h >> 14) | (h << 50)) ^ ((h >> 18) | (h << 46)) ^ ((h >> 41) | (h << 23))) + ((h & (e4 ^ e3)) ^ e3) + roundConstants[k] + this.schedule[k];
			c = t1 + (((d >> 28) | (d << 36)) ^ ((d >> 34) | (d << 30)) ^ ((d >> 39) | (d << 25))) + ((d & (a4 | a3)) | (a4 & a3));
			g = a2 + t1;
			k++;
			t1 = e3 + (((g >> 14) | (g << 50)) ^ ((g >> 18) | (g << 46)) ^ ((g >> 41) | (g << 23))) + ((g & (h ^ e4)) ^ e4) + roundConstants[k] + this.schedule[k];
			b = t1 + (((c >> 28) | (c << 36)) ^ ((c >> 34) | (c << 30)) ^ ((c >> 39) | (c << 25))) + ((c & (d | a4)) | (d & a4));
			f = a3 + t1;
			k++;
			t1 = e4 + (((f >> 14) | (f << 50)) ^ ((f >> 18) | (f << 46)) ^ ((f >> 41) | (f << 23))) + ((f & (g ^ h)) ^ h) + roundConstants[k] + this.schedule[k];
			a = t1 + (((b >> 28) | (b << 36)) ^ ((b >> 34) | (b << 30)) ^ ((b >> 39) | (b << 25))) + ((b & (c | d)) | (c & d));
			e = a4 + t1;
		}
		// Adding the round output back into the previous state makes the chaining value for the
		// next block.
		state0 = a + state0;
		state1 = b + state1;
		state2 = c + state2;
		state3 = d + state3;
		state4 = e + state4;
		state5 = f + state5;
		state6 = g + state6;
		state7 = h + state7;
	}
	/// <summary>
	/// Eighty per-round constants indexed by k, shared by both variants.
	/// </summary>
	private static ulong[] roundConstants = new ulong[] {
		4794697086780616226ul,8158064640168781261ul,13096744586834688815ul,16840607885511220156ul,4131703408338449720ul,6480981068601479193ul,10538285296894168987ul,12329834152419229976ul,
		15566598209576043074ul,1334009975649890238ul,2608012711638119052ul,6128411473006802146ul,8268148722764581231ul,9286055187155687089ul,11230858885718282805ul,13951009754708518548ul,
		16472876342353939154ul,17275323862435702243ul,1135362057144423861ul,2597628984639134821ul,3308224258029322869ul,5365058923640841347ul,6679025012923562964ul,8573033837759648693ul,
		10970295158949994411ul,12119686244451234320ul,12683024718118986047ul,13788192230050041572ul,14330467153632333762ul,15395433587784984357ul,489312712824947311ul,1452737877330783856ul,
		2861767655752347644ul,3322285676063803686ul,5560940570517711597ul,5996557281743188959ul,7280758554555802590ul,8532644243296465576ul,9350256976987008742ul,10552545826968843579ul,
		11727347734174303076ul,12113106623233404929ul,14000437183269869457ul,14369950271660146224ul,15101387698204529176ul,15463397548674623760ul,17586052441742319658ul,1182934255886127544ul,
		1847814050463011016ul,2177327727835720531ul,2830643537854262169ul,3796741975233480872ul,4115178125766777443ul,5681478168544905931ul,6601373596472566643ul,7507060721942968483ul,
		8399075790359081724ul,8693463985226723168ul,9568029438360202098ul,10144078919501101548ul,10430055236837252648ul,11840083180663258601ul,13761210420658862357ul,14299343276471374635ul,
		14566680578165727644ul,15097957966210449927ul,16922976911328602910ul,17689382322260857208ul,500013540394364858ul,748580250866718886ul,1242879168328830382ul,1977374033974150939ul,
		2944078676154940804ul,3659926193048069267ul,4368137639120453308ul,4836135668995329356ul,5532061633213252278ul,6448918945643986474ul,6902733635092675308ul,7801388544844847127ul
	};
}}
