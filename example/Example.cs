/*
 * Subscribes a handler that prints each WordEvent's text, then publishes one WordEvent per
 * command-line argument.
 */
#:project ../src/Il2CppDummyDll/Il2CppDummyDll.csproj
using System;
using Selvovan.Standoff.Core;

EventPublisher.Subscribe<WordEvent>(wordEvent => Console.WriteLine(wordEvent.Text));
foreach (string word in args)
{
	EventPublisher.Publish(new WordEvent { Text = word });
}

class WordEvent : BaseEvent
{
	public string Text;
}
