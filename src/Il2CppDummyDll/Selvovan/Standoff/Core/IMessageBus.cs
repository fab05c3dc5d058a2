/*
 * Contract for a bus that routes each published message to the handlers subscribed for its type T.
 */
using System;

namespace Selvovan.Standoff.Core
{
	public interface IMessageBus
	{
		void Publish<T>(T message);

		void Subscribe<T>(Action<T> handler);

		void Unsubscribe<T>(Action<T> handler);
	}
}
