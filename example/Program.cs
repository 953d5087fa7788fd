// The start: does the host's part (load the server stand-in, register the services,
// connect the three providers) and runs the shell window.
using System;
using System.IO;
using System.Windows.Forms;
using Peltelor.Common;
using Peltelor.Common.Services;
using Peltelor.Common.UI;
using Peltelor.Common.UI.Utils;
using Peltelor.HR.Services;
using Peltelor.HR.UI;

public static class Program
{
    [STAThread]
    static void Main(string[] pArgs)
    {
        Connect(pArgs.Length > 0 ? pArgs[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HRData.xml"));
        Application.Run(new ShellWindow());
    }

    /// <summary>Loads the server stand-in from pDataFile, registers the services and connects the providers.</summary>
    public static HRDataService Connect(string pDataFile)
    {
        HRDataService vServer = new HRDataService(pDataFile);
        Factory.AddService<ITaxApplyDataService>(vServer);
        Factory.AddService<IReadTaxApplyDataService>(vServer);
        Factory.AddService<IEmployeeServiceEx>(vServer);
        Factory.AddService<ICorporationService>(vServer);
        Factory.AddService<IReferenceService>(vServer);
        Factory.AddService<ITaxApplyDataVirtualService>(new TaxApplyDataVirtualService(vServer));
        Factory.AddService<IShowExceptionService>(new ShowExceptionService());
        Factory.AddService<TreeNavigationWindowService>(new TreeNavigationWindowService());
        DocumentTypeService vTypes = new DocumentTypeService();
        Factory.AddService<IDocumentTypeService>(vTypes);
        vTypes.Register(new TaxApplyDataDocumentProvider());
        vTypes.Register(new ReadTaxApplyDataDocumentProvider());
        vTypes.Register(new TaxApplyDataVirtualDocumentProvider());
        return vServer;
    }
}
