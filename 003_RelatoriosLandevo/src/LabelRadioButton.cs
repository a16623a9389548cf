using System.Windows.Forms;

namespace RelatoriosLandevo {
    /// <summary>
    /// A menu tab drawn as a label: Checked only records which tab is selected, for the Paint
    /// handlers and the Enter key to read.
    /// </summary>
    public class LabelRadioButton : Label {
        public bool Checked { get; set; }
    }
}
