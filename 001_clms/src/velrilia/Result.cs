/*
 * A three-state outcome where the default is false and not implemented is negative.
 */
namespace velrilia
{
    public enum Result
    {
        RESULT_NOT_IMPLEMENTED = -1,
        RESULT_FALSE = 0,
        RESULT_TRUE = 1,
    }
}
