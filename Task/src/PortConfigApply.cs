/*
 * Declares an empty internal PortConfigApply class with no members.
 */
namespace Task
{
    internal class PortConfigApply
    {

    }
}
