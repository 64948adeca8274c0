/*
 * Scrolls the first reel's 22 blurred strips (SL_Roll00_*) down along local z while
 * MainGameFunctionality.ObjectSpin is above 4, the highest threshold of the five reels. Each strip
 * below the bottom limit is moved back to the top. Lookups run once in Start; Update moves every
 * strip each frame or leaves all of them untouched.
 */
using UnityEngine;

public class BlurReel_One : MonoBehaviour
{
    float blurReelSpeed;

    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    private GameObject[] Blur_Reel1_GO = new GameObject[22];

    void Start()
    {
        // Moved per frame without Time.deltaTime, so the scroll rate depends on the frame rate.
        blurReelSpeed = 0.1025f;

        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        Blur_Reel1_GO[0] = GameObject.Find("SL_Roll00_A001");
        Blur_Reel1_GO[1] = GameObject.Find("SL_Roll00_A002");
        Blur_Reel1_GO[2] = GameObject.Find("SL_Roll00_B001");
        Blur_Reel1_GO[3] = GameObject.Find("SL_Roll00_B002");
        Blur_Reel1_GO[4] = GameObject.Find("SL_Roll00_C001");
        Blur_Reel1_GO[5] = GameObject.Find("SL_Roll00_C002");
        Blur_Reel1_GO[6] = GameObject.Find("SL_Roll00_C003");
        Blur_Reel1_GO[7] = GameObject.Find("SL_Roll00_D001");
        Blur_Reel1_GO[8] = GameObject.Find("SL_Roll00_D002");
        Blur_Reel1_GO[9] = GameObject.Find("SL_Roll00_E001");
        Blur_Reel1_GO[10] = GameObject.Find("SL_Roll00_E002");
        // F001 is placed at index 21 out of order, which leaves no empty slot among the 22 read in
        // Update.
        Blur_Reel1_GO[21] = GameObject.Find("SL_Roll00_F001");
        Blur_Reel1_GO[11] = GameObject.Find("SL_Roll00_F002");
        Blur_Reel1_GO[12] = GameObject.Find("SL_Roll00_J001");
        Blur_Reel1_GO[13] = GameObject.Find("SL_Roll00_J002");
        Blur_Reel1_GO[14] = GameObject.Find("SL_Roll00_M023");
        Blur_Reel1_GO[15] = GameObject.Find("SL_Roll00_M024");
        Blur_Reel1_GO[16] = GameObject.Find("SL_Roll00_M025");
        Blur_Reel1_GO[17] = GameObject.Find("SL_Roll00_M026");
        Blur_Reel1_GO[18] = GameObject.Find("SL_Roll00_M027");
        Blur_Reel1_GO[19] = GameObject.Find("SL_Roll00_M028");
        Blur_Reel1_GO[20] = GameObject.Find("SL_Roll00_W002");
    }

    void Update()
    {
        // Only ObjectSpin values of 5 or more move this reel. At 4 it is the only reel held, since
        // the other four thresholds (above 3, 2, 1 and 0) still pass.
        if (MGO.ObjectSpin > 4)
        {
            for (int i = 0; i < 22; i++)
            {
                Blur_Reel1_GO[i].transform.localPosition = new Vector3(Blur_Reel1_GO[i].transform.localPosition.x,
                    Blur_Reel1_GO[i].transform.localPosition.y, Blur_Reel1_GO[i].transform.localPosition.z - blurReelSpeed);
                // Example: -2.3 minus 0.1025 gives -2.4025, below -2.358, so z is set to 1.9475
                // and the strip restarts from the top.
                if (Blur_Reel1_GO[i].transform.localPosition.z < -2.358f)
                    Blur_Reel1_GO[i].transform.localPosition = new Vector3(Blur_Reel1_GO[i].transform.localPosition.x, Blur_Reel1_GO[i].transform.localPosition.y, 1.9475f);
            }
        }
    }
}
