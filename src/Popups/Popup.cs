/*
 * Base form for the popups that makes each one borderless, centered on screen and topmost. It also
 * offers Pop, which shows a given popup modally.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace zalvono.Popups
{
    public class Popup : Form
    {
        private IContainer components;

        public Popup()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        /// <summary>
        /// Uses only provider, not this instance, and blocks until provider sets a DialogResult,
        /// which it returns.
        /// </summary>
        public DialogResult Pop(IWin32Window owner, Popup provider)
        {
            return provider.ShowDialog(owner);
        }

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        #endregion
    }
}
