/*
 * Declares a parameterless, void Updated delegate in the WinOpta.Classes namespace.
 */
namespace WinOpta.Classes
{
    public delegate void Updated();
}
