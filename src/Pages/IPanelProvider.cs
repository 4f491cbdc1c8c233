using System.Windows.Forms;

namespace zalvono.Pages {
    /// <summary>
    /// A page whose panel the main window can show.
    /// </summary>
    public interface IPanelProvider {
        Panel PanelToSwitch { get; }

        void OnPageLoad();
    }
}
