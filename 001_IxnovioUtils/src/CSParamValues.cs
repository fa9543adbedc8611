/*
 * Holds string parameters as name/value pairs and converts them to and from one "name=value;"
 * string. The string constructor splits on ';' and on the first '=' of each piece. ToString writes
 * every pair back, each ending in ';'. The indexer reads or sets single values.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Ixnovio.Utils
{
    /// <summary>
    /// Параметры поля в контроллере для сохранения в БД
    /// </summary>
    public class CSParamValues
    {
        private Dictionary<string, string> values = new Dictionary<string,string>();

        /// <summary>
        /// Конструктор
        /// </summary>
        public CSParamValues()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="str">Параметры из строки</param>
        public CSParamValues(string str)
        {
            if (str == null)
            {
                throw new ArgumentNullException("str");
            }

            string[] pairs = str.Split(';');
            int idx;
            
            foreach (string pair in pairs)
            {
                // IndexOf > 0 skips pieces with no '=' and pieces with an empty name, and only the
                // first '=' splits, so "a=1;b=x=y;=z;c" yields a="1" and b="x=y". A repeated name
                // keeps its last value.
                if ((idx = pair.IndexOf('=')) > 0)
                {
                    this.values[pair.Substring(0, idx)] = pair.Substring(idx + 1);
                }
            }
        }

        /// <summary>
        /// Пребразование в строку
        /// </summary>
        /// <returns>Строка с параметрами</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in values)
            {
                sb.Append(string.Format("{0}={1};", pair.Key, pair.Value));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Параметр
        /// </summary>
        /// <param name="name">Имя</param>
        /// <returns>Значение</returns>
        public string this[string name]
        {
            get
            {
                // A missing name gives null rather than an exception, and set adds or overwrites.
                return values.ContainsKey(name) ? values[name] : null;
            }
            set
            {
                values[name] = value;
            }
        }
    }
}
