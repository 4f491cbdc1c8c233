using System.Windows.Forms;
using zalvono.Popups;

namespace zalvono.Pages {
    /// <summary>
    /// Base of every page. Only the main window is shown; the other pages lend it their panel.
    /// </summary>
    public class Page : Form {

        /// <summary>
        /// The calling page is the one shown, so its panel's form is the main window; that panel
        /// is dropped and the new page's panel takes its place.
        /// </summary>
        public void Switch(IPanelProvider page) {
            Panel shown = ((IPanelProvider)this).PanelToSwitch;
            Form window = shown.FindForm();
            window.Controls.Remove(shown);
            window.Controls.Add(page.PanelToSwitch);
            page.OnPageLoad();
        }

        /// <summary>
        /// Shows the given popup modally over owner, through Popup.Pop.
        /// </summary>
        public DialogResult Pop(IWin32Window owner, Popup provider) {
            return provider.Pop(owner, provider);
        }
    }
}
