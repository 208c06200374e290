using System;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// XML-serializable holder for one music flag, which defaults to enabled.
/// </summary>
[Serializable()]
[XmlRoot("PlayerInformation")]
[XmlType("PlayerInformation")]
public class MusicSetting
{
    public bool MusicEnabled = true;
    public MusicSetting()
    {
        MusicEnabled = true;
    }
}
