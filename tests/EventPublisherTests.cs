/*
 * Checks that the static EventPublisher delivers events to a subscribed handler until it is
 * unsubscribed, and that MonoMessageBus.Instance returns one shared object.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Selvovan.Standoff.Core.Tests
{
	public class EventPublisherTests
	{
		private class NumberEvent : BaseEvent
		{
			public int Number;
		}

		[Fact]
		public void PublishedEventsReachSubscriberThroughGameWideBus()
		{
			List<int> numbers = new List<int>();
			Action<NumberEvent> handler = numberEvent => numbers.Add(numberEvent.Number);
			EventPublisher.Subscribe(handler);
			EventPublisher.Publish(new NumberEvent { Number = 1 });
			EventPublisher.Publish(new NumberEvent { Number = 2 });
			// After unsubscribing, event 3 must not reach the list, so it stays [1, 2].
			EventPublisher.Unsubscribe(handler);
			EventPublisher.Publish(new NumberEvent { Number = 3 });
			Assert.Equal(new[] { 1, 2 }, numbers);
			Assert.Same(MonoMessageBus.Instance, MonoMessageBus.Instance);
		}
	}
}
