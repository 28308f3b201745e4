/*
 * Inspects Hyper-V hosts and backs up and restores their machines by running PowerShell scripts.
 * InitHyperVManager must first succeed for an address. Most other public methods look that address
 * up in the shared centers dictionary and open a fresh runspace that is disposed when the call
 * returns. BackupVmStart reads the machine's disks and chooses a full or incremental point from
 * the folders already in the store. It copies the disk files and writes the JSON configuration
 * last. RestoreVirtualMachine reads those folders back, copies the newest copy of each disk and
 * recreates the machine with New-VM; both copies report progress through TaskProcessNotice and end
 * early once the task's status is stop.
 */
using WELBELOR.HyperV.Common;
using RPC.CMN;
using RpcDefine;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Security;

namespace WELBELOR.HyperV.Business
{
    /// <summary>
    /// Progress of one machine in a task; Action names a change of plan such as "ChangeToFulBackup".
    /// </summary>
    public class BackupProcessNoticeEvent : EventArgs
    {
        public int TaskID { get; set; }

        public string VMID { get; set; }

        /// <summary>
        /// Whole-number percent from 0 to 100. CopyFiles raises a notice only when this value
        /// grows, and always ends with 100 unless the task is stopped.
        /// </summary>
        public int CompletePercent { get; set; }

        /// <summary>
        /// Carried only by the first notice of a copy; CopyFiles clears it after that, so later
        /// notices have null.
        /// </summary>
        public string Action { get; set; }
    }

    /// <summary>
    /// Reaches Hyper-V hosts through PowerShell in process (module Hyper-V) and backs up and restores
    /// their machines by copying disk files.
    /// </summary>
    public class HostManager
    {
        /// <summary>
        /// A single shared instance, so every caller shares the registered hosts and the progress
        /// event.
        /// </summary>
        public static readonly HostManager Instance = new HostManager();

        /// <summary>
        /// Raised synchronously on the thread that is copying, so a slow handler slows the copy.
        /// </summary>
        public event EventHandler<BackupProcessNoticeEvent> TaskProcessNotice;

        /// <summary>
        /// Keyed by the address string exactly as passed to InitHyperVManager. The code here only
        /// adds or replaces entries, and both readers and writers lock on the dictionary itself.
        /// </summary>
        private readonly Dictionary<string, CenterInfo> centers = new Dictionary<string, CenterInfo>();

        /// <summary>
        /// The id is bound as a script parameter rather than pasted into the text. Other scripts
        /// append a pipeline to it, and an unknown id simply yields no objects.
        /// </summary>
        private const string VmById = "param($id) Get-VM | Where-Object { $_.Id -eq $id }";

        /// <summary>
        /// Keeps one CenterInfo per address; true when the host answers Get-VMHost.
        /// </summary>
        public bool InitHyperVManager(string ip, string user, string password, int port)
        {
            var center = new CenterInfo
            {
                IPAddress = ip,
                UserName = user,
                Password = password,
                Hypervisor = new HypervisorInfo { IpAddress = ip, Port = port, UserName = user, Password = password }
            };
            // Probe: Open fails on connection, authentication or module import, and Invoke turns
            // any error Get-VMHost writes into an exception; any of these gives false.
            try
            {
                using (var rs = Open(center))
                {
                    Invoke(rs, "Get-VMHost");
                }
            }
            catch (Exception ex)
            {
                LogManager.Instance.WriteError("InitHyperVManager", $"host {ip} does not answer: {ex.Message}");
                return false;
            }
            // Stored only after the probe succeeds, so a failed call leaves any earlier entry for
            // the address unchanged.
            lock (centers)
            {
                centers[ip] = center;
            }
            return true;
        }

        public HostInfo CheckOS(string ip)
        {
            using (var rs = Open(GetCenter(ip)))
            {
                // Win32_OperatingSystem.Name holds several '|'-separated fields; only the part
                // before the first '|' is kept.
                var os = Invoke(rs, "Get-CimInstance -ClassName Win32_OperatingSystem").First();
                return new HostInfo
                {
                    OSName = os.Properties["Name"].Value.ToString().Split('|')[0],
                    OSCaption = os.Properties["Caption"].Value.ToString(),
                    OSVersion = os.Properties["Version"].Value.ToString()
                };
            }
        }

        /// <summary>
        /// The host as one center; storage sizes are in GB.
        /// </summary>
        public List<CenterInfo> ListCenters(string ip)
        {
            using (var rs = Open(GetCenter(ip)))
            {
                // First() throws InvalidOperationException if a query returns nothing, so each of
                // these three objects must exist.
                var vmHost = Invoke(rs, "Get-VMHost").First();
                var os = Invoke(rs, "Get-CimInstance -ClassName Win32_OperatingSystem").First();
                var product = Invoke(rs, "Get-CimInstance -ClassName Win32_ComputerSystemProduct").First();
                var info = new CenterInfo
                {
                    Name = vmHost.Properties["Name"].Value.ToString(),
                    UUID = product.Properties["UUID"].Value.ToString(),
                    IPAddress = ip,
                    OSVersion = os.Properties["Version"].Value.ToString(),
                    OSDescription = os.Properties["Caption"].Value.ToString()
                };
                // Volumes with zero capacity never produce an entry. A label that is null or empty
                // falls back to the volume Name, which is also used as the path.
                foreach (var volume in Invoke(rs, "Get-CimInstance -ClassName Win32_Volume | Where-Object { $_.DriveType -eq 3 -and $_.Capacity -gt 0 }"))
                {
                    var total = Convert.ToInt64(volume.Properties["Capacity"].Value);
                    var free = Convert.ToInt64(volume.Properties["FreeSpace"].Value);
                    var label = volume.Properties["Label"].Value?.ToString();
                    info.Storages.Add(new HostStorage
                    {
                        StorageName = string.IsNullOrEmpty(label) ? volume.Properties["Name"].Value.ToString() : label,
                        StoragePath = volume.Properties["Name"].Value.ToString(),
                        SizeTotal = total / (1L << 30),
                        SizeUsed = (total - free) / (1L << 30)
                    });
                }
                return new List<CenterInfo> { info };
            }
        }

        /// <summary>
        /// Every machine of the host; machines listed through PowerShell are never the host itself.
        /// </summary>
        public List<VmMachineInfo> ListVMMachinesByHost(string ip, bool refresh)
        {
            using (var rs = Open(GetCenter(ip)))
            {
                // Each Get-VM object is mapped by property name into PSVmInfo and then into the
                // model.
                return Invoke(rs, "Get-VM").Select(o => ToMachine(Map<PSVmInfo>(o))).ToList();
            }
        }

        /// <summary>
        /// Null when the host has no machine of that id.
        /// </summary>
        public VmMachineInfo GetVmDetail(string ip, string vmId)
        {
            using (var rs = Open(GetCenter(ip)))
            {
                var vm = Invoke(rs, VmById, vmId).FirstOrDefault();
                // A missing id returns null here; this method throws only for an unregistered
                // address or a failed script.
                return vm == null ? null : ToMachine(Map<PSVmInfo>(vm));
            }
        }

        /// <summary>
        /// Copies the machine's disks into &lt;BackupPath&gt;/&lt;BackupDate&gt; FULL|INCR with its configuration
        /// beside them as &lt;VMId&gt;.json; an incremental point copies only the disks whose size or write time
        /// changed since the newest earlier point.
        /// </summary>
        public Tuple<int, string> BackupVmStart(string ip, BackupContext ctx)
        {
            // Throws KeyNotFoundException if InitHyperVManager never succeeded for this address.
            var center = GetCenter(ip);
            ctx.Center = center;
            var config = new BackupVmConfig();
            using (var rs = Open(center))
            {
                var vmObj = Invoke(rs, VmById, ctx.VMId).FirstOrDefault();
                if (vmObj == null)
                {
                    // Returned before any folder or file is created.
                    return new Tuple<int, string>((int)emErrors.Code_VMNotExists, $"VM {ctx.VMId} does not exist on {ip}.");
                }
                // These settings are saved so that RestoreVirtualMachine can rebuild the machine:
                // it reads Generation, ProcessorCount, MemoryStartup and DiskInfos.
                var vm = Map<PSVmInfo>(vmObj);
                ctx.VmName = vm.Name;
                config.VMId = vm.Id;
                config.Generation = vm.Generation;
                config.ProcessorCount = vm.ProcessorCount;
                config.MemoryStartup = vm.MemoryStartup;
                config.MemoryAssigned = vm.MemoryAssigned;
                config.ConfigurationLocation = vm.ConfigurationLocation;
                config.SnapshotFileLocation = vm.SnapshotFileLocation;
                ctx.DiskInfos = new List<VmVHDisk>();
                foreach (var drive in Invoke(rs, VmById + " | Get-VMHardDiskDrive", ctx.VMId).Select(Map<PSHardDiskDrive>))
                {
                    // Size is the disk's virtual size and FileSize its size on disk. First()
                    // throws if Get-VHD returns nothing for a path.
                    var vhd = Map<PSVhdFilecs>(Invoke(rs, "param($p) Get-VHD -Path $p", drive.Path).First());
                    ctx.DiskInfos.Add(new VmVHDisk
                    {
                        ControllerType = drive.ControllerType,
                        ControllerNumber = drive.ControllerNumber,
                        ControllerLocation = drive.ControllerLocation,
                        DiskNumber = drive.DiskNumber,
                        Path = drive.Path,
                        Name = Path.GetFileName(drive.Path),
                        ID = vhd.DiskIdentifier,
                        allocSize = vhd.Size,
                        RealSize = vhd.FileSize
                    });
                }
            }
            config.DiskInfos = ctx.DiskInfos;
            foreach (var disk in ctx.DiskInfos)
            {
                // Disk files are read through this process's own file APIs, here and in CopyFiles.
                // Each drive path must therefore be reachable from where this code runs, not only
                // from the host.
                var file = new FileInfo(disk.Path);
                config.DiskTrees.Add(new DiskTree { DiskName = disk.Name, Path = disk.Path, Length = file.Length, SnapshotTime = file.LastWriteTimeUtc });
            }

            // Earlier points of this machine in the store, oldest first; the folder names sort by time.
            var stamp = ctx.BackupDate.ToString("yyyy-MM-dd HH-mm-ss");
            // Only folders that contain this machine's <VMId>.json count. This skips other
            // machines sharing BackupPath and any point stopped before its JSON was written. A
            // folder named "<stamp> FULL" sorts after "<stamp>", so a point from the same second
            // never counts as earlier.
            var earlier = Directory.Exists(ctx.BackupPath)
                ? Directory.GetDirectories(ctx.BackupPath).Where(d => File.Exists(Path.Combine(d, ctx.VMId + ".json")))
                    .Select(Path.GetFileName).Where(n => string.CompareOrdinal(n, stamp) < 0).OrderBy(n => n, StringComparer.Ordinal).ToList()
                : new List<string>();
            string action = null;
            // An incremental point needs an earlier FULL point to build on. Without one, the run
            // becomes a full backup and the change is announced in the first progress notice.
            if (!ctx.IsFullbackup && !earlier.Any(n => n.EndsWith(" FULL")))
            {
                ctx.IsFullbackup = true;
                action = "ChangeToFulBackup";
            }
            var toCopy = ctx.DiskInfos;
            if (!ctx.IsFullbackup)
            {
                // earlier cannot be empty here, because the check above forces a full backup when
                // no FULL point exists. The newest point's JSON lists every disk, not only the
                // ones it copied, so this comparison is always against the latest recorded state.
                var last = JsonConvert.DeserializeObject<BackupVmConfig>(File.ReadAllText(Path.Combine(ctx.BackupPath, earlier.Last(), ctx.VMId + ".json")));
                toCopy = ctx.DiskInfos.Where(d =>
                {
                    var now = config.DiskTrees.First(t => t.Path == d.Path);
                    var before = last.DiskTrees.FirstOrDefault(t => t.Path == d.Path);
                    // A disk with no earlier record is copied. Otherwise it is skipped only when
                    // both its length and its last write time (UTC) match the previous point.
                    return before == null || before.Length != now.Length || before.SnapshotTime != now.SnapshotTime;
                }).ToList();
            }

            // Computed after the possible switch to full, so the folder suffix reflects the kind
            // of point actually made.
            var folder = PointFolder(ctx);
            Directory.CreateDirectory(folder);
            // Each copy is named by file name alone, and restore looks disks up the same way, so a
            // machine's disks need distinct file names.
            var copies = toCopy.Select(d => new Tuple<string, string>(d.Path, Path.Combine(folder, d.Name))).ToList();
            if (!CopyFiles(ctx, copies, action))
            {
                // A stopped backup removes its whole folder, so no partial point remains. If
                // nothing needs copying, CopyFiles still reports 100 and the point holds only the
                // JSON.
                Directory.Delete(folder, true);
                return new Tuple<int, string>((int)emErrors.Code_Task_Abort, "The task was stopped.");
            }
            // Written last: the JSON's presence is what makes later backups treat this folder as a
            // finished point.
            File.WriteAllText(Path.Combine(folder, ctx.VMId + ".json"), JsonConvert.SerializeObject(config, Formatting.Indented));
            return new Tuple<int, string>((int)emErrors.Code_OK, null);
        }

        /// <summary>
        /// Removes the point folder that BackupVmStart wrote for this context.
        /// </summary>
        public bool RemoveBackup(string ip, BackupContext ctx)
        {
            // The folder is rebuilt from the context, so BackupDate and IsFullbackup must be the
            // values BackupVmStart left there, including a switch to full.
            var folder = PointFolder(ctx);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            return true;
        }

        /// <summary>
        /// Copies each disk's newest copy from the points into &lt;TargetFolderPath&gt;/&lt;VM name&gt; and creates the
        /// machine there: a new one named NewVMName when IsImport, else in place of the original.
        /// </summary>
        public Tuple<int, string> RestoreVirtualMachine(string ip, RestoreContext ctx)
        {
            var center = GetCenter(ip);
            ctx.Center = center;
            var points = new List<string>();
            // Points are ordered oldest first by LastWriteTime. The first missing folder stops the
            // restore, and an empty list makes points.Last() below throw.
            foreach (var point in ctx.BackupFileList.OrderBy(p => p.LastWriteTime))
            {
                var dir = Path.Combine(ctx.BackupFileFullFolder, point.Name);
                if (!Directory.Exists(dir))
                {
                    return WelbelorEnum.GetErrorCode(ErrCodes.Err4029, $"{WelbelorEnum.GetError(ErrCodes.Err4029)}: {dir}");
                }
                points.Add(dir);
            }
            // The machine's settings and disk list come from the newest listed point.
            var configFile = Path.Combine(points.Last(), ctx.VMId + ".json");
            if (!File.Exists(configFile))
            {
                return WelbelorEnum.GetErrorCode(ErrCodes.Err4029, $"{WelbelorEnum.GetError(ErrCodes.Err4029)}: {configFile}");
            }
            var config = JsonConvert.DeserializeObject<BackupVmConfig>(File.ReadAllText(configFile));
            var vmName = ctx.IsImport ? ctx.NewVMName : ctx.VmName;
            using (var rs = Open(center))
            {
                // Without a target folder, the host's default virtual hard disk path is used.
                var target = string.IsNullOrEmpty(ctx.TargetFolderPath)
                    ? Invoke(rs, "Get-VMHost").First().Properties["VirtualHardDiskPath"].Value.ToString()
                    : ctx.TargetFolderPath;
                var vmFolder = Path.Combine(target, vmName);
                var copies = new List<Tuple<string, string>>();
                var disks = new List<VmVHDisk>();
                foreach (var disk in config.DiskInfos)
                {
                    // The newest point holding the disk has its latest copy.
                    var source = points.Select(p => Path.Combine(p, disk.Name)).LastOrDefault(File.Exists);
                    if (source == null)
                    {
                        return WelbelorEnum.GetErrorCode(ErrCodes.Err4029, $"{WelbelorEnum.GetError(ErrCodes.Err4029)}: {disk.Name}");
                    }
                    copies.Add(new Tuple<string, string>(source, Path.Combine(vmFolder, disk.Name)));
                    disks.Add(new VmVHDisk { ControllerType = disk.ControllerType, ControllerNumber = disk.ControllerNumber, ControllerLocation = disk.ControllerLocation, Path = Path.Combine(vmFolder, disk.Name) });
                }
                // An import is refused if a machine with the new name exists; the check runs
                // before any copy or creation.
                if (ctx.IsImport)
                {
                    if (Invoke(rs, "param($name) Get-VM | Where-Object { $_.Name -eq $name }", vmName).Any())
                    {
                        return WelbelorEnum.GetErrorCode(ErrCodes.Common4070);
                    }
                }
                else
                {
                    // The original machine is removed before the disks are copied. If the copy is
                    // then stopped or fails, the machine is already gone; an unknown id removes
                    // nothing.
                    Invoke(rs, VmById + " | Remove-VM -Force", ctx.VMId);
                }
                Directory.CreateDirectory(vmFolder);
                if (!CopyFiles(ctx, copies, null))
                {
                    // Unlike BackupVmStart, a stopped restore leaves the partly copied folder in
                    // place.
                    return new Tuple<int, string>((int)emErrors.Code_Task_Abort, "The task was stopped.");
                }
                // MemorySize is taken in MB: 4096 becomes 4096 × 1,048,576 = 4,294,967,296 bytes.
                // A value of zero or less falls back to the saved startup bytes.
                var memory = ctx.MemorySize > 0 ? ctx.MemorySize * (1L << 20) : config.MemoryStartup;
                var cpu = ctx.CpuCores > 0 ? ctx.CpuCores : config.ProcessorCount;
                // -NoVHD means only the copied disks are attached. Set-VM and Add-VMHardDiskDrive
                // write nothing without -Passthru, so the first object returned is $vm.Id.
                var created = Invoke(rs, @"param($name, $memory, $generation, $cpu, $disks)
$vm = New-VM -Name $name -MemoryStartupBytes $memory -Generation $generation -NoVHD
Set-VM -VM $vm -ProcessorCount $cpu
foreach ($d in $disks) { Add-VMHardDiskDrive -VM $vm -ControllerType $d.ControllerType -ControllerNumber $d.ControllerNumber -ControllerLocation $d.ControllerLocation -Path $d.Path }
$vm.Id", vmName, memory, config.Generation, cpu, disks).First();
                ctx.NewVMID = created.ToString();
            }
            return new Tuple<int, string>((int)emErrors.Code_OK, null);
        }

        private CenterInfo GetCenter(string ip)
        {
            lock (centers)
            {
                // The indexer throws KeyNotFoundException for an address that was never
                // registered.
                return centers[ip];
            }
        }

        private static string PointFolder(BackupContext ctx)
        {
            // Uses the same stamp format as the earlier-point scan in BackupVmStart, which checks
            // for the " FULL" suffix.
            return Path.Combine(ctx.BackupPath, $"{ctx.BackupDate.ToString("yyyy-MM-dd HH-mm-ss")} {(ctx.IsFullbackup ? "FULL" : "INCR")}");
        }

        /// <summary>
        /// Copies the files, raising the machine's progress as bytes are copied; false when the task is stopped.
        /// </summary>
        private bool CopyFiles(BaseContext ctx, List<Tuple<string, string>> copies, string action)
        {
            // The total is taken from the source lengths before copying starts and is also stored
            // on the context.
            long total = copies.Sum(c => new FileInfo(c.Item1).Length), done = 0;
            ctx.TotalSize = total;
            var percent = 0;
            var buffer = new byte[1 << 20];
            foreach (var copy in copies)
            {
                using (var src = File.OpenRead(copy.Item1))
                using (var dst = File.Create(copy.Item2))
                {
                    int read;
                    while ((read = src.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        // Checked after each read of up to 1 MiB and before that block is written.
                        // A null CurrentTask never stops the copy.
                        if (ctx.CurrentTask != null && ctx.CurrentTask.TaskStatus == (int)taskState.TaskState_Stop)
                        {
                            return false;
                        }
                        dst.Write(buffer, 0, read);
                        done += read;
                        // Example: for 300 MiB, each 1 MiB block adds about 0.33%, so a notice is
                        // raised every third block (3 MiB gives 1%). When total is 0, the loop
                        // never runs, so there is no division by zero.
                        if ((int)(done * 100 / total) > percent)
                        {
                            percent = (int)(done * 100 / total);
                            Notice(ctx, percent, action);
                            action = null;
                        }
                    }
                }
            }
            // Covers an empty list or zero-length files, where the loop raises no notice; any
            // pending action is carried here.
            if (percent < 100)
            {
                Notice(ctx, 100, action);
            }
            return true;
        }

        private void Notice(BaseContext ctx, int percent, string action)
        {
            TaskProcessNotice?.Invoke(this, new BackupProcessNoticeEvent { TaskID = ctx.iTaskID, VMID = ctx.VMId, CompletePercent = percent, Action = action });
        }

        private static VmMachineInfo ToMachine(PSVmInfo vm)
        {
            return new VmMachineInfo
            {
                VmID = vm.Id.ToString(),
                UUID = vm.Id.ToString(),
                Name = vm.Name,
                CPUNum = (int)vm.ProcessorCount,
                MemoryNum = vm.MemoryStartup / (1L << 20),
                EnabledState = vm.State == "Running" ? "Enabled" : vm.State == "Off" ? "Disabled" : vm.State,
                VMPath = vm.Path
            };
        }

        /// <summary>
        /// Fills the model's properties from the cmdlet output properties of the same names.
        /// </summary>
        private static T Map<T>(PSObject obj) where T : new()
        {
            var item = new T();
            foreach (var prop in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                // Missing or null properties leave the model's default.
                // LanguagePrimitives.ConvertTo throws when a value cannot be converted to the
                // property type.
                var value = obj.Properties[prop.Name]?.Value;
                if (value != null)
                {
                    prop.SetValue(item, LanguagePrimitives.ConvertTo(value, prop.PropertyType));
                }
            }
            return item;
        }

        /// <summary>
        /// A local runspace for localhost/127.0.0.1, else a WSMan runspace with the center's account;
        /// the module Hyper-V is imported in both.
        /// </summary>
        private static Runspace Open(CenterInfo center)
        {
            Runspace rs;
            if (center.IsLocal())
            {
                // CreateDefault2 loads only the core commands, which is why Hyper-V is imported
                // below for both kinds of runspace.
                rs = RunspaceFactory.CreateRunspace(InitialSessionState.CreateDefault2());
            }
            else
            {
                var password = new SecureString();
                // A null password becomes an empty SecureString.
                foreach (var c in center.Password ?? "")
                {
                    password.AppendChar(c);
                }
                // A port of zero or less falls back to 5985, the WinRM HTTP port; the connection
                // uses HTTP because useSsl is false.
                var port = center.Hypervisor.Port > 0 ? center.Hypervisor.Port : 5985;
                var connection = new WSManConnectionInfo(false, center.IPAddress, port, "/wsman",
                    "http://schemas.microsoft.com/powershell/Microsoft.PowerShell", new PSCredential(center.UserName, password));
                rs = RunspaceFactory.CreateRunspace(connection);
            }
            try
            {
                rs.Open();
                Invoke(rs, "Import-Module Hyper-V");
            }
            catch
            {
                // The runspace is disposed on a failed open or import, so callers only ever
                // receive an open runspace to put in their using block.
                rs.Dispose();
                throw;
            }
            return rs;
        }

        /// <summary>
        /// Runs a script with positional arguments; any error it writes is thrown.
        /// </summary>
        private static List<PSObject> Invoke(Runspace rs, string script, params object[] args)
        {
            using (var ps = PowerShell.Create())
            {
                // A new PowerShell object is created per call on the shared runspace. Arguments
                // bind positionally to the script's param(...) list in order.
                ps.Runspace = rs;
                ps.AddScript(script);
                foreach (var arg in args)
                {
                    ps.AddArgument(arg);
                }
                var result = ps.Invoke().Where(o => o != null).ToList();
                // Any error written, even non-terminating, discards the results and throws; only
                // the first error's text is kept.
                if (ps.Streams.Error.Count > 0)
                {
                    throw new InvalidOperationException(ps.Streams.Error[0].ToString());
                }
                return result;
            }
        }
    }
}
