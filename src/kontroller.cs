/*
 * Turns player input into steering, throttle and brake flags on a Motorcycle_Controller. It works
 * in one of two modes saved in PlayerPrefs under "kontroller": tilt sensing or on-screen buttons.
 * Start restores the saved mode. Update then either reads the accelerometer or tunes turn
 * strengths each frame, and the public methods are UI callbacks for the buttons and mode toggles.
 * Every button callback first checks geriyeSayimBaslasinMi on the oyunKontrol component on the
 * same object, so button input is ignored until it is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class kontroller : MonoBehaviour
{
    public Motorcycle_Controller motorKontrollerScript;
    /// <summary>
    /// True for tilt control; Update branches on it, and the two set methods keep it in step with
    /// the visible panel and toggles.
    /// </summary>
    public bool sensorKontrollerMi;
    

    public GameObject buttonKontroller, sensorKontroller, tumKontroller;

    private Toggle geciciToggle;
    public Toggle buttonToggle, sensorToggle;


    void Start()
    {
        // A missing key reads as 0, so button control is the default on first launch.
        if (PlayerPrefs.GetInt("kontroller") == 0)
        {
            setButtonKontroller();
        }
        else setSenrorKontroller();

    }


    void Update()
    {
        if(sensorKontrollerMi==true)
        {
            // Both flags are cleared every frame, so they stay true only while the tilt passes a
            // threshold; in any other orientation they remain false.
            motorKontrollerScript.left = false;
            motorKontrollerScript.right = false;

            if (Screen.orientation == ScreenOrientation.Landscape ||Screen.orientation== ScreenOrientation.LandscapeRight) 
            {
                if (Input.acceleration.x > 0.07f)
                {
                    motorKontrollerScript.right = true;
                    motorKontrollerScript.donmeGucusag = 75;
                }
                else if (Input.acceleration.x < -0.07f)
                {
                    motorKontrollerScript.left = true;
                    motorKontrollerScript.donmeGucusol = 25;
                }



                

                // The stronger thresholds run after the weaker ones and overwrite their strength:
                // x = 0.1 leaves donmeGucusag at 75, while x = 0.2 passes both checks and ends at
                // 125.
                if (Input.acceleration.x > 0.15f)
                {
                    motorKontrollerScript.right = true;
                    motorKontrollerScript.donmeGucusag = 125;

                }
                else if (Input.acceleration.x < -0.15f)
                {
                    motorKontrollerScript.left = true;
                    motorKontrollerScript.donmeGucusol = 35;
                }

                if(motorKontrollerScript.left==true||motorKontrollerScript.right==true)
                {
                    motorKontrollerScript.leftORright = true;

                }

            }


        }
        else if(sensorKontrollerMi==false)//buton kontrolu icin yapiliyor
        {

            if(motorKontrollerScript==false)
            {
                return;
            }

            // Left turn strength depends on speed: above 14 on the ground it is 25, otherwise 35,
            // so speed 20 in the air gives 35; right strength is fixed at 125 in button mode.
            if(this.GetComponent<oyunKontrol>().motorHizi>14)
            {
                if(motorKontrollerScript.inAir==false)
                {

                    motorKontrollerScript.donmeGucusol = 25;
                   
                }
                else motorKontrollerScript.donmeGucusol = 35;

                

            }
            else motorKontrollerScript.donmeGucusol = 35;


            motorKontrollerScript.donmeGucusag = 125;
        }

        
    }

    
   

    public void gazaBas()
    {
        if(this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi==false)
        { return; }
        
        motorKontrollerScript.accelerate = true;

    }

    public void gazaBasma()
    {
        if (this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi == false)
        { return; }
        motorKontrollerScript.accelerate = false;
    }

    public void FreneBas()
    {
        if (this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi == false)
        { return; }
        motorKontrollerScript.brake = true;
    }
    public void FreneBasMa()
    {
        if (this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi == false)
        { return; }
        motorKontrollerScript.brake = false;
    }
    public void sagaEgil()
    {
        if (this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi == false)
        { return; }
        // A button press sets both the shared leftORright flag and the side flag; the matching
        // release clears both.
        motorKontrollerScript.leftORright = true;
        motorKontrollerScript.right = true;

    }
    public void sagaEgilMe()
    {
        if (this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi == false)
        { return; }
        motorKontrollerScript.leftORright = false;
        motorKontrollerScript.right = false;
    }
    public void solaEgil()
    {
        if (this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi == false)
        { return; }
        motorKontrollerScript.leftORright = true;
        motorKontrollerScript.left = true;
    }
    public void solaEgilMe()
    {
        if (this.GetComponent<oyunKontrol>().geriyeSayimBaslasinMi == false)
        { return; }
        motorKontrollerScript.leftORright = false;
        motorKontrollerScript.left = false;
    }
    public void setSenrorKontroller()
    {
        // Time.time is near zero during the call from Start, so the click sound plays only for
        // later switches by the player.
        if(Time.time>1)
        this.GetComponent<oyunKontrol>().buttonSesCal();

        sensorKontrollerMi = true;

        buttonKontroller.SetActive(false);
        sensorKontroller.SetActive(true);

        PlayerPrefs.SetInt("kontroller", 1);

        // Both toggles are set so the UI matches the mode whichever path switched it.
        sensorToggle.isOn = true;
        buttonToggle.isOn = false;
        


    }

    public void setButtonKontroller()
    {
        if (Time.time > 1)
            this.GetComponent<oyunKontrol>().buttonSesCal();
        sensorKontrollerMi = false;

        buttonKontroller.SetActive(true);
        sensorKontroller.SetActive(false);

        PlayerPrefs.SetInt("kontroller", 0);
        buttonToggle.isOn = true;
        sensorToggle.isOn = false;
    }

    public void KontrolAyarla(int KontrolSayisi)
    {
        // ToggleGetir must run before this, since it supplies geciciToggle; only a toggle that is
        // on switches mode, and any KontrolSayisi other than 0 selects sensor mode.
        if(geciciToggle.isOn==true)
        {
            if(KontrolSayisi==0)
            {
                setButtonKontroller();
            }
            else setSenrorKontroller();
        }
    }

    public void ToggleGetir(Toggle toggle)
    {
        geciciToggle = toggle;
    }


}
