using System.Collections.Generic;

namespace Zalvivia.Enkm2AR.Config.Domain
{
    /// <summary>
    /// Представляет маршрут от базовой станции к станции StationId.
    /// </summary>
    public class Route
    {
        /// <summary>
        /// Станция, к которой ведет маршрут.
        /// </summary>
        public byte StationId { get; set; }

        /// <summary>
        /// Промежуточные станции от базовой к конечной, без базовой и конечной.
        /// </summary>
        public List<byte> Road { get; set; }

        /// <summary>
        /// Стоимость маршрута (наихудшая связь на пути).
        /// </summary>
        public int Cost { get; set; }

        public Route()
        {
            Road = new List<byte>();
        }

        /// <summary>
        /// Маршрут в виде модема: базовая станция, промежуточные, конечная, дополненный нулями до 4 байт.
        /// </summary>
        public byte[] ToEnkmRoute(byte baseId)
        {
            List<byte> result = new List<byte>();
            result.Add(baseId);
            result.AddRange(Road);
            result.Add(StationId);
            while (result.Count < 4)
            {
                result.Add(0);
            }
            return result.ToArray();
        }

        public override bool Equals(object obj)
        {
            Route other = obj as Route;
            if (other == null || other.StationId != StationId || other.Road.Count != Road.Count)
            {
                return false;
            }
            for (int i = 0; i < Road.Count; i++)
            {
                if (other.Road[i] != Road[i])
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            int hash = StationId;
            foreach (byte id in Road)
            {
                hash = hash * 31 + id;
            }
            return hash;
        }

        public override string ToString()
        {
            List<string> ids = Road.ConvertAll(id => id.ToString());
            ids.Add(StationId.ToString());
            return string.Format("{0} ({1})", string.Join("-", ids.ToArray()), Cost);
        }
    }
}
