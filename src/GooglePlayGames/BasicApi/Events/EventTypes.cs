/*
 * IEventsClient fetches all events or one by ID, passes a response status to a callback, and
 * increments an event by unsigned steps.
 */
using System;
using System.Collections.Generic;

namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1,
        Revealed = 2,
    }

    public interface IEventsClient
    {
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);
        void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback);
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
