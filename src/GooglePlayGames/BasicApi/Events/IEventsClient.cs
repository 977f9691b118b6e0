using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// Events visibility options.
	/// </summary>
	public enum EventVisibility
	{
		/// <summary>
		/// The event is hidden - it will not show up in the game's event list.
		/// </summary>
		Hidden = 1,

		/// <summary>
		/// The event is visible in the game's event list.
		/// </summary>
		Revealed = 2
	}

	/// <summary>
	/// Access to the events service.
	/// </summary>
    public interface IEventsClient
	{
		/// <summary>
		/// Retrieves all events in the game.
		/// </summary>
		/// <param name='source'>Where to read the events from: cache or network?</param>
		/// <param name='callback'>Callback that is called after events are fetched. It takes two
		/// parameters: a status code and a list with the found events (or an empty list).
		/// </param>
		void FetchAllEvents(DataSource source,
						 Action<ResponseStatus, List<IEvent>> callback);

		/// <summary>
		/// Retrieves an event by ID.
		/// </summary>
		/// <param name='source'>Where to read the events from: cache or network?</param>
		/// <param name='eventId'>The event ID.</param>
		/// <param name='callback'>Callback that is called after events are fetched. It takes two
		/// parameters: a status code and the found event (or null).
		/// </param>
		void FetchEvent(DataSource source, string eventId,
		                Action<ResponseStatus, IEvent> callback);

		/// <summary>
		/// Increments the specified Event by the specified number of steps.
		/// </summary>
		/// <param name='eventId'>Event ID.</param>
		/// <param name='stepsToIncrement'>Steps to increment.</param>
		void IncrementEvent(string eventId, uint stepsToIncrement);
	}
}
