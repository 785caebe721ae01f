namespace Tasks2
{
	/// <summary>
	/// The outcome of a task run by an ITaskRunner.
	/// </summary>
	internal sealed class TaskResult
	{
	}
}
