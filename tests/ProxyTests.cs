/*
 * Drives the Hyper-V client Proxy end to end against a StubHost, whose port receives Proxy's
 * callbacks and whose Root folder holds the machines' files. The tests cover listing, machine
 * detail, full and incremental backup, restore and stopping a task, along with the error codes for
 * null or bad input. Each test starts its own host and points Proxy at it. It then checks the
 * files Proxy wrote and the callbacks the host recorded through CallsOf.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using RPC.CMN;
using RPC.MSG;
using RPC.VM;
using RpcDefine;
using WELBELOR.HyperV.Common;
using WELBELOR.HyperVClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Proxy.SetCallbackAddress is static, so the tests in this collection run one at a time, which
    /// keeps each test's callbacks going to its own host.
    /// </summary>
    [CollectionDefinition("Hyper-V host", DisableParallelization = true)]
    public class HostCollection { }

    [Collection("Hyper-V host")]
    public class ProxyTests
    {
        static readonly DateTime FullTime = new DateTime(2024, 5, 1, 10, 0, 0);

        /// <summary>
        /// Byte i is i × 7 + seed, truncated to a byte, so different seeds give disks with
        /// different contents that can be compared byte for byte.
        /// </summary>
        static byte[] Bytes(int size, byte seed)
        {
            return Enumerable.Range(0, size).Select(i => (byte)(i * 7 + seed)).ToArray();
        }

        static StubHost Start()
        {
            var host = new StubHost();
            Proxy.SetCallbackAddress("127.0.0.1", host.Port, true);
            return host;
        }

        static VMBackupExecParam Backup(string store, DateTime time, VmBackupModels mode, params string[] ids)
        {
            return new VMBackupExecParam
            {
                IBackuptime = Utils.GetJaveTimeSpan(time),
                BackupStorage = new VMBackupStorage { StrUriPath = store, ITargetType = 3 },
                BackupVMs = ids.Select(id => new VMBackupMachineExecItem
                {
                    StrUuid = id, StrVCenterIP = "127.0.0.1", StrVCenterUserName = "admin", StrVCenterPassword = "pw",
                    BackupMode = (int)mode, StrBackupFolder = id
                }).ToList()
            };
        }

        /// <summary>
        /// This is the backup point folder the tests expect, for example store/id/"2024-05-01
        /// 10-00-00 FULL" for FullTime and a full backup.
        /// </summary>
        static string Point(string store, string id, DateTime time, string kind)
        {
            return Path.Combine(store, id, time.ToString("yyyy-MM-dd HH-mm-ss") + " " + kind);
        }

        [Fact]
        public void GetVCenterListsMachinesAndStoragesOrRefusesTheHost()
        {
            using var host = Start();
            host.AddVM("web", Bytes(10, 1));
            host.AddVM("db", Bytes(10, 2));

            VMCenter center = Proxy.GetVCenter(new MsgAddVCenter { StrIP = "127.0.0.1", StrUserName = "admin", StrPassword = "pw" });

            Assert.Equal(0, center.Header.IError);
            Assert.Equal(new[] { "db", "web" }, center.VecHosts[0].VecMachines.Select(m => m.StrName).OrderBy(n => n));
            Assert.Equal(2048, center.VecHosts[0].VecMachines[0].IMemorySize);
            Assert.NotEmpty(center.VecHosts[0].VecStorages);
            // A null request gives 4070, and a request for another address gives
            // Code_VMInvalidUserPass.
            Assert.Equal(4070, Proxy.GetVCenter(null).Header.IError);
            Assert.Equal((int)emErrors.Code_VMInvalidUserPass, Proxy.GetVCenter(new MsgAddVCenter { StrIP = "127.0.0.2", StrUserName = "admin", StrPassword = "pw" }).Header.IError);

            // With a host.json in Root naming Windows Server 2008, the request fails with
            // Code_VMInvalidOS.
            File.WriteAllText(Path.Combine(host.Root, "host.json"), "{\"Caption\":\"Microsoft Windows Server 2008 Enterprise\"}");
            Assert.Equal((int)emErrors.Code_VMInvalidOS, Proxy.GetVCenter(new MsgAddVCenter { StrIP = "127.0.0.1", StrUserName = "admin" }).Header.IError);
        }

        [Fact]
        public void GetVmDetailOfKnownAndUnknownMachines()
        {
            using var host = Start();
            string id = host.AddVM("web", Bytes(10, 1), cpu: 4);

            var known = Proxy.GetVmDetail(new MsgGetVMDetailFromVHost { StrIP = "127.0.0.1", StrUserName = "admin", StrUuidVM = id });
            var unknown = Proxy.GetVmDetail(new MsgGetVMDetailFromVHost { StrIP = "127.0.0.1", StrUserName = "admin", StrUuidVM = Guid.NewGuid().ToString() });

            // The known machine returns 0 with its name, the cpu count given to AddVM and its id.
            // An unknown id returns Code_VMNotExists with a null detail, and a null request
            // returns 4075.
            Assert.Equal((0, "web", 4, id), (known.Item1, known.Item2.VmDetail.StrName, known.Item2.VmDetail.ICpuCore, known.Item2.VmDetail.StrUuid));
            Assert.Equal(((int)emErrors.Code_VMNotExists, (ResponseGetVMDetail)null), (unknown.Item1, unknown.Item2));
            Assert.Equal(4075, Proxy.GetVmDetail(null).Item1);
        }

        [Fact]
        public void BackupExecWritesFullThenOnlyChangedDisksAndReportsResults()
        {
            using var host = Start();
            string store = Path.Combine(host.Root, "store");
            string web = host.AddVM("web", Bytes(3000000, 1));
            string db = host.AddVM("db", Bytes(5000, 2));

            // Task 11 backs up both machines in full. Each disk lands in its point folder as
            // name-0.vhdx with the same bytes, next to id.json, which holds the machine's
            // configuration.
            Assert.Equal(0, Proxy.BackupExec(11, Backup(store, FullTime, VmBackupModels.FULLBACKUP, web, db)));

            Assert.Equal(Bytes(3000000, 1), File.ReadAllBytes(Path.Combine(Point(store, web, FullTime, "FULL"), "web-0.vhdx")));
            Assert.Equal(Bytes(5000, 2), File.ReadAllBytes(Path.Combine(Point(store, db, FullTime, "FULL"), "db-0.vhdx")));
            var config = JObject.Parse(File.ReadAllText(Path.Combine(Point(store, db, FullTime, "FULL"), db + ".json")));
            Assert.Equal(2, (int)config["ProcessorCount"]);
            // The host must record one SetTaskItemResult per machine and a single SetTaskResult,
            // all successful, plus two SetTaskItemBackupDetail calls.
            Assert.Equal(new[] { db, web }.OrderBy(i => i), host.CallsOf("SetTaskItemResult").Select(c => (string)c["strUuid"]).OrderBy(i => i));
            Assert.All(host.CallsOf("SetTaskItemResult"), c => Assert.Equal((int)emTaskResult.TaskResult_Success, (int)c["iResult"]));
            Assert.Equal((int)emTaskResult.TaskResult_Success, (int)host.CallsOf("SetTaskResult").Single()["iResult"]);
            Assert.Equal(2, host.CallsOf("SetTaskItemBackupDetail").Count);

            // Only db's disk is rewritten, with new bytes. The incremental backup an hour later
            // must therefore copy db's disk again, while web's INCR folder gets only its
            // configuration file.
            File.WriteAllBytes(Path.Combine(host.Root, "vms", "db", "db-0.vhdx"), Bytes(6000, 3));
            DateTime incrTime = FullTime.AddHours(1);
            Assert.Equal(0, Proxy.BackupExec(12, Backup(store, incrTime, VmBackupModels.INCREMENTBACKUP, web, db)));

            Assert.Equal(Bytes(6000, 3), File.ReadAllBytes(Path.Combine(Point(store, db, incrTime, "INCR"), "db-0.vhdx")));
            Assert.False(File.Exists(Path.Combine(Point(store, web, incrTime, "INCR"), "web-0.vhdx")));
            Assert.True(File.Exists(Path.Combine(Point(store, web, incrTime, "INCR"), web + ".json")));

            // A backup with no machines is refused with 4003.
            var empty = Backup(store, incrTime, VmBackupModels.FULLBACKUP);
            Assert.Equal(4003, Proxy.BackupExec(13, empty));
        }

        [Fact]
        public void RecoveryExecCreatesANewMachineOrFailsAMissingPoint()
        {
            using var host = Start();
            string store = Path.Combine(host.Root, "store");
            string web = host.AddVM("web", Bytes(4000, 5));
            Assert.Equal(0, Proxy.BackupExec(21, Backup(store, FullTime, VmBackupModels.FULLBACKUP, web)));
            // Restores web's full point as a new machine, web-copy, with 6 cores and 1024 MB.
            var item = new VMRestoreMachineExecItem
            {
                StrSrcUuid = web, StrSrcName = "web", IBackuptime = Utils.GetJaveTimeSpan(FullTime), IBackupMode = (int)VmBackupModels.FULLBACKUP,
                PointList = null, BackupStorage = new VMBackupStorage { StrUriPath = store, ITargetType = 3 }, StrBackupFolder = web,
                StrTargetVCenterIP = "127.0.0.1", StrTargetVCenterUserName = "admin", BIsNew = true, StrTargetName = "web-copy",
                ITargetCpuCore = 6, ITargetMemorySize = 1024
            };

            Assert.Equal(0, Proxy.RecoveryExec(22, new VMRestoreExecParam { ListVMs = new List<VMRestoreMachineExecItem> { item } }));

            var record = Directory.GetFiles(Path.Combine(host.Root, "Virtual Machines")).Select(f => JObject.Parse(File.ReadAllText(f))).Single(r => (string)r["Name"] == "web-copy");
            // MemoryStartup is in bytes: 1024 << 20 = 1,073,741,824 for the 1024 MB asked. The
            // restored drive must hold the backed-up bytes.
            Assert.Equal((6, 1024L << 20), ((int)record["ProcessorCount"], (long)record["MemoryStartup"]));
            Assert.Equal(Bytes(4000, 5), File.ReadAllBytes((string)record["HardDrives"][0]["Path"]));
            Assert.Equal((int)emTaskResult.TaskResult_Success, (int)host.CallsOf("SetTaskResult").Last()["iResult"]);

            item.StrTargetName = "web-copy2";
            // A point list naming a day before the only backup makes the item fail with 4029,
            // reported in a SetTaskItemResult for task 23.
            item.PointList = new List<BackupPointItem> { new BackupPointItem { IBackupTime = Utils.GetJaveTimeSpan(FullTime.AddDays(-1)), IBackupMode = (int)VmBackupModels.FULLBACKUP } };
            Proxy.RecoveryExec(23, new VMRestoreExecParam { ListVMs = new List<VMRestoreMachineExecItem> { item } });

            var failed = host.CallsOf("SetTaskItemResult").Last();
            Assert.Equal((23, (int)emTaskResult.TaskResult_Failed, 4029), ((int)failed["iTaskID"], (int)failed["iResult"], (int)failed["iError"]));
            // A null parameter and an item without BackupStorage both return Code_Param_Invalid.
            Assert.Equal((int)emErrors.Code_Param_Invalid, Proxy.RecoveryExec(24, null));
            item.BackupStorage = null;
            Assert.Equal((int)emErrors.Code_Param_Invalid, Proxy.RecoveryExec(25, new VMRestoreExecParam { ListVMs = new List<VMRestoreMachineExecItem> { item } }));
        }

        [Fact]
        public void SetTaskStatusStopsARunningBackup()
        {
            using var host = Start();
            string store = Path.Combine(host.Root, "store");
            // The disk is 8 << 20 = 8,388,608 bytes. Task 404 was never started, so stopping it
            // gives Code_TaskNotExisted.
            string web = host.AddVM("web", Bytes(8 << 20, 9));
            Assert.Equal((int)emErrors.Code_TaskNotExisted, Proxy.SetTaskStatus(404, (int)taskState.TaskState_Stop));
            // When Proxy reports progress through SetTaskItemCompletedSize, the hook stops task 31
            // from inside that callback.
            host.OnCall = (method, body) =>
            {
                if (method == "SetTaskItemCompletedSize")
                    Proxy.SetTaskStatus(31, (int)taskState.TaskState_Stop);
            };

            Assert.Equal(0, Proxy.BackupExec(31, Backup(store, FullTime, VmBackupModels.FULLBACKUP, web)));

            // BackupExec still returns 0, but the task ends as cancelled, with no item result and
            // no point folder left behind.
            Assert.Equal((int)emTaskResult.TaskResult_Cansel, (int)host.CallsOf("SetTaskResult").Single()["iResult"]);
            Assert.Empty(host.CallsOf("SetTaskItemResult"));
            Assert.False(Directory.Exists(Point(store, web, FullTime, "FULL")));
        }
    }
}
