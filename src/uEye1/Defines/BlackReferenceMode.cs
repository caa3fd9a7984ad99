/*
 * Two black reference settings: Off is zero and ColumnsLeft is one.
 */
namespace uEye1.Defines
{
    public enum BlackReferenceMode
    {
        Off = 0x00,
        ColumnsLeft = 0x01
    }
}
