/*
 * Keeps one handler list per exact message type, keyed by typeof(T), and calls every subscribed
 * delegate when a message of that type is published. Publish looks up only the static type
 * argument, so a message published as a subclass type does not reach base-type subscribers. Each
 * handler's exception is caught and passed to the constructor callback, so one failing handler
 * does not stop the rest. Removal during dispatch is deferred, and a type's entry is dropped once
 * it has no live handlers.
 */
using System;
using System.Collections.Generic;

namespace Selvovan.Standoff.Core
{
	public class MessageBus : IMessageBus
	{
		private readonly Action<Exception> _onCatchUnhandledException;

		private readonly bool _throwIfReSubscription;

		private readonly Dictionary<Type, IHandlerInfo> handlers = new Dictionary<Type, IHandlerInfo>();

		/// <summary>
		/// Every handler exception goes to onCatchUnhandledException; throwIfReSubscription decides
		/// whether subscribing an already live delegate throws or is ignored.
		/// </summary>
		public MessageBus(Action<Exception> onCatchUnhandledException, bool throwIfReSubscription)
		{
			_onCatchUnhandledException = onCatchUnhandledException;
			_throwIfReSubscription = throwIfReSubscription;
		}

		public void Subscribe<T>(Action<T> handler)
		{
			IHandlerInfo info;
			if (!handlers.TryGetValue(typeof(T), out info))
			{
				info = new HandlerInfo<T>(_onCatchUnhandledException);
				handlers.Add(typeof(T), info);
			}
			// The cast holds because entries for typeof(T) are only ever created as
			// HandlerInfo<T>.
			HandlerInfo<T> handlerInfo = (HandlerInfo<T>)info;
			// Delegates compare by target and method, so subscribing the same method on the same
			// object again counts as a duplicate.
			if (!handlerInfo.HasAction(handler))
			{
				handlerInfo.Add(handler);
			}
			else if (_throwIfReSubscription)
			{
				throw new InvalidOperationException("Handler is already subscribed to " + typeof(T));
			}
		}

		public void Unsubscribe<T>(Action<T> handler)
		{
			IHandlerInfo info;
			if (handlers.TryGetValue(typeof(T), out info))
			{
				HandlerInfo<T> handlerInfo = (HandlerInfo<T>)info;
				handlerInfo.Remove(handler);
				// HasActions subtracts pending removals, so a type whose handlers are all marked
				// removed mid-dispatch is dropped here at once.
				if (!handlerInfo.HasActions())
				{
					handlers.Remove(typeof(T));
				}
			}
		}

		public void Publish<T>(T message)
		{
			IHandlerInfo info;
			if (handlers.TryGetValue(typeof(T), out info))
			{
				// Publishing a type with no subscribers does nothing.
				info.Invoke(message);
			}
		}

		/// <summary>
		/// Per-type delegate list: while Invoke runs, Remove only marks delegates in removed, and
		/// Invoke deletes them after its loop so the list is not edited mid-iteration.
		/// </summary>
		private sealed class HandlerInfo<T> : IHandlerInfo
		{
			private readonly Action<Exception> _onCatchException;

			private readonly List<Action<T>> actions = new List<Action<T>>();

			private readonly List<Action<T>> removed = new List<Action<T>>();

			/// <summary>
			/// True while Invoke's loop runs; decides whether Remove edits actions directly or
			/// defers.
			/// </summary>
			private bool invokeProcess;

			public HandlerInfo(Action<Exception> onCatchException)
			{
				_onCatchException = onCatchException;
			}

			public void Invoke(object value)
			{
				Invoke((T)value);
			}

			public void Add(Action<T> action)
			{
				// Re-adding a delegate that is pending removal just cancels the removal, keeping
				// its place instead of adding a second copy.
				if (!removed.Remove(action))
				{
					actions.Add(action);
				}
			}

			public void Remove(Action<T> action)
			{
				if (!invokeProcess)
				{
					actions.Remove(action);
				}
				else if (HasAction(action))
				{
					removed.Add(action);
				}
			}

			public bool HasActions()
			{
				// Every entry in removed is also in actions, so the difference counts live
				// handlers: 3 actions with 1 pending removal gives 2.
				return actions.Count > removed.Count;
			}

			public bool HasAction(Action<T> action)
			{
				return actions.Contains(action) && !removed.Contains(action);
			}

			private void Invoke(T value)
			{
				invokeProcess = true;
				// Count is captured first, so handlers added during dispatch are appended past it
				// and skip this message.
				int count = actions.Count;
				for (int i = 0; i < count; i++)
				{
					Action<T> action = actions[i];
					// Skips handlers unsubscribed earlier in this dispatch, e.g. by a handler that
					// ran before them.
					if (removed.Contains(action))
					{
						continue;
					}
					try
					{
						action(value);
					}
					catch (Exception exception)
					{
						_onCatchException(exception);
					}
				}
				invokeProcess = false;
				// Purges deferred removals now that iteration is over.
				foreach (Action<T> action in removed)
				{
					actions.Remove(action);
				}
				removed.Clear();
			}
		}

		/// <summary>
		/// Non-generic view so one dictionary can hold HandlerInfo&lt;T&gt; for any T, and Publish
		/// can pass the message as object.
		/// </summary>
		private interface IHandlerInfo
		{
			void Invoke(object value);
		}
	}
}
