namespace Scanning
{
	/// <summary>
	/// A node of a tree.
	/// </summary>
	internal interface ITreeNode<T0>
	{
	}
}
