/*
 * Checks that a Help folder beside the assembly holding STPform contains STPhelp.chm with the text
 * "/howto.html".
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace STP.Tests
{
    public class HelpTests
    {
        [Fact]
        public void BuildPutsHelpWithHowToBesideProgram()
        {
            string chm = Path.Combine(Path.GetDirectoryName(new Uri(typeof(STPform).Assembly.CodeBase).LocalPath), "Help", "STPhelp.chm");
            Assert.True(File.Exists(chm), chm);
            // Reads the raw bytes as ASCII, so the test passes only if that path is stored
            // uncompressed.
            Assert.Contains("/howto.html", Encoding.ASCII.GetString(File.ReadAllBytes(chm)));
        }
    }
}
