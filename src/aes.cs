namespace seriPortHaberlesmesi
{
    using System.Security.Cryptography;

    public static class aes
    {
        public static int[] block = new int[16];
        public static int[] key = new int[16];

        public static void encrypt()
        {
            transform(true);
        }

        public static void decrypt()
        {
            transform(false);
        }

        private static void transform(bool encrypting)
        {
            byte[] keyBytes = new byte[16];
            byte[] blockBytes = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                keyBytes[i] = (byte)key[i];
                blockBytes[i] = (byte)block[i];
            }
            using (Aes cipher = Aes.Create())
            {
                cipher.Mode = CipherMode.ECB;
                cipher.Padding = PaddingMode.None;
                cipher.Key = keyBytes;
                using (ICryptoTransform transformer = encrypting ? cipher.CreateEncryptor() : cipher.CreateDecryptor())
                {
                    byte[] result = transformer.TransformFinalBlock(blockBytes, 0, 16);
                    for (int i = 0; i < 16; i++)
                    {
                        block[i] = result[i];
                    }
                }
            }
        }
    }
}
