/*
 * Reads the JSON file named by the second argument and deserializes it with Newtonsoft.Json into
 * the contract type picked by the first argument: tenants, mail or sent. It then prints chosen
 * fields to the console. It returns 1 after printing the usage line on bad arguments, and 0 after
 * printing.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace CRMContractBasic.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // Any argument count other than two leaves kind null, which fails the check below, so
            // args[1] is read only when it exists.
            string kind = args.Length == 2 ? args[0] : null;
            if (kind != "tenants" && kind != "mail" && kind != "sent")
            {
                Console.WriteLine("usage: CRMContractBasic.Example tenants|mail|sent <file.json>");
                return 1;
            }

            string json = File.ReadAllText(args[1]);
            if (kind == "tenants")
            {
                foreach (Value org in JsonConvert.DeserializeObject<CRMTenants>(json).value)
                    Console.WriteLine($"{org.FriendlyName}\t{org.UniqueName}\tstate {org.State}\t{org.Version}\t{org.ApiUrl}");
            }
            else if (kind == "mail")
            {
                CRMMail mail = JsonConvert.DeserializeObject<CRMMail>(json);
                Console.WriteLine($"subject: {mail.subject}");
                Console.WriteLine($"sender: {mail.sender}");
                Console.WriteLine($"torecipients: {mail.torecipients}");
                // The u format prints sortable date-time text ending in Z and does not convert the
                // value.
                Console.WriteLine($"createdon: {mail.createdon:u}");
                Console.WriteLine($"statuscode: {mail.statuscode}");
            }
            else
            {
                Console.WriteLine($"Subject: {JsonConvert.DeserializeObject<CRMSendEmailResponce>(json).Subject}");
            }
            return 0;
        }
    }
}
