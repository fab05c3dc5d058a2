/*
 * Adds ToArray to BinaryStream, returning a new array holding only the first Length bytes of its
 * buffer.
 */
using System;
using Selvovan.NetCode.Serialization.Serializers;

namespace Selvovan.Standoff.Core
{
	public static class BinaryStreamExtensions
	{
		public static byte[] ToArray(this BinaryStream binaryStream)
		{
			byte[] result = new byte[binaryStream.Length];
			Array.Copy(binaryStream.GetBuffer(), result, result.Length);
			return result;
		}
	}
}
