// Stand-ins for FastReport .NET namespaces that the parts import but use nothing from: each holds one
// empty type of the real library's name so that the using directives compile.
namespace FastReport.Barcode { public class BarcodeObject { } }
namespace FastReport.Table { public class TableObject { } }
namespace FastReport.Dialog { public class DialogPage { } }
namespace FastReport.Forms { public class BaseDialogForm { } }
namespace FastReport.Engine { public class ReportEngine { } }
namespace FastReport.MySQL { public class MySqlAssemblyInitializer { } }
namespace FastReport.Design { public class Designer { } }
namespace FastReport.Design.PageDesigners.Page { public class ReportPageDesigner { } }
namespace FastReport.Preview { public class PreviewControl { } }
