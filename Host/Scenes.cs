// The scene builders: Unity would load these levels from scene files; here each builds its objects
// with the real scripts on them, named as the scripts look them up.
using UnityEngine;

namespace HostProgram
{
    public static class Scenes
    {
        /// <summary>Registers every level's builder with the engine.</summary>
        public static void Register()
        {
            MenuScenes.Register();
            FlightScenes.Register();
        }

        /// <summary>The start: an iPhone 5 screen, then the boot level, which stays at Application.genuine.</summary>
        public static void Start()
        {
            Host.SetScreen(1136, 640);
            Host.SetGeneration(iPhoneGeneration.iPhone5);
            Register();
            Host.LoadLevel("boot");
        }
    }
}
