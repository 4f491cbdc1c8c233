/*
 * Declares a read-only control collection that an implementing page exposes.
 */
using System.Windows.Forms;

namespace zalvono.Pages {
    public interface IFormProvider {
        Control.ControlCollection ControlReferenceList { get; }
    }
}
