/*
 * Declares an empty class whose only constructor does nothing.
 */
namespace Task
{
    class MediaTypeApply
    {
        public MediaTypeApply()
        { }
    }
}
