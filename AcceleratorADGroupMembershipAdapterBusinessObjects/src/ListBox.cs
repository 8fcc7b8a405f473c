/*
 * Declares an empty internal ListBox class that has no members.
 */
namespace AcceleratorADGroupMembershipAdapterBusinessObjects
{
    internal class ListBox
    {
    }
}
