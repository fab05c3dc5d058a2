/*
 * Static entry point for events: publish, subscribe and unsubscribe each forward to
 * MonoMessageBus.Instance, limited to BaseEvent types, so the first call creates the bus object if
 * none exists.
 */
using System;
using JetBrains.Annotations;

namespace Selvovan.Standoff.Core
{
	public class EventPublisher
	{
		public static void Publish<T>([NotNull] T @event) where T : BaseEvent
		{
			MonoMessageBus.Instance.Publish(@event);
		}

		public static void Subscribe<T>([NotNull] Action<T> handler) where T : BaseEvent
		{
			MonoMessageBus.Instance.Subscribe(handler);
		}

		public static void Unsubscribe<T>([NotNull] Action<T> handler) where T : BaseEvent
		{
			MonoMessageBus.Instance.Unsubscribe(handler);
		}
	}
}
