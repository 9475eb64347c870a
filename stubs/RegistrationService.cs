// Stand-in for HotExchager_Solver.WebRegSvc.RegistrationService, the SOAP proxy of the maker's
// registration server (its Web Reference is not in the tree and the server is not reachable).
// Own code with the called members only:
// - RegistrateUser never registers anyone: there is no server to issue a key, so it always
//   answers with a refusal (an empty answer, which matches no key). It does not throw, since
//   FormReg takes a failed call as a registration.
// - SendOLInformation keeps each message as a text file in a local folder: the folder named by
//   the environment variable HOTEXCHANGER_OUTBOX, or by default %AppData%/SolvotroOutbox.
using System;
using System.IO;
using System.Text;

namespace HotExchager_Solver.WebRegSvc
{
    public class RegistrationService
    {
        private const string OutboxVariable = "HOTEXCHANGER_OUTBOX";

        public bool UseDefaultCredentials { get; set; }

        public string RegistrateUser(string email, string programVersion, string hardDriveSerial, string rndVersionKey, string rndDriveKey, string mailTopic, string mailBody)
        {
            return string.Empty;
        }

        public void SendOLInformation(string body)
        {
            string folder = OutboxFolder;
            Directory.CreateDirectory(folder);
            string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-") + Guid.NewGuid().ToString("N") + ".txt";
            File.WriteAllText(Path.Combine(folder, name), body, Encoding.UTF8);
        }

        private static string OutboxFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(OutboxVariable);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SolvotroOutbox");
                }
                return folder;
            }
        }
    }
}
