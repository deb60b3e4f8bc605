using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Telmetec.Ini
{
    /// <summary>
    /// Reads and writes keys of a plain INI file ([Section], Key=Value lines), in managed code.
    /// </summary>
    public class cls_INI
    {
        string _my_File;
        int _my_BufferSize;

        /// <summary>
        /// Values read are cut to the buffer size less one character, as with the Windows profile
        /// functions.
        /// </summary>
        public cls_INI(string this_Folder, string this_FileName, int this_BufferSize, bool this_Create)
        {
            _my_File = Path.Combine(this_Folder, this_FileName);
            _my_BufferSize = this_BufferSize;

            if (this_Create && !File.Exists(_my_File))
            {
                File.WriteAllText(_my_File, "");
            }
        }

        /// <summary>
        /// The value of the key, or the default when the file, the section or the key is missing.
        /// </summary>
        public string ReadKey(string this_Section, string this_Key, string this_Default)
        {
            string sValue = this_Default;
            List<string> aLines = Read_Lines();
            int iLine = Find_Key(aLines, Find_Section(aLines, this_Section), this_Key);
            if (iLine > -1)
            {
                sValue = aLines[iLine].Substring(aLines[iLine].IndexOf('=') + 1).Trim();
            }
            if (sValue != null && sValue.Length > _my_BufferSize - 1)
            {
                sValue = sValue.Substring(0, _my_BufferSize - 1);
            }
            return sValue;
        }

        /// <summary>
        /// Writes the key, adding the section and the key where they are missing.
        /// </summary>
        public void WriteKey(string this_Section, string this_Key, string this_Value)
        {
            List<string> aLines = Read_Lines();
            string sLine = this_Key + "=" + this_Value;
            int iSection = Find_Section(aLines, this_Section);
            int iLine = Find_Key(aLines, iSection, this_Key);

            if (iLine > -1)
            {
                aLines[iLine] = sLine;
            }
            else
            {
                if (iSection == -1)
                {
                    aLines.Add("[" + this_Section + "]");
                    aLines.Add(sLine);
                }
                else
                {
                    // A la fin de la section.
                    int iEnd = iSection + 1;
                    while (iEnd < aLines.Count && !Is_Section(aLines[iEnd]))
                    {
                        iEnd++;
                    }
                    aLines.Insert(iEnd, sLine);
                }
            }
            File.WriteAllLines(_my_File, aLines.ToArray(), new UTF8Encoding(false));
        }

        private List<string> Read_Lines()
        {
            if (!File.Exists(_my_File))
            {
                return new List<string>();
            }
            return new List<string>(File.ReadAllLines(_my_File, Encoding.UTF8));
        }

        private static bool Is_Section(string this_Line)
        {
            string sLine = this_Line.Trim();
            return sLine.StartsWith("[") && sLine.EndsWith("]");
        }

        private static int Find_Section(List<string> this_Lines, string this_Section)
        {
            for (int i = 0; i < this_Lines.Count; i++)
            {
                if (Is_Section(this_Lines[i]) && string.Compare(this_Lines[i].Trim().Trim('[', ']').Trim(), this_Section, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The line of the key in the section that starts at that line, -1 when there is none.
        /// </summary>
        private static int Find_Key(List<string> this_Lines, int this_Section, string this_Key)
        {
            if (this_Section == -1)
            {
                return -1;
            }
            for (int i = this_Section + 1; i < this_Lines.Count && !Is_Section(this_Lines[i]); i++)
            {
                int iEqual = this_Lines[i].IndexOf('=');
                if (iEqual > 0 && string.Compare(this_Lines[i].Substring(0, iEqual).Trim(), this_Key, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
