using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The parent of the main window. It reads and writes the INI-style settings files, with the
/// meaning of the Win32 profile calls and in managed code; turns settings file names into paths in
/// the program's data folder; and saves and takes up projects.
/// </summary>
public class ExtractionEngine
{
    /// <summary>
    /// The projects taken up so far: for each, its name, its path and its data file.
    /// </summary>
    private readonly List<Tuple<string, string, string>> projects = new List<Tuple<string, string, string>>();

    public List<Tuple<string, string, string>> GetProjects()
    {
        return projects;
    }

    /// <summary>
    /// The full path of a settings file in the program's data folder, the all-users application
    /// data folder that also holds the options file.
    /// </summary>
    public static string ResolvePath(string name)
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), name);
    }

    /// <summary>
    /// Like GetPrivateProfileString: the value of the key in the section, or defaultValue when the
    /// file, the section or the key is missing, cut to size - 1 characters. Sections and keys
    /// match without regard to case.
    /// </summary>
    public string ReadSetting(string section, string key, string defaultValue, int size, string filePath)
    {
        Encoding encoding;
        List<string> lines = ReadLines(filePath, out encoding);
        int sectionEnd;
        int index = FindKey(lines, section, key, out sectionEnd);
        string value = index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        return value.Length < size ? value : value.Substring(0, Math.Max(0, size - 1));
    }

    /// <summary>
    /// Like WritePrivateProfileString: replaces the key's line, or adds it at the end of its
    /// section, or adds the section at the end of the file. The file keeps the encoding it has, so a
    /// file that starts with the UTF-16 byte-order mark stays UTF-16; a new file is UTF-8.
    /// </summary>
    public void WriteSetting(string section, string key, string value, string filePath)
    {
        Encoding encoding;
        List<string> lines = ReadLines(filePath, out encoding);
        int sectionEnd;
        int index = FindKey(lines, section, key, out sectionEnd);
        string line = key + "=" + value;
        if (index >= 0)
            lines[index] = line;
        else if (sectionEnd >= 0)
            lines.Insert(sectionEnd, line);
        else
        {
            lines.Add("[" + section + "]");
            lines.Add(line);
        }
        File.WriteAllLines(filePath, lines, encoding);
    }

    /// <summary>
    /// Copies the settings that BrowserForm.SaveButton_Click wrote into its temp file to the
    /// project's data file: the same project name with the data file's suffix, in the data folder.
    /// </summary>
    public void SaveSettingsFile(string filePath)
    {
        string name = Path.GetFileName(filePath);
        name = name.Substring(0, name.Length - Strings.ᢄᙄ.Length) + Strings.vw;
        File.Copy(filePath, ResolvePath(name), true);
    }

    /// <summary>
    /// Takes up the project saved in the data file of that name: its name and path join the
    /// projects list. With open set, the program's window opens on a copy of the file and runs
    /// until it is closed; the window deletes the copy once it has read it, never the project.
    /// A project that was never saved opens empty.
    /// </summary>
    public void LoadProject(string fileName, bool open)
    {
        string dataFile = ResolvePath(fileName);
        projects.RemoveAll(project => project.Item3 == dataFile);
        projects.Add(Tuple.Create(ReadSetting(Strings.ᢎᙄ, Strings.ᢾᙄ, "", 10000, dataFile), ReadSetting(Strings.ᢒᙄ, Strings.ᢔᙄ, "", 10000, dataFile), dataFile));
        if (open)
        {
            string copy = File.Exists(dataFile) ? Path.GetTempFileName() : "";
            if (copy != "")
                File.Copy(dataFile, copy, true);
            Application.Run(new BrowserForm(this, copy));
        }
    }

    private static List<string> ReadLines(string filePath, out Encoding encoding)
    {
        encoding = new UTF8Encoding(false);
        List<string> lines = new List<string>();
        if (!File.Exists(filePath))
            return lines;
        using (StreamReader reader = new StreamReader(filePath, encoding, true))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
                lines.Add(line);
            encoding = reader.CurrentEncoding;
        }
        return lines;
    }

    /// <summary>
    /// The index of the key's line in the section, or -1; sectionEnd is the index after the
    /// section's last key, or -1 when the section is missing.
    /// </summary>
    private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
    {
        sectionEnd = -1;
        bool inSection = false;
        for (int i = 0; i < lines.Count; i++)
        {
            string line = lines[i].Trim();
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
                if (inSection)
                    sectionEnd = i + 1;
            }
            else if (inSection && line.Contains("="))
            {
                sectionEnd = i + 1;
                if (string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
        }
        return -1;
    }
}
