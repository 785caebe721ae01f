/*
 * Declares a delegate that takes an int and returns a string.
 */
namespace SmartAssembly.Delegates
{
	public delegate string GetString(int i);
}
