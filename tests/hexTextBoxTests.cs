namespace seriPortHaberlesmesi
{
    using System.Windows.Forms;
    using Xunit;

    public class hexTextBoxTests
    {
        private class pressedBox : hexTextBox
        {
            public bool Refuses(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                this.OnKeyPress(e);
                return e.Handled;
            }
        }

        [Fact]
        public void HexaDecimalLetsOnlyHexDigitsAndBackspaceThrough()
        {
            using (pressedBox box = new pressedBox())
            {
                foreach (char key in "09afAF\b")
                {
                    Assert.False(box.Refuses(key), "refused " + key);
                }
                foreach (char key in "Gx ")
                {
                    Assert.True(box.Refuses(key), "let through " + key);
                }
                box.HexaDecimal = false;
                Assert.False(box.Refuses('G'));
                Assert.False(box.Refuses(' '));
            }
        }
    }
}
