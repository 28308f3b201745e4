using System;
using System.Collections.Generic;
using System.Management.Automation.Runspaces;
using System.Text;

namespace WELBELOR.HyperV.Common
{
    public class WmiCredential
    {
         private WSManConnectionInfo psConnect;

        public WmiCredential() { }
        public WmiCredential(string ns, string user, string password)
        {
            NameSpace = ns;
            // Forward slashes become backslashes first, so "CORP/bob" and "CORP\bob" both give
            // Domain "CORP" and UserName "bob".
            string u = user.Replace("/", "\\");
            var parts = u.Split('\\');
            string domain = "";
            if (parts.Length == 1)
            {
                domain = "default";
                u = parts[0];
            }
            else
            { 
                domain = parts[0];
                // Only the first two parts are kept: "a\b\c" gives Domain "a" and UserName "b".
                u = parts[1];
                if (domain == ".")
                {
                    // A "." domain such as ".\bob" is stored as "default", the same as a bare
                    // "bob".
                    domain = "default";
                }
            }
            Domain = domain;
            UserName = u;
            Password = password;
        }


        public WmiCredential( string user, string password)
        {
            // Same parsing as the three-argument constructor, but the namespace is fixed to
            // root\cimv2.
            NameSpace = "root\\cimv2";
            string u = user.Replace("/", "\\");
            var parts = u.Split('\\');
            string domain = "";
            if (parts.Length == 1)
            {
                domain = "default";
                u = parts[0];
            }
            else
            { 
                domain = parts[0];
                u = parts[1];
                //WSman connect will not auto switch account
                if (domain == ".")
                {
                    domain = "default";
                }
            }
            Domain = domain;
            UserName = u;
            Password = password;
        }

        public string NameSpace { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public string Domain { get; set; }

        public string HostName { get; set; }


        public bool IsDomain()
        {
            // True only for a non-empty domain other than the "default" marker.
            return !string.IsNullOrEmpty(Domain) && !Domain.Equals("default") ;
        }


        public string GetAccount()
        {
            List<string> keywords = new List<string> { "`","\\", "*", "%", ")", "(", "^","@","&"};

            StringBuilder sPassWord = new StringBuilder("");
            // A null Password throws NullReferenceException here.
            foreach (var c in Password.ToCharArray())
            {
                // Each listed character gets a backslash before it: "p@ss" becomes "p\@ss".
                // Escaping "%" keeps it apart from the "%" that separates user and password.
                if (keywords.Contains(c.ToString()))
                    sPassWord.Append($"\\{c}");
                else
                    sPassWord.Append($"{c}");

            }
            // Domain CORP, user bob and password "p@ss" give "CORP/bob%p\@ss". Without a domain
            // the result is "bob%p\@ss".
            if (string.IsNullOrEmpty(Domain) || this.Domain == "default")
                return $"{UserName}%{sPassWord}";
            else
                return $"{Domain}/{UserName}%{sPassWord}";
        }


        public WSManConnectionInfo PSConnect
        {
            // Stays null until SetPSConnect is called.
            get { return psConnect; }
        }


        public void SetPSConnect(WSManConnectionInfo psConntect)
        {
            this.psConnect = psConntect;
        }

    }
}
