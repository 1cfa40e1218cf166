using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests through the example's scenes and typed lines; each sets the saved keys it relies on
/// before the scenes load.
/// </summary>
public class IslerTests
{
    /// <summary>
    /// All four keys are written, even when 0, because PlayerPrefs keeps values from earlier tests
    /// in memory and in its file, and a leftover value would change what the scenes show at load.
    /// </summary>
    static Sahneler Yukle(int kontroller = 0, int secim = 0, int kilit1 = 0, int para = 0)
    {
        PlayerPrefs.SetInt("kontroller", kontroller);
        PlayerPrefs.SetInt("motosikletSecim", secim);
        PlayerPrefs.SetInt("motosiklet1Kilit", kilit1);
        PlayerPrefs.SetInt("Para", para);
        return new Sahneler();
    }

    static void Oyna(Sahneler s, params string[] satirlar)
    {
        foreach (string satir in satirlar) s.Satir(satir);
    }

    /// <summary>
    /// A saved kontroller of 0 means button steering and 1 means tilt steering, and the chosen mode
    /// needs both its panel active and its toggle on.
    /// </summary>
    [Theory, InlineData(0, false), InlineData(1, true)]
    public void SavedSteeringAppliedAtStart(int kayit, bool sensor)
    {
        kontroller k = Yukle(kontroller: kayit).kontrol;
        Assert.Equal(sensor, k.sensorKontrollerMi);
        Assert.Equal(sensor, k.sensorKontroller.activeSelf && k.sensorToggle.isOn);
        Assert.Equal(!sensor, k.buttonKontroller.activeSelf && k.buttonToggle.isOn);
    }

    [Fact]
    public void TogglesSwitchAndSaveSteering_ClickOnlyAfterFirstSecond()
    {
        Sahneler s = Yukle();
        s.Satir("toggle sensor");
        Assert.True(s.kontrol.sensorKontrollerMi && s.kontrol.sensorKontroller.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("kontroller"));
        // The first toggle comes before any wait and must not click. The toggle after wait 1 must
        // click.
        Assert.False(s.oyun.buttonSesi.isPlaying);
        Oyna(s, "wait 1", "toggle button");
        Assert.False(s.kontrol.sensorKontrollerMi || s.kontrol.sensorToggle.isOn);
        Assert.Equal(0, PlayerPrefs.GetInt("kontroller"));
        Assert.True(s.oyun.buttonSesi.isPlaying);
    }

    [Fact]
    public void TiltSteeringBandsInLandscape_NothingInPortrait()
    {
        Sahneler s = Yukle(kontroller: 1);
        Motorcycle_Controller m = s.motor;
        Oyna(s, "hold Landscape", "tilt 0.1");
        Assert.True(m.right && m.leftORright);
        // Right strength is 75 at tilt 0.1 and 125 at 0.2. Left strength is 25 at -0.1 and 35 at
        // -0.2, so a stronger tilt falls in a higher band.
        Assert.Equal(75, m.donmeGucusag);
        s.Satir("tilt -0.1");
        Assert.True(m.left && !m.right);
        Assert.Equal(25, m.donmeGucusol);
        s.Satir("tilt -0.2");
        Assert.Equal(35, m.donmeGucusol);
        Oyna(s, "hold LandscapeRight", "tilt 0.2");
        Assert.True(m.right && !m.left);
        Assert.Equal(125, m.donmeGucusag);
        // Portrait switches tilt steering off completely, so neither side stays set.
        s.Satir("hold Portrait");
        Assert.False(m.left || m.right);
    }

    [Fact]
    public void ButtonSteeringStrengths()
    {
        Sahneler s = Yukle();
        s.Satir("speed 20");
        // On the ground at speed 20 the strengths are 25 left and 125 right.
        Assert.Equal(25, s.motor.donmeGucusol);
        Assert.Equal(125, s.motor.donmeGucusag);
        s.Satir("air 1");
        // In the air, left rises to 35. After landing at speed 10 the test still expects 35.
        Assert.Equal(35, s.motor.donmeGucusol);
        Oyna(s, "air 0", "speed 10");
        Assert.Equal(35, s.motor.donmeGucusol);
    }

    [Fact]
    public void TouchControlsIgnoredBeforeCountdown_WorkAfter()
    {
        Sahneler s = Yukle();
        Motorcycle_Controller m = s.motor;
        string[] basla = { "gazaBas", "FreneBas", "sagaEgil", "solaEgil" };
        Oyna(s, basla);
        // Within the first 3 seconds the countdown flag in oyunKontrol is still false, so none of
        // the presses take effect.
        Assert.False(m.accelerate || m.brake || m.right || m.left || m.leftORright);
        s.Satir("wait 3");
        Oyna(s, basla);
        // Holding both sides also sets leftORright. Each release line clears its own flag.
        Assert.True(m.accelerate && m.brake && m.right && m.left && m.leftORright);
        Oyna(s, "gazaBasma", "FreneBasMa", "sagaEgilMe", "solaEgilMe");
        Assert.False(m.accelerate || m.brake || m.right || m.left || m.leftORright);
    }

    [Theory, InlineData(0, true), InlineData(1, false)]
    public void GarageStartShowsSavedBikeAndItsLock(int kilit1, bool kilitli)
    {
        // Saved choice 1 shows bike 1 and its colour panel. A motosiklet1Kilit of 1 means
        // unlocked: the lock screen hides and the play button shows.
        motosikletOzellik g = Yukle(secim: 1, kilit1: kilit1).garaj;
        Assert.True(g.motorlar[1].activeSelf && g.motorRenkPanelleri[1].activeSelf);
        Assert.False(g.motorlar[0].activeSelf || g.motorRenkPanelleri[0].activeSelf);
        Assert.Equal(kilitli, g.kilitEkrani.activeSelf);
        Assert.Equal(!kilitli, g.playButton.activeSelf);
    }

    [Fact]
    public void StatBarsResetAndFillToShownBike()
    {
        Sahneler s = Yukle();
        motosikletOzellik g = s.garaj;
        s.Satir("wait 1");
        Assert.Equal((10, 8), (g.hizSlider.value, g.stablitySlider.value));
        s.Satir("sonrakiMotorGetir");
        // Switching bikes drops both bars to 1 and shows bike 1's price of 300. One second later
        // they reach bike 1's 15 and 12.
        Assert.Equal((1, 1), (g.hizSlider.value, g.stablitySlider.value));
        Assert.Equal("UNLOCK\n300", g.KilitUcretPro.text);
        s.Satir("wait 1");
        Assert.Equal((15, 12), (g.hizSlider.value, g.stablitySlider.value));
        Oyna(s, "sonrakiMotorGetir", "sonrakiMotorGetir", "wait 1");
        // With two bikes, two steps from bike 1 wrap through bike 0 and back to bike 1, so the
        // bars end at bike 1's values.
        Assert.Equal((15, 12), (g.hizSlider.value, g.stablitySlider.value));
    }

    [Fact]
    public void NextBikeSwitchesAndSavesChoice()
    {
        Sahneler s = Yukle();
        motosikletOzellik g = s.garaj;
        s.Satir("sonrakiMotorGetir");
        // The choice is saved as soon as the step is taken. The second step wraps back to bike 0,
        // whose play button shows without any saved unlock.
        Assert.Equal(1, PlayerPrefs.GetInt("motosikletSecim"));
        Assert.True(g.motorlar[1].activeSelf && g.kilitEkrani.activeSelf && !g.playButton.activeSelf);
        s.Satir("sonrakiMotorGetir");
        Assert.Equal(0, PlayerPrefs.GetInt("motosikletSecim"));
        Assert.True(g.motorlar[0].activeSelf && g.playButton.activeSelf && !g.motorlar[1].activeSelf);
    }

    /// <summary>
    /// The price is 300: 500 coins leave 200 and unlock bike 1, while 100 coins pay nothing and the
    /// lock key stays 0.
    /// </summary>
    [Theory, InlineData(500, 200, 1), InlineData(100, 100, 0)]
    public void UnlockPaysPriceOnlyWithEnoughCoins(int para, int kalan, int kilit1)
    {
        Sahneler s = Yukle(secim: 1, para: para);
        s.Satir("motorUcretKilidiAc");
        Assert.Equal(kalan, PlayerPrefs.GetInt("Para"));
        Assert.Equal(kilit1, PlayerPrefs.GetInt("motosiklet1Kilit"));
        Assert.Equal(kilit1 == 1, s.garaj.playButton.activeSelf);
        Assert.Equal("<color=green>$</color>" + kalan, s.garaj.anaMenuKkontrolScript.paraPro.text);
    }

    [Fact]
    public void TurntableTurnsAboutUpAxis()
    {
        Sahneler s = Yukle();
        GameObject motor = s.garaj.motorlar[0];
        Transform t = motor.GetComponent<Transform>();
        float once = t.eulerAngles.y;
        s.Satir("wait 1");
        // wait 1 runs 50 frames, then the line's own frame.
        Assert.Equal(once + motor.GetComponent<motosikletDondur>().Hiz * 51 * Sahneler.Kare, t.eulerAngles.y, 2);
        // An x that stays 0 shows the bike turns about the up axis alone. The y check allows two
        // decimals of rounding.
        Assert.Equal(0, t.eulerAngles.x);
    }

    [Fact]
    public void TriggerSwitchesObjOnceForPlayerOnly()
    {
        Sahneler s = Yukle();
        Collider c = s.trigger.GetComponent<Collider>();
        // Only an object tagged oyuncu counts, so this first entry leaves obj off and the collider
        // on.
        s.motor.gameObject.tag = "Untagged";
        s.Satir("enter");
        Assert.False(s.trigger.obj.activeSelf);
        Assert.True(c.enabled);
        s.motor.gameObject.tag = "oyuncu";
        s.Satir("enter");
        Assert.True(s.trigger.obj.activeSelf);
        // The first player entry also disables the collider, so a later entry does nothing even
        // after obj is switched off again.
        Assert.False(c.enabled);
        s.trigger.obj.SetActive(false);
        s.Satir("enter");
        Assert.False(s.trigger.obj.activeSelf);
    }

    [Fact]
    public void CoinTextAtMenuStart()
    {
        // The saved 750 coins show with the green dollar prefix as soon as the scenes load.
        Assert.Equal("<color=green>$</color>750", Yukle(para: 750).garaj.anaMenuKkontrolScript.paraPro.text);
    }
}
