using System.Collections.Generic;
using System.Drawing;

namespace Zalvivia.Enkm2AR.Config.Domain
{
    /// <summary>
    /// Представляет станцию (модем) сети.
    /// </summary>
    public class Station
    {
        public byte Id { get; set; }

        public string Description { get; set; }

        public bool IsBaseStation { get; set; }

        /// <summary>
        /// Уровень станции относительно базовой (0 - базовая).
        /// </summary>
        public byte Level { get; set; }

        public Point Location { get; set; }

        public List<Meter> Meters { get; set; }

        public ModemSettings Settings { get; set; }

        /// <summary>
        /// Соседние станции, с которыми есть связь; никогда не null.
        /// </summary>
        public List<EnkmSibling> Siblings { get; set; }

        /// <summary>
        /// Станция не найдена при последнем построении окружения или проверке связи.
        /// </summary>
        public bool NotAvailable { get; set; }

        public Station()
        {
            Meters = new List<Meter>();
            Siblings = new List<EnkmSibling>();
        }
    }
}
