/*
 * Declares vm as an empty ViewModel subclass with no members.
 */
using Zebble.Mvvm;

class vm : ViewModel
{
}
