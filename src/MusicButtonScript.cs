/*
 * Keeps a music on/off flag in a MusicSetting and stores it as XML in Setings.xml under
 * Application.persistentDataPath. Start loads the file, logging any failure and keeping the
 * current m, then shows the flag on the checkbox. Each press flips the flag and saves it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class MusicButtonScript : MonoBehaviour
{
    public UICheckbox linkedcheckbox;
    public GlobalHolder gh;

    public MusicSetting m;

    bool Updated = false;

    void Start()
    {
        //save and load stuff
        try
        {
            LoadSetting();

            Debug.Log("Done Loading");
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }

        GetComponent<UICheckbox>().isChecked = m.MusicEnabled;
    }


    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            m.MusicEnabled = !m.MusicEnabled;
            SaveSetting();

            GetComponent<UICheckbox>().isChecked = !m.MusicEnabled;
        }
    }


    void SaveSetting()
    {
        try
        {


            XmlAttributeOverrides aor = new XmlAttributeOverrides();

            XmlRootAttribute xRoot = new XmlRootAttribute();
            xRoot.ElementName = "MusicSetting";

            string path = System.IO.Path.Combine(Application.persistentDataPath, "Setings.xml");
            var serializer = new XmlSerializer(typeof(MusicSetting), xRoot);
            // FileMode.Create truncates an existing file, so each save replaces the whole setting.
            var stream = new FileStream(path, FileMode.Create);
            serializer.Serialize(stream, m);
            stream.Dispose();
        }
        catch (Exception e)
        {
            Debug.Log(e.Message);
        }
    }

    void LoadSetting()
    {
        Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");

        var Atts = new XmlAttributeOverrides();
        var Root = new XmlRootAttribute();
        Root.ElementName = "MusicSetting";

        string path = System.IO.Path.Combine(Application.persistentDataPath, "Setings.xml");
        var serializer = new XmlSerializer(typeof(MusicSetting), Root);
        // FileMode.Open throws when the file is missing. That escapes LoadSetting and is logged by
        // Start, so no file exists until a press saves one.
        var stream = new FileStream(path, FileMode.Open);
        try
        {
            m = serializer.Deserialize(stream) as MusicSetting;
        }
        catch (Exception e)
        {
            Debug.LogError(e);
            m = new MusicSetting();
            // The read stream is closed first so the save can replace the file.
            stream.Dispose();
            SaveSetting();
        }
        stream.Dispose();
    }
}
