/*
 * Delegate for GraphNode link events carrying NodeLinkedEventArgs.
 */
namespace Zalvivia.UI {
    public delegate void NodeLinkedEventHandler(GraphNode sender, NodeLinkedEventArgs e);
}
