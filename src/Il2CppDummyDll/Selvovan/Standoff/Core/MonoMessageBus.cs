/*
 * Unity component exposing a lazily created singleton MessageBus that logs handler exceptions and
 * ignores duplicate subscriptions.
 */
using System;
using UnityEngine;

namespace Selvovan.Standoff.Core
{
	public class MonoMessageBus : MonoBehaviour, IMessageBus
	{
		private readonly IMessageBus _messageBus = new MessageBus(Debug.LogException, false);

		private static MonoMessageBus _instance;

		public static MonoMessageBus Instance
		{
			get
			{
				if (_instance == null)
				{
					// AddComponent runs Awake at once, which sets _instance before the return
					// below.
					new GameObject(nameof(MonoMessageBus)).AddComponent<MonoMessageBus>();
				}
				return _instance;
			}
		}

		private void Awake()
		{
			_instance = this;
		}

		public void Publish<T>(T message)
		{
			_messageBus.Publish(message);
		}

		public void Subscribe<T>(Action<T> handler)
		{
			_messageBus.Subscribe(handler);
		}

		public void Unsubscribe<T>(Action<T> handler)
		{
			_messageBus.Unsubscribe(handler);
		}
	}
}
