/*
 * Edits one Station through an IStationView. Assigning Station rebinds Id, Description and
 * IsBaseStation to the view's controls and records the original id and description. The view
 * raises Validate for each edited value. view_Validate rejects bad ids, applies an accepted id or
 * description to the station at once, and then calls stations.Update with the id the station had
 * before the change.
 */
using System;

using Zalvivia.Enkm2AR.Config.Domain;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic
{
    /// <summary>
    /// Управляет редактированием идентификатора, описания и признака базовой станции.
    /// </summary>
    public class StationController : ControllerBase
    {
        private IStationView view;
        private StationsController stations;
        private Station station;

        public StationController(IStationView view, StationsController stations)
        {
            this.view = view;
            this.stations = stations;
            view.Controller = this;
            view.Validate += new ValidateEventHandler(view_Validate);
        }

        /// <summary>
        /// Редактируемая станция; null - станция не выбрана.
        /// </summary>
        public Station Station
        {
            get { return station; }
            set
            {
                // Bindings are cleared first, even when value is null, so the previous station
                // stops receiving edits.
                view.ClearBindings();
                station = value;
                if (station != null)
                {
                    // The original values are set only for a non-null station. Otherwise they keep
                    // the previous station's values.
                    OriginalId = station.Id;
                    OriginalDescription = station.Description;
                    view.Bind(station, "Id");
                    view.Bind(station, "Description");
                    view.Bind(station, "IsBaseStation");
                }
            }
        }

        public byte OriginalId { get; private set; }

        public string OriginalDescription { get; private set; }

        public override bool Validate()
        {
            return view.ValidateControls();
        }

        public void SetStationBase()
        {
            // Requires a selected station.
            stations.SetBaseStation(station.Id);
        }

        /// <summary>
        /// Проверяет идентификатор (1..255, не занят другой станцией); принятый новый
        /// идентификатор или описание сразу применяется к станции.
        /// </summary>
        private void view_Validate(IView sender, ValidateEventArgs e)
        {
            if (station == null)
            {
                return;
            }
            // A null value becomes empty text, which then fails the id check.
            string text = e.Value == null ? string.Empty : e.Value.ToString();
            if (e.Name == "Id")
            {
                int id;
                // For example, "0", "256" or "abc" is rejected, and "12" passes.
                if (!int.TryParse(text, out id) || id < 1 || id > 255)
                {
                    e.Cancel = true;
                    e.ErrorText = "Идентификатор должен быть числом от 1 до 255.";
                    return;
                }
                // Re-entering the current id is accepted without calling Update.
                if (id == station.Id)
                {
                    return;
                }
                // The duplicate check runs only when a configuration is loaded. The condition s !=
                // station excludes the edited station itself.
                if (stations.Config != null && stations.Config.Stations.Exists(s => s.Id == id && s != station))
                {
                    e.Cancel = true;
                    e.ErrorText = string.Format("Станция с идентификатором {0} уже существует.", id);
                    return;
                }
                // The old id lets Update find the entry stored under the station's previous id.
                byte oldId = station.Id;
                station.Id = (byte)id;
                stations.Update(oldId, station);
            }
            else if (e.Name == "Description" && text != station.Description)
            {
                station.Description = text;
                stations.Update(station.Id, station);
            }
        }
    }
}
