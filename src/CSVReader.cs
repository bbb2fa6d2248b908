using System.Collections.Generic;
using UnityEngine;

// csv 읽기: Resources 폴더의 표를 한 줄에 한 행으로 읽는다 (첫 줄은 열 이름, 칸 안에는 쉼표가 없다)
public class CSVReader
{
    public static List<Dictionary<string, object>> Read(string file)
    {
        List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
        TextAsset data = Resources.Load(file) as TextAsset;
        string[] lines = data.text.Split('\n');
        string[] header = lines[0].TrimEnd('\r').Split(',');

        for (int i = 1; i < lines.Length; i++)
        {
            string line = lines[i].TrimEnd('\r');
            if (line == "") continue;

            string[] values = line.Split(',');
            Dictionary<string, object> entry = new Dictionary<string, object>();
            for (int j = 0; j < header.Length && j < values.Length; j++)
                entry[header[j]] = values[j];
            list.Add(entry);
        }
        return list;
    }
}
