/*
 * Lists the states a conversion item can move through.
 */
namespace VideoConVerterApp.CustContrls
{
    public enum ConvertStates
    {
        DEFAULT,
        ALLOWCONVERT,
        CONVERTING,
        FORBIDDEN,
        SUCCESS,
        FAILED
    }
}
