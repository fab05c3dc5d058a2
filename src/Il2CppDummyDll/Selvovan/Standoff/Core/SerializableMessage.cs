/*
 * Base for messages that write themselves to, and read themselves from, a BinaryStream.
 */
using Selvovan.NetCode.Serialization.Serializers;

namespace Selvovan.Standoff.Core
{
	public abstract class SerializableMessage
	{
		public abstract void Deserialize(BinaryStream reader);

		public abstract void Serialize(BinaryStream writer);
	}
}
