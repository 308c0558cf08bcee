namespace NX_Fit_Lib.Network
{
    public static class Const
    {
        /// <summary>
        /// Only this member is const, so its value is copied into calling code at compile time; the
        /// other members are static fields read at run time.
        /// </summary>
        public const ulong TEST_CONNECT_KEYWORD_VALUE = 0x1FD88817;

        // 10.43.11.0/24
        public static byte[] PC_IPAdr = new byte[] { 0x0A, 0x2b, 0x0b, 0x64 };
        public static byte[] PC_Mask = new byte[] { 255, 255, 255, 0 };
        /// <summary>
        /// The 25 entries run in consecutive order and differ from PC_IPAdr only in the last byte,
        /// starting one above it, so entry i has PC_IPAdr's last byte plus i + 1.
        /// </summary>
        public static byte[][] NX2K_IPAdr = new byte[][] {
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x65 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x66 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x67 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x68 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x69 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x6a },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x6b },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x6c },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x6d },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x6e },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x6f },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x70 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x71 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x72 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x73 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x74 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x75 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x76 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x77 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x78 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x79 },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x7a },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x7b },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x7c },
                                        new byte[] { 0x0A, 0x2b, 0x0b, 0x7d }
                                     };
        public static byte[] NX2K_Mask = new byte[] { 255, 255, 255, 0 };

        public static ushort NX2K_Port_TO_FIT = 8086;
        public static ushort NX2K_Port_TO_LIB = 8089;

        public static byte PC_UNIT_ID_FROM_LIB = 0x46;

    }
}
