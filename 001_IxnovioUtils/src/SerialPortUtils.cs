/*
 * Static helpers for choosing a serial port: the names of ports present on the machine and a list
 * of common baud rates.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Ixnovio.Utils
{
    /// <summary>
    /// Работа с последовательным портом
    /// </summary>
    public class SerialPortUtils
    {
        /// <summary>
        /// Получение доступных последовательных портов
        /// </summary>
        /// <returns>Информация о последовательных портах</returns>
        public static string[] GetExistingPorts()
        {
            string[] portNames = SerialPort.GetPortNames();
            List<string> list = new List<string>();

            foreach (string port in portNames)
            {
                // Drops any duplicate names before sorting. The sort compares strings, so "COM10"
                // comes before "COM2".
                if (!list.Contains(port))
                {
                    list.Add(port);
                }
            }
            list.Sort();

            return list.ToArray();
        }

        /// <summary>
        /// Стандартные скорости
        /// </summary>
        /// <returns>Список скоростей</returns>
        public static object[] StdComPortSpeeds()
        {
            // Boxed ints in an object[], the form that ListBox.Items.AddRange takes.
            return new object[] {100, 110, 200, 300, 600, 1200, 2400, 4800,
                                 9600, 19200, 28800, 38400, 56000, 115200, 
                                 128000, 256000};
        }
    }
}
