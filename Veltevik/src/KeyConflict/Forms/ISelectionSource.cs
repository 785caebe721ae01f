namespace KeyConflict.Forms
{
	/// <summary>
	/// Gives a browser view the items selected elsewhere.
	/// </summary>
	public interface ISelectionSource
	{
	}
}
