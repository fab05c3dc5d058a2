using System;
using System.Collections.Generic;

namespace Selvovan.Standoff.Core
{
	public class MessageBus : IMessageBus
	{
		private readonly Action<Exception> _onCatchUnhandledException;

		private readonly bool _throwIfReSubscription;

		private readonly Dictionary<Type, IHandlerInfo> handlers;

		public void Subscribe<T>(Action<T> handler)
		{
		}

		public void Unsubscribe<T>(Action<T> handler)
		{
		}

		public void Publish<T>(T message)
		{
		}

		private sealed class HandlerInfo<T> : IHandlerInfo
		{
			private readonly Action<Exception> _onCatchException;

			private readonly List<Action<T>> actions;

			private readonly List<Action<T>> removed;

			private bool invokeProcess;

			public void Invoke(object value)
			{
			}

			public void Add(Action<T> action)
			{
			}

			public void Remove(Action<T> action)
			{
			}

			public bool HasActions()
			{
				bool result = false;
				return result;
			}

			public bool HasAction(Action<T> action)
			{
				bool result = false;
				return result;
			}

			private void Invoke(T value)
			{
			}
		}

		private interface IHandlerInfo
		{
			void Invoke(object value);
		}
	}
}
