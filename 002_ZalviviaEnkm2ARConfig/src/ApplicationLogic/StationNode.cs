/*
 * Draws a station as a graph node and keeps the Station object in step with what the user does to
 * the node. Moving the node writes its position into Station.Location. Linking or unlinking nodes
 * adds or removes EnkmSibling entries on both stations, unless the static suspendLinkEvents flag
 * is set. A node can hold a main and a reserve Route, and ShowRoutes recolors the graph links
 * along them, finding nodes by station id. ShowWarning draws a warning icon on the node.
 */
using System.Collections.Generic;
using System.Drawing;

using Zalvivia.UI;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Properties;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
    /// <summary>
    /// Узел схемы, изображающий станцию; связи узлов отражаются в списках соседей станций.
    /// </summary>
    public class StationNode : GraphNode
    {
        /// <summary>
        /// Static pens, shared by every node.
        /// </summary>
        static readonly Pen mainRoutePen = new Pen(Color.Green, 3.0f);
        static readonly Pen reserveRoutePen = new Pen(Color.Blue, 2.0f) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };

        /// <summary>
        /// Пока true, связывание узлов не меняет списки соседей (при отображении конфигурации
        /// соседи уже заданы).
        /// </summary>
        public static bool suspendLinkEvents;

        private GraphView view;
        private Station station;
        private bool showWarning;

        public StationNode(GraphView view, Station s)
            : base(s.Location, Resources.modem1)
        {
            this.view = view;
            this.station = s;
            // Sets the caption and label from the station, so the station field must be assigned
            // before this call.
            Update();
        }

        public Station Station
        {
            get { return station; }
        }

        public Route MainRoute { get; private set; }

        public Route ReserveRoute { get; private set; }

        /// <summary>
        /// Обновляет подпись (идентификатор) и метку (описание) по станции.
        /// </summary>
        public void Update()
        {
            Text = station.Id.ToString();
            LabelText = station.Description;
        }

        public void SetRoutes(Route main, Route reserve)
        {
            MainRoute = main;
            ReserveRoute = reserve;
        }

        /// <summary>
        /// Выделяет связи основного и резервного маршрутов станции.
        /// </summary>
        public void ShowRoutes(bool show)
        {
            // The reserve route is marked first, so on a link shared by both routes the main pen
            // wins when shown. When hidden, both routes return to the default pen.
            markRoute(ReserveRoute, show ? reserveRoutePen : GraphLink.DefaultPen);
            markRoute(MainRoute, show ? mainRoutePen : GraphLink.DefaultPen);
        }

        private void markRoute(Route route, Pen pen)
        {
            if (route == null)
            {
                return;
            }
            // The id lookup is rebuilt on each call, so it reflects the current nodes and ids.
            Dictionary<byte, StationNode> byId = new Dictionary<byte, StationNode>();
            List<StationNode> path = new List<StationNode>();
            foreach (GraphNode node in view.Nodes)
            {
                StationNode sn = node as StationNode;
                if (sn != null)
                {
                    byId[sn.Station.Id] = sn;
                    // Every base-station node is added at the head of the path, in view order.
                    // With more than one base station, any link between them is also recolored.
                    if (sn.Station.IsBaseStation)
                    {
                        path.Add(sn);
                    }
                }
            }
            // Copies Road before appending, so route.Road is not modified. Path order is base,
            // intermediates, target. For example, Road [5, 7] with StationId 9 gives base-5-7-9.
            List<byte> ids = new List<byte>(route.Road);
            ids.Add(route.StationId);
            foreach (byte id in ids)
            {
                StationNode sn;
                // Ids with no node are skipped, so the remaining nodes are joined in path order.
                if (byId.TryGetValue(id, out sn))
                {
                    path.Add(sn);
                }
            }
            for (int i = 0; i + 1 < path.Count; i++)
            {
                GraphLink link = view.GetLink(path[i], path[i + 1]);
                // A consecutive pair with no link between them is left unmarked.
                if (link != null)
                {
                    link.Pen = pen;
                }
            }
        }

        /// <summary>
        /// Показывает на узле знак предупреждения (станция недоступна).
        /// </summary>
        public bool ShowWarning
        {
            get { return showWarning; }
            set
            {
                showWarning = value;
                // Requests a redraw of the node's area so the icon appears or disappears.
                OnInvalidateNeeded(Edge);
            }
        }

        public override void Draw(Graphics dc)
        {
            base.Draw(dc);
            if (showWarning)
            {
                Rectangle r = getDrawRectangle();
                // Places a 16x16 warning icon in the top-right corner of the node's draw
                // rectangle.
                dc.DrawIcon(SystemIcons.Warning, new Rectangle(r.Right - 16, r.Top, 16, 16));
            }
        }

        protected override void OnLocationChanged()
        {
            // Skips the copy while no station is assigned.
            if (station != null)
            {
                station.Location = Location;
            }
            base.OnLocationChanged();
        }

        protected override void OnLinked(GraphNode node)
        {
            if (!suspendLinkEvents)
            {
                // Adds the entry in both directions, so each station lists the other.
                addSibling(station, ((StationNode)node).Station);
                addSibling(((StationNode)node).Station, station);
            }
            base.OnLinked(node);
        }

        protected override void OnUnlinked(GraphNode node)
        {
            if (!suspendLinkEvents)
            {
                // Removes by id, so every entry for that station goes, including duplicates.
                station.Siblings.RemoveAll(s => s.Id == ((StationNode)node).Station.Id);
                ((StationNode)node).Station.Siblings.RemoveAll(s => s.Id == station.Id);
            }
            base.OnUnlinked(node);
        }

        private static void addSibling(Station s, Station sibling)
        {
            if (!s.Siblings.Exists(x => x.Id == sibling.Id))
            {
                // A new entry gets cost int.MaxValue. An existing entry keeps its cost.
                s.Siblings.Add(new EnkmSibling { Id = sibling.Id, LinkCost = int.MaxValue });
            }
        }
    }
}
