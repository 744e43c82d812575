/*
 * Produces SSL 3.0-style key material from a secret and seed. Each round hashes a letter prefix,
 * the secret and the seed with SHA-1, then hashes the secret and that digest with MD5, and appends
 * the 16-byte result to output. GetBytes runs rounds until enough bytes are buffered and then
 * hands out count bytes, so the next call continues the same stream. Reset empties output and
 * restarts at round 1.
 */
namespace axqwa {
  internal class Ssl3KeyDeriveBytes : System.Security.Cryptography.DeriveBytes {
    private byte[] seed;

    private byte[] secret;

    private Rebex.Security.Cryptography.IHashTransform md5;

    private Rebex.Security.Cryptography.IHashTransform sha1;

    private int round;

    private byte[] prefix;

    private puijc output = new puijc();

    public Ssl3KeyDeriveBytes(byte[] secret, byte[] seed) {
      this.secret = secret;
      this.seed = seed;
      this.md5 = new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.MD5).CreateTransform();
      this.sha1 = new Rebex.Security.Cryptography.HashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA1).CreateTransform();
      // Holds at most 26 prefix bytes, which allows 26 rounds, or 416 bytes, between resets.
      this.prefix = new byte[26];
      this.Reset();
    }

    public override void Reset() {
      this.output.aujrz();
      this.round = 1;
    }

    public override byte[] GetBytes(int count) {
      while (this.output.Length < count) {
        for (int i = 0; i < this.round; i++) {
          // Round 1 writes one byte 65 ('A'), round 2 writes two bytes 66 ('BB'), and so on. Only
          // the first round bytes are hashed.
          this.prefix[i] = (byte) (64 + this.round);
        }

        this.sha1.Reset();
        this.sha1.Process(this.prefix, 0, this.round);
        this.sha1.Process(this.secret, 0, this.secret.Length);
        this.sha1.Process(this.seed, 0, this.seed.Length);
        this.md5.Reset();
        this.md5.Process(this.secret, 0, this.secret.Length);
        // The 20-byte SHA-1 digest is the second MD5 input, after the secret.
        this.md5.Process(this.sha1.GetHash(), 0, 20);
        this.output.Write(this.md5.GetHash(), 0, 16);
        this.round++;
      }

      byte[] result = this.output.kiylg(0, count);
      this.output.bkqou(count);
      return result;
    }

    public void Release() {
    }
  }
}
