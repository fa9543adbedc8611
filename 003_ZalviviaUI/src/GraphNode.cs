/*
 * Draws a graph node as an image centered horizontally above a caption, with eight black square
 * markers when selected. It keeps symmetric links to other nodes and raises Linked or Unlinked on
 * the node that made the call. It can also own one label subitem, which moves by the same offset
 * as the node and copies its selection state. The cached nodeSize is recomputed when Image or Text
 * changes, or filled lazily by getDrawRectangle. getEdge uses that size and adds a marker margin
 * while the node is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Zalvivia.UI {
    /// <summary>
    /// Represents a graph node
    /// </summary>
    public class GraphNode : DraggableItem, ICompositeItem {
        /// <summary>
        /// Static and shared by every node, so it is never disposed per instance.
        /// </summary>
        private static Brush blackBrush = new SolidBrush(Color.Black);
        private static Font font = new Font(SystemFonts.SmallCaptionFont, FontStyle.Regular);
        
        /// <summary>
        /// Размер маркера для выделения в пикселах
        /// </summary>
        private static int markerHeight = 4;

        /// <summary>
        /// In the shown code, the only item ever placed here is the label, through the Label
        /// setter.
        /// </summary>
        private GraphItemList subitems = new GraphItemList();

        /// <summary>
        /// Called by the Label setter after each add or remove, so listeners can keep their own
        /// item lists in step.
        /// </summary>
        protected virtual void OnSubitemsChanged(GraphItemListAction action, GraphItemBase item) {
            if(SubitemsChanged!=null)
                SubitemsChanged(this, new GraphItemListChangedEventArgs(action, item));
        }

        #region ICompositeItem Members

        /// <summary>
        /// Список дочерних объектов
        /// </summary>
        public GraphItemList Subitems {
            get { return subitems; }
        }

        public event EventHandler<GraphItemListChangedEventArgs> SubitemsChanged;

        #endregion

        /// <summary>
        /// Collection ofnodes linked with this
        /// </summary>
        protected List<GraphNode> links = new List<GraphNode>();
        /// <summary>
        /// Кэшированный размер узла
        /// </summary>
        private Size nodeSize;

        /// <summary>
        /// Starts empty rather than null, so the first size measurement always has a string to
        /// measure.
        /// </summary>
        private string text = string.Empty;

        public event NodeLinkedEventHandler Linked;

        /// <summary>
        /// Raised only on the node that called LinkTo, not on its partner, even though both link
        /// lists change.
        /// </summary>
        protected virtual void OnLinked(GraphNode node) {
            if(Linked != null)
                Linked(this, new NodeLinkedEventArgs(node));
        }
        
        public event NodeLinkedEventHandler Unlinked;

        protected virtual void OnUnlinked(GraphNode node) {
            if(Unlinked != null)
                Unlinked(this, new NodeLinkedEventArgs(node));
        }

        private Image image;

        public Image Image {
            get { return image; }
            set {
                // Compares references, so assigning the same image again skips the size update.
                if(image != value) {
                    image = value;
                    nodeSize = getNodeSize();
                    updateEdge();
                }
            }
        }

        /// <summary>
        /// Погместка под картинкой (Титра)
        /// </summary>
        public string Text {
            get { return text; }
            set {
                if(text != value) {
                    text = value;
                    nodeSize = getNodeSize();
                    updateEdge();
                }
            }
        }
        
        /// <summary>
        /// Конструктор....
        /// </summary>
        /// <param name="location">Расположение центра графической компоненты</param>
        /// <param name="image">Картинка узла</param>
        public GraphNode(Point location, Image image) {
            // Assigned to the field, so no size is computed here; getDrawRectangle fills nodeSize
            // lazily on first use.
            this.image = image;
            Location = location;
        }
        
        /// <summary>
        /// ОЕпределяет размер графической компоненты этой сервисной точки
        /// </summary>
        /// <returns>Размер графической компоненты этой сервисной точки</returns>
        protected virtual Size getNodeSize() {
            // Size is the wider of the image and the caption, by their summed heights. For
            // example, a 32x32 image and a caption measuring 50x13 give Size(50, 45).
            Size tsize = TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.Default);
            if(image.Width > tsize.Width)
                return new Size(image.Width, tsize.Height + image.Height);
            else
                return new Size(tsize.Width, tsize.Height + image.Height);
        }

        public override void Draw(Graphics dc) {
            Rectangle r = getDrawRectangle();
            // The color key makes white pixels transparent. The attributes are disposed right
            // after the single DrawImage call.
            ImageAttributes ia = new ImageAttributes();
            ia.SetColorKey(Color.White, Color.White);

            // The image sits at the top of the draw rectangle, centered on location.X. For
            // Size(50, 45) at (100,100), the rectangle starts at (75,78) and the image at (84,78).
            dc.DrawImage(image,
                         new Rectangle(location.X - image.Width/2, r.Y, image.Width, image.Height),
                         0, 0, image.Width, image.Height, GraphicsUnit.Pixel, ia);
            ia.Dispose();
            // The caption is measured here with Graphics.MeasureString, while getNodeSize uses
            // TextRenderer, so the two widths can differ slightly.
            SizeF tsize = dc.MeasureString(text, font);
            Size isize = new Size((int)Math.Ceiling(tsize.Width), (int)Math.Ceiling(tsize.Height));
            dc.DrawString(text, font, Brushes.Blue,
                          location.X - isize.Width / 2, r.Bottom - isize.Height + 3);
            // Выделение - рисуем маркеры            
            if (selected) {
                // The markers frame the image only, not the caption. The step is (4+32)/2 = 18, so
                // with the image at (84,78) the markers go at x 80, 98, 116 and y 74, 92, 110. The
                // walk covers the left column downward, the bottom row rightward, the right column
                // upward, then the top middle: eight markers in all.
                Rectangle marker = new Rectangle(location.X - image.Width / 2 - markerHeight, r.Y - markerHeight, markerHeight, markerHeight);                
                dc.FillRectangle(blackBrush, marker);
                marker.Y += (markerHeight + image.Height) / 2; 
                dc.FillRectangle(blackBrush, marker);
                marker.Y += (markerHeight + image.Height) / 2;
                dc.FillRectangle(blackBrush, marker);
                marker.X += (markerHeight + image.Width) / 2;
                dc.FillRectangle(blackBrush, marker);
                marker.X += (markerHeight + image.Width) / 2;
                dc.FillRectangle(blackBrush, marker);
                marker.Y -= (markerHeight + image.Height) / 2;
                dc.FillRectangle(blackBrush, marker);
                marker.Y -= (markerHeight + image.Height) / 2;
                dc.FillRectangle(blackBrush, marker);
                marker.X -= (markerHeight + image.Width) / 2;
                dc.FillRectangle(blackBrush, marker);                
            }            
        }

        /// <summary>
        /// Создает связь с другой сервисной точкой
        /// </summary>
        /// <param name="node">Сервисная точка для связи</param>
        public void LinkTo(GraphNode node) {
            // Linking a node to itself throws. A duplicate link is ignored silently, with no
            // event.
            if(this == node)
                throw new ArgumentException("Node to link to is same as this one");

            if(!links.Contains(node)) {
                // Both lists are updated, so the link holds from either side and IsLinkedWith is
                // true on both nodes.
                links.Add(node);
                node.links.Add(this);
                OnLinked(node);
            }

        }
        /// <summary>
        /// Удаляет связь с другой сервисной точкой
        /// </summary>
        /// <param name="node">Сервисная точка, с которой удаляем связь</param>
        /// <returns></returns>
        public bool Unlink(GraphNode node) {
            // Returns false and raises nothing if the node was not linked.
            bool res = links.Remove(node);
            if(res) {
                node.links.Remove(this);
                OnUnlinked(node);
            }
            return res;
        }
        public void UnlinkAll() {
            // Always takes the first entry, because each successful Unlink shrinks the list.
            // Unlinked is raised once per removed link.
            while(links.Count > 0)
                Unlink(links[0]);
        }

        public bool IsLinkedWith(GraphNode node) {
            return links.Contains(node);
        }

        protected override Rectangle getEdge() {
            Rectangle res = getDrawRectangle();
            // Если выделен, то прибавим еще
            if(selected) res = inflateEdgeToMarkers(res);
            return res;
        }

        protected virtual Rectangle getDrawRectangle() {
            // An empty size means nothing has been measured yet, which is the case right after
            // construction.
            if(nodeSize.IsEmpty)
                nodeSize = getNodeSize();

            // The rectangle is centered on location, using integer halves: a height of 45 gives a
            // top at location.Y - 22.
            return new Rectangle(location.X - nodeSize.Width / 2, location.Y - nodeSize.Height / 2
                                 , nodeSize.Width, nodeSize.Height);
        }
        /// <summary>
        /// Расширят указанный прямоугольник, чтоб выделение и захват попадали в нужное место..
        /// </summary>
        /// <param name="r">Прямоугольник</param>
        /// <returns></returns>
        private Rectangle inflateEdgeToMarkers(Rectangle r) {
            Rectangle res = r;
            // Grows the rectangle by markerHeight on each side. For example, (75,78,50,45) becomes
            // (71,74,58,53).
            res.X -= markerHeight;
            res.Y -= markerHeight;
            res.Width += markerHeight * 2;
            res.Height += markerHeight * 2;
            return res;
        }

        public override DrawLayer Layer {
            get {                
                // Selected nodes go on their own layer.
                return selected ? DrawLayer.ForegroundSelected : DrawLayer.Foreground;
            }
        }

        #region Label property

        public LabelItem Label {
            get { return itmLabel; }
            set {
                // Detaches the old label's handler and removes it from the subitems. Setting the
                // same label again therefore raises Removed and then Added.
                if(itmLabel != null) {
                    itmLabel.LocationChanged -= itmLabel_LocationChanged;
                    subitems.Remove(itmLabel);
                    OnSubitemsChanged(GraphItemListAction.Removed, itmLabel);
                }

                itmLabel = value;
                if(itmLabel != null) {
                    itmLabel.LocationChanged += itmLabel_LocationChanged;
                    // Places the new label 10 pixels below the current edge. That edge already
                    // includes the marker margin if the node is selected.
                    itmLabel.Location = new Point(location.X, getEdge().Bottom + 10);
                    subitems.Add(itmLabel);
                    OnSubitemsChanged(GraphItemListAction.Added, itmLabel);

                    // Copies the current selection to the new label, as OnSelectedChanged does on
                    // later changes.
                    if (Selected) itmLabel.Selected = true;
                }
            }
        }

        void itmLabel_LocationChanged(object sender, EventArgs e) {
            if(LabelLocationChanged!=null)
                LabelLocationChanged(this, EventArgs.Empty);
        }

        public event EventHandler LabelLocationChanged;

        private LabelItem itmLabel = null;

        public string LabelText {
            get {
                if(itmLabel != null) return itmLabel.Text;
                return null;
            }
            set {
                // A null or empty value removes the label. Otherwise the text goes to a new label
                // or to the existing one.
                if(string.IsNullOrEmpty(value))
                    Label = null;
                else if(itmLabel == null)
                    Label = new LabelItem(value);
                else itmLabel.Text = value;
            }
        }

        public Point LabelLocation {
            get {
                if(itmLabel != null) return itmLabel.Location;
                // With no label, the getter returns (0,0), and the setter does nothing.
                return new Point();
            }
            set {
                if(itmLabel != null) {
                    itmLabel.Location = value;
                }
            }
        }
        #endregion

        protected override void OnSelectedChanged() {
            base.OnSelectedChanged();
            // Keeps the label's selection equal to the node's.
            if(itmLabel != null)
                itmLabel.Selected = selected;
        }

        public override Point Location {
            get {
                return base.Location;
            }
            set {
                // The old position is saved before base.Location changes, so the delta can be
                // applied afterward. For example, moving from (100,100) to (130,90) shifts a label
                // at (100,132) to (130,122).
                Point prevloc = location;
                base.Location = value;
                if(itmLabel != null)
                    // Двигаем текст на ту же величину, что и узел...
                    itmLabel.Location = new Point(itmLabel.Location.X + Location.X - prevloc.X
                                                    , itmLabel.Location.Y + Location.Y - prevloc.Y);
            }
        }
    }
}
