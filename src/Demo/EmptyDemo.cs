/*
 * Declares an empty public class in the Demo namespace, with no members.
 */
namespace Demo
{
    public class EmptyDemo
    {
    }
}
