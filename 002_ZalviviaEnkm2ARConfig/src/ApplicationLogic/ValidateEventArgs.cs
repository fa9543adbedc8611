/*
 * Carries one named value to a validation handler, which rejects it by setting Cancel and
 * explaining why in ErrorText.
 */
using System;

namespace Zalvivia.Enkm2AR.Config.ApplicationLogic{
    public class ValidateEventArgs: EventArgs
    {
        public string Name;
        public object Value;
        public bool Cancel;
        public string ErrorText;

        public ValidateEventArgs(string name, object value)
        {
            Name = name;
            Value = value;
            Cancel = false;
        }
    }
}
