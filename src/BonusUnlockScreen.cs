/*
 * Plays the bonus-reward sequence on the car chooser screen as a coroutine. It hides its texts,
 * drops the first bonus box and shows the remaining-restarts text, then either reveals each
 * unlocked bonus car in a box or shows a failure message. The boxes and the car display come from
 * the CarChooserManager found on the CarChooser object. The routine finishes only when player 0
 * presses Rewired action 16, and WaitForSeconds calls space the steps so each tween or sound lands
 * at a set point.
 */
using Rewired;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BonusUnlockScreen : MonoBehaviour
{
    GameObject BonusUnlockBox1;
    GameObject BonusUnlockBox2;
    public Text RestartsUsedText;
    public Text UnlockStatusText;
    public Image StarImage;

    /// <summary>
    /// Must be run with StartCoroutine. RestartsUsed goes into the text, and BonusUnlockCars
    /// decides between the reveal branch and the failure branch. When a CarChooser object exists,
    /// its manager and boxes replace the manager passed in.
    /// </summary>
    public IEnumerator BonusUnlockAnimation(int RestartsUsed, int InitialRestarts, List<Car> BonusUnlockCars, CarChooserManager carChooserManager)
    {
        if (GameObject.Find("CarChooser") != null)
        {
            carChooserManager = GameObject.Find("CarChooser").GetComponent<CarChooserManager>();

            BonusUnlockBox1 = carChooserManager.BonusUnlockBox1;
            BonusUnlockBox2 = carChooserManager.BonusUnlockBox2;
        }

        LeanTween.alphaText(RestartsUsedText.rectTransform, 0, 0.3f);
        LeanTween.alphaText(UnlockStatusText.rectTransform, 0, 0.3f);
        // The star's alpha is set directly rather than tweened, so it vanishes at once while the
        // two texts fade out over 0.3 seconds.
        StarImage.color = new Color(StarImage.color.r, StarImage.color.g, StarImage.color.b, 0);

        yield return new WaitForSeconds(.3f);
        // For index 0, box 1 slides down 45 local units over 3 seconds, and the landing sound
        // fires at 2.9 seconds, just before the tween ends. An empty list skips the drop entirely.
        for (int i = 0; i < BonusUnlockCars.Count; i++)
        {
            if (i == 0)
            {
                LeanTween.moveLocalY(BonusUnlockBox1, BonusUnlockBox1.transform.localPosition.y - 45, 3);
                yield return new WaitForSeconds(2.9f); //just before the end
                AudioController.Play(AudioItemIDConstants.SFX_Jump_Landing);
            }
        }

        RestartsUsedText.text = RestartsUsed + " " + I2.Loc.ScriptLocalization.restarts_remaining_season;

        LeanTween.alphaText(RestartsUsedText.rectTransform, 1, 0.5f);
        yield return new WaitForSeconds(2);

        LeanTween.alphaText(RestartsUsedText.rectTransform, 0, 0.3f);

        yield return new WaitForSeconds(1); //delay till all the boxes have opened
                                            //play some animation for each new car the user unlocks in the bonus

        if (BonusUnlockCars.Count > 0)
        {
            for (int i = 0; i < BonusUnlockCars.Count; i++)
            {
                if (i == 0)
                {
                    AudioController.Play(AudioItemIDConstants.Car_Unlock_Cheer);
                    carChooserManager.DisplayCarInBonus1UnlockedScreen(BonusUnlockCars[i].carClass, BonusUnlockCars[i].carNameIndex, BonusUnlockCars[i].prefabName);

                    yield return new WaitForSeconds(1);

                    LeanTween.moveLocalY(BonusUnlockBox1, BonusUnlockBox1.transform.localPosition.y + 45, 3);
                }
                else
                {
                    // Index 1 and above take this branch and reuse box 2, which drops and opens
                    // with its own landing sound before the car is shown.
                    LeanTween.moveLocalY(BonusUnlockBox2, BonusUnlockBox2.transform.localPosition.y - 45, 3);
                    yield return new WaitForSeconds(2.9f); //just before the end
                    AudioController.Play(AudioItemIDConstants.SFX_Jump_Landing);
                    yield return new WaitForSeconds(1); //delay till the box has opened

                    AudioController.Play(AudioItemIDConstants.Car_Unlock_Cheer);
                    carChooserManager.DisplayCarInBonus2UnlockedScreen(BonusUnlockCars[i].carClass, BonusUnlockCars[i].carNameIndex, BonusUnlockCars[i].prefabName);

                    yield return new WaitForSeconds(1);

                    LeanTween.moveLocalY(BonusUnlockBox2, BonusUnlockBox2.transform.localPosition.y + 45, 3);
                }

                UnlockStatusText.text = I2.Loc.ScriptLocalization.unlocked_bonus + " " + BonusUnlockCars[i].name;
                LeanTween.alphaText(UnlockStatusText.rectTransform, 1, 0.5f);
                // The star fade starts 1 second after the text fade begins.
                LeanTween.alpha(StarImage.rectTransform, 1, 0.5f).setDelay(1);
                yield return new WaitForSeconds(1);
            }
        }
        else
        {
            UnlockStatusText.text = I2.Loc.ScriptLocalization.bonus_failed;
            LeanTween.alphaText(UnlockStatusText.rectTransform, 1, 0.5f);
        }

        // Action 16 of player 0 ends the routine, and until then both boxes are set inactive every
        // frame.
        while (!ReInput.players.GetPlayer(0).GetButtonDown(16))
        {
            BonusUnlockBox1.SetActive(false);
            BonusUnlockBox2.SetActive(false);
            yield return null;
        }
    }
}
