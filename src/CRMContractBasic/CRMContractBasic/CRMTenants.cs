/*
 * Plain data shapes: a container holding a list of Value records, each with string identifiers,
 * names, a version, two URLs and an integer State.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Common;

namespace CRMContractBasic
{    
        public class CRMTenants
        {
            /// <summary>
            /// Null until assigned, since no list is created by default.
            /// </summary>
            public List<Value> value { get; set; }
        }

        public class Value
        {
            public string Id { get; set; }
            public string UniqueName { get; set; }
            public string UrlName { get; set; }
            public string FriendlyName { get; set; }
            public int State { get; set; }
            public string Version { get; set; }
            public string Url { get; set; }
            public string ApiUrl { get; set; }
        }

    
}
