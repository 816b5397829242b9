// Stand-in for the Google Play Games plug-in's client configuration (GooglePlayGames.BasicApi): the game asks for no options.
namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }
}
