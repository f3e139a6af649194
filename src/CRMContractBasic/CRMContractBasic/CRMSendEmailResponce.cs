/*
 * Carries a single settable Subject string and has no other behavior.
 */
using System.Data.Services.Common;

namespace CRMContractBasic
{
    public class CRMSendEmailResponce
    {
        public string Subject { get; set; }
    }
}
