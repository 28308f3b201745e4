/*
 * Holds a host name, user name and password; the parameterless constructor leaves all three null
 * for setting later.
 */
namespace WELBELOR.HyperV.Common
{
   public class PSRunspace
    {

        public PSRunspace()
        { 
        }


        public PSRunspace(string host, string user, string pwd)
        {
            HostName = host;
            UserName = user;
            Password = pwd;
        }

        public string HostName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }



    }
}
