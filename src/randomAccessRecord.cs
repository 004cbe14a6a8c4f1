/*
 * Holds one student record (an int number, two names and a double grade) so that each record has
 * the same size. The name setters pad or cut each name to exactly 20 chars, which keeps the two
 * char arrays at the fixed length that SIZE assumes.
 */
using System;

namespace ch10_3
{
    class randomAccessRecord
    {
        private const int MAX_LEN_ARRAY = 20;
        private const int SIZE_CHAR = sizeof(char);
        private const int SIZE_INT32 = sizeof(Int32);
        private const int SIZE_DOUBLE = sizeof(double);
        /// <summary>
        /// With the C# sizes of 4 for int, 2 for char and 8 for double, this is 4 + 2 * 20 * 2 + 8
        /// = 92 bytes.
        /// </summary>
        public const int SIZE = SIZE_INT32 + 2 * MAX_LEN_ARRAY * SIZE_CHAR + SIZE_DOUBLE;
        private int stNo;
        private char[] FName = new char[MAX_LEN_ARRAY];
        private char[] LName = new char[MAX_LEN_ARRAY];
        private double grade;

        public randomAccessRecord()
        {
            stNo = 0;
            // Blank names of 20 spaces, so a blank record takes SIZE too.
            fName = "";
            lName = "";
            grade = 0.0;
        }

        public randomAccessRecord(int stNoValue, string FNameValue, string LNameValue, double gradeValue)
        {
            stNo = stNoValue;
            // The name setters pad or cut the names given here to 20 chars.
            fName = FNameValue;
            lName = LNameValue;
            grade = gradeValue;
        }

        public int StNo
        {
            get
            {
                return stNo;
            }
            set
            {
                stNo = value;
            }
        }

        public string fName
        {
            get
            {
                // The returned string keeps the trailing padding spaces, so "Ann" comes back as 20
                // chars.
                return new string(FName);
            }

            set
            {
                // A null value throws here. For example, "Ann" (length 3) gets 17 spaces appended,
                // while a name of exactly 20 chars takes the else branch and stays whole.
                int length = value.Length;
                string name_to_set = value;
                if (length < MAX_LEN_ARRAY)
                    name_to_set = value + new string(' ', MAX_LEN_ARRAY - length);
                else
                    name_to_set = value.Substring(0, MAX_LEN_ARRAY);
                FName = name_to_set.ToCharArray();
            }
        }

        public string lName
        {
            get
            {
                return new string(LName);
            }

            set
            {
                // Applies the same pad-or-cut rule as the fName setter.
                int length = value.Length;
                string name_to_set = value;
                if (length < MAX_LEN_ARRAY)
                    name_to_set = value + new string(' ', MAX_LEN_ARRAY - length);
                else
                    name_to_set = value.Substring(0, MAX_LEN_ARRAY);
                LName = name_to_set.ToCharArray();
            }
        }

        public double Grade
        {
            get
            {
                return grade;
            }
            set
            {
                grade = value;
            }
        }
        
    }
}
