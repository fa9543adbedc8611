/*
 * Event argument types that each carry one GraphLink or GraphNode to handlers.
 */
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

	public class NodeLinkedEventArgs : EventArgs
	{
		public GraphNode Node;
		public NodeLinkedEventArgs(GraphNode node)
		{
			Node = node;
		}
	}
}
