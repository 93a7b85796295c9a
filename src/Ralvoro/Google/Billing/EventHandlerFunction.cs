/*
 * Defines the parameterless listener signature, for events that carry no data.
 */
namespace Ralvoro.Google.Billing {
    
    
    public delegate void EventHandlerFunction();
}
