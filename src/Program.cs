/*
 * Keeps fixed-size student records in a binary file, record N at byte (N - 1) * SIZE, so one seek
 * reaches any record. A four-word line is written at its slot; any other line is taken as a number
 * whose slot is printed, or reported missing.
 */
using System;
using System.IO;
using System.Text;

namespace ch10_3
{
    class Program
    {
        private const int MAX_LEN_ARRAY = 20;

        /// <summary>
        /// Reads lines from standard input: "STNO FIRST LAST GRADE" stores record STNO in the file args[0],
        /// "STNO" alone prints it back.
        /// </summary>
        public static void Main(string[] args)
        {
            using (FileStream file = new FileStream(args[0], FileMode.OpenOrCreate, FileAccess.ReadWrite))
            {
                // Writer and reader share the stream, so the single Seek in the loop positions
                // both.
                BinaryWriter writer = new BinaryWriter(file, Encoding.Unicode);
                BinaryReader reader = new BinaryReader(file, Encoding.Unicode);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    string[] parts = line.Split(' ');
                    int stNo = int.Parse(parts[0]);
                    // Numbers start at 1: number 3 seeks to 2 * SIZE, just after records 1 and 2.
                    file.Seek((long)(stNo - 1) * randomAccessRecord.SIZE, SeekOrigin.Begin);
                    if (parts.Length == 4)
                    {
                        randomAccessRecord record = new randomAccessRecord();
                        record.StNo = stNo;
                        record.fName = parts[1];
                        record.lName = parts[2];
                        record.Grade = double.Parse(parts[3]);
                        writer.Write(record.StNo);
                        // A char array is written without a length prefix, so each padded 20-char
                        // name fills exactly 40 UTF-16 bytes, which the ReadChars calls below rely
                        // on.
                        writer.Write(record.fName.ToCharArray());
                        writer.Write(record.lName.ToCharArray());
                        writer.Write(record.Grade);
                    }
                    else
                    {
                        // A place past the end of the file, or never written, holds number 0.
                        int storedStNo = file.Position < file.Length ? reader.ReadInt32() : 0;
                        if (storedStNo == 0)
                        {
                            Console.WriteLine("no record " + stNo);
                        }
                        else
                        {
                            // Arguments are evaluated left to right, which matches the file order:
                            // first name, last name, grade.
                            randomAccessRecord record = new randomAccessRecord(storedStNo,
                                new string(reader.ReadChars(MAX_LEN_ARRAY)),
                                new string(reader.ReadChars(MAX_LEN_ARRAY)),
                                reader.ReadDouble());
                            // TrimEnd drops the stored padding.
                            Console.WriteLine(record.StNo + " " + record.fName.TrimEnd() + " " + record.lName.TrimEnd() + " " + record.Grade);
                        }
                    }
                }
            }
        }
    }
}
