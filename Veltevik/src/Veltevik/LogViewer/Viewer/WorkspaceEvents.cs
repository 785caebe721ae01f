using System;

namespace Veltevik.LogViewer.Viewer
{
	/// <summary>
	/// Events of the open workspace.
	/// </summary>
	internal sealed class WorkspaceEvents
	{
		/// <summary>
		/// Raised with true when the user can act on the workspace's bookmarks, false when not.
		/// </summary>
		public event Action<bool> WorkspaceUserActionChange;

		internal void OnWorkspaceUserActionChange(bool canAct)
		{
			WorkspaceUserActionChange?.Invoke(canAct);
		}
	}
}
