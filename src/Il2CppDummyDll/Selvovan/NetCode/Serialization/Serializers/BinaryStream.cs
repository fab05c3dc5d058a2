/*
 * Stores bytes in a growable array: writes append at Length, while reads advance a separate
 * position up to Length and throw past it.
 */
using System;
using System.IO;

namespace Selvovan.NetCode.Serialization.Serializers
{
	public class BinaryStream
	{
		private byte[] buffer = new byte[16];

		private int position;

		public BinaryStream()
		{
		}

		public BinaryStream(byte[] bytes)
		{
			buffer = bytes;
			Length = bytes.Length;
		}

		public int Length { get; private set; }

		public byte[] GetBuffer()
		{
			return buffer;
		}

		public void WriteByte(byte value)
		{
			if (Length == buffer.Length)
			{
				// Math.Max covers a zero-length wrapped array: Length 0 grows to 16, otherwise 16
				// doubles to 32.
				Array.Resize(ref buffer, Math.Max(16, Length * 2));
			}
			buffer[Length++] = value;
		}

		public byte ReadByte()
		{
			if (position >= Length)
			{
				throw new EndOfStreamException();
			}
			return buffer[position++];
		}
	}
}
