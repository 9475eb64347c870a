/*
 * Declares a callback type that takes no arguments and returns nothing.
 */
namespace Utility
{
    public delegate void MyDoEvents();
}
