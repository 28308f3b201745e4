namespace WELBELOR.HyperV.Common
{
   /// <summary>
   /// Describes a machine by name and address; isIPV6 says which address family IpAddress uses.
   /// </summary>
   public class OwnerMachine
    {

        public string ComputerName { get; set; }

        public string IpAddress { get; set; }

        public bool isIPV6 { get; set; }

    }
}
