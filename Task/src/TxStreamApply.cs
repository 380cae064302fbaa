/*
 * Declares TxStreamApply, an internal class in the Task namespace with no members.
 */
using CommonUse;
using BrineTia;

namespace Task
{
    class TxStreamApply
    {
    }
}
