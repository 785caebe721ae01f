namespace Levels
{
	/// <summary>
	/// The outcome of a rule action.
	/// </summary>
	internal sealed class RuleResult
	{
	}
}
