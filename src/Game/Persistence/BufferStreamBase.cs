/*
 * Defines the abstract byte-stream contract: subclasses supply array-based Read, Write, Seek and
 * length handling, ReadByte and WriteByte route single bytes through those, and Dispose calls the
 * overridable Dispose(true) before suppressing finalization.
 */
using System;

namespace Game.Persistence
{
	/// <summary>
	/// Base of the byte streams; Seek takes the origin as a number (0 begin, 1 current, 2 end).
	/// </summary>
	internal abstract class BufferStreamBase : IDisposable
	{
		public abstract bool CanRead { get; }
		public abstract bool CanSeek { get; }
		public abstract bool CanWrite { get; }
		public abstract long Length { get; }
		public abstract long Position { get; set; }

		public abstract void Flush();
		public abstract int Read(byte[] buffer, int offset, int count);
		public abstract void Write(byte[] buffer, int offset, int count);
		public abstract long Seek(long offset, int origin);
		public abstract void SetLength(long value);

		public virtual int ReadByte()
		{
			byte[] one = new byte[1];
			// Read returning 0 means no byte was available, and that is reported as -1 so it stays
			// apart from the byte values 0 to 255.
			return Read(one, 0, 1) == 0 ? -1 : one[0];
		}

		public virtual void WriteByte(byte value)
		{
			Write(new byte[] { value }, 0, 1);
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
