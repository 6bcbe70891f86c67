namespace seriPortHaberlesmesi
{
    using System;
    using Xunit;

    public class aesTests
    {
        // ciphertexts computed independently with openssl enc -aes-128-ecb -nopad
        private const string firstBlock = "D9D4BE93DB6634037103B76B624BB39D";

        [Fact]
        public void EncryptsOneBlockAndSplitsLongerMessages()
        {
            Assert.Equal(firstBlock, "00112233445566778899AABBCCDDEEFFA1B20F".aesSifreliYazdir());
            Assert.Equal(firstBlock + "4E953D5D2213FE1CD7F5AE21B5CB2FC9", "00112233445566778899AABBCCDDEEFF01020304A1B20F".aesSifreliYazdir());
        }

        [Fact]
        public void DecryptsReplyCutAtItsByteCount()
        {
            "00A1B20F".aesSifreliYazdir();
            Assert.Equal("00112233445566778899AABBCCDDEEFF", ("0010" + firstBlock).aesCoz());
            Assert.Equal("0F0E0D0C0B0A090807060504030201001122334455", "0015994FC339AA738CAA37E55C6ED7EEABC0D6D331B92FDA71FEC618AD44322FD893".aesCoz());
        }
    }

    public class ExtensionMethodsTests
    {
        [Fact]
        public void ConvertsBetweenHexBinaryAndDecimal()
        {
            Assert.Equal("001111111010", "3fA".ToBinary());
            Assert.Equal("A5", "10100101".ToHex());
            Assert.Equal("2", "10".ToHex());
            Assert.Equal("-1", "101".ToHex());
            Assert.Equal("A5", "10100101".BinaryToChar());
            Assert.Equal("0101", "5".DecimalToBinary());
            Assert.Equal("100101", "37".DecimalToBinary());
            Assert.Equal(5, "101".BinaryToInt32());
            Assert.Equal(31, "0x1F".HextoInt());
            Assert.Equal(255, "ff".HextoInt());
            Assert.Equal("10101010", "A5".XORToBinary("0F"));
        }

        [Fact]
        public void ParsesAndPads()
        {
            Assert.Equal(0, "abc".ToInt32());
            Assert.Equal(42, "42".ToInt32());
            Assert.Equal(0m, "x".ToDecimal());
            Assert.True("12".IsNumeric());
            Assert.False("1a".IsNumeric());
            Assert.False('0'.ToBool());
            Assert.True('1'.ToBool());
            Assert.True("AB12".Match("^[0-9A-F]+$"));
            Assert.True("255".CheckCount8Bits());
            Assert.False("256".CheckCount8Bits());
            Assert.Equal("0005", "5".AddZero(4));
            Assert.Equal("12345", "12345".AddZero(4));
            Assert.Equal("332211", "112233".ResponseReplace());
            Assert.Equal("4142", ExtensionMethods.ConvertToBin("AB"));
        }

        [Fact]
        public void FindsTheEndsOfAMonth()
        {
            DateTime day = new DateTime(2024, 2, 15, 8, 30, 0);
            Assert.Equal(new DateTime(2024, 2, 1), day.FirstDayOfMonth());
            Assert.Equal(new DateTime(2024, 2, 29), day.LastDayOfMonth());
            Assert.Equal(new DateTime(2024, 2, 1, 13, 45, 0), day.FirstDayAndTimeOfMonth("13:45"));
        }
    }
}
