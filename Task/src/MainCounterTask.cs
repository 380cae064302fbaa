/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace Task
{
    class MainCounterTask
    {
        public MainCounterTask()
        { }
    }
}
