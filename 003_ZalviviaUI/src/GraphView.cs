/*
 * A scrollable WinForms control that shows a graph of nodes, links and other items and lets the
 * user edit it with the mouse and keyboard. Every item lives in one item list whose change event
 * wires each added item (and the subitems of composite items) to repaint, scroll-size and
 * selection handlers, while typed node and link lists and a selection list are built over it.
 * Mouse handling is a small state machine: MouseDown arms an "about to" state, MouseMove promotes
 * it to dragging, frame selection or hand scrolling, and MouseUp or MouseClick finishes the
 * gesture. Items keep global coordinates, and Translate and ReverseTranslate convert between these
 * and client (view) coordinates using the scroll position and the page origin.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zalvivia.UI {
    public class GraphView : UserControl {
        /// <summary>
        /// Subscribes to the item list before anything can be added to it, so every item passes
        /// through items_GraphItemListChanged. Builds the typed node and link lists over the item
        /// list and the selection lists over the selection list, and repaints and resizes the
        /// scroll area whenever the background's edge changes.
        /// </summary>
        public GraphView() {
            InitializeComponent();

            pageOrigin = new Point(0, 0);

            items.GraphItemListChanged += new GraphItemListChangedEventHandler(items_GraphItemListChanged);
            nodes = new ItemList<GraphNode>(items);
            selectedNodes = new ItemList<GraphNode>(selectedItems);
            links = new ItemList<GraphLink>(items);
            selectedLinks = new ItemList<GraphLink>(selectedItems);

            background = new BackgroundItem();
            background.EdgeChanged += new EventHandler(background_EdgeChanged);

            // Double buffering with all painting in WM_PAINT keeps the many small Invalidate calls
            // made by items from flickering.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        void background_EdgeChanged(object sender, EventArgs e) {
            this.Invalidate();
            adjustScrollSize();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds state shared by all mouse and key handlers; editMode is the tool the user chose
        /// and editState is the step of the current gesture within it.
        /// </summary>
        IContainer components;
        Point pageOrigin;
        GraphItemList items = new GraphItemList();
        ItemList<GraphNode> nodes;
        ItemList<GraphLink> links;
        GraphItemList selectedItems = new GraphItemList();
        ItemList<GraphNode> selectedNodes;
        ItemList<GraphLink> selectedLinks;
        /// <summary>
        /// Its meaning depends on the gesture: screen coordinates for hand scrolling, global
        /// coordinates for dragging and frame selection.
        /// </summary>
        Point mouseOrigin;
        /// <summary>
        /// Scroll offset at the start of a hand scroll, stored as positive numbers because the
        /// AutoScrollPosition setter takes positive values while the getter returns negative ones.
        /// </summary>
        Point autoScrollOrigin;
        /// <summary>
        /// Exists only while a rubber-band selection is in progress and is added to the item list
        /// so that it is painted like any other item.
        /// </summary>
        SelectFrame selFrame;
        /// <summary>
        /// Link from the first clicked node to the mouse, present in Linking mode between the first
        /// click and the click that completes or cancels it.
        /// </summary>
        GraphLink phantomLink;
        bool enabled = true;
        GraphViewEditState editState;
        GraphViewEditMode editMode;

        /// <summary>
        /// Added items get edge, invalidate and graphics handlers, join the selection list if
        /// already selected, and, if composite, have their subitems added too; adding a subitem
        /// raises this event again, so nested composites are walked recursively.
        /// </summary>
        void items_GraphItemListChanged(object sender, GraphItemListChangedEventArgs e) {
            GraphItemBase item = e.Item;
            if (e.Action == GraphItemListAction.Added) {
                item.EdgeChanged += new EventHandler(item_EdgeChanged);
                item.InvalidateNeeded += new InvalidateNeededEventHandler(item_InvalidateNeeded);
                item.GraphicsNeeded += new EventHandler<GraphicsNeededEventArgs>(item_GraphicsNeeded);
                invalidateItem(item);
                if (item is SelectableItem && ((SelectableItem)item).Selected)
                    selectedItems.Add(item);
                if (item is SelectableItem)
                    ((SelectableItem)item).SelectedChanged += new EventHandler(GraphView_SelectedChanged);
                if (item is GraphNode) {
                    ((GraphNode)item).Linked += new NodeLinkedEventHandler(Node_Linked);
                    ((GraphNode)item).Unlinked += new NodeLinkedEventHandler(Node_Unlinked);
                }
                if (item is ICompositeItem) {
                    ((ICompositeItem)item).SubitemsChanged += new EventHandler<GraphItemListChangedEventArgs>(GraphView_SubitemsChanged);
                    foreach (var i in ((ICompositeItem)item).Subitems)
                        items.Add(i);
                }
            } else if (e.Action == GraphItemListAction.Removed) {
                if (item is SelectableItem)
                    ((SelectableItem)item).SelectedChanged -= new EventHandler(GraphView_SelectedChanged);
                if (item is GraphNode) {
                    ((GraphNode)item).Linked -= new NodeLinkedEventHandler(Node_Linked);
                    ((GraphNode)item).Unlinked -= new NodeLinkedEventHandler(Node_Unlinked);
                    // Removing a node also removes every link touching it; the index advances only
                    // when nothing was removed at slot i, so the link that shifts into that slot
                    // is checked next.
                    for (int i = 0; i < links.Count; ) {
                        GraphLink link = links[i];
                        if (link.Node1 == item || link.Node2 == item) {
                            links.Remove(link);
                            continue;
                        }
                        i++;
                    }
                }
                if (item is ICompositeItem) {
                    ((ICompositeItem)item).SubitemsChanged -= new EventHandler<GraphItemListChangedEventArgs>(GraphView_SubitemsChanged);
                    foreach (var i in ((ICompositeItem)item).Subitems)
                        items.Remove(i);
                }
                // SelectedChanged was unhooked above, so a selected item has to be dropped from
                // the selection list directly here.
                if (item is SelectableItem && ((SelectableItem)item).Selected)
                    selectedItems.Remove(item);
                adjustScrollSize();
                // The old edge is repainted while the item's handlers are still attached; they are
                // detached only afterwards.
                this.Invalidate(translateRectFromGlobalToView(item.Edge));
                item.EdgeChanged -= new EventHandler(item_EdgeChanged);
                item.InvalidateNeeded -= new InvalidateNeededEventHandler(item_InvalidateNeeded);
                item.GraphicsNeeded -= new EventHandler<GraphicsNeededEventArgs>(item_GraphicsNeeded);
            }
        }
        /// <summary>
        /// Keeps the selection list in step with each item's Selected flag; this is what lets
        /// ClearSelection and the Selected properties work from the list alone.
        /// </summary>
        void GraphView_SelectedChanged(object sender, EventArgs e) {
            if (((SelectableItem)sender).Selected == true)
                selectedItems.Add((SelectableItem)sender);
            else
                selectedItems.Remove((SelectableItem)sender);
        }
        /// <summary>
        /// Lends the item a Graphics for this control when it needs one outside a paint event.
        /// </summary>
        void item_GraphicsNeeded(object sender, GraphicsNeededEventArgs e) {
            e.Dc = this.CreateGraphics();
        }
        /// <summary>
        /// Keeps subitems added to or removed from a composite item in the main item list as well.
        /// </summary>
        void GraphView_SubitemsChanged(object sender, GraphItemListChangedEventArgs e) {
            if (e.Action == GraphItemListAction.Added)
                items.Add(e.Item);
            else if (e.Action == GraphItemListAction.Removed)
                items.Remove(e.Item);
        }
        /// <summary>
        /// Removes one link joining the two nodes in either direction; breaking right after the
        /// removal also stops the enumeration of the changed list.
        /// </summary>
        void Node_Unlinked(GraphNode sender, NodeLinkedEventArgs e) {
            foreach (GraphLink link in links) {
                if (link.Node1 == sender && link.Node2 == e.Node ||
                    link.Node1 == e.Node && link.Node2 == sender) {
                    links.Remove(link);
                    break;
                }
            }
        }
        /// <summary>
        /// Each Linked event from a node produces a new GraphLink in the item list.
        /// </summary>
        void Node_Linked(GraphNode sender, NodeLinkedEventArgs e) {
            GraphLink link = new GraphLink(sender, e.Node);
            links.Add(link);
        }
        void invalidateItem(GraphItemBase item) {
            adjustScrollSize();
            this.Invalidate(translateRectFromGlobalToView(item.Edge));
        }
        /// <summary>
        /// Scroll area is the larger of the background's edge and every item's edge in page
        /// coordinates; the selection frame is skipped so a rubber band dragged past the content
        /// does not enlarge it.
        /// </summary>
        void adjustScrollSize() {
            Rectangle r = background.Edge;
            int right = r.Right;
            int bottom = r.Bottom;
            foreach (GraphItemBase item in items) {
                if (item is SelectFrame)
                    continue;
                r = translateRectFromGlobalToPage(item.Edge);
                if (r.Right > right)
                    right = r.Right;
                if (r.Bottom > bottom)
                    bottom = r.Bottom;
            }
            this.AutoScrollMinSize = new Size(right, bottom);
        }
        void item_InvalidateNeeded(GraphItemBase sender, InvalidateNeededEventArgs e) {
            this.Invalidate(translateRectFromGlobalToView(e.ClipRectangle));
        }
        void item_EdgeChanged(object sender, EventArgs e) {
            invalidateItem((GraphItemBase)sender);
        }
        /// <summary>
        /// Shifts the Graphics by the scroll position and page origin so items draw with their
        /// global coordinates, then draws the background and, while it is being edited, its frame
        /// without a clip test.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.TranslateTransform(-pageOrigin.X + this.AutoScrollPosition.X, -pageOrigin.Y + this.AutoScrollPosition.Y);
            // Items are sorted into five buckets by Layer, so layer 0 is drawn first and higher
            // layers on top; within a layer the item list order holds.
            List<GraphItemBase>[] layers = new List<GraphItemBase>[5];
            for (int i = 0; i < layers.Length; i++)
                layers[i] = new List<GraphItemBase>();
            // The clip rectangle is moved to global coordinates so each item can decide from its
            // own edge whether it needs redrawing.
            Rectangle clip = translateRectFromViewToGlobal(e.ClipRectangle);
            background.Draw(g);
            if (backgroundEdit && bgFrame != null)
                bgFrame.Draw(g);
            foreach (var item in items) {
                if (!labelsVisible && item is LabelItem)
                    continue;
                if (item.NeedRedraw(clip))
                    layers[(int)item.Layer].Add(item);
            }
            for (int i = 0; i < layers.Length; i++)
                foreach (var item in layers[i])
                    item.Draw(g);
        }
        Rectangle translateRectFromViewToGlobal(Rectangle r) {
            return new Rectangle(Translate(r.Location), r.Size);
        }
        Rectangle translateRectFromGlobalToView(Rectangle r) {
            return new Rectangle(ReverseTranslate(r.Location), r.Size);
        }
        Rectangle translateRectFromGlobalToPage(Rectangle r) {
            return new Rectangle(r.X - pageOrigin.X, r.Y - pageOrigin.Y, r.Width, r.Height);
        }
        /// <summary>
        /// View to global: AutoScrollPosition is negative when scrolled, so with the view scrolled
        /// 100 pixels right (X = -100) and page origin 0, view x 10 becomes global 110.
        /// </summary>
        public Point Translate(Point p) {
            return new Point(p.X - this.AutoScrollPosition.X + pageOrigin.X, p.Y - this.AutoScrollPosition.Y + pageOrigin.Y);
        }
        /// <summary>
        /// Inverse of Translate: with the same scroll of 100, global x 110 maps back to view x 10.
        /// </summary>
        public Point ReverseTranslate(Point p) {
            return new Point(p.X - pageOrigin.X + this.AutoScrollPosition.X, p.Y - pageOrigin.Y + this.AutoScrollPosition.Y);
        }
        public ItemList<GraphNode> Nodes {
            get { return nodes; }
        }
        public ItemList<GraphNode> SelectedNodes {
            get { return selectedNodes; }
        }
        /// <summary>
        /// Always deselects the first entry and relies on SelectedChanged to shrink the list, so
        /// the loop ends when the list is empty.
        /// </summary>
        public void ClearSelection() {
            while (selectedItems.Count > 0) {
                int prevCount = selectedItems.Count;
                ((SelectableItem)selectedItems[0]).Selected = false;
                if (selectedItems.Count == prevCount)
                    return; // Изменение свойства selected не вызвало срабатывания обработчика selectedchanged
            }
        }
        /// <summary>
        /// Getter gives the first selected node or null; setting null clears the selection and
        /// setting a node makes it the only selected item.
        /// </summary>
        public GraphNode Selected {
            get {
                if (selectedNodes.Count <= 0)
                    return null;
                return selectedNodes[0];
            }
            set {
                if (value == null) {
                    ClearSelection();
                    return;
                }
                selectSingle(value);
            }
        }
        public GraphLink SelectedLink {
            get {
                if (selectedLinks.Count <= 0)
                    return null;
                return selectedLinks[0];
            }
        }
        public GraphNode GetNodeAt(int x, int y) {
            return GetItemAt(x, y) as GraphNode;
        }
        /// <summary>
        /// Takes view coordinates and returns the first hit in item list order, which is not
        /// necessarily the item drawn on top.
        /// </summary>
        public GraphItemBase GetItemAt(int x, int y) {
            Point p = Translate(new Point(x, y));
            foreach (var i in items) {
                if (i.HitTest(p))
                    return i;
            }
            return null;
        }
        /// <summary>
        /// Asks Control.ModifierKeys, which Mono answers too (user32's GetKeyState is not there);
        /// the view only asks about the Ctrl key.
        /// </summary>
        static bool isKeyDown(Keys key) { return key == Keys.ControlKey && (Control.ModifierKeys & Keys.Control) != 0; }
        /// <summary>
        /// Clearing first means exactly one item ends up selected.
        /// </summary>
        void selectSingle(SelectableItem item) {
            ClearSelection();
            item.Selected = true;
        }
        /// <summary>
        /// A press must move at least this many pixels on either axis before it turns into a drag
        /// or a frame selection.
        /// </summary>
        static int mouseMoveDelta = 5;
        /// <summary>
        /// Starts a drag from code: remembers the item's location as the origin, switches to
        /// Selecting, selects only this item and arms the drag, so the next mouse move past the
        /// threshold begins dragging.
        /// </summary>
        public void BeginDrag(DraggableItem item) {
            if (!enabled)
                return;
            mouseOrigin = item.Location;
            EditMode = GraphViewEditMode.Selecting;
            selectSingle(item);
            editState = GraphViewEditState.AboutToDrag;
        }
        /// <summary>
        /// Compares in global coordinates; with the origin at (100,50), a move to (104,53) stays
        /// below the threshold and (105,50) passes it.
        /// </summary>
        bool mouseOverDelta(MouseEventArgs e) {
            Point p = Translate(new Point(e.X, e.Y));
            return Math.Abs(mouseOrigin.X - p.X) >= mouseMoveDelta ||
                   Math.Abs(mouseOrigin.Y - p.Y) >= mouseMoveDelta;
        }
        /// <summary>
        /// Returns the total offset since the press, not since the last move: pressed at (100,50)
        /// and now at (112,47), the result is (12,-3).
        /// </summary>
        Point getDragDelta(MouseEventArgs e) {
            Point p = Translate(new Point(e.X, e.Y));
            return new Point(p.X - mouseOrigin.X, p.Y - mouseOrigin.Y);
        }
        /// <summary>
        /// Moves the content with the hand: dragging the mouse 50 screen pixels left gives xDelta
        /// 50, so the scroll position grows by 50 and the content follows the mouse.
        /// </summary>
        void adjustAutoScrollPosition() {
            Point p = Control.MousePosition;
            int xDelta = mouseOrigin.X - p.X;
            int yDelta = mouseOrigin.Y - p.Y;

            int newX = autoScrollOrigin.X + xDelta;
            int newY = autoScrollOrigin.Y + yDelta;

            this.AutoScrollPosition = new Point(newX, newY);
        }
        /// <summary>
        /// Finds the least left and top edge among selected draggable items; with edges at (30,12)
        /// and (10,40) the result is (10,12). With no draggable item selected both stay
        /// Int32.MaxValue.
        /// </summary>
        Size calculateMinDragSize() {
            Size r = new Size(Int32.MaxValue, Int32.MaxValue);
            foreach (GraphItemBase item in selectedItems) {
                if (!(item is DraggableItem))
                    continue;
                Rectangle e = item.Edge;
                if (e.X < r.Width)
                    r.Width = e.X;
                if (e.Y < r.Height)
                    r.Height = e.Y;
            }
            return r;
        }
        void GraphView_MouseDown(object sender, MouseEventArgs e) {
            // A click focuses the view, as on Windows; Mono gives a clicked control the focus
            // only while its form already holds it.
            Focus();
            if (!enabled)
                return;
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
                return;
            bool leftButton = e.Button == MouseButtons.Left;
            // Left press in View mode prepares hand scrolling; the origins are in screen
            // coordinates because the scroll position changes while the mouse moves.
            if (editMode == GraphViewEditMode.View && leftButton) {
                mouseOrigin = Control.MousePosition;
                autoScrollOrigin = new Point(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);
                editState = GraphViewEditState.AboutToScroll;
                this.Cursor = Cursors.SizeAll;
            } else if (editMode == GraphViewEditMode.Selecting && !isKeyDown(Keys.ControlKey)) {
                mouseOrigin = Translate(new Point(e.X, e.Y));
                SelectableItem item = null;
                // While editing the background only its frame can be hit, and a press elsewhere
                // arms nothing.
                if (backgroundEdit) {
                    if (bgFrame.HitTest(mouseOrigin))
                        item = bgFrame;
                } else
                    item = GetItemAt(e.X, e.Y) as SelectableItem;
                if (item != null) {
                    // Pressing on an already selected draggable item keeps the whole selection so
                    // the group can be dragged; a right press selects but never arms a drag.
                    if (!item.Selected || !(item is DraggableItem))
                        selectSingle(item);
                    if (leftButton && item is DraggableItem)
                        editState = GraphViewEditState.AboutToDrag;
                } else if (leftButton && !backgroundEdit)
                    editState = GraphViewEditState.AboutToSelect;
            }
        }
        void GraphView_MouseMove(object sender, MouseEventArgs e) {
            if (!enabled)
                return;
            // In Selecting mode a move either promotes an armed state once the threshold is passed
            // or continues a running gesture.
            if (editMode == GraphViewEditMode.Selecting) {
                switch (editState) {
                    case GraphViewEditState.AboutToDrag:
                        if (!mouseOverDelta(e))
                            break;
                        // Делаем минимально возможный margin,
                        // чтобы при перетаскивании рисовать ровно
                        // экран 1x1, а не 2x2.
                        Size s = calculateMinDragSize();
                        // The drag margin is passed as the negated least edge from
                        // calculateMinDragSize.
                        if (backgroundEdit)
                            bgFrame.BeginDrag(mouseOrigin, -s.Width, -s.Height);
                        else
                            foreach (SelectableItem item in selectedItems)
                                if (item is DraggableItem)
                                    ((DraggableItem)item).BeginDrag(-s.Width, -s.Height);
                        editState = GraphViewEditState.Dragging;
                        break;
                    case GraphViewEditState.AboutToSelect:
                        if (!mouseOverDelta(e))
                            break;
                        // The frame spans from the global press point to the current mouse point
                        // and joins the item list so it is painted.
                        selFrame = new SelectFrame(mouseOrigin, Translate(new Point(e.X, e.Y)));
                        items.Add(selFrame);
                        editState = GraphViewEditState.FrameSelect;
                        break;
                    case GraphViewEditState.Dragging:
                        // Every move passes the full offset since the press, so each item computes
                        // its position from where the drag began.
                        if (backgroundEdit)
                            bgFrame.Drag(getDragDelta(e));
                        else
                            foreach (SelectableItem item in selectedItems)
                                if (item is DraggableItem)
                                    ((DraggableItem)item).Drag(getDragDelta(e));
                        break;
                    case GraphViewEditState.FrameSelect:
                        selFrame.ToPoint = Translate(new Point(e.X, e.Y));
                        break;
                    default:
                        // With no gesture running, the cursor shows what the background frame
                        // would do under the mouse.
                        Point p = Translate(new Point(e.X, e.Y));
                        if (backgroundEdit && bgFrame.HitTest(p))
                            this.Cursor = bgFrame.GetCursor(p);
                        else
                            this.Cursor = Cursors.Default;
                        break;
                }
            } else if (editMode == GraphViewEditMode.View)
                switch (editState) {
                    // Hand scrolling starts on the first move without a threshold; scrolling
                    // itself begins with the second move.
                    case GraphViewEditState.AboutToScroll:
                        editState = GraphViewEditState.HandScrolling;
                        break;
                    case GraphViewEditState.HandScrolling:
                        adjustAutoScrollPosition();
                        break;
                }
            else if (editMode == GraphViewEditMode.Linking && phantomLink != null) {
                // While linking, the phantom link snaps to a node under the mouse other than its
                // start and highlights it through Selected; elsewhere it follows the mouse and the
                // previous target is unhighlighted.
                GraphNode node = GetNodeAt(e.X, e.Y);
                if (node != null && node != phantomLink.Node1) {
                    if (phantomLink.Node2 != null && phantomLink.Node2 != node)
                        phantomLink.Node2.Selected = false;
                    phantomLink.LinkTo(node);
                    node.Selected = true;
                } else {
                    if (phantomLink.Node2 != null)
                        phantomLink.Node2.Selected = false;
                    phantomLink.EndPoint = Translate(new Point(e.X, e.Y));
                }
            }
        }
        void GraphView_MouseUp(object sender, MouseEventArgs e) {
            if (!enabled)
                return;
            // Linking is completed in MouseClick, so MouseUp ignores it, as it does every button
            // but the left.
            if (e.Button != MouseButtons.Left || editMode == GraphViewEditMode.Linking)
                return;
            switch (editState) {
                case GraphViewEditState.Dragging:
                    if (backgroundEdit)
                        bgFrame.EndDrag();
                    else
                        foreach (SelectableItem item in selectedItems)
                            if (item is DraggableItem)
                                ((DraggableItem)item).EndDrag();
                    break;
                // Replaces the selection with every frame-selectable item whose edge intersects
                // the frame, then removes the frame from the item list.
                case GraphViewEditState.FrameSelect:
                    ClearSelection();
                    foreach (GraphItemBase item in items) {
                        SelectableItem i = item as SelectableItem;
                        if (i == null)
                            continue;
                        if (!i.FrameSelect)
                            continue;
                        if (i.Edge.IntersectsWith(selFrame.Edge))
                            i.Selected = true;
                    }
                    items.Remove(selFrame);
                    selFrame = null;
                    break;
                case GraphViewEditState.AboutToScroll:
                case GraphViewEditState.HandScrolling:
                    this.Cursor = Cursors.Default;
                    break;
                // Reached after a press that did not move far enough: Ctrl toggles the item under
                // the mouse, a plain click selects it alone unless it is already selected, and a
                // plain click on empty space clears the selection.
                default:
                    if (!backgroundEdit) {
                        SelectableItem item = GetItemAt(e.X, e.Y) as SelectableItem;
                        if (item != null) {
                            if (isKeyDown(Keys.ControlKey))
                                item.Selected = !item.Selected;
                            else if (!item.Selected)
                                selectSingle(item);
                        } else if (!isKeyDown(Keys.ControlKey))
                            ClearSelection();
                    }
                    break;
            }
            // Every left release ends the gesture, leaving the view ready for the next press.
            editState = GraphViewEditState.Select;
        }
        /// <summary>
        /// Sets the control up with AutoScroll on, which makes AutoScrollMinSize from
        /// adjustScrollSize take effect, and wires the mouse and key handlers that drive all
        /// editing.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // GraphView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "GraphView";
            this.Size = new System.Drawing.Size(417, 339);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphView_MouseMove);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GraphView_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphView_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphView_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GraphView_KeyDown);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// In Linking mode the first click on a node creates the phantom link; a click on a
        /// different node removes it, links the two nodes unless they are already linked, raises
        /// UserLinking with the link found for the pair and unhighlights the target. Clicks on
        /// empty space or on the start node do nothing.
        /// </summary>
        void GraphView_MouseClick(object sender, MouseEventArgs e) {
            if (!enabled)
                return;
            if (backgroundEdit)
                return;
            if (e.Button == MouseButtons.Left && editMode == GraphViewEditMode.Linking) {
                GraphNode node = GetNodeAt(e.X, e.Y);
                if (node == null)
                    return;
                if (phantomLink == null) {
                    phantomLink = new GraphLink(node, Translate(new Point(e.X, e.Y)));
                    items.Add(phantomLink);
                } else if (node != phantomLink.Node1) {
                    items.Remove(phantomLink);
                    if (!phantomLink.Node1.IsLinkedWith(node)) {
                        phantomLink.Node1.LinkTo(node);
                        if (UserLinking != null)
                            UserLinking(this, new UserLinkingEventArgs(GetLink(phantomLink.Node1, node)));
                    }
                    node.Selected = false;
                    phantomLink = null;
                }
            }
        }
        void GraphView_KeyDown(object sender, KeyEventArgs e) {
            if (!enabled)
                return;
            // Escape cancels the running drag or frame selection, leaves background cutting when
            // no gesture runs, or drops the phantom link in Linking mode.
            if (e.KeyCode == Keys.Escape) {
                if (editMode == GraphViewEditMode.Selecting) {
                    switch (editState) {
                        case GraphViewEditState.Dragging:
                            if (backgroundEdit)
                                bgFrame.CancelDrag();
                            else
                                foreach (SelectableItem item in selectedItems)
                                    if (item is DraggableItem)
                                        ((DraggableItem)item).CancelDrag();
                            editState = GraphViewEditState.Select;
                            break;
                        case GraphViewEditState.FrameSelect:
                            items.Remove(selFrame);
                            selFrame = null;
                            editState = GraphViewEditState.Select;
                            break;
                        case GraphViewEditState.AboutToSelect:
                        default:
                            if (backgroundEdit && background.Cutting) {
                                background.Cutting = false;
                                break;
                            }
                            return;
                    }
                    return;
                } else if (editMode == GraphViewEditMode.Linking && phantomLink != null) {
                    if (phantomLink.Node2 != null)
                        phantomLink.Node2.Selected = false;
                    items.Remove(phantomLink);
                    phantomLink = null;
                    return;
                }
            } else if (e.KeyCode == Keys.Return && backgroundEdit && background.Cutting) {
                try {
                    background.Cut();
                } catch (InvalidOperationException) {
                    MessageBox.Show("Выберите область внутри изображения!", this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    background.Cutting = true;
                }
            }
        }
        public GraphViewEditState EditState {
            get { return editState; }
        }
        public GraphViewEditMode EditMode {
            get { return editMode; }
            // Ignored while editing is disabled. A real change discards any selection frame and
            // phantom link, resets the gesture state, clears the selection when entering Linking
            // so highlighted targets are not mixed with a prior selection, and raises
            // EditModeChanged; setting the current mode does nothing.
            set {
                if (!enabled)
                    return;
                if (editMode != value) {
                    if (selFrame != null) {
                        items.Remove(selFrame);
                        selFrame = null;
                    }
                    if (phantomLink != null) {
                        items.Remove(phantomLink);
                        phantomLink = null;
                    }
                    editState = GraphViewEditState.Select;
                    editMode = value;
                    if (value == GraphViewEditMode.Linking)
                        ClearSelection();
                    OnEditModeChanged();
                }
            }
        }
        protected virtual void OnEditModeChanged() {
            if (EditModeChanged != null)
                EditModeChanged(this, EventArgs.Empty);
        }
        public event EventHandler EditModeChanged;
        /// <summary>
        /// Matches the pair in either order and returns null when no link joins them.
        /// </summary>
        public GraphLink GetLink(GraphNode node1, GraphNode node2) {
            foreach (var link in links) {
                if (link.Node1 == node1 && link.Node2 == node2 ||
                    link.Node1 == node2 && link.Node2 == node1)
                    return link;
            }
            return null;
        }
        public bool EditEnabled {
            get { return enabled; }
            // The mode is switched to Selecting before editing is disabled, because the EditMode
            // setter ignores changes once enabled is false.
            set {
                if (!value)
                    EditMode = GraphViewEditMode.Selecting;
                enabled = value;
            }
        }
        /// <summary>
        /// Scrolls the least needed to bring the item's edge into view, with a and sz being the
        /// view's corners in global coordinates. With the view showing global x 100 to 500 and the
        /// item's left at 80, dx is -20 and the new scroll position is 80; the left and top edges
        /// win when the item is larger than the view.
        /// </summary>
        public void SetVisible(GraphItemBase item) {
            Point a = Translate(new Point(0, 0));
            Point sz = Translate(new Point(this.ClientSize.Width, this.ClientSize.Height));
            int dx = 0;
            int dy = 0;
            if (a.X > item.Edge.Left)
                dx = item.Edge.Left - a.X;
            else if (sz.X < item.Edge.Right)
                dx = item.Edge.Right - sz.X;
            if (a.Y > item.Edge.Top)
                dy = item.Edge.Top - a.Y;
            else if (sz.Y < item.Edge.Bottom)
                dy = item.Edge.Bottom - sz.Y;
            if (dx != 0 || dy != 0)
                this.AutoScrollPosition = new Point(-this.AutoScrollPosition.X + dx, -this.AutoScrollPosition.Y + dy);
        }
        public void SelectAllNodes() {
            this.ClearSelection();
            foreach (GraphNode node in Nodes)
                node.Selected = true;
        }
        bool labelsVisible = true;
        public bool LabelsVisible {
            get { return labelsVisible; }
            set {
                // Repainting is enough, since OnPaint skips labels while they are hidden.
                labelsVisible = value;
                this.Invalidate();
            }
        }
        public event EventHandler<UserLinkingEventArgs> UserLinking;
        BackgroundItem background;
        public BackgroundItem Background {
            get { return background; }
        }
        bool backgroundEdit;
        /// <summary>
        /// EditBackground and EndEditBackground set the field themselves; the setter only calls
        /// them when the value changes.
        /// </summary>
        public bool BackgroundEdit {
            get { return backgroundEdit; }
            set {
                if (backgroundEdit != value) {
                    if (value)
                        EditBackground();
                    else
                        EndEditBackground();
                    backgroundEdit = value;
                }
            }
        }
        BackgroundFrame bgFrame;
        /// <summary>
        /// Enters background editing in Selecting mode with nothing selected; bgFrame is set only
        /// while background editing is on, which is why the handlers test backgroundEdit before
        /// using it.
        /// </summary>
        public void EditBackground() {
            backgroundEdit = true;
            EditMode = GraphViewEditMode.Selecting;
            ClearSelection();
            bgFrame = background.GetFrame();
            bgFrame.EdgeChanged += new EventHandler(bgFrame_EdgeChanged);
            this.Invalidate();
        }
        void bgFrame_EdgeChanged(object sender, EventArgs e) {
            this.Invalidate();
        }
        /// <summary>
        /// Leaves background editing: drops the frame and its handler, deselects the background,
        /// turns off cutting and repaints.
        /// </summary>
        public void EndEditBackground() {
            backgroundEdit = false;
            EditMode = GraphViewEditMode.Selecting;
            background.Selected = false;
            bgFrame.EdgeChanged -= new EventHandler(bgFrame_EdgeChanged);
            bgFrame = null;
            background.Cutting = false;
            this.Invalidate();
        }
    }
    /// <summary>
    /// Carries whether an item was added or removed and which one, for the item list's change
    /// events.
    /// </summary>
    public class GraphItemListChangedEventArgs : EventArgs {
        public GraphItemListAction Action;
        public GraphItemBase Item;
        public GraphItemListChangedEventArgs(GraphItemListAction action, GraphItemBase item) {
            this.Action = action;
            this.Item = item;
        }
    }
    /// <summary>
    /// Adds a Cancel flag that starts out false.
    /// </summary>
    public class GraphItemListChangingEventArgs : GraphItemListChangedEventArgs {
        public bool Cancel;
        public GraphItemListChangingEventArgs(GraphItemListAction action, GraphItemBase item)
            : base(action, item) {
            Cancel = false;
        }
    }
}
