/*
 * Shows or clears a validation error icon beside a control through one ErrorProvider shared by all
 * callers. It can move the control so that the icon fits in the control's original space.
 */
using System;
using System.Windows.Forms;

namespace Zalvivia.Enkm2AR.Config.Presentation {
    public class ValidationErrorTip {

        private static ErrorProvider errorProvider;

        static ValidationErrorTip() {

            errorProvider = new ErrorProvider();
        }

        /// <summary>
        /// With left alignment the control is shrunk and shifted right when an error first appears,
        /// and restored when it is cleared, so the icon fits inside the original bounds. Another
        /// error replaces the one shown, the layout staying as it is.
        /// </summary>
        public static void Show(Control control, string text, bool noBlink, bool leftAlignAdjustLocation) {

            // BlinkStyle belongs to the shared provider, so each call sets it for every control
            // that provider marks.
            errorProvider.BlinkStyle = noBlink ? ErrorBlinkStyle.NeverBlink : ErrorBlinkStyle.BlinkIfDifferentError;

            if (leftAlignAdjustLocation) {

                errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetIconPadding(control, 5);
            }
            else {

                errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
                // A negative padding draws the icon over the control's right edge; with a 16-pixel
                // icon the padding is -19.
                errorProvider.SetIconPadding(control, -errorProvider.Icon.Width - 3);
            }

            // Three cases: clearing a shown error, showing a first error, and replacing one; an
            // empty text with nothing shown does nothing. The shift is icon width plus padding,
            // e.g. 16 + 5 = 21 pixels for a 16-pixel icon, so a clear undoes a first show only if
            // both calls pass the same leftAlignAdjustLocation.
            if (String.IsNullOrEmpty(text) && !String.IsNullOrEmpty(errorProvider.GetError(control))) {

                errorProvider.SetError(control, text);

                if (leftAlignAdjustLocation) {

                    control.Left -= errorProvider.Icon.Width + errorProvider.GetIconPadding(control);
                    control.Width += errorProvider.Icon.Width + errorProvider.GetIconPadding(control);
                }
            }
            else if (String.IsNullOrEmpty(errorProvider.GetError(control)) && !String.IsNullOrEmpty(text)) {

                if (leftAlignAdjustLocation) {

                    control.Width -= errorProvider.Icon.Width + errorProvider.GetIconPadding(control);
                    control.Left += errorProvider.Icon.Width + errorProvider.GetIconPadding(control);			    
                }

                errorProvider.SetError(control, text);
            }
            else if (!String.IsNullOrEmpty(text)) {

                errorProvider.SetError(control, text);
            }
        }

        public static void Show(Control control, string text, bool noBlink) {

            Show(control, text, noBlink, true);
        }

        public static void Show(Control control, string text) {

            Show(control, text, false);
        }
    }
}
