/*
 * Contract with one method, InputMaster, which takes nothing and returns nothing.
 */
namespace OriginalInterface
{
    public interface IUpdateInput
    {
        void InputMaster();
    }
}
