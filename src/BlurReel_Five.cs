/*
 * Scrolls the fifth reel's 22 blurred strips (SL_Roll04_*) down along local z while
 * MainGameFunctionality.ObjectSpin is above 0. Each strip that passes the bottom wraps back to the
 * top, so the band loops endlessly. Objects are found once in Start; when the threshold fails,
 * Update simply stops moving them and they stay where they are.
 */
using UnityEngine;

public class BlurReel_Five : MonoBehaviour
{
    float blurReelSpeed;

    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    private GameObject[] Blur_Reel5_GO = new GameObject[22];

    void Start()
    {
        // This is the distance moved along z each frame. It is not scaled by Time.deltaTime, so
        // the visual speed follows the frame rate.
        blurReelSpeed = 0.1025f;

        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        Blur_Reel5_GO[0] = GameObject.Find("SL_Roll04_A001");
        Blur_Reel5_GO[1] = GameObject.Find("SL_Roll04_A002");
        Blur_Reel5_GO[2] = GameObject.Find("SL_Roll04_A003");
        Blur_Reel5_GO[3] = GameObject.Find("SL_Roll04_B001");
        Blur_Reel5_GO[4] = GameObject.Find("SL_Roll04_C001");
        Blur_Reel5_GO[5] = GameObject.Find("SL_Roll04_C002");
        Blur_Reel5_GO[6] = GameObject.Find("SL_Roll04_C003");
        Blur_Reel5_GO[7] = GameObject.Find("SL_Roll04_D001");
        Blur_Reel5_GO[8] = GameObject.Find("SL_Roll04_D002");
        Blur_Reel5_GO[9] = GameObject.Find("SL_Roll04_D003");
        Blur_Reel5_GO[10] = GameObject.Find("SL_Roll04_E001");
        // Slot 21 is filled here, out of sequence, which keeps all 22 slots set for the loop in
        // Update.
        Blur_Reel5_GO[21] = GameObject.Find("SL_Roll04_E002");
        Blur_Reel5_GO[11] = GameObject.Find("SL_Roll04_F001");
        Blur_Reel5_GO[12] = GameObject.Find("SL_Roll04_F002");
        Blur_Reel5_GO[13] = GameObject.Find("SL_Roll04_J001");
        Blur_Reel5_GO[14] = GameObject.Find("SL_Roll04_J002");
        Blur_Reel5_GO[15] = GameObject.Find("SL_Roll04_M051");
        Blur_Reel5_GO[16] = GameObject.Find("SL_Roll04_M052");
        Blur_Reel5_GO[17] = GameObject.Find("SL_Roll04_M053");
        Blur_Reel5_GO[18] = GameObject.Find("SL_Roll04_M054");
        Blur_Reel5_GO[19] = GameObject.Find("SL_Roll04_W001");
        Blur_Reel5_GO[20] = GameObject.Find("SL_Roll04_W002");
    }
    
    void Update()
    {
        // Above 0 is the lowest threshold of the five reels; reel one needs above 4. So this reel
        // moves at every positive ObjectSpin, including values where all the other reels are held.
        if (MGO.ObjectSpin > 0)
        {
            for (int i = 0; i < 22; i++)
            {
                Blur_Reel5_GO[i].transform.localPosition = new Vector3(Blur_Reel5_GO[i].transform.localPosition.x,
                    Blur_Reel5_GO[i].transform.localPosition.y, Blur_Reel5_GO[i].transform.localPosition.z - blurReelSpeed);
                // Wrap example: a strip at z = -2.3 moves to -2.4025, which is below -2.358, so it
                // is reset to 1.9475. The overshoot past the limit is dropped, not carried over.
                if (Blur_Reel5_GO[i].transform.localPosition.z < -2.358f)
                    Blur_Reel5_GO[i].transform.localPosition = new Vector3(Blur_Reel5_GO[i].transform.localPosition.x, Blur_Reel5_GO[i].transform.localPosition.y, 1.9475f);
            }
        }
    }
}
