using System;

namespace Veltevik.Windows.Common.Operations
{
	/// <summary>
	/// POINT structure.
	/// </summary>
	[Serializable]
	public struct PointStruct
	{
		public int x;
		public int y;
	}
}
