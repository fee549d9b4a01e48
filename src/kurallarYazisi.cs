/*
 * At start, writes two Turkish rule paragraphs: the first into this object's TextMesh and the
 * second into myText's. The \n breaks set the line wrapping.
 */
using System;
using UnityEngine;

public class kurallarYazisi : MonoBehaviour
{
    public GameObject myText;    

    void Start()
    {
        String kural1 = "Oyuncuların oyun türü seçme hakları\nyoktur. Önce sırasıyla 6 ceza,\nardından 4 tur koz oynanır.\nBu 2 defa tekrarlanılır.";
        String kural2 = "Her bir oyuncunun 3 ceza ve 2 koz\nsöyleme hakkı vardır. Her ceza oyun\nboyunca 2 defa seçilebilir. Sırası\ngelen oyun türünü seçer.\nOyun 20 turun sonunda biter. ";
        gameObject.GetComponent<TextMesh>().text = kural1;
        myText.GetComponent<TextMesh>().text = kural2;
    }
}
