/*
 * Moves the first reel's 11 sharp symbols (SL_Roll00_*) down 0.205 per frame while
 * MainGameFunctionality.ObjectSpin is above 4, the highest threshold, wrapping each symbol from
 * below -0.103 back to 1.9475. When the reel halts, it activates ReelStop_0 at most once per stop,
 * using isplayedreelstop to remember that it had been moving.
 */
using UnityEngine;

public class NormalReel_One : MonoBehaviour
{
    float speedMove;
    private GameObject MainGameScriptGO;
    private MainGameFunctionality MGO;

    public GameObject ReelStop_0;
    bool isplayedreelstop;

    private GameObject[] normal_Object = new GameObject[11];

    void Start()
    {
        speedMove = 0.205f;
        MainGameScriptGO = GameObject.Find("GameCode");
        MGO = MainGameScriptGO.GetComponent<MainGameFunctionality>();

        normal_Object[0] = GameObject.Find("SL_Roll00_A");
        normal_Object[1] = GameObject.Find("SL_Roll00_B");
        normal_Object[2] = GameObject.Find("SL_Roll00_C");
        normal_Object[3] = GameObject.Find("SL_Roll00_D");
        normal_Object[4] = GameObject.Find("SL_Roll00_E");
        normal_Object[5] = GameObject.Find("SL_Roll00_F");
        normal_Object[6] = GameObject.Find("SL_Roll00_G");
        normal_Object[7] = GameObject.Find("SL_Roll00_H");
        normal_Object[8] = GameObject.Find("SL_Roll00_I");
        normal_Object[9] = GameObject.Find("SL_Roll00_M10");
        normal_Object[10] = GameObject.Find("SL_Roll00_M20");
    }

    void Update()
    {
        // Only values of 5 or more move this reel. At 4 it is the first of the five to be held.
        if (MGO.ObjectSpin > 4)
        {
            for (int i = 0; i < 11; i++)
            {
                normal_Object[i].transform.localPosition = new Vector3(normal_Object[i].transform.localPosition.x,
                    normal_Object[i].transform.localPosition.y, normal_Object[i].transform.localPosition.z - speedMove);

                // Example: z = 0.05 minus 0.205 is -0.155, below -0.103, so the symbol is placed
                // at 1.9475.
                if (normal_Object[i].transform.localPosition.z < -0.103f)
                    normal_Object[i].transform.localPosition = new Vector3(normal_Object[i].transform.localPosition.x,
                    normal_Object[i].transform.localPosition.y, 1.9475f);

            }
            isplayedreelstop = true;
        }
        else
        {
            // ReelStop_0 is activated only when the first idle frame has ObjectSpin exactly 4 and
            // isSound true. A jump from 5 straight to 3 or lower skips the activation.
            if(MGO.ObjectSpin == 4 && MGO.isSound == true && isplayedreelstop == true)
                ReelStop_0.SetActive(true);
            // The flag is cleared on every idle frame, so the activation above can happen on only
            // one frame after each moving spell.
            isplayedreelstop = false;
        }
    }
}
