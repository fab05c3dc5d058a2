using System;
using UnityEngine;

namespace Selvovan.Standoff.Core
{
	public class MonoMessageBus : MonoBehaviour, IMessageBus
	{
		private readonly IMessageBus _messageBus;

		private static MonoMessageBus _instance;

		public static MonoMessageBus Instance
		{
			get
			{
				MonoMessageBus result = null;
				return result;
			}
		}

		private void Awake()
		{
		}

		public void Publish<T>(T message)
		{
		}

		public void Subscribe<T>(Action<T> handler)
		{
		}

		public void Unsubscribe<T>(Action<T> handler)
		{
		}
	}
}
