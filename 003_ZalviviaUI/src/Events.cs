using System;

namespace Zalvivia.UI
{
	public class UserLinkingEventArgs : EventArgs
	{
		public GraphLink Link;
		public UserLinkingEventArgs(GraphLink link)
		{
			Link = link;
		}
	}

	/// <summary>
	/// Arguments naming a node despite the field name Link.
	/// </summary>
	public class NodeLinkedEventArgs : EventArgs
	{
		public GraphNode Link;
		public NodeLinkedEventArgs(GraphNode link)
		{
			Link = link;
		}
	}
}
