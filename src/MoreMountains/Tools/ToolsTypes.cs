/*
 * Shared enums and small contracts for the tools namespace: achievement kinds, colour choices,
 * camera zoom and time-scale modes, pooling methods, swipe directions, wiggle kinds, a typed event
 * listener interface and a state-machine interface exposing TriggerEvents.
 */
namespace MoreMountains.Tools
{
    public enum AchievementTypes
    {
        Simple,
        Progress
    }

    public enum BackgroundAttributeColor
    {
        Red,
        Pink,
        Orange,
        Yellow,
        Green,
        Blue,
        Violet,
        White
    }

    public enum MMCameraZoomModes
    {
        For,
        Set,
        Reset
    }

    /// <summary>
    /// Marker shared by every MMEventListener, whatever its event type.
    /// </summary>
    public interface MMEventListenerBase
    {
    }

    /// <summary>
    /// Implementers receive events of type T through OnMMEvent; a class can implement this once per
    /// event type it handles.
    /// </summary>
    public interface MMEventListener<T> : MMEventListenerBase
    {
        void OnMMEvent(T eventType);
    }

    public interface MMIStateMachine
    {
        bool TriggerEvents { get; set; }
    }

    public enum MMPoolingMethods
    {
        OriginalOrder,
        OriginalOrderSequential,
        RandomBetweenObjects,
        RandomPoolSizeBased
    }

    public enum MMPossibleSwipeDirections
    {
        Up,
        Down,
        Left,
        Right
    }

    public enum MMTimeScaleMethods
    {
        Set,
        For,
        Reset,
        Unfreeze
    }

    /// <summary>
    /// Groups the settings of one time-scale change; as a struct it is copied on assignment, so
    /// changing a copy leaves the original unchanged.
    /// </summary>
    public struct TimeScaleProperties
    {
        public float TimeScale;
        public float Duration;
        public bool Lerp;
        public float LerpSpeed;
        public bool Infinite;
    }

    public enum WiggleTypes
    {
        None,
        Random,
        PingPong,
        PingPongRelative
    }
}
