/*
 * Declares an event dispatcher contract where listeners are keyed by a string name or an integer
 * ID and either take no arguments or receive a CEvent. Both dispatchEvent and dispatch come in the
 * same four forms: by name or ID, with or without a data object.
 */
namespace Ralvoro.Google.Billing {
    public interface BillingIDispatcher
    {
        // Methods
        void addEventListener(string eventName, EventHandlerFunction handler);
        /// <summary>
        /// Each overload pair differs only in whether the event is keyed by name or by numeric ID.
        /// </summary>
        void addEventListener(int eventID, EventHandlerFunction handler);
        void addEventListener(string eventName, DataEventHandlerFunction handler);
        void addEventListener(int eventID, DataEventHandlerFunction handler);
        void removeEventListener(string eventName, EventHandlerFunction handler);
        void removeEventListener(int eventID, EventHandlerFunction handler);
        void removeEventListener(string eventName, DataEventHandlerFunction handler);
        void removeEventListener(int eventID, DataEventHandlerFunction handler);
        void dispatchEvent(int eventID);
        void dispatchEvent(int eventID, object data);
        void dispatchEvent(string eventName);
        void dispatchEvent(string eventName, object data);
        void dispatch(int eventID);
        void dispatch(int eventID, object data);
        void dispatch(string eventName);
        void dispatch(string eventName, object data);
        void clearEvents();
    }
}
