/*
 * Wraps another stream and XORs every byte with a mask built from the key and the byte's absolute
 * position, so one transform encodes on Write and decodes on Read. Length, Position, Seek, Flush
 * and the capability checks go straight to BaseStream. Data must be read back at the same offsets
 * it was written at.
 */
using System;
using System.IO;

namespace Game.Persistence
{
	sealed class XorStream : BufferStreamBase
	{
		readonly int key;

		public XorStream(Stream stream, int key)
		{
			this.BaseStream = stream;
			this.key = key;
		}

		public Stream BaseStream { get; private set; }

		public override bool CanRead
		{
			get
			{
				return BaseStream.CanRead;
			}
		}
		public override bool CanSeek
		{
			get
			{
				return BaseStream.CanSeek;
			}
		}
		public override bool CanWrite
		{
			get
			{
				return BaseStream.CanWrite;
			}
		}

		public override void Flush()
		{
			BaseStream.Flush();
		}

		public override long Length
		{
			get
			{
				return BaseStream.Length;
			}
		}
		public override long Position
		{
			get
			{
				return BaseStream.Position;
			}
			set
			{
				BaseStream.Position = value;
			}
		}

		byte convert(byte b, long pos)
		{
			// Only the low byte of key, the constant and pos survives the cast, so positions 256
			// apart share the same mask.
			var v = (byte)(key ^ -559030707 ^ (int)pos);
			return (byte)(b ^ v);
		}

		public override void Write(byte[] buffer, int offset, int length)
		{
			var pos = this.Position;
			var data = new byte[length];
			for (int i = 0; i < length; i++)
			{
				data[i] = convert(buffer[i + offset], pos + i);
			}
			BaseStream.Write(data, 0, length);
		}

		public override int Read(byte[] buffer, int offset, int length)
		{
			var pos = this.Position;
			var data = new byte[length];
			// Position was captured before this read, and only the num bytes actually returned are
			// decoded.
			int num = BaseStream.Read(data, 0, length);
			for (int i = 0; i < num; i++)
			{
				buffer[i + offset] = convert(data[i], pos + i);
			}
			return num;
		}

		public override long Seek(long offset, int origin)
		{
			SeekOrigin o;
			switch (origin)
			{
				case 0:
					o = SeekOrigin.Begin;
					break;
				case 1:
					o = SeekOrigin.Current;
					break;
				case 2:
					o = SeekOrigin.End;
					break;
				default:
					throw new ArgumentException();
			}
			return BaseStream.Seek(offset, o);
		}

		public override void SetLength(long value)
		{
			BaseStream.SetLength(value);
		}
	}
}
