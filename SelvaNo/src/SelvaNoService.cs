using System.Configuration;
using System.ServiceProcess;

namespace SelvaNo
{
    public class SelvaNoService : ServiceBase
    {
        LogWriter obj = new LogWriter();

        public SelvaNoService()
        {
            // Must match the ServiceInstaller's ServiceName, which a test checks.
            this.ServiceName = "SelvaNo";
        }

        protected override void OnStart(string[] args)
        {
            // CompanyCode is read at start, so a value written at install is seen.
            obj.LogWrite("SelvaNo started, CompanyCode " + ConfigurationManager.AppSettings["CompanyCode"]);
        }
    }
}
