/*
 * Parses lines of "key : value" text into numbered records, and defines property bags for host,
 * machine and run-as account data. Setting the lines through the constructor or QueryCollection
 * runs FetchDatas, which rebuilds Datas and FieldIndex from scratch; GetValue then reads one field
 * of one record by name. The host and machine classes unwrap their PSObject properties into
 * ArrayList through small helpers.
 */
using System;
using System.Collections.Generic;

namespace WELBELOR.HyperV.Common
{

    public class PSIpAddress
    {

        public long Address { get; set; }

        public string AddressFamily { get; set; }

        public string IPAddressToString { get; set; }
    }

    public class PSParser
    {
        /// <summary>
        /// Maps a lowercased key from record 0 to that line's position in the whole input list, not
        /// its position within the record; FieldIndex returns this same dictionary.
        /// </summary>
        public Dictionary<string, int> _fieldIndex { get; set; }

        /// <summary>
        /// Datas stays empty here, with no record 0, so GetValue returns null for every
        /// non-negative row until lines are set.
        /// </summary>
        public PSParser()
        {
           Datas = new Dictionary<int, List<Tuple<string, string>>>();
           _fieldIndex = new Dictionary<string, int>();

        }

        /// <summary>
        /// The list must not be null, since parsing reads its Count at once.
        /// </summary>
        public PSParser(List<string> queryCollection)
        {
            Datas = new Dictionary<int, List<Tuple<string, string>>>();
            _fieldIndex = new Dictionary<string, int>();
            this.queryCollection = queryCollection;
            this.FetchDatas();

        }

        void FetchDatas()
        {
            // Record 0 is added before any line is read, so even an empty list yields one empty
            // record and GetValue(0, ...) returns "" rather than null.
            List<Tuple<string, string>> record = new List<Tuple<string, string>>();
            int recordIndex = 0;
            Datas.Add(recordIndex, record);
            for (int i = 0; i < queryCollection.Count; i++)
            {

                var item = queryCollection[i];
                // A blank line or a line with no colon holds no field and is skipped; only the
                // first colon splits, so values like times keep their colons.
                if (item.IndexOf(':') < 0)
                    continue;
                var parts = item.Split(':');
                var key = parts[0].Trim();
                // The value is everything after the first colon, untrimmed: "Name : vm1" gives key
                // "Name" and value " vm1" with its leading space.
                item = item.Substring(parts[0].Length + 1);
                // A trimmed key that the current record already holds starts the next record.
                if (record.Find((f) => { return f.Item1 == key; }) != null)
                {
                    // Lines "Name : a", "State : On", "Name : b" give record 0 with Name and
                    // State, and record 1 opening at the second Name.
                    record = new List<Tuple<string, string>>();
                    recordIndex++;
                    this.Datas.Add(recordIndex, record);
                }
                else if (recordIndex == 0)
                {
                    // Only keys from the first record are indexed; a key missing from the first
                    // record is not indexed.
                    _fieldIndex.Add(key.ToLower(), i);
                }
                // Pairs keep the key's original case; lookups lower both sides.
                this.Datas[recordIndex].Add(new Tuple<string, string>(key, item));
            }
        }

        private List<string> queryCollection;

        public List<string> QueryCollection
        {
            get { return queryCollection; }

            set
            {
                this.queryCollection = value;
                // Both collections are cleared first because FetchDatas adds record 0 and the
                // first record's keys with Add, which would throw on keys left from the previous
                // parse.
                this.FieldIndex.Clear();
                this.Datas.Clear();
                this.FetchDatas();

            }
        }

        public Dictionary<string, int> FieldIndex
        {
            get { return _fieldIndex; }
        }

        public  Dictionary<int, List<Tuple<string, string>>> Datas { get; set; }

        public string GetValue(int row, string field)
        {

            // A row past the end gives null, unlike a missing field, which gives ""; a negative
            // row passes this test and the lookup throws.
            if (Datas.Count <= row)
                return null;
            field = field.ToLower();
            // Each record is searched by key, since records need not list the same keys.
            var cell = Datas[row].Find((f) => { return f.Item1.ToLower() == field; });
            if (cell == null)
                return "";
            string rtn = cell.Item2;
            // Empty values and the literal markers "(null)" and "NULL" all read as "".
            if (string.IsNullOrEmpty(rtn) || rtn == "(null)" || rtn == "NULL")
                return "";
            return rtn;
        }

    }

    public class PSCVmmHost
    {
        public Guid ID { get; set; }

        public string Name { get; set; }

        public string ComputerName { get; set; }

        public string DomainName { get; set; }

        public int MemoryReserveMB { get; set; }

        public int LogicalProcessorCount { get; set; }

        public long TotalMemory { get; set; }

        public string VMHostGroup { get; set; }

        public string HostCluster { get; set; }

        public System.Management.Automation.PSObject VMs { get; set; }

        public System.Management.Automation.PSObject DiskVolumes { get; set; }

        public string PhysicalMachine { get; set; }

        public string VirtualServerState { get; set; }

        public string FQDN { get; set; }

        public string OperatingSystem { get; set; }

        public string OperatingSystemVersion { get; set; }

        /// <summary>
        /// No wrapped value gives a new empty list; otherwise the wrapped object is cast with as,
        /// so one that is not an ArrayList yields null instead of throwing. The other three Get
        /// helpers work the same way.
        /// </summary>
        public System.Collections.ArrayList GetVms()
        {
            if (VMs == null)
                return new System.Collections.ArrayList();
            return VMs.BaseObject as System.Collections.ArrayList;
        }

        public System.Collections.ArrayList GetDiskVolumes()
        {
            if (DiskVolumes == null)
                return new System.Collections.ArrayList();
            return DiskVolumes.BaseObject as System.Collections.ArrayList;
        }
    }

    public class PSCVmmSample
    {

        public string VMId { get; set; }

        public string Name { get; set; }

        public string ComputerName { get; set; }

        public string OperatingSystem { get; set; }

        public string Status { get; set; }

        public string VirutalMachineState { get; set; }

        public int Memory { get; set; }

        public int CPUCount { get; set; }
    }

    public class PSCVmmMachine
    {
        public string VMId { get; set; }

        public string Name { get; set; }

        public string ComputerName { get; set; }

        public string OperatingSystem { get; set; }

        public int MemoryAssignedMB { get; set; }

        public int DynamicMemoryDemandMB { get; set; }

        public string Location { get; set; }

        public long TotalSize { get; set; }

        public string Status { get; set; }

        public string StatusString { get; set; }

        public int CPUCount { get; set; }

        public int Memory { get; set; }

        public int CPUPerVirtualNumaNodeMaximum { get; set; }

        public System.Management.Automation.PSObject VMCheckpoints { get; set; }

        public string CheckpointLocation { get; set; }

        /// <summary>
        /// A Guid never assigned reads as Guid.Empty, not null.
        /// </summary>
        public Guid LastRestoredCheckpointID { get; set; }

        public string LastRestoredVMCheckpoint { get; set; }

        public string VMCPath { get; set; }

        public System.Management.Automation.PSObject VirtualHardDisks { get; set; }

        public System.Collections.ArrayList GetCheckpoints()
        {
            if (VMCheckpoints == null)
                return new System.Collections.ArrayList();
            return VMCheckpoints.BaseObject as System.Collections.ArrayList;
        }

        public System.Collections.ArrayList GetHardDisks()
        {
            if (VirtualHardDisks == null)
                return new System.Collections.ArrayList();
            return VirtualHardDisks.BaseObject as System.Collections.ArrayList;
        }

    }

    public class PSCVmmServer 
    {

    }

    /// <summary>
    /// Identifiers here are strings, unlike the Guid ID of PSCVmmHost, so any text form fits.
    /// </summary>
    public class ScvmmRunAccount 
    {
        public string Name { get; set; }

        public string UserName { get; set; }

        public string Domain { get; set; }

        public bool Enabled { get; set; }

        public bool IsBuiltIn { get; set; }

        public string UserRoleID { get; set; }

        public string UserRole { get; set; }

        public string Owner { get; set; }

        public string ObjectType { get; set; }

        public string Accessibility { get; set; }

        public bool IsViewOnly { get; set; }

        public string Description { get; set; }

        public string ID { get; set; }

        public bool MarkedForDeletion { get; set; }

        public bool IsFullyCached { get; set; }
    }

    /// <summary>
    /// ConsumerObject and RunAsAccount hold text, not object references.
    /// </summary>
    public class SCRunAccountConsumer
    {
        public string Name { get; set; }

        public string RunAsAccount { get; set; }

        public string ConsumerObject { get; set; }

        public string ID { get; set; }
    }

}
