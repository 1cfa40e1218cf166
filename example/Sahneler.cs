/*
 * Builds the garage and race objects by hand, wires their fields, and runs one frame. Satir then
 * turns each typed command into input, velocity, toggle or message changes, followed by one more
 * frame. Durum reads the resulting state back as two text lines. The constructor has to finish
 * before Satir or Durum is used, because both read the fields it fills.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// The garage and race scenes, built as their scene files would, and the typed lines that stand
/// for touches, tilt and physics; each line is followed by one frame at 50 frames a second.
/// </summary>
public class Sahneler
{
    /// <summary>
    /// One frame lasts 0.02 seconds, so the intro's 3-second wait in oyunKontrol takes 150 frames.
    /// </summary>
    public const float Kare = 0.02f;

    public motosikletOzellik garaj;
    public kontroller kontrol;
    public oyunKontrol oyun;
    public Motorcycle_Controller motor;
    public objAktifEtTrigger trigger;



    public Sahneler()
    {
        Engine.Clear();

        // Garage: the panel, two bikes (the second priced in coins), their colour panels and the menu.
        garaj = new GameObject("garaj").AddComponent<motosikletOzellik>();
        garaj.hizSlider = Nesne<Slider>("hizSlider");
        garaj.stablitySlider = Nesne<Slider>("stablitySlider");
        garaj.KilitUcretPro = Nesne<TextMeshProUGUI>("KilitUcretPro");
        garaj.kilitEkrani = new GameObject("kilitEkrani");
        garaj.playButton = new GameObject("playButton");
        garaj.anaMenuKkontrolScript = Nesne<anaMenuKontro>("anaMenu");
        garaj.anaMenuKkontrolScript.paraPro = Nesne<TextMeshProUGUI>("paraPro");
        // Each bike starts inactive, because Motor creates it through Kapali.
        garaj.motorlar = new[] { Motor(0, 10, 8, 0), Motor(1, 15, 12, 300) };
        garaj.motorRenkPanelleri = new[] { Kapali("renkPaneli0"), Kapali("renkPaneli1") };

        // Race: oyunKontrol before kontroller on one object, so kontroller reads this frame's speed.
        GameObject oyunNesnesi = new GameObject("oyun");
        oyun = oyunNesnesi.AddComponent<oyunKontrol>();
        kontrol = oyunNesnesi.AddComponent<kontroller>();
        GameObject motorNesnesi = new GameObject("motor") { tag = "oyuncu" };
        motor = motorNesnesi.AddComponent<Motorcycle_Controller>();
        motorNesnesi.AddComponent<Collider>();
        oyun.motorRigidbody = motorNesnesi.AddComponent<Rigidbody>();
        oyun.buttonSesi = Nesne<AudioSource>("buttonSesi");
        kontrol.motorKontrollerScript = motor;
        kontrol.buttonKontroller = new GameObject("buttonKontroller");
        kontrol.sensorKontroller = new GameObject("sensorKontroller");
        // The last argument is what KontrolAyarla receives: 0 for the button toggle and 1 for the
        // sensor toggle.
        kontrol.buttonToggle = Secenek("buttonToggle", 0);
        kontrol.sensorToggle = Secenek("sensorToggle", 1);
        trigger = Nesne<objAktifEtTrigger>("trigger");
        trigger.gameObject.AddComponent<Collider>();
        trigger.obj = Kapali("obj");

        // Runs one frame before the first Durum, so the first printed state already includes that
        // frame.
        Engine.Frame(Kare);
    }


    GameObject Motor(int sira, float hiz, float stablity, int ucret)
    {
        GameObject motorNesnesi = Kapali("motor" + sira);
        motorParametreler parametreler = motorNesnesi.AddComponent<motorParametreler>();
        parametreler.Hiz = hiz;
        parametreler.Stablity = stablity;
        parametreler.ucret = ucret;
        parametreler.motosikletOzellikScript = garaj;
        motorNesnesi.AddComponent<motosikletDondur>().Hiz = 30;
        return motorNesnesi;
    }

    /// <summary>
    /// A settings toggle wired as the scene wires it: ToggleGetir with itself, then KontrolAyarla.
    /// </summary>
    Toggle Secenek(string ad, int kontrolSayisi)
    {
        Toggle toggle = Nesne<Toggle>(ad);
        // The toggle's new value is ignored: ToggleGetir and then KontrolAyarla run whether it
        // turned on or off. The lambda reads the kontrol field when it is called, and that field
        // is already set by then.
        toggle.onValueChanged.AddListener(_ => { kontrol.ToggleGetir(toggle); kontrol.KontrolAyarla(kontrolSayisi); });
        return toggle;
    }

    static T Nesne<T>(string ad) where T : Component, new() => new GameObject(ad).AddComponent<T>();

    static GameObject Kapali(string ad)
    {
        GameObject nesne = new GameObject(ad);
        nesne.SetActive(false);
        return nesne;
    }


    /// <summary>
    /// One typed line: wait S, tilt X, hold ORIENTATION, speed V, air 1|0, toggle button|sensor,
    /// enter, or the name of a UI button's method; then one frame.
    /// </summary>
    public void Satir(string satir)
    {
        // Repeated spaces produce empty words. For example, "tilt  0.5" makes arg "", so sayi
        // becomes 0.
        string[] kelimeler = satir.Trim().Split(' ');
        string arg = kelimeler.Length > 1 ? kelimeler[1] : "";
        // A failed parse leaves sayi at 0. The invariant culture means the decimal point is always
        // ".", whatever the machine's locale.
        float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float sayi);
        switch (kelimeler[0])
        {
            case "wait":
                // "wait 1" runs Math.Round(1 / 0.02) = 50 frames, plus the frame at the end of
                // Satir. A zero or negative wait runs no extra frames.
                for (int i = 0; i < Math.Round(sayi / Kare); i++) Engine.Frame(Kare);
                break;
            case "tilt": Input.acceleration = new Vector3(sayi, 0, 0); break;
            // Enum.TryParse is case-sensitive, and an unknown name sets the orientation to the
            // enum's default value.
            case "hold": Enum.TryParse(arg, out Screen.orientation); break;
            case "speed": oyun.motorRigidbody.velocity = new Vector3(sayi, 0, 0); break;
            // Only the value 1 puts the bike in the air. Any other number, or text that doesn't
            // parse, sets inAir to false.
            case "air": motor.inAir = sayi == 1; break;
            // Any argument other than "sensor" picks the button toggle.
            case "toggle": (arg == "sensor" ? kontrol.sensorToggle : kontrol.buttonToggle).isOn = true; break;
            // The collider passed in belongs to the bike's object, which is tagged "oyuncu".
            case "enter":
                // Physics reports the entry only while the trigger's collider is enabled.
                if (trigger.GetComponent<Collider>().enabled) trigger.gameObject.SendMessage("OnTriggerEnter", motor.GetComponent<Collider>());
                break;
            default:
                // The word is sent to both the race and garage objects, so a UI method name
                // reaches whichever of them defines it.
                kontrol.gameObject.SendMessage(kelimeler[0]);
                garaj.gameObject.SendMessage(kelimeler[0]);
                break;
        }
        // This frame runs after every command, including after the frames a wait has already run.
        Engine.Frame(Kare);
    }

    static string Isaret(bool acik) => acik ? "+" : "-";

    /// <summary>
    /// Gives one sign per object in array order. For example, "-+" means only the second object is
    /// active.
    /// </summary>
    static string Isaret(GameObject[] nesneler) => string.Concat(nesneler.Select(n => Isaret(n.activeSelf)));

    public string Durum()
    {
        Motorcycle_Controller m = motor;
        // The bike index also selects which bike's angle is shown. Newlines in the price are
        // escaped so that each state stays on two output lines.
        return $"garage: bike {garaj.seciliMotor} | bikes {Isaret(garaj.motorlar)} | colours {Isaret(garaj.motorRenkPanelleri)}"
            + $" | {(garaj.kilitEkrani.activeSelf ? "LOCKED" : "")}{(garaj.playButton.activeSelf ? "PLAY" : "")}"
            + $" | bars {garaj.hizSlider.value}/{garaj.stablitySlider.value} | price \"{garaj.KilitUcretPro.text.Replace("\n", "\\n")}\""
            + $" | coins \"{garaj.anaMenuKkontrolScript.paraPro.text}\" | angle {garaj.motorlar[garaj.seciliMotor].GetComponent<Transform>().eulerAngles.y:0.#}\n"
            + $"race: {(kontrol.sensorKontrollerMi ? "tilt" : "buttons")} | panels {Isaret(new[] { kontrol.buttonKontroller, kontrol.sensorKontroller })}"
            + $" | toggles {Isaret(kontrol.buttonToggle.isOn)}{Isaret(kontrol.sensorToggle.isOn)} | saved {PlayerPrefs.GetInt("kontroller")}"
            + $" | countdown {oyun.geriyeSayimBaslasinMi} | speed {oyun.motorHizi}"
            + $" | gas{Isaret(m.accelerate)} brake{Isaret(m.brake)} left{Isaret(m.left)} right{Isaret(m.right)} leftORright{Isaret(m.leftORright)} air{Isaret(m.inAir)}"
            + $" | turn right {m.donmeGucusag} left {m.donmeGucusol} | click{Isaret(oyun.buttonSesi.isPlaying)} | obj{Isaret(trigger.obj.activeSelf)}";
    }
}
