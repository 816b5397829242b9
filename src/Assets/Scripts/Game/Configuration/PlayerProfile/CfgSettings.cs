/*
 * Groups the player's settings into six XML sections. Each section is a small class whose field
 * initializers give the values a new profile starts with. Fields missing from a saved profile keep
 * these defaults when it is loaded.
 */
using System;
using System.Xml.Serialization;

namespace CarParkingGame.Game.Configuration.PlayerProfile
{
    [Serializable]
    public class CfgSettings
    {
        [XmlElement("soc")] public CfgSettingsSocial Social = new CfgSettingsSocial();
        [XmlElement("lan")] public CfgSettingsLanguage Language = new CfgSettingsLanguage();
        [XmlElement("gra")] public CfgSettingsGraphics Graphics = new CfgSettingsGraphics();
        [XmlElement("sou")] public CfgSettingsSound Sound = new CfgSettingsSound();
        [XmlElement("gam")] public CfgSettingsGameplay Gameplay = new CfgSettingsGameplay();
        [XmlElement("ste")] public CfgSettingsSteering Steering = new CfgSettingsSteering();
    }

    [Serializable]
    public class CfgSettingsSocial
    {
        [XmlAttribute("si")] public bool SignedIn = true;
    }

    [Serializable]
    public class CfgSettingsLanguage
    {
        [XmlAttribute("lang")] public string Language = "en-US";
    }

    [Serializable]
    public class CfgSettingsGraphics
    {
        /// <summary>
        /// The quality levels and the tire mark switch are bytes, so each holds 0 to 255.
        /// </summary>
        [XmlAttribute("scq")] public byte StaticCarsQuality = 1;
        [XmlAttribute("pcq")] public byte PlayersCarQuality = 2;
        [XmlAttribute("tm")] public byte TireMarksEnabled = 1;
        [XmlAttribute("res")] public float Resolution = 1f;
    }

    [Serializable]
    public class CfgSettingsSound
    {
        [XmlAttribute("s")] public float Sound = 1f;
        /// <summary>
        /// Music starts at three quarters volume while sound starts at full volume.
        /// </summary>
        [XmlAttribute("m")] public float Music = .75f;
    }

    /// <summary>
    /// Has no fields, so it saves as an empty gam element.
    /// </summary>
    [Serializable]
    public class CfgSettingsGameplay
    {
    }

    [Serializable]
    public class CfgSettingsSteering
    {
        /// <summary>
        /// Both steering switches below are bytes rather than bools.
        /// </summary>
        [XmlAttribute("cp")] public float ControllersPosition;
        [XmlAttribute("cs")] public float ControllersScale = 1f;
        [XmlAttribute("ts")] public byte TiltSteering;
        [XmlAttribute("ic")] public byte InvertControls;
    }
}
