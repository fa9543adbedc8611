using System;
using System.IO;
using System.Windows.Forms;
using Zalvivia.Enkm2AR.Config.ApplicationLogic;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation;

namespace Tests
{
    /// <summary>
    /// The program's main window as the program opens it, the login cancelled; its controllers
    /// and actions are reached by their field names.
    /// </summary>
    public class MainWindow : IDisposable
    {
        public readonly Main Form;

        public MainWindow()
        {
            Form = new Main();
            Ui.Answer(Ui.Close(DialogResult.Cancel));
            Form.Show();
            Ui.WaitFor(() => false, 300);
        }

        public T Get<T>(string field)
        {
            return Ui.Field<T>(Form, field);
        }

        public ConfigsListManager Configs { get { return Get<ConfigsListManager>("configsMan"); } }

        public StationsController Stations { get { return Get<StationsController>("stationsController"); } }

        public Zalvivia.UI.GraphView Graph { get { return Get<Zalvivia.UI.GraphView>("graphModemNet"); } }

        /// <summary>Runs an action as a click on its button does.</summary>
        public void Execute(string action)
        {
            Get<ActionEx>(action).PerformExecute();
            Ui.WaitFor(() => false, 50);
        }

        /// <summary>A left click on the graph at a point, the pointer moved there first, as the mouse gives it.</summary>
        public void Click(System.Drawing.Point p)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            raise("OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            raise("OnMouseDown", e);
            raise("OnMouseClick", e);
            raise("OnMouseUp", e);
            Application.RaiseIdle(EventArgs.Empty);
        }

        /// <summary>A left-button drag on the graph, the pointer following it.</summary>
        public void Drag(System.Drawing.Point from, System.Drawing.Point to)
        {
            Cursor.Position = Graph.PointToScreen(from);
            raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Cursor.Position = Graph.PointToScreen(to);
            for (int i = 0; i < 2; i++)
                raise("OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            raise("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
        }

        public void DoubleClick()
        {
            raise("OnDoubleClick", EventArgs.Empty);
        }

        void raise(string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Graph, new object[] { e });
        }

        /// <summary>Calls one of the window's own event handlers.</summary>
        public void Handle(string handler, object sender, EventArgs e)
        {
            typeof(Main).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Form, new object[] { sender, e });
        }

        /// <summary>Links two stations and gives the link its cost, as the build does.</summary>
        public void Link(byte id1, byte id2, int cost)
        {
            Stations.Link(id1, id2, cost);
        }

        /// <summary>A new configuration with the given stations, selected in the window.</summary>
        public Enkm2ArConfig NewConfig(string name, params Station[] stations)
        {
            Configs.New(name);
            Configs.Select(name);
            foreach (Station s in stations)
                Stations.Add(s);
            return Configs.Selected;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }

        public static Station Station(byte id, bool isBase = false, int x = 100, int y = 100)
        {
            return new Station { Id = id, IsBaseStation = isBase, Location = new System.Drawing.Point(x, y) };
        }

        public static string ConfigFile(string name)
        {
            return Path.Combine(Path.Combine(Application.StartupPath, "bush"), name + ".xml");
        }
    }
}
