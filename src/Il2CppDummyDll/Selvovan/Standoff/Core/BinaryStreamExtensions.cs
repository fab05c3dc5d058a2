using Selvovan.NetCode.Serialization.Serializers;

namespace Selvovan.Standoff.Core
{
	public static class BinaryStreamExtensions
	{
		public static byte[] ToArray(this BinaryStream binaryStream)
		{
			byte[] result = null;
			return result;
		}
	}
}
