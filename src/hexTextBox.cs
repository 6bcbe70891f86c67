/*
 * A TextBox that, while HexaDecimal is true, drops any typed character other than hex digits in
 * either case and backspace. The filter runs in a KeyPress handler attached in
 * InitializeComponent, and setting HexaDecimal to false lets all keys through.
 */
namespace seriPortHaberlesmesi
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class hexTextBox : TextBox
    {
        private bool m_HexaDecimal = true;
        private System.ComponentModel.IContainer components = null;

        public hexTextBox()
        {
            this.InitializeComponent();
        }
        public bool HexaDecimal
        {
            get
            {
                return m_HexaDecimal;
            }
            set
            {
                m_HexaDecimal = value;
            }
        }
        private void hexTextBox_Keypress(object sender, KeyPressEventArgs e)
        {
            if (m_HexaDecimal == true)
            {
                if (((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) || ((e.KeyChar >= '0') && (e.KeyChar <= '9')) || ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')))
                {
                    // Leaving Handled false lets the character reach the text box.
                    e.Handled = false;
                }
                else if (e.KeyChar == (char)Keys.Back)
                {
                    e.Handled = false;
                }
                else
                {
                    // Marking the event handled suppresses the character, so other control keys
                    // are blocked in hex mode as well.
                    e.Handled = true;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Subscribing here from the constructor puts the filter in place for every instance before
        /// any input arrives.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.KeyPress += new KeyPressEventHandler(this.hexTextBox_Keypress);
            this.ResumeLayout(false);

        }
    }
}
