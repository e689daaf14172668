/*
 * Shared enums for engine events, character events, pause handling and points handling, plus
 * Respawnable, whose implementers receive the checkpoint and character involved in a respawn.
 */
namespace MoreMountains.CorgiEngine
{
    public enum CorgiEngineEventTypes
    {
        LevelStart,
        LevelComplete,
        LevelEnd,
        Pause,
        UnPause,
        PlayerDeath,
        Respawn,
        StarPicked,
        GameOver,
        CharacterSwitch
    }

    public enum MMCharacterEventTypes
    {
        ButtonActivation,
        Jump
    }

    public enum PauseMethods
    {
        PauseMenu,
        NoPauseMenu
    }

    public enum PointsMethods
    {
        Add,
        Set
    }

    public interface Respawnable
    {
        void OnPlayerRespawn(CheckPoint checkpoint, Character player);
    }
}
