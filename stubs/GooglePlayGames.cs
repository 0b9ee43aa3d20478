// Stand-in for the Play Games plug-in: activating it would make Social reach Play Games; here
// Social is itself the stand-in (stubs/UnityEngine.cs), so there is nothing to switch.
namespace GooglePlayGames
{
    public static class PlayGamesPlatform
    {
        public static void Activate() { }
    }
}
