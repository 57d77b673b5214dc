/*
 * An internal interface requiring only ToString, which every class already has.
 */
namespace RCSidekick.UI
{
    internal interface IComboBox
    {
        string ToString();
    }
}
