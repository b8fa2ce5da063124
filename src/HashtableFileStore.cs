/*
 * Keeps a Hashtable of alerts in binary files under MainForm.DataFolder, using BinaryFormatter in
 * both directions. Two save/load pairs differ only in the file name: the dated pair puts today's
 * date as yyyyMMdd between "Alertas" and the suffix, so each day has its own file, while the
 * undated pair uses one fixed name per suffix. Both saves skip empty tables. Both loads return an
 * empty Hashtable when the file is absent.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public sealed class HashtableFileStore
{
    public static void SaveWithDate(Hashtable alerts, string suffix)
    {
        string path = MainForm.DataFolder + "Alertas" + DateTime.Now.ToString("yyyyMMdd") + suffix + ".opt";
        // An empty table writes nothing, so a file already saved under this name is left as it
        // was.
        if (alerts.Count > 0)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream stream = File.OpenWrite(path);
            StreamWriter writer = new StreamWriter(stream);
            // writer.BaseStream is the same FileStream, so the StreamWriter adds no text encoding
            // to the binary data.
            formatter.Serialize(writer.BaseStream, alerts);
            stream.Close();
        }
    }

    public static Hashtable LoadWithDate(string suffix)
    {
        // The name uses today's date, so after midnight a file from the previous day is not found
        // and an empty table comes back.
        string path = MainForm.DataFolder + "Alertas" + DateTime.Now.ToString("yyyyMMdd") + suffix + ".opt";
        if (File.Exists(path))
        {
            FileStream stream = File.OpenRead(path);
            StreamReader reader = new StreamReader(stream);
            BinaryFormatter formatter = new BinaryFormatter();
            // This method has no catch, so a read or cast failure reaches the caller.
            Hashtable hashtable = (Hashtable)formatter.Deserialize(reader.BaseStream);
            stream.Close();
            return hashtable;
        }
        return new Hashtable();
    }

    public static void SaveToFile(Hashtable alerts, string suffix)
    {
        string path = MainForm.DataFolder + "Alertas" + suffix + ".opt";
        if (alerts.Count > 0)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            FileStream stream = File.OpenWrite(path);
            StreamWriter writer = new StreamWriter(stream);
            formatter.Serialize(writer.BaseStream, alerts);
            stream.Close();
        }
    }

    public static Hashtable LoadFromFile(string suffix)
    {
        // Any exception, including a corrupt or wrongly typed file, turns into an empty table,
        // which looks the same as having no alerts.
        try
        {
            string path = MainForm.DataFolder + "Alertas" + suffix + ".opt";
            if (File.Exists(path))
            {
                FileStream stream = File.OpenRead(path);
                StreamReader reader = new StreamReader(stream);
                BinaryFormatter formatter = new BinaryFormatter();
                Hashtable hashtable = (Hashtable)formatter.Deserialize(reader.BaseStream);
                stream.Close();
                return hashtable;
            }
            return new Hashtable();
        }
        catch (Exception)
        {
            return new Hashtable();
        }
    }
}
