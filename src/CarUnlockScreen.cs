/*
 * Plays the new-car reveal as a coroutine. Every text, the flag image and both canvas groups start
 * transparent, and the car box is raised 45 units and slid back down to its starting height. The
 * car is then shown, the box lifts away, and the name and specs fade in. UpdateCarPerformance and
 * UpdateCarHistory fill the spec texts, the lore text and the country flag just before they fade
 * in, and the routine ends when player 0 presses Rewired action 16.
 */
using Rewired;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CarUnlockScreen : MonoBehaviour
{
    GameObject CarUnlockBox;
    GameObject BonusUnlockBox1;
    GameObject BonusUnlockBox2;
    public CanvasGroup NewCarUnlockedGroup;
    public CanvasGroup CarNameGroup;
    public Text NewCarUnlockedText;
    public Text CarNameText;
    public Text CarHistoryText;
    public Text EngineText;
    public Text AspirationText;
    public Text TransmissionText;
    public Text EngineLabelText;
    public Text AspirationLabelText;
    public Text TransmissionLabelText;
    public Image CarCountryImage;
    CarChooserManager carChooserManager;

    /// <summary>
    /// Must be started with StartCoroutine. The manager passed in is replaced by the CarChooser
    /// object's manager when that object exists. Both bonus boxes are raised here too, but only the
    /// car box is tweened back down.
    /// </summary>
    public IEnumerator ShowCarUnlockedAnimation(Car car, CarChooserManager carChooserManager, int numBonusLiveriesUnlocked)
    {

        NewCarUnlockedGroup.alpha = 0;
        CarNameGroup.alpha = 0;
        // Tweens with a duration of 0 set the alpha at once, so nothing shows before the reveal.
        LeanTween.alpha(CarCountryImage.rectTransform, 0, 0);
        LeanTween.alphaText(EngineText.rectTransform, 0, 0);
        LeanTween.alphaText(AspirationText.rectTransform, 0, 0);
        LeanTween.alphaText(TransmissionText.rectTransform, 0, 0);
        LeanTween.alphaText(CarHistoryText.rectTransform, 0, 0);
        LeanTween.alphaText(EngineLabelText.rectTransform, 0, 0);
        LeanTween.alphaText(AspirationLabelText.rectTransform, 0, 0);
        LeanTween.alphaText(TransmissionLabelText.rectTransform, 0, 0);

        if (GameObject.Find("CarChooser") != null)
        {
            carChooserManager = GameObject.Find("CarChooser").GetComponent<CarChooserManager>();

            CarUnlockBox = carChooserManager.CarUnlockBox;
            BonusUnlockBox1 = carChooserManager.BonusUnlockBox1;
            BonusUnlockBox2 = carChooserManager.BonusUnlockBox2;
        }

        // The local start position is saved before the raise, so the drop tween returns the box
        // exactly to where it began.
        Vector3 origCarUnlockBoxPosition = CarUnlockBox.transform.localPosition;

        CarUnlockBox.transform.position = new Vector3(CarUnlockBox.transform.position.x, CarUnlockBox.transform.position.y + 45, CarUnlockBox.transform.position.z);
        BonusUnlockBox1.transform.position = new Vector3(BonusUnlockBox1.transform.position.x, BonusUnlockBox1.transform.position.y + 45, BonusUnlockBox1.transform.position.z);
        BonusUnlockBox2.transform.position = new Vector3(BonusUnlockBox2.transform.position.x, BonusUnlockBox2.transform.position.y + 45, BonusUnlockBox2.transform.position.z);


        LeanTween.moveLocalY(CarUnlockBox, origCarUnlockBoxPosition.y, 3);
        // The landing sound plays at 2.9 seconds, just before the 3 second drop finishes.
        yield return new WaitForSeconds(2.9f); //just before the end
        AudioController.Play(AudioItemIDConstants.SFX_Jump_Landing);

        yield return new WaitForSeconds(1); //delay till all the boxes have opened
                                            //play some animation for each new car the user unlocks in the career

        carChooserManager.DisplayCarInCarUnlockedScreen(car.carClass, car.carNameIndex);

        yield return new WaitForSeconds(1);

        AudioController.Play(AudioItemIDConstants.Car_Unlock_Cheer);

        // The box rises 55 units over 5 seconds, uncovering the car while the cheer plays.
        LeanTween.moveLocalY(CarUnlockBox, CarUnlockBox.transform.localPosition.y + 55, 5);

        yield return new WaitForSeconds(1);
        CarNameText.text = car.name;
        LeanTween.alphaCanvas(CarNameGroup, 1, 1);

        yield return new WaitForSeconds(2);

        LeanTween.alphaCanvas(NewCarUnlockedGroup, 0, 0.5f);
        UpdateCarPerformance(car);
        UpdateCarHistory(car);
        LeanTween.alpha(CarCountryImage.rectTransform, 1, 0.5f);
        // The delays stagger the specs in 0.5 second steps, each with its label: engine at 0.5,
        // aspiration at 1, transmission at 1.5 and history at 2 seconds.
        LeanTween.alphaText(EngineText.rectTransform, 1, 0.5f).setDelay(0.5f);
        LeanTween.alphaText(EngineLabelText.rectTransform, 1, 0.5f).setDelay(0.5f);
        LeanTween.alphaText(AspirationText.rectTransform, 1, 0.5f).setDelay(1);
        LeanTween.alphaText(AspirationLabelText.rectTransform, 1, 0.5f).setDelay(1);
        LeanTween.alphaText(TransmissionText.rectTransform, 1, 0.5f).setDelay(1.5f);
        LeanTween.alphaText(TransmissionLabelText.rectTransform, 1, 0.5f).setDelay(1.5f);
        LeanTween.alphaText(CarHistoryText.rectTransform, 1, 0.5f).setDelay(2);

        while (!ReInput.players.GetPlayer(0).GetButtonDown(16))
        {
            yield return null;
        }
    }

    /// <summary>
    /// Writes lower-cased spec strings. The transmission line joins the gear count, the localized
    /// word for speed and the transmission enum name, so Gears = 5 gives "5 " followed by those two
    /// lower-cased words.
    /// </summary>
    void UpdateCarPerformance(Car CurrentCar)
    {
        EngineText.text = CurrentCar.carStats.Engine.ToString().ToLower();
        AspirationText.text = CurrentCar.carStats.GetAspirationStringLocalized().ToLower();
        TransmissionText.text = CurrentCar.carStats.Gears + " " + I2.Loc.ScriptLocalization.speed.ToLower() + " " + CurrentCar.carStats.Transmission.ToString().ToLower();
    }

    /// <summary>
    /// Sets the lore text, then turns the car's country into a flag sprite. The enum picks a
    /// localized country name, CountryCodes maps that name to a code, and the sprite is loaded from
    /// Resources under Sprites/CountryFlags/ followed by the code.
    /// </summary>
    void UpdateCarHistory(Car CurrentCar)
    {
        CarHistoryText.text = CurrentCar.carStats.GetLoreStringLocalized();

        string countryCode;

        switch (CurrentCar.carStats.Country)
        {
            case CarSpecs.Country.FRANCE:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_France);
                break;
            case CarSpecs.Country.ITALY:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_Italy);
                break;
            case CarSpecs.Country.AMERICA:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_United_States);
                break;
            case CarSpecs.Country.GERMANY:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_Germany);
                break;
            case CarSpecs.Country.RUSSIA:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_Russian_Federation);
                break;
            case CarSpecs.Country.ENGLAND:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_United_Kingdom);
                break;
            case CarSpecs.Country.SWEDEN:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_Sweden);
                break;
            case CarSpecs.Country.JAPAN:
                countryCode = CountryCodes.GetValueFromKey(I2.Loc.ScriptLocalization.Country_Japan);
                break;
            // A country outside the eight listed cases throws, so a new enum value needs a case
            // here and a matching flag sprite.
            default:
                throw new System.Exception("unknown car country");
        }

        // If CountryCodes returns null for the name, the method throws and the flag sprite is left
        // unchanged.
        if (countryCode != null)
        {
            CarCountryImage.sprite = Resources.Load<Sprite>("Sprites/CountryFlags/" + countryCode);
        }
        else
        {
            throw new System.Exception("unknown car country path");
        }
    }
}
