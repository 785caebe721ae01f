namespace Tasks
{
	/// <summary>
	/// The outcome of a task run by an ITaskRunner.
	/// </summary>
	internal sealed class TaskResult
	{
	}
}
