/*
 * Carries the options of the meters poll test: serial port settings, a byte-to-byte map of meters,
 * and whether serial numbers are read too.
 */
using System.Collections.Generic;
using Zalvivia.Enkm2AR.Config.Domain;
using Zalvivia.Enkm2AR.Config.ApplicationLogic.Enkm2Ar;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic.Routing
{
    /// <summary>
    /// Parameters for the meters poll test.
    /// </summary>
    public class MetersPollTestData
    {
        public SerialSettings SerialSettings;
        public Dictionary<byte, byte> Meters;
        public bool ReadSerialNumbers;
    }
}
