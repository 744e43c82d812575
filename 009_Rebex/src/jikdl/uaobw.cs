/*
 * Writes WebSocket frames to a channel through one reusable 32 KB buffer. cgkuw puts the frame
 * header at the start of the buffer and fills the rest with payload via fzqpx. It keeps writing,
 * moves any unsent bytes to the front, and tops up from the remaining payload until everything is
 * sent. Every send uses the same buffer, so sends on one instance must not overlap.
 */
namespace jikdl
{
	using System;
	using Rebex;

	/// <exclude!/>
	internal class uaobw : esoed
	{
		// Fields
		private readonly fnmuf			channel;
		private readonly xaarx			log;

		private readonly byte[]			frameBuffer;


		// Constructor

		public uaobw(fnmuf channel, xaarx log) : base(true)
		{
			this.channel = channel;
			this.log = log;

			this.frameBuffer = new byte[32768];
		}


		private zdqhv<int> WriteAsync(ArraySegment<byte> buffer)
		{
			return this.channel.tfmpv(buffer);
		}


		#region Write

		/// <exclude!/>
		private async icjyv WriteAllAsync(eqzhb<byte> buffer)
		{
			// Loops until the segment is empty, advancing it by the count the channel reports on
			// each partial write.
			while (buffer.vzzbs > 0)
			{
				var written = await xafix.nifnq(this.channel.tfmpv((ArraySegment<byte>)buffer), false);
				buffer = buffer.urqzy(written);
			}
		}
		#endregion


		#region Send

		/// <exclude!/>
		public async icjyv cgkuw(zcebd header, eqzhb<byte> data, bool mask)
		{

			// A fresh mask key is taken for each frame and passed to the header.
			var mask32 = this.gnwex();

			var frameHeader = new nvxkv(header, mask, data.vzzbs, mask32);

			frameHeader.zbobx(this.frameBuffer);
			var headerSize = frameHeader.avfnd;

			// The header text is built only when logging is at Debug level or lower.
			if (this.log.Level <= LogLevel.Debug)
			{
				var headerInfo = frameHeader.ifjbm("Sending");
				this.log.lqkid(LogLevel.Debug, "WebSocket", headerInfo);
			}

			this.log.uvnoa(LogLevel.Verbose, "WebSocket", "Raw frame header:", this.frameBuffer, 0, headerSize);

			// try fill remaining
			var remaining = Math.Min(this.frameBuffer.Length - headerSize, data.vzzbs);

			this.fzqpx(data.skuwq, data.xrjwz, this.frameBuffer, headerSize, remaining);
			this.log.uvnoa(LogLevel.Verbose, "WebSocket", "Raw frame data:", data.skuwq, data.xrjwz, remaining);
			data = data.urqzy(remaining);

			remaining = remaining + headerSize;

			while (true)
			{
				var written = await xafix.nifnq(this.channel.tfmpv((ArraySegment<byte>)new eqzhb<byte>(this.frameBuffer, 0, remaining)), false);
				int count;
				if (written == remaining)
				{
					if (data.vzzbs == 0) break;

					count = Math.Min(this.frameBuffer.Length, data.vzzbs);
					this.fzqpx(data.skuwq, data.xrjwz, this.frameBuffer, 0, count);
					remaining = count;
				}
				else
				{
					// On a partial write, for example 20000 of 32768 bytes, the 12768 unsent bytes
					// move to the front and up to 20000 more payload bytes are appended behind
					// them.
					var left = remaining - written;

					Array.Copy(this.frameBuffer, written, this.frameBuffer, 0, left);

					count = Math.Min(this.frameBuffer.Length - left, data.vzzbs);
					this.fzqpx(data.skuwq, data.xrjwz, this.frameBuffer, left, count);
					remaining = left + count;
				}

				this.log.uvnoa(LogLevel.Verbose, "WebSocket", "Raw frame data:", data.skuwq, data.xrjwz, count);
				data = data.urqzy(count);
			}
		}
		#endregion
	}
}
