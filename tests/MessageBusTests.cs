/*
 * Tests MessageBus directly, with an error callback that appends to caught and handlers that
 * record runs in calls. The tests cover per-type delivery in order, exception capture, duplicate
 * subscriptions and changes made while publishing.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Selvovan.Standoff.Core.Tests
{
	public class MessageBusTests
	{
		private readonly List<string> calls = new List<string>();

		private readonly List<Exception> caught = new List<Exception>();

		private MessageBus NewBus(bool throwIfReSubscription)
		{
			// The callback receives exceptions thrown by handlers, and the flag decides whether
			// subscribing the same delegate twice throws.
			return new MessageBus(caught.Add, throwIfReSubscription);
		}

		[Fact]
		public void PublishReachesSubscribersOfItsTypeInOrder()
		{
			MessageBus bus = NewBus(false);
			Action<string> first = text => calls.Add("first " + text);
			Action<string> second = text => calls.Add("second " + text);
			bus.Subscribe(first);
			bus.Subscribe(second);
			bus.Subscribe<int>(number => calls.Add("int"));
			bus.Publish("a");
			bus.Unsubscribe(first);
			bus.Unsubscribe(second);
			bus.Publish("b");
			Assert.Equal(new[] { "first a", "second a" }, calls);
		}

		[Fact]
		public void ExceptionsAndReSubscription()
		{
			MessageBus bus = NewBus(false);
			Exception failure = new Exception("failed");
			Action<string> handler = text => calls.Add(text);
			bus.Subscribe<string>(text => throw failure);
			bus.Subscribe(handler);
			// With the flag false, the repeated subscription is ignored, so "a" is recorded once.
			bus.Subscribe(handler);
			// The throwing handler runs first; its exception goes to caught and the next handler
			// still runs.
			bus.Publish("a");
			Assert.Equal(new[] { failure }, caught);
			Assert.Equal(new[] { "a" }, calls);
			MessageBus strict = NewBus(true);
			strict.Subscribe(handler);
			Assert.Throws<InvalidOperationException>(() => strict.Subscribe(handler));
		}

		[Fact]
		public void SubscribersChangedDuringPublish()
		{
			MessageBus bus = NewBus(false);
			Action<string> removed = text => calls.Add("removed " + text);
			Action<string> added = text => calls.Add("added " + text);
			bus.Subscribe<string>(text =>
			{
				bus.Unsubscribe(removed);
				bus.Subscribe(added);
			});
			bus.Subscribe(removed);
			// During "a" the first handler unsubscribes removed, which then does not run, and
			// subscribes added, which runs only from "b" on.
			bus.Publish("a");
			bus.Publish("b");
			Assert.Equal(new[] { "added b" }, calls);
			Assert.Empty(caught);
		}
	}
}
