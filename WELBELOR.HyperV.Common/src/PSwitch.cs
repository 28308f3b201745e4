/*
 * One network adapter record: its name, VM, switch name and id, MAC address, status, adapter and
 * device ids, and IP addresses held in one string.
 */
using System;

namespace WELBELOR.HyperV.Common
{
    public class PSwitch
    {
        public string Name { get; set; }

        public bool IsManagementOs { get; set; }

        public string VMName { get; set; }

        public string SwitchName { get; set; }

        public string MacAddress { get; set; }

        public string Status { get; set; }

        public string IPAddresses { get; set; }

        public Guid DeviceId { get; set; }

        public string AdapterId { get; set; }

        public string SwitchId { get; set; }

    }
}
