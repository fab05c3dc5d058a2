/*
 * Round-trips a two-byte message through BinaryStream: Serialize writes First then Second, and
 * Deserialize must read them back in the same order.
 */
using System.IO;
using Selvovan.NetCode.Serialization.Serializers;
using Xunit;

namespace Selvovan.Standoff.Core.Tests
{
	public class SerializableMessageTests
	{
		private class PairMessage : SerializableMessage
		{
			public byte First;

			public byte Second;

			public override void Deserialize(BinaryStream reader)
			{
				First = reader.ReadByte();
				Second = reader.ReadByte();
			}

			public override void Serialize(BinaryStream writer)
			{
				writer.WriteByte(First);
				writer.WriteByte(Second);
			}
		}

		[Fact]
		public void MessageRoundTripsThroughBytes()
		{
			BinaryStream writer = new BinaryStream();
			new PairMessage { First = 7, Second = 200 }.Serialize(writer);
			byte[] bytes = writer.ToArray();
			// 200 is above 127, so this checks that high byte values pass through unchanged.
			Assert.Equal(new byte[] { 7, 200 }, bytes);
			BinaryStream reader = new BinaryStream(bytes);
			PairMessage read = new PairMessage();
			read.Deserialize(reader);
			Assert.Equal(7, read.First);
			Assert.Equal(200, read.Second);
			// Both bytes have been read, so position equals Length 2 and a third read throws.
			Assert.Throws<EndOfStreamException>(() => reader.ReadByte());
		}
	}
}
