using System.Drawing.Printing;

namespace ADMIN.PRINT
{
    public static class printer
    {
        // A new PrinterSettings names the system's default printer.
        public static string GetDefaultPrinterName()
        {
            return new PrinterSettings().PrinterName;
        }
    }
}
