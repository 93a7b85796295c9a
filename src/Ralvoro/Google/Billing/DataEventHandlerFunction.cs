/*
 * Defines the listener signature for events that pass a CEvent argument.
 */
namespace Ralvoro.Google.Billing {
    
    
    public delegate void DataEventHandlerFunction(CEvent e);
}
