/*
 * Writes a string's bytes straight to a named Windows printer as one raw spooler job so that a
 * cash drawer opens. SendStringToPrinter copies the bytes into unmanaged memory, then opens the
 * printer, a document and a page, writes once, and undoes these calls in reverse order. Each End
 * or Close call runs only if its matching Start or Open call succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace Program
{
    /// <summary>
    /// Sends a raw string (the drawer kick codes) to a printer through the spooler, which opens a
    /// cash drawer wired to the printer's RJ11 port.
    /// </summary>
    static class OpenRJ11CashDrawer
    {
        /// <summary>
        /// Fields stay in declaration order to match the Win32 DOC_INFO_1 structure that
        /// StartDocPrinter reads at level 1, so reordering them would break the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class DOCINFOA
        {
            [MarshalAs(UnmanagedType.LPStr)] public string pDocName;
            [MarshalAs(UnmanagedType.LPStr)] public string pOutputFile;
            [MarshalAs(UnmanagedType.LPStr)] public string pDataType;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        static extern bool OpenPrinter([MarshalAs(UnmanagedType.LPStr)] string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.Drv", EntryPoint = "ClosePrinter", SetLastError = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartDocPrinterA", SetLastError = true, CharSet = CharSet.Ansi)]
        static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In, MarshalAs(UnmanagedType.LPStruct)] DOCINFOA di);
        [DllImport("winspool.Drv", EntryPoint = "EndDocPrinter", SetLastError = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "StartPagePrinter", SetLastError = true)]
        static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "EndPagePrinter", SetLastError = true)]
        static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "WritePrinter", SetLastError = true)]
        static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            // The codes are sent byte for byte (chr(27), chr(112), ... chr(250)), not as UTF-8.
            byte[] bytes = new byte[szString.Length];
            // Each char keeps only its low 8 bits, so a character above 255 is truncated.
            for (int i = 0; i < szString.Length; i++) bytes[i] = (byte)szString[i];
            IntPtr pBytes = Marshal.AllocCoTaskMem(bytes.Length);
            Marshal.Copy(bytes, 0, pBytes, bytes.Length);
            bool success = false;
            // The RAW data type makes the spooler pass the bytes on without driver formatting.
            // pOutputFile is left null so the job goes to the printer rather than to a file.
            DOCINFOA di = new DOCINFOA { pDocName = "Cash Drawer", pDataType = "RAW" };
            if (OpenPrinter(szPrinterName.Normalize(), out IntPtr hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // The result is WritePrinter's alone, so a failure to open the printer,
                        // document or page leaves it false.
                        success = WritePrinter(hPrinter, pBytes, bytes.Length, out int written);
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            // The buffer is allocated before the printer is opened, so it is freed whether or not
            // any printer call succeeded.
            Marshal.FreeCoTaskMem(pBytes);
            return success;
        }
    }
}
