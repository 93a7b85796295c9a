/*
 * Enumerates outcomes a dialog can report, each with a fixed integer.
 */
namespace Ralvoro.Google.Billing {
    public enum AndroidDialogResult
    {
        YES = 0, 
        NO = 1, 
        RATED = 2, 
        REMIND = 3, 
        DECLINED = 4, 
        CLOSED = 5
    }
}
