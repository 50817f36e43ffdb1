/*
 * Exposes one byte array as a seekable stream over a window that starts at origin. The position,
 * length and capacity fields are absolute indexes into the array, and the public Position and
 * Length subtract origin. Streams built from a capacity grow on demand through EnsureCapacity,
 * while streams built over a caller's array keep a fixed size. Writing past the data end extends
 * it and zero-fills any gap left by seeking ahead. After Dispose, members that check the open flag
 * throw.
 */
using System.IO;
using System;
namespace Game.Persistence
{
	internal sealed class ByteBufferStream : BufferStreamBase , IDisposable
	{
		private byte [ ] buffer ;

		/// <summary>
		/// Absolute index where the window starts; Position 0 and Length are measured from here.
		/// </summary>
		private int origin ;

		/// <summary>
		/// Absolute index of the next byte. It may lie past length after a seek, in which case
		/// reads return nothing and writes zero-fill the gap.
		/// </summary>
		private int position ;

		/// <summary>
		/// Absolute end of the data, not a count from origin.
		/// </summary>
		private int length ;

		/// <summary>
		/// Absolute usable size of buffer; passing it grows the array only when expandable is set.
		/// </summary>
		private int capacity ;

		/// <summary>
		/// Only the capacity constructor sets this; streams over a caller's array keep false, so an
		/// attempt to grow them throws.
		/// </summary>
		private bool expandable ;

		private bool writable ;

		private bool isOpen ;

		private bool disposed ;

		public ByteBufferStream ( ) : this ( 0 )
		{
		}

		/// <summary>
		/// Empty stream that owns its array; with capacity 0 the first write grows it to at least
		/// 256 bytes.
		/// </summary>
		public ByteBufferStream ( int capacity )
		{
			if ( capacity < 0 )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			this . buffer = new byte [ capacity ] ;
			this . capacity = capacity ;
			this . expandable = true ;
			this . writable = true ;
			this . origin = 0 ;
			this . isOpen = true ;
		}

		public ByteBufferStream ( byte [ ] buffer ) : this ( buffer , true )
		{
		}

		/// <summary>
		/// Wraps the caller's whole array without copying, so writes land in that array, and the
		/// stream cannot grow.
		/// </summary>
		public ByteBufferStream ( byte [ ] buffer , bool writable )
		{
			if ( buffer == null )
			{
				throw new ArgumentNullException ( ) ;
			}
			this . buffer = buffer ;
			this . length = this . capacity = buffer . Length ;
			this . writable = writable ;
			this . origin = 0 ;
			this . isOpen = true ;
		}

		public ByteBufferStream ( byte [ ] buffer , int index , int count ) : this ( buffer , index , count , true )
		{
		}

		/// <summary>
		/// Views count bytes from index. Example: index 4 and count 10 give origin 4 and absolute
		/// length 14, so Length reports 10 and Position starts at 0.
		/// </summary>
		public ByteBufferStream ( byte [ ] buffer , int index , int count , bool writable )
		{
			if ( buffer == null )
			{
				throw new ArgumentNullException ( ) ;
			}
			if ( index < 0 )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			if ( count < 0 )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			if ( buffer . Length - index < count )
			{
				throw new ArgumentException ( ) ;
			}
			this . buffer = buffer ;
			this . origin = this . position = index ;
			this . length = this . capacity = index + count ;
			this . writable = writable ;
			this . expandable = false ;
			this . isOpen = true ;
		}

		public override bool CanRead
		{
			get
			{
				return this . isOpen ;
			}
		}

		public override bool CanWrite
		{
			get
			{
				return this . isOpen ;
			}
		}

		public override bool CanSeek
		{
			get
			{
				return this . writable ;
			}
		}

		/// <summary>
		/// Only an explicit dispose closes the stream and refuses writes; the disposed flag makes
		/// repeat calls do nothing.
		/// </summary>
		protected override void Dispose ( bool disposing )
		{
			if ( ! this . disposed )
			{
				if ( disposing )
				{
					this . isOpen = false ;
					this . writable = false ;
					this . expandable = false ;
				}
				this . disposed = true ;
			}
		}

		/// <summary>
		/// Grows to the largest of required, 256 and twice the current capacity, and reports
		/// whether it reallocated. Example: capacity 300 and required 301 give 600; capacity 0 and
		/// required 10 give 256. A negative value, as an overflowed sum would give, throws
		/// IOException.
		/// </summary>
		private bool EnsureCapacity ( int required )
		{
			if ( required < 0 )
			{
				throw new IOException ( ) ;
			}
			if ( required > this . capacity )
			{
				int i = required ;
				if ( i < 256 )
				{
					i = 256 ;
				}
				if ( i < this . capacity * 2 )
				{
					i = this . capacity * 2 ;
				}
				this . Capacity = i ;
				return true ;
			}
			return false ;
		}

		public override void Flush ( )
		{
		}

		/// <summary>
		/// Returns the live array, with any bytes before origin and spare room past the data.
		/// Growth replaces the array, so a held reference stops seeing later writes.
		/// </summary>
		internal byte [ ] GetBuffer ( )
		{
			return this . buffer ;
		}

		/// <summary>
		/// Reports the data window as absolute indexes into GetBuffer's array.
		/// </summary>
		internal void GetBounds ( out int start , out int end )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			start = this . origin ;
			end = this . length ;
		}

		/// <summary>
		/// Returns the position counted from the start of the buffer, origin included.
		/// </summary>
		internal int GetAbsolutePosition ( )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			return this . position ;
		}

		/// <summary>
		/// Advances by count but not past the data end, and returns the distance moved. Example:
		/// length 20, position 15, Skip(10) moves 5. A negative count, or a position already past
		/// the end, moves 0.
		/// </summary>
		public int Skip ( int count )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			int i = this . length - this . position ;
			if ( i > count )
			{
				i = count ;
			}
			if ( i < 0 )
			{
				i = 0 ;
			}
			this . position += i ;
			return i ;
		}

		/// <summary>
		/// The getter subtracts origin, but the setter takes the absolute array size, as
		/// EnsureCapacity passes it.
		/// </summary>
		public int Capacity
		{
			get
			{
				if ( ! this . isOpen )
				{
					throw new Exception ( ) ;
				}
				return this . capacity - this . origin ;
			}
			set
			{
				if ( ! this . isOpen )
				{
					throw new Exception ( ) ;
				}
				if ( value != this . capacity )
				{
					if ( ! this . expandable )
					{
						throw new Exception ( ) ;
					}
					if ( value < this . length )
					{
						throw new ArgumentOutOfRangeException ( ) ;
					}
					// The first length bytes, origin prefix included, move into the new zeroed
					// array; a size of 0 drops the array.
					if ( value > 0 )
					{
						byte [ ] newBuffer = new byte [ value ] ;
						if ( this . length > 0 )
						{
							Buffer . BlockCopy ( this . buffer , 0 , newBuffer , 0 , this . length ) ;
						}
						this . buffer = newBuffer ;
					}
					else
					{
						this . buffer = null ;
					}
					this . capacity = value ;
				}
			}
		}

		public override long Length
		{
			get
			{
				if ( ! this . isOpen )
				{
					throw new Exception ( ) ;
				}
				return this . length - this . origin ;
			}
		}

		public override long Position
		{
			get
			{
				if ( ! this . isOpen )
				{
					throw new Exception ( ) ;
				}
				return this . position - this . origin ;
			}
			set
			{
				if ( ! this . isOpen )
				{
					throw new Exception ( ) ;
				}
				// Any value from 0 to int.MaxValue is accepted, even past the data end, and is
				// stored as an offset from origin.
				if ( value < 0L )
				{
					throw new ArgumentOutOfRangeException ( ) ;
				}
				if ( value > 2147483647L )
				{
					throw new ArgumentOutOfRangeException ( ) ;
				}
				this . position = this . origin + ( int ) value ;
			}
		}

		public override int Read ( byte [ ] destination , int offset , int count )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			if ( destination == null )
			{
				throw new ArgumentNullException ( ) ;
			}
			if ( offset < 0 )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			if ( count < 0 )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			if ( destination . Length - offset < count )
			{
				throw new ArgumentException ( ) ;
			}
			// Copies at most the bytes between position and the data end, and returns 0 when none
			// remain. Runs of eight bytes or fewer go through a backward byte loop; longer ones go
			// through Buffer.BlockCopy.
			int available = this . length - this . position ;
			if ( available > count )
			{
				available = count ;
			}
			if ( available <= 0 )
			{
				return 0 ;
			}
			if ( available <= 8 )
			{
				int n = available ;
				while ( ( n -- ) != 0 )
				{
					destination [ offset + n ] = this . buffer [ this . position + n ] ;
				}
			}
			else
			{
				Buffer . BlockCopy ( this . buffer , this . position , destination , offset , available ) ;
			}
			this . position += available ;
			return available ;
		}

		public override int ReadByte ( )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			// Returns -1 at or past the data end, otherwise the byte as 0 to 255.
			if ( this . position >= this . length )
			{
				return -1 ;
			}
			return this . buffer [ this . position ++ ] ;
		}

		/// <summary>
		/// A seekOrigin of 0, 1 or 2 measures offset from origin, from the current position or from
		/// the data end; landing before origin throws IOException. The result is absolute: with
		/// origin 10, Seek(5, 0) returns 15 while Position reads 5.
		/// </summary>
		public override long Seek ( long offset , int seekOrigin )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			if ( offset > 2147483647L )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			switch ( seekOrigin )
			{
			case 0 :
				if ( offset < 0L )
				{
					throw new IOException ( ) ;
				}
				this . position = this . origin + ( int ) offset ;
				break ;
			case 1 :
				if ( offset + this . position < this . origin )
				{
					throw new IOException ( ) ;
				}
				this . position += ( int ) offset ;
				break ;
			case 2 :
				if ( this . length + offset < this . origin )
				{
					throw new IOException ( ) ;
				}
				this . position = this . length + ( int ) offset ;
				break ;
			default :
				throw new ArgumentException ( ) ;
			}
			return this . position ;
		}

		/// <summary>
		/// Sets the data end to origin plus value. Newly exposed bytes are zeroed unless
		/// EnsureCapacity just supplied a fresh zeroed array, and position is pulled back if it lay
		/// past the new end.
		/// </summary>
		public override void SetLength ( long value )
		{
			if ( ! this . writable )
			{
				throw new Exception ( ) ;
			}
			if ( value > 2147483647L )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			if ( value < 0L || value > 2147483647 - this . origin )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			int i = this . origin + ( int ) value ;
			if ( ! this . EnsureCapacity ( i ) && i > this . length )
			{
				Array . Clear ( this . buffer , this . length , i - this . length ) ;
			}
			this . length = i ;
			if ( this . position > i )
			{
				this . position = i ;
			}
		}

		/// <summary>
		/// Returns a separate copy of the window from origin to the data end.
		/// </summary>
		public byte [ ] ToArray ( )
		{
			byte [ ] copy = new byte [ this . length - this . origin ] ;
			Buffer . BlockCopy ( this . buffer , this . origin , copy , 0 , this . length - this . origin ) ;
			return copy ;
		}

		public override void Write ( byte [ ] source , int offset , int count )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			if ( ! this . writable )
			{
				throw new Exception ( ) ;
			}
			if ( source == null )
			{
				throw new ArgumentNullException ( ) ;
			}
			if ( offset < 0 )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			if ( count < 0 )
			{
				throw new ArgumentOutOfRangeException ( ) ;
			}
			if ( source . Length - offset < count )
			{
				throw new ArgumentException ( ) ;
			}
			// a is the new absolute end; a negative value means position plus count overflowed
			// int.
			int a = this . position + count ;
			if ( a < 0 )
			{
				throw new IOException ( ) ;
			}
			if ( a > this . length )
			{
				// A position past the data end leaves a gap whose old bytes, kept after a shrink
				// by SetLength, are cleared. A fresh array from EnsureCapacity is already zero, so
				// the clear is skipped.
				bool b = this . position > this . length ;
				if ( a > this . capacity && this . EnsureCapacity ( a ) )
				{
					b = false ;
				}
				if ( b )
				{
					Array . Clear ( this . buffer , this . length , a - this . length ) ;
				}
				this . length = a ;
			}
			if ( count <= 8 )
			{
				int n = count ;
				while ( ( n -- ) != 0 )
				{
					this . buffer [ this . position + n ] = source [ offset + n ] ;
				}
			}
			else
			{
				Buffer . BlockCopy ( source , offset , this . buffer , this . position , count ) ;
			}
			this . position = a ;
		}

		public override void WriteByte ( byte value )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			if ( ! this . writable )
			{
				throw new Exception ( ) ;
			}
			// Writing at or past the data end extends it to one past position, zeroing any gap
			// first, as Write does.
			if ( this . position >= this . length )
			{
				int i = this . position + 1 ;
				bool clear = this . position > this . length ;
				if ( i >= this . capacity && this . EnsureCapacity ( i ) )
				{
					clear = false ;
				}
				if ( clear )
				{
					Array . Clear ( this . buffer , this . length , this . position - this . length ) ;
				}
				this . length = i ;
			}
			this . buffer [ this . position ++ ] = value ;
		}

		public void WriteTo ( Stream stream )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			if ( stream == null )
			{
				throw new ArgumentNullException ( ) ;
			}
			// Copies the window from origin to the data end into stream without moving this
			// stream's position.
			stream . Write ( this . buffer , this . origin , this . length - this . origin ) ;
		}

		/// <summary>
		/// Consumes four bytes, placing the first in bits 24–31, the second in 8–15, the third in
		/// 0–7 and the fourth in 16–23; bytes 01 02 03 04 give 0x01040203. If fewer than four
		/// remain, position moves to the data end and an exception is thrown.
		/// </summary>
		internal int ReadPackedInt32 ( )
		{
			if ( ! this . isOpen )
			{
				throw new Exception ( ) ;
			}
			int end = this . position + 4 ;
			this . position = end ;
			if ( end > this . length )
			{
				this . position = this . length ;
				throw new Exception ( ) ;
			}
			return this . buffer [ end - 3 ] << 8 | this . buffer [ end - 1 ] << 16 | this . buffer [ end - 4 ] << 24 | this . buffer [ end - 2 ] ;
		}
	}
}
