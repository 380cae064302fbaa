/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace Task
{
    class LoopbackApply
    {
        public LoopbackApply()
        { }
    }
}
