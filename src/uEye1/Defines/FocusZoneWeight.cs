/*
 * Focus zone weights, rising from zero at Disable to Strong.
 */
namespace uEye1.Defines
{
    public enum FocusZoneWeight
    {
        Disable = 0,
        Weak = 33,
        Middle = 50,
        Strong = 66
    }
}
