// The native half of Communication, as managed code: the opaque objects that Communication.cs
// allocates keep the sizes and field offsets it reads (station address at +8, MBAP flag at +30,
// modem device count at +208); the work itself is done by the managed classes.
namespace _Communication
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _CConnection { }
    [StructLayout(LayoutKind.Sequential, Size = 80)] public struct _CSerialPort { }
    [StructLayout(LayoutKind.Sequential, Size = 212)] public struct _CModemComm { }
    [StructLayout(LayoutKind.Sequential, Size = 212)] public struct CModemComm { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct _CProtocol { }
    [StructLayout(LayoutKind.Sequential, Size = 36)] public struct _CModbusProtocol { }
    [StructLayout(LayoutKind.Sequential, Size = 20)] public struct _CAlvoliaProtocol { }
}

namespace Communication
{
    using System;
    using System.Runtime.InteropServices;
    using _Communication;

    internal static unsafe class Module1
    {
        private static readonly IntPtr m_NoName = Marshal.StringToHGlobalAnsi("");

        /// <summary>
        /// Zero-filled allocation, so that every field starts at 0.
        /// </summary>
        public static void* @new(uint size)
        {
            byte* p = (byte*)Marshal.AllocHGlobal((int)size);
            for (uint i = 0; i < size; i++) p[i] = 0;
            return p;
        }

        public static void delete(void* p) => Marshal.FreeHGlobal((IntPtr)p);

        public static _CModemComm* mk(CModemComm* p) => (_CModemComm*)p;

        /// <summary>
        /// No modem is found on this system: the device count at +208 stays 0.
        /// </summary>
        public static void mn(_CModemComm* p) { }

        public static sbyte* mo(CModemComm* p, int index) => (sbyte*)m_NoName;

        public static bool mt(CModemComm* p, int index) => false;

        public static bool mp(CModemComm* p, int index) => false;

        public static bool mr(CModemComm* p) => false;

        public static _CSerialPort* lc(_CSerialPort* p) => p;

        public static _CModbusProtocol* jr(_CModbusProtocol* p) => p;

        public static _CAlvoliaProtocol* iy(_CAlvoliaProtocol* p) => p;
    }
}
