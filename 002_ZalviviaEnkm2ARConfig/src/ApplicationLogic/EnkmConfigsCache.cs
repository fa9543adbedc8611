/*
 * Holds configurations by name, loading each on its first lookup and returning the same object on
 * later lookups.
 */
namespace Zalvivia.Enkm2AR.Config.ApplicationLogic {
    using System;
    using System.Collections.Generic;

    using Zalvivia.Enkm2AR.Config.Domain;

    public class EnkmConfigsCache {

        private Dictionary<String, Enkm2ArConfig> configs = new Dictionary<string, Enkm2ArConfig>();

        public Enkm2ArConfig this[String name] {

            get {

                Enkm2ArConfig config = null;

                // A name that fails to load with InvalidOperationException gets a new empty
                // configuration, cached under that name so later lookups don't retry the load;
                // other exceptions reach the caller and nothing is cached.
                if (!configs.TryGetValue(name, out config)) {

                    try {

                        config = Enkm2ArConfig.Load(name);
                    }
                    catch (InvalidOperationException) {

                        config = new Enkm2ArConfig();
                    }

                    configs[name] = config;
                }

                return config;
            }
        }

        public Enkm2ArConfig New(string name) {

            Enkm2ArConfig config = new Enkm2ArConfig();
            // Dictionary.Add throws ArgumentException if the name is already cached; Add below
            // behaves the same way.
            configs.Add(name, config);

            return config;
        }

        public void Add(string name, Enkm2ArConfig config) {

            configs.Add(name, config);
        }

        public void Remove(string name) {

            configs.Remove(name);
        }

        public String GetName(Enkm2ArConfig config) {

            // Linear search; returns the first name whose configuration compares equal with ==, or
            // null if there is none.
            foreach (KeyValuePair<string, Enkm2ArConfig> pair in configs)
                if (pair.Value == config)
                    return pair.Key;          

            return null;
        }
    }
}
