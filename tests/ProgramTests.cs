/*
 * Runs Main against a temporary file with scripted standard input and captured output, and checks
 * how record names are padded and cut.
 */
using System;
using System.IO;
using Xunit;

namespace ch10_3
{
    public class ProgramTests
    {
        [Fact]
        public void StoresRecordsAndFindsThemByNumber()
        {
            string path = Path.GetTempFileName();
            StringWriter output = new StringWriter();
            // Record 3 is written first, beyond the end of the empty file; slot 2 is then looked
            // up without ever being written.
            Console.SetIn(new StringReader("3 Ann Lee 91.5\n1 Bob Maximilianus-Bartholomew 78\n3\n1\n2\n"));
            Console.SetOut(output);
            try
            {
                Program.Main(new[] { path });
                // The 24-char last name comes back cut to its first 20 chars.
                Assert.Equal("3 Ann Lee 91.5\n1 Bob Maximilianus-Barthol 78\nno record 2\n", output.ToString().Replace("\r\n", "\n"));
                // Record 3 is the highest one written, so the file ends where that record ends.
                Assert.Equal(3 * randomAccessRecord.SIZE, new FileInfo(path).Length);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void NamesArePaddedOrCutToTwentyChars()
        {
            randomAccessRecord record = new randomAccessRecord();
            record.fName = "Ann";
            record.lName = "Maximilianus-Bartholomew";
            Assert.Equal("Ann" + new string(' ', 17), record.fName);
            Assert.Equal("Maximilianus-Barthol", record.lName);
            Assert.Equal(new string(' ', 20), new randomAccessRecord().fName);
            record = new randomAccessRecord(1, "Ann", "Maximilianus-Bartholomew", 78);
            Assert.Equal("Ann" + new string(' ', 17), record.fName);
            Assert.Equal("Maximilianus-Barthol", record.lName);
        }
    }
}
