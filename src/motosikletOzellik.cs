/*
 * Runs the bike selection screen for two bikes. The chosen index is stored in PlayerPrefs under
 * "motosikletSecim", and each bike's unlock flag is stored under "motosiklet<index>Kilit".
 * Selecting shows the matching bike model and colour panel and swaps the lock screen with the play
 * button. Unlocking spends "Para" by the current ucret. Speed and stability sliders are reset by
 * ozellikSifirla and then filled step by step by coroutines toward hizDegeri and stablityDegeri.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class motosikletOzellik : MonoBehaviour
{
    public Slider hizSlider; public float hizDegeri;
    public Slider stablitySlider; public float stablityDegeri;

    public GameObject[] motorlar;
    public int seciliMotor;

    public GameObject kilitEkrani, playButton;
    public int ucret;
    public anaMenuKontro anaMenuKkontrolScript;

    public TextMeshProUGUI KilitUcretPro;

    public GameObject[] motorRenkPanelleri;




    void Start()
    {

        // Bike 0 is marked unlocked before the lock state is read.
        PlayerPrefs.SetInt("motosiklet0Kilit", 1);

        // A missing key reads as 0, so the first bike is selected by default.
        seciliMotor = PlayerPrefs.GetInt("motosikletSecim");

        motorKilitKontrolEt();
        motorlar[PlayerPrefs.GetInt("motosikletSecim")].SetActive(true);

        motorRenkPanelleri[PlayerPrefs.GetInt("motosikletSecim")].SetActive(true);

        print("secilimotor: " + PlayerPrefs.GetInt("motosikletSecim"));

    }



    void Update()
    {

    }


    public void ozellikAyarla()
    {
        hizAyarla();
        stablityAyarla();

    }




    #region Hiz
    void hizAyarla()
    {
        StartCoroutine(bekletHizYukselt());
    }


    /// <summary>
    /// Each step waits 0.01 s, adds 1, and starts a fresh coroutine while the value is still below
    /// target, so a target of 5 from 0 takes five steps; the first step always runs, so the value
    /// rises at least once.
    /// </summary>
    IEnumerator bekletHizYukselt()
    {


        yield return new WaitForSeconds(0.01f);
        hizSlider.value++;


        if (hizSlider.value < hizDegeri)
        {
            hizAyarla();
        }

    }

    #endregion

    #region Stablity
    void stablityAyarla()
    {
        StartCoroutine(bekletStablityYukselt());
    }


    IEnumerator bekletStablityYukselt()
    {


        yield return new WaitForSeconds(0.01f);
        stablitySlider.value++;


        if (stablitySlider.value < stablityDegeri)
        {
            stablityAyarla();
        }

    }


    #endregion


    #region Sifirla

    public void ozellikSifirla() 
    {
        // Stops any bar animation still running, so only the new bike's bars fill.
        StopAllCoroutines();
        hizDegeri = 0; stablityDegeri = 0;
        stablitySlider.value = 0;
        hizSlider.value = 0;
 
    }
    #endregion


    #region buttonlar

    /// <summary>
    /// Flips between bike 0 and bike 1 in either direction, updating the model, colour panel, saved
    /// selection and lock UI.
    /// </summary>
    public void sonrakiMotorGetir()
    {
        PlayerPrefs.SetInt("motosiklet0Kilit", 1);

        

        if (seciliMotor==0)
        {
            seciliMotor++;
            motorlar[0].SetActive(false);
            motorlar[1].SetActive(true);

            motorRenkPanelleri[0].SetActive(false);
            motorRenkPanelleri[1].SetActive(true);

            PlayerPrefs.SetInt("motosikletSecim", 1);

            if (PlayerPrefs.GetInt("motosiklet1Kilit") == 0)
            {
                kilitEkrani.SetActive(true);
                playButton.SetActive(false);
            }
            else
            {
                kilitEkrani.SetActive(false);
                playButton.SetActive(true);
            }
        }

        else if (seciliMotor==1)
        {
            seciliMotor--;
            motorlar[0].SetActive(true);
            motorlar[1].SetActive(false);

            motorRenkPanelleri[0].SetActive(true);
            motorRenkPanelleri[1].SetActive(false);

            PlayerPrefs.SetInt("motosikletSecim", 0);


            if (PlayerPrefs.GetInt("motosiklet0Kilit") == 0)
            {
                kilitEkrani.SetActive(true);
                playButton.SetActive(false);
            }
            else
            {
                kilitEkrani.SetActive(false);
                playButton.SetActive(true);
            }
        }
        


    }







    #endregion




    #region kilit kontrolleri




    /// <summary>
    /// Reads the saved selection rather than seciliMotor; indices other than 0 and 1 leave the lock
    /// UI unchanged.
    /// </summary>
    public void motorKilitKontrolEt() { 
    
    if(PlayerPrefs.GetInt("motosikletSecim")==0)
        {
            if (PlayerPrefs.GetInt("motosiklet0Kilit") == 0)
            {
                kilitEkrani.SetActive(true);
                playButton.SetActive(false);
            }
            else
            {
                kilitEkrani.SetActive(false);
                playButton.SetActive(true);
            }
        }

        else if(PlayerPrefs.GetInt("motosikletSecim")==1)
        {

            if (PlayerPrefs.GetInt("motosiklet1Kilit") == 0)
            {
                kilitEkrani.SetActive(true);
                playButton.SetActive(false);
            }
            else
            {
                kilitEkrani.SetActive(false);
                playButton.SetActive(true);
            }
        }
    }


    public void motorUcretKilidiAc() 
    {
        int para = PlayerPrefs.GetInt("Para");

        // With 500 saved and ucret 300, 200 is written back and the bike unlocks; with less than
        // ucret, nothing is saved.
        if(para>=ucret)
        {
            para -= ucret;

            PlayerPrefs.SetInt("Para", para);

            kilitAc();
        }
        else print("para yeterli degil");



    }

    public void kilitAc()
    {
        // Builds the key from the saved selection, for example "motosiklet1Kilit" when bike 1 is
        // chosen, then refreshes the lock UI and the money text.
        PlayerPrefs.SetInt("motosiklet" + PlayerPrefs.GetInt("motosikletSecim").ToString() + "Kilit", 1);

        motorKilitKontrolEt();

        anaMenuKkontrolScript.paraPro.text = "<color=green>$</color>" + PlayerPrefs.GetInt("Para").ToString();
    }



    #endregion






















}
