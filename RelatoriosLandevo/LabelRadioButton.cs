using System.Drawing;
using System.Windows.Forms;

namespace RelatoriosLandevo {
    /// <summary>
    /// A menu tab drawn as a label: Checked only records which tab is selected, for the Paint
    /// handlers and the Enter key to read.
    /// </summary>
    public class LabelRadioButton : Label {
        public bool Checked { get; set; }

        /// <summary>
        /// The Paint handlers set the font on every paint. An equal font is left as it is, as Windows
        /// does, so that setting it does not ask for yet another paint.
        /// </summary>
        public override Font Font {
            get { return base.Font; }
            set {
                if (!base.Font.Equals(value)) {
                    base.Font = value;
                }
            }
        }
    }
}
