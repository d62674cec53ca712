/*
 * Starts a Google Play connection when the component starts and listens for its result. It then
 * polls puente.ranking every frame, treating -1 as "nothing to do". Any other value is handled
 * once, either opening a leaderboard or submitting scores read from PlayerPrefs, and is then put
 * back to -1. Another script sets the code, and this class consumes it.
 */
using UnityEngine;

public class RANKING : AndroidNativeExampleBase
{
    public BANNER_ADAPTER puente;
    /// <summary>
    /// Becomes true on the first successful connection result and is never set back to false in
    /// this class.
    /// </summary>
    bool conectado;
    void Start()
    {
        // Subscribing before connect() means a result raised during the connect call still reaches
        // the handler.
        GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;
        GooglePlayConnection.instance.connect();
    }
    void OnDestroy()
    {
        // The event is static, so without this it would keep calling into this destroyed
        // component.
        GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;
    }
    private void ActionConnectionResultReceived(GooglePlayConnectionResult result)
    {

        if (result.IsSuccess)
        {
            conectado = true;
            Debug.Log("Connected!");
        }
        else
        {

            Debug.Log("Cnnection failed with code: " + result.code.ToString());
        }
    }
    void Update()
    {
        // Each code runs at most once. For example, if ranking is set to 3, this frame submits two
        // scores and the reset below returns it to -1.
        if (puente.ranking != -1)
        {
            Debug.Log("puente.ranking" + puente.ranking);
            switch (puente.ranking)
            {
                // Code 0 and any value not listed fall through without acting, but they are still
                // reset to -1 below.
                case 0:
                    break;
                case 1:

                    showLeaderBoard("LEADERBOARD_ID_1");


                    break;
                case 2:

                    showLeaderBoard("LEADERBOARD_ID_2");
                    break;
                case 3:
                    submitScore("LEADERBOARD_ID_1", "G_RECORD");
                    submitScore("LEADERBOARD_ID_4", "G_CUBITOS");
                    break;
                case 4:
                    submitScore("LEADERBOARD_ID_2", "G_RECORD2");
                    submitScore("LEADERBOARD_ID_3", "G_parejas");
                    break;
                case 5:
                    showLeaderBoard("LEADERBOARD_ID_4");
                    break;
                case 6:

                    showLeaderBoard("LEADERBOARD_ID_3");

                    break;
                case 7:

                    submitScore("LEADERBOARD_ID_4", "G_CUBITOS");

                    break;
                case 8:

                    submitScore("LEADERBOARD_ID_3", "G_parejas");

                    break;

            }
            puente.ranking = -1;
        }
    }
    private void submitScore(string LEADERBOARD_NAME, string VARIABLE)
    {

        // PlayerPrefs.GetInt gives 0 for a key that was never saved, so a missing record submits a
        // score of 0.
        GooglePlayManager.instance.SubmitScoreById(LEADERBOARD_NAME, PlayerPrefs.GetInt(VARIABLE));

    }

    void showLeaderBoard(string LEADERBOARD_ID)
    {

        GooglePlayManager.instance.ShowLeaderBoardById(LEADERBOARD_ID);


    }
}
