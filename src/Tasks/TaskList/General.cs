using System.Windows.Forms;

namespace zalvono.Tasks.TaskList {
    public static class General {

        /// <summary>
        /// Removes and disposes the game panels.
        /// </summary>
        public static void ClearFlowPanel(FlowLayoutPanel panel) {
            while (panel.Controls.Count > 0) {
                panel.Controls[0].Dispose();
            }
        }
    }
}
