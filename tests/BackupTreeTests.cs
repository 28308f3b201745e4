/*
 * Saves a two-entry BackupTree history into a temporary folder and reads it back from history.bak.
 * The entries must come back sorted by Index, with their disk names. A path holding no history
 * file must give an empty list.
 */
using System.Collections.Generic;
using System.IO;
using GARVEVAN.SshIns;
using Xunit;

namespace Tests
{
    public class BackupTreeTests
    {
        [Fact]
        public void SavedHistoryLoadsBackInIndexOrder()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // Index 2 is listed before Index 1, so getting "first" then "second" shows that
            // loading sorts by Index rather than keeping the written order.
            var history = new List<BackupTree>
            {
                new BackupTree { Index = 2, SnapshotName = "second", BackupType = "INCR", DiskNames = { "disk0.vhdx" } },
                new BackupTree { Index = 1, SnapshotName = "first", BackupType = "FULL", DiskNames = { "disk0.vhdx" } },
            };
            BackupTree.SaveBackupHistory(dir, history);

            var loaded = BackupTree.GetBackupHistory(Path.Combine(dir, "history.bak"));

            Assert.Equal(new[] { "first", "second" }, loaded.ConvertAll(t => t.SnapshotName));
            Assert.Equal("disk0.vhdx", loaded[1].DiskNames[0]);
            Assert.Empty(BackupTree.GetBackupHistory(Path.Combine(dir, "none")));
            Directory.Delete(dir, true);
        }
    }
}
