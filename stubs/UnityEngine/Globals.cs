// Stand-in for the Unity engine: frame time, the application, and the global volume.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        // A fixed frame of 1/60 s.
        public static float deltaTime => timeScale / 60;
    }

    public static class Application
    {
        // The host stops after this frame.
        public static void Quit() => Engine.Quitting = true;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}
