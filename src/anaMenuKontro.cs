using UnityEngine;
using TMPro;

/// <summary>
/// Main menu: shows the saved coins, in the same format as motosikletOzellik.kilitAc.
/// </summary>
public class anaMenuKontro : MonoBehaviour
{
    public TextMeshProUGUI paraPro;



    void Start()
    {
        paraPro.text = "<color=green>$</color>" + PlayerPrefs.GetInt("Para").ToString();
    }
}
