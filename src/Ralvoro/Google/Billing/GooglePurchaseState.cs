/*
 * Enumerates purchase states with fixed integer values: purchased, canceled, refunded.
 */
namespace Ralvoro.Google.Billing {
    public enum GooglePurchaseState
    {
        PURCHASED = 0, 
        CANCELED = 1, 
        REFUNDED = 2
    }
}
