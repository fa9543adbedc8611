/*
 * Keeps a table of the non-base stations with their first meter address and runs a meter-poll test
 * over them. Rows are built from the configuration's stations when Config is assigned, and are
 * kept in step by Add, Remove and Update. Edits the user makes to a description or meter address
 * are written back to the Station objects by the RowChanged handler. Test starts a
 * MetersPollTester with this object as its progress view, ReportTest fills in each row's result,
 * and Completed drops the tester. CreateReport saves the table as a report file.
 */
using System;

using System.Collections.Generic;


using System.Data;
using System.Drawing;
using System.Xml.Serialization;


using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.Presentation;
using Zalvivia.Enkm2AR.Config.Properties;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
    public class TestMetersPollController : ControllerBase, ITestMetersPollActionView, IProlongedActionView
    {
        /// <summary>
        /// Shared blank 16x16 placeholder put into the state image column of every row that has no
        /// result yet.
        /// </summary>
        readonly static Bitmap emptyImage = new Bitmap(16, 16);

        ITestMetersPollView view;
        Enkm2ArConfig config;
        /// <summary>
        /// Non-base stations keyed by Id; the row handler looks a station up here by the id in
        /// column 0.
        /// </summary>
        Dictionary<byte, Station> stations;
        /// <summary>
        /// Columns by index: 0 station id, 1 description, 2 meter address, 3 serial, 4 state image,
        /// 5 result flag (DBNull until tested). The code below uses these indexes, not the column
        /// names.
        /// </summary>
        DataTable meters;

        MetersPollTester tester;

        StationsController stationsController;

        /// <summary>
        /// Set by Update while it rewrites a row, so the RowChanged handler ignores that change
        /// instead of copying it back into the station.
        /// </summary>
        bool updating;

        public string ConfigName;

        // метод загружает данные в таблицу отчета
        public void ReportTest(byte stationId, bool success, string serial)
        {
            // Only the first row with this station id gets the result; if no row matches, the
            // result is dropped.
            foreach (DataRow r in meters.Rows)
            {
                byte id = (byte)r[0];
                if (id == stationId)
                {
                    r[3] = serial;
                    // Column 4 holds the picture shown to the user, and column 5 holds the bool
                    // that CreateReport reads.
                    r[4] = success ? Resources.test_ok : Resources.test_failed;
                    r[5] = success;
                    break;
                }
            }
        }

        #region IProlongedActionView

        public bool ProgressPercentage
        {
            get;
            set;
        }

        // метод заполняет в форме прогресса информацию о текущем действии
        public void SetAction(string action)
        {
            // в этом представлении не используется, но нужно для реализации интерфейса    
        }

        // обновляет в форме прогресса информацию о степени укомплетованности
        public void SetProgress(int value)
        {
            // в этом представлении не используется, но нужно для реализации интерфейса    
        }

        // метод заполняет в форме прогресса информацию о произошедших событиях
        public void SetState(string state)
        {
            // в этом представлении не используется, но нужно для реализации интерфейса    
        }

        // метод вызывается завершении цикла проверки и используется для
        // обработки ошибок и прочего
        public void Completed(object state, bool error, bool canceled, string errorText)
        {
            if (error)
            {
                view.ShowError(errorText);
            }

            // Clearing the tester makes Working false, so row edits are synced to stations again
            // and Stop does nothing.
            tester = null;
        }

        #endregion

        public TestMetersPollController(ITestMetersPollView view, StationsController stationsController)
        {
            this.stationsController = stationsController;

            this.view = view;
            view.Controller = this;

            stations = new Dictionary<byte, Station>();

            meters = createMetersTable();
            meters.RowChanged += new DataRowChangeEventHandler(meters_RowChanged);
        }

        void meters_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Changes made while a test is working, changes made by Update, and row actions other
            // than Change are not copied to the stations.
            if (Working || updating || e.Action != DataRowAction.Change)
            {
                return;
            }

            DataRow r = e.Row;

            // во время обновления таблицы обновляются и станции

            Station s = stations[(byte)r[0]];

            // An empty or DBNull cell becomes an empty string, so clearing the description in the
            // table also clears it on the station. stationsController is told only when the text
            // really changed.
            string descr = r[1] == null || r[1] is DBNull ? string.Empty : r[1].ToString();
            if (s.Description != descr)
            {
                s.Description = descr;
                stationsController.Update(s.Id, s);
            }

            // A cleared meter address returns here, so the station keeps its previous meter
            // address.
            if (r[2] == null || r[2] is DBNull)
            {
                return;
            }

            // Only the first meter is edited. A station without meters gets a one-element list;
            // otherwise Meters[0].Address is overwritten and any further meters are left alone.
            if (s.Meters == null || s.Meters.Count == 0)
            {
                s.Meters = new List<Meter>(
                    new Meter[] { new Meter { Address = (byte)r[2] } }
                    );
            }
            else
            {
                s.Meters[0].Address = (byte)r[2];
            }
        }

        #region IMeterPollTestView

        public Enkm2ArConfig Config
        {
            get
            {
                return config;
            }
            set
            {
                config = value;
                // Assigning a configuration, including null, rebuilds the table and the station
                // map from scratch.
                initialize();
            }
        }

        #endregion

        private DataTable createMetersTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("station", typeof(byte));
            table.Columns.Add("descr", typeof(string));
            table.Columns.Add("meterId", typeof(byte));
            table.Columns.Add("serial", typeof(string));
            table.Columns.Add("stateImg", typeof(Image));
            table.Columns.Add("stateBool", typeof(bool));
            return table;
        }

        private void initialize()
        {
            // выполняется в конструкторе и при назначении новой конфигурации

            stations.Clear();
            // Clearing happens before the null check, so removing the configuration leaves an
            // empty table.
            meters.Rows.Clear();

            if (config == null)
            {
                return;
            }

            populateMeters();
            view.Bind(meters);

            // A stored timeout of zero falls back to the serial port timeout. For example,
            // MetersPollTimeout 0 with a serial Timeout of 500 puts 500 in the view.
            if (config.MetersPollTimeout == 0)
            {
                view.PollTimeout = config.SerialSettings.Timeout;
            }
            else
            {
                view.PollTimeout = config.MetersPollTimeout;
            }

            view.ReadSerialNumbers = config.ReadSerialNumbers;
        }

        private void populateMeters()
        {
            foreach (Station s in config.Stations)
            {
                Add(s);
            }
        }

        #region IMeterPollTestController

        public void Test()
        {
            tester = new MetersPollTester();

            MetersPollTestData test = new MetersPollTestData();

            // The view's timeout goes on the clone, not on config.SerialSettings. The timeout and
            // the serial-number choice are also saved into the configuration.
            test.SerialSettings = config.SerialSettings.Clone();
            test.SerialSettings.Timeout = view.PollTimeout;

            config.MetersPollTimeout = view.PollTimeout;

            test.ReadSerialNumbers = view.ReadSerialNumbers;
            config.ReadSerialNumbers = view.ReadSerialNumbers;

            test.Meters = new Dictionary<byte, byte>();
            // Every row's previous result is cleared, but only rows with a meter address are
            // polled. test.Meters maps station id to meter address, so a row without an address
            // stays untested, with DBNull in column 5.
            foreach (DataRow r in meters.Rows)
            {
                r[3] = string.Empty;
                r[4] = emptyImage;
                r[5] = DBNull.Value;

                if (r[2] != null && !(r[2] is DBNull))
                {
                    test.Meters.Add((byte)r[0], (byte)r[2]);
                }
            }

            // This controller is the progress view, so results come back through ReportTest and
            // the end of the run through Completed.
            tester.Execute(this, test, null);
        }

        /// <summary>
        /// Same as Test() but resets and polls only the row of stationId. If that row has no meter
        /// address, the run starts with an empty meter list.
        /// </summary>
        public void Test(byte stationId)
        {
            tester = new MetersPollTester();

            MetersPollTestData test = new MetersPollTestData();

            test.SerialSettings = config.SerialSettings.Clone();
            test.SerialSettings.Timeout = view.PollTimeout;

            config.MetersPollTimeout = view.PollTimeout;

            test.ReadSerialNumbers = view.ReadSerialNumbers;
            config.ReadSerialNumbers = view.ReadSerialNumbers;

            test.Meters = new Dictionary<byte, byte>();                     // таблица опрашиваемых приборов
            foreach (DataRow r in meters.Rows)
            {
                if ((byte)r[0] == stationId)
                {
                    r[3] = string.Empty;
                    r[4] = emptyImage;          // обнуление всех полей в строке
                    r[5] = DBNull.Value;

                    if (r[2] != null && !(r[2] is DBNull))      // если адрес прибора задан
                    {
                        test.Meters.Add((byte)r[0], (byte)r[2]);    // добавить прибор в список опроса
                    }
                }
            }

            tester.Execute(this, test, null);
        }

        public void Stop()
        {
            if (tester != null)
            {
                tester.Cancel();
            }
        }

        public bool Working
        {
            get
            {
                // False when no tester exists; otherwise it is whatever the tester reports.
                return tester != null && tester.Working;
            }
        }

        #endregion

        public override bool Validate()
        {
            return view.Validate();
        }

        #region IStationsActionView реализация

        public void Add(Station s)
        {
            // The base station never gets a row or an entry in the station map.
            if (s.IsBaseStation)
            {
                return;
            }

            // Dictionary.Add throws if a station with the same Id is already present.
            stations.Add(s.Id, s);

            // Only the first meter's address appears in the table; a station without meters gets
            // an empty address cell.
            if (s.Meters == null || s.Meters.Count == 0)
            {
                meters.Rows.Add(new object[]
                    {
                        s.Id, s.Description,
                        null, null, emptyImage, DBNull.Value
                    }
                );
            }
            else
            {
                meters.Rows.Add(new object[]
                    {
                        s.Id, s.Description,
                        s.Meters[0].Address, 
                        null, emptyImage, DBNull.Value
                    }
                );
            }
        }

        public void Remove(Station s)
        {
            stations.Remove(s.Id);

            // Only the first row with this id is removed.
            foreach (DataRow r in meters.Rows)
            {
                byte id = (byte)r[0];
                if (id == s.Id)
                {
                    meters.Rows.Remove(r);
                    break;
                }
            }
        }

        public void Update(byte id, Station s)
        {
            // When the id changed, the station is re-keyed under its new Id, and the row is then
            // looked up by the old one.
            if (id != s.Id)
            {
                stations.Remove(id);
                stations.Add(s.Id, s);
            }

            foreach (DataRow r in meters.Rows)
            {
                byte rowId = (byte)r[0];
                if (rowId == id)
                {
                    updating = true;
                    try
                    {
                        // Column 2 is left untouched, so the meter address shown stays as it was.
                        r[0] = s.Id;
                        r[1] = s.Description;
                    }
                    finally
                    {
                        updating = false;
                    }
                    break;
                }
            }
        }

        #endregion

        public void CreateReport(string fileName)
        {
            TestMetersPollReport report = new TestMetersPollReport();
            report.ConfigName = ConfigName;
            report.TimeStamp = DateTime.Now;
            report.Records = new List<TestMetersPollReport.Record>();

            foreach (DataRow r in meters.Rows)
            {
                TestMetersPollReport.Record rec = new TestMetersPollReport.Record();
                rec.StationId = (byte)r[0];
                // Empty cells become empty strings in the report.
                rec.Description = r[1] == null || r[1] is DBNull ? string.Empty : r[1].ToString();
                rec.MeterId = r[2] == null || r[2] is DBNull ? string.Empty : r[2].ToString();
                rec.SerialNumber = r[3] == null || r[3] is DBNull ? string.Empty : r[3].ToString();
                // Column 5 decides both flags. DBNull gives Tested false and Ok false; false gives
                // Tested true and Ok false; true makes both true.
                rec.Ok = !(r[5] is DBNull) && (bool)r[5];
                rec.Tested = !(r[5] is DBNull);
                report.Records.Add(rec);
            }

            report.Save(fileName);
        }
    }
}
