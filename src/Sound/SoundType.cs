/*
 * Three small enums: sound versus music, their volumes, and voice versus silent mode.
 */
namespace Sound {

    public enum SoundType {
        Sound,
        Music
    }

    public enum VolumeType {
        SoundVolume,
        MusicVolume
    }

    public enum VolumeMode {
        voice,
        silent
    }
}
