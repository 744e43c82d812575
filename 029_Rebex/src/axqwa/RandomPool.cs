/*
 * Hands out random bytes from a 4096-byte pool that is refilled in a single generator call
 * whenever it is used up, so many small requests share one generator call. A request larger than
 * the pool spans several refills.
 */
namespace axqwa {
  internal class RandomPool : System.IDisposable {
    private const int BufferSize = 4096;

    private System.Security.Cryptography.RandomNumberGenerator generator;

    private byte[] pool;

    /// <summary>
    /// Number of pool bytes not yet handed out. Zero triggers a refill.
    /// </summary>
    private int available;

    private RandomPool() {
      this.generator = Rebex.Security.Cryptography.CryptoHelper.CreateRandomNumberGenerator();
      this.pool = new byte[BufferSize];
    }

    public static RandomPool Create() {
      return new RandomPool();
    }

    public void Dispose() {
      this.generator.Dispose();
    }

    public void GetBytes(byte[] buffer, int offset, int count) {
      while (count > 0) {
        if (this.available == 0) {
          this.generator.GetBytes(this.pool);
          this.available = BufferSize;
        }

        int chunk = count;
        if (chunk > this.available) {
          chunk = this.available;
        }

        // Unused bytes sit at the end of the pool. With available at 1000, copying starts at index
        // 3096.
        System.Array.Copy(this.pool, BufferSize - this.available, buffer, offset, chunk);
        count -= chunk;
        offset += chunk;
        this.available -= chunk;
      }
    }
  }
}
