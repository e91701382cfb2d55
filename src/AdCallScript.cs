/*
 * Each frame, this watches the integer PlayerPrefs key "UnityAd". When another script has set it
 * to 1, it calls ConsoliAds.Instance.ShowAd with the build index of the currently loaded scene,
 * then writes 0 back so the request is served once. Start only turns off the handheld activity
 * indicator. The key is the only link between this component and the rest of the program. Code
 * that wants an ad sets the key to 1, and this component must be present in the loaded scene for
 * the request to be acted on.
 */
using UnityEngine;
using UnityEngine.UI;
public class AdCallScript : MonoBehaviour
{
    /// <summary>
    /// Turns off the handheld activity indicator once the component starts; nothing else in this
    /// class touches it.
    /// </summary>
    void Start()
    {
        Handheld.StopActivityIndicator();

    }

    /// <summary>
    /// Polls the key every frame rather than reacting to an event, so a request set anywhere is
    /// picked up by the next frame at the latest.
    /// </summary>
    void Update()
    {

        // GetInt returns 0 when the key has never been written, so a fresh install requests
        // nothing until some code stores 1; any value other than 1 is ignored as well.
        if (PlayerPrefs.GetInt("UnityAd") == 1)
        {
            // The chain maps scene build index n to ShowAd(n) one for one for indices 0 through
            // 40; for example, with build index 7 loaded, only the branch for 7 runs and calls
            // ShowAd(7). A scene with build index above 40 matches no branch, so no ad is
            // requested for it.
            if (Application.loadedLevel == 0)
            {
                ConsoliAds.Instance.ShowAd(0);
            }
            else if (Application.loadedLevel == 1)
            {
                ConsoliAds.Instance.ShowAd(1);
            }
            else if (Application.loadedLevel == 2)
            {
                ConsoliAds.Instance.ShowAd(2);
            }
            else if (Application.loadedLevel == 3)
            {
                ConsoliAds.Instance.ShowAd(3);
            }
            else if (Application.loadedLevel == 4)
            {
                ConsoliAds.Instance.ShowAd(4);
            }
            else if (Application.loadedLevel == 5)
            {
                ConsoliAds.Instance.ShowAd(5);
            }
            else if (Application.loadedLevel == 6)
            {
                ConsoliAds.Instance.ShowAd(6);
            }
            else if (Application.loadedLevel == 7)
            {
                ConsoliAds.Instance.ShowAd(7);
            }
            else if (Application.loadedLevel == 8)
            {
                ConsoliAds.Instance.ShowAd(8);
            }
            else if (Application.loadedLevel == 9)
            {
                ConsoliAds.Instance.ShowAd(9);
            }
            else if (Application.loadedLevel == 10)
            {
                ConsoliAds.Instance.ShowAd(10);
            }
            else if (Application.loadedLevel == 11)
            {
                ConsoliAds.Instance.ShowAd(11);
            }
            else if (Application.loadedLevel == 12)
            {
                ConsoliAds.Instance.ShowAd(12);
            }
            else if (Application.loadedLevel == 13)
            {
                ConsoliAds.Instance.ShowAd(13);
            }
            else if (Application.loadedLevel == 14)
            {
                ConsoliAds.Instance.ShowAd(14);
            }
            else if (Application.loadedLevel == 15)
            {
                ConsoliAds.Instance.ShowAd(15);
            }
            else if (Application.loadedLevel == 16)
            {
                ConsoliAds.Instance.ShowAd(16);
            }
            else if (Application.loadedLevel == 17)
            {
                ConsoliAds.Instance.ShowAd(17);
            }
            else if (Application.loadedLevel == 18)
            {
                ConsoliAds.Instance.ShowAd(18);
            }
            else if (Application.loadedLevel == 19)
            {
                ConsoliAds.Instance.ShowAd(19);
            }
            else if (Application.loadedLevel == 20)
            {
                ConsoliAds.Instance.ShowAd(20);
            }
            else if (Application.loadedLevel == 21)
            {
                ConsoliAds.Instance.ShowAd(21);
            }
            else if (Application.loadedLevel == 22)
            {
                ConsoliAds.Instance.ShowAd(22);
            }
            else if (Application.loadedLevel == 23)
            {
                ConsoliAds.Instance.ShowAd(23);
            }
            else if (Application.loadedLevel == 24)
            {
                ConsoliAds.Instance.ShowAd(24);
            }
            else if (Application.loadedLevel == 25)
            {
                ConsoliAds.Instance.ShowAd(25);
            }
            else if (Application.loadedLevel == 26)
            {
                ConsoliAds.Instance.ShowAd(26);
            }
            else if (Application.loadedLevel == 27)
            {
                ConsoliAds.Instance.ShowAd(27);
            }
            else if (Application.loadedLevel == 28)
            {
                ConsoliAds.Instance.ShowAd(28);
            }
            else if (Application.loadedLevel == 29)
            {
                ConsoliAds.Instance.ShowAd(29);
            }
            else if (Application.loadedLevel == 30)
            {
                ConsoliAds.Instance.ShowAd(30);
            }
            else if (Application.loadedLevel == 31)
            {
                ConsoliAds.Instance.ShowAd(31);
            }
            else if (Application.loadedLevel == 32)
            {
                ConsoliAds.Instance.ShowAd(32);
            }
            else if (Application.loadedLevel == 33)
            {
                ConsoliAds.Instance.ShowAd(33);
            }
            else if (Application.loadedLevel == 34)
            {
                ConsoliAds.Instance.ShowAd(34);
            }
            else if (Application.loadedLevel == 35)
            {
                ConsoliAds.Instance.ShowAd(35);
            }
            else if (Application.loadedLevel == 36)
            {
                ConsoliAds.Instance.ShowAd(36);
            }
            else if (Application.loadedLevel == 37)
            {
                ConsoliAds.Instance.ShowAd(37);
            }
            else if (Application.loadedLevel == 38)
            {
                ConsoliAds.Instance.ShowAd(38);
            }
            else if (Application.loadedLevel == 39)
            {
                ConsoliAds.Instance.ShowAd(39);
            }
            else if (Application.loadedLevel == 40)
            {
                ConsoliAds.Instance.ShowAd(40);
            }
            // Runs after the chain whether or not a branch matched, so the key is always cleared
            // once it has been seen. With scene index 41 the request is dropped rather than
            // retried. ShowAd is called at most once each time the key is set to 1.
            PlayerPrefs.SetInt("UnityAd", 0);

        }

    }

}
