namespace ZalsaRix.Controls
{
    /// <summary>
    /// Provides a button control for ZalsaRix dialogs.
    /// </summary>
    public partial class SuperButton : System.Windows.Forms.Button
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZalsaRix.Controls.SuperButton"/> class.
        /// </summary>
        public SuperButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="ZalsaRix.Controls.SuperButton"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
