using System;
using System.IO;
using EPassportDeclare.Codes;
using Xunit;

namespace EPassportDeclare.Tests
{
    public class LogFileTests
    {
        [Fact]
        public void ANeverCycleLogWritesOneFileAndWriteFileReplacesWhatWasThere()
        {
            string dir = Path.Combine(Path.GetTempPath(), "log" + DateTime.Now.Ticks);
            // The folder does not exist yet, and the log creates it. A never-cycling log writes to
            // name.log.
            LogFile log = new LogFile(dir, "once", CreateCycleType.UnCycle, WriteOnVersion.All);
            Assert.True(log.WriteLine("first"));
            Assert.Contains("first", File.ReadAllText(Path.Combine(dir, "once.log")));

            string file = Path.Combine(dir, "data");
            log.WriteFile(file, new byte[] { 1, 2, 3 });
            // WriteFile replaces the file, so only the last one-byte write remains.
            log.WriteFile(file, new byte[] { 4 });
            Assert.Equal(new byte[] { 4 }, File.ReadAllBytes(file));
        }
    }
}
