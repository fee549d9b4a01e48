/*
 * Dims this object when its game is used up. Start parses the object's name as an integer game
 * number. It checks counters in the static ZClass arrays and calls MakeTransparent when the
 * relevant counter is zero or below. MakeTransparent halves the material alpha.
 */
using UnityEngine;

public class AlphaElAlma : MonoBehaviour
{
    private int oyunNo;

    void Start()
    {
        oyunNo = int.Parse(gameObject.name);

        // Names 4 to 9 check cezalar at index name minus 4 together with playerkozceza[0, 1]. For
        // example, name 6 reads cezalar[2].
        if (oyunNo == 9)
        {
            if (ZClass.playerkozceza[0, 1] <= 0 || ZClass.cezalar[5] <= 0)
                MakeTransparent();
        }
        if (oyunNo == 8)
        {
            if (ZClass.playerkozceza[0, 1] <= 0 || ZClass.cezalar[4] <= 0)
                MakeTransparent();
        }
        if (oyunNo == 7)
        {
            if (ZClass.playerkozceza[0, 1] <= 0 || ZClass.cezalar[3] <= 0)
                MakeTransparent();
        }
        if (oyunNo == 6)
        {
            if (ZClass.playerkozceza[0, 1] <= 0 || ZClass.cezalar[2] <= 0)
                MakeTransparent();
        }
        if (oyunNo == 5)
        {
            if (ZClass.playerkozceza[0, 1] <= 0 || ZClass.cezalar[1] <= 0)
                MakeTransparent();
        }
        if (oyunNo == 4)
        {
            if (ZClass.playerkozceza[0, 1] <= 0 || ZClass.cezalar[0] <= 0)
                MakeTransparent();
        }

        // Every name of 3 or below, including negatives, shares the single playerkozceza[0, 0]
        // counter.
        if (oyunNo <= 3)
        {
            if (ZClass.playerkozceza[0, 0] <= 0)
                MakeTransparent();
        }
    }

    void MakeTransparent()
    {
        Color col = renderer.material.color;
        // Only alpha changes. RGB is kept, so the object is drawn at half opacity.
        col.a = 0.5F;
        renderer.material.color = col;
    }
}
