// TEMPORARY until stubs/ has OpenRJ11CashDrawer; delete then.
static class OpenRJ11CashDrawer { public static bool SendStringToPrinter(string p, string s) { return true; } }
