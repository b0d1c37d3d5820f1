/*
 * Runs the pathcopy2 entry point by reflection against files in a fresh temporary directory, which
 * is deleted on Dispose. Each test writes its input bytes, runs a "create" or "copypart" command
 * with string arguments, and compares the resulting file byte for byte.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
namespace pathcopy2.Tests
{
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own directory and reused
        /// file names never collide.
        /// </summary>
        readonly string dir = Directory.CreateTempSubdirectory().FullName;

        public void Dispose() => Directory.Delete(dir, true);

        // Runs the program's entry point with arguments as a user types them.
        static void Run(params string[] args) =>
            Assembly.Load("pathcopy2").EntryPoint.Invoke(null, new object[] { args });

        string MakeFile(string name, params byte[] bytes)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void CreateWritesZeroBytes()
        {
            string path = Path.Combine(dir, "new.bin");
            Run("create", path, "5");
            // A new byte[5] is five zeros.
            Assert.Equal(new byte[5], File.ReadAllBytes(path));
        }

        [Fact]
        public void CopyPartCopiesCountBytesFromOffsetOntoTarget()
        {
            string source = MakeFile("source.bin", 0, 1, 2, 3, 4, 5);
            string target = MakeFile("target.bin", 9, 9, 9, 9, 9, 9, 9);
            // Three bytes from source offset 2 (2, 3, 4) land at target offset 1; the target keeps
            // its length and other bytes.
            Run("copypart", source, "2", "3", target, "1");
            Assert.Equal(new byte[] { 9, 2, 3, 4, 9, 9, 9 }, File.ReadAllBytes(target));
        }

        [Theory]
        [InlineData("0", "2", new byte[] { 9, 9, 1, 2, 3 })]
        [InlineData("1", "0", new byte[] { 2, 3, 9, 9, 9 })] // the rest of the source from FROM
        public void CopyPartCountZeroCopiesSourceToItsEnd(string from, string into, byte[] expected)
        {
            string source = MakeFile("source.bin", 1, 2, 3);
            string target = MakeFile("target.bin", 9, 9, 9, 9, 9);
            // From 0, bytes 1, 2, 3 land at offset 2; from 1, bytes 2, 3 land at offset 0.
            Run("copypart", source, from, "0", target, into);
            Assert.Equal(expected, File.ReadAllBytes(target));
        }

        [Theory]
        [InlineData("2", "3", "0")] // past the end of the source
        [InlineData("0", "3", "3")] // past the end of the target
        public void CopyPartPastEndLeavesTargetUnchanged(string from, string count, string into)
        {
            string source = MakeFile("source.bin", 1, 2, 3, 4);
            string target = MakeFile("target.bin", 9, 9, 9, 9, 9);
            // Invoke wraps the entry point's exception, so the real error is on InnerException.
            var thrown = Assert.Throws<TargetInvocationException>(() => Run("copypart", source, from, count, target, into));
            Assert.IsType<IndexOutOfRangeException>(thrown.InnerException);
            // All nines means nothing was written before the range failed.
            Assert.Equal(new byte[] { 9, 9, 9, 9, 9 }, File.ReadAllBytes(target));
        }
    }
}
