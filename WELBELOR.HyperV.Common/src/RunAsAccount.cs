namespace WELBELOR.HyperV.Common
{
    //manage credential running environment
    public class RunAsAccount
    {
        /// <summary>
        /// Holds a credential for running commands on a host.
        /// </summary>
        public string AccountName { get; set; }

        public string HostName { get; set; }
        public string Domain { get; set; }
        public string UserName { get; set; }

        //current domain is automatic recognition

        public string Password { get; set; }

        public string Description { get; set; }
    }
}
