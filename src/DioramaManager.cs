/*
 * Puts the main-menu diorama scene into its default, rally-complete or car-unlocked state. Init
 * runs lazily, from Start or from whichever public method is called first: it caches the
 * CameraMoverMainMenu on the main camera, hides the car-unlocked diorama and applies the default
 * location. The rally-complete state moves the camera and plays confetti. Navigating back returns
 * the camera over 2 seconds and stops the confetti, then stops it again after 3 real seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class DioramaManager : MonoBehaviour
{
    List<Diorama> LocationDioramaList;

    [SerializeField]
    public GameObject FinlandDiorama;
    [SerializeField]
    public GameObject CarUnlockedDiorama;
    [SerializeField]
    public GameObject VegetationSystem;

    private CameraMoverMainMenu cameraMoverMainMenu;

    public ParticleSystem ConfettiForRallyComplete;

    void Start()
    {
        // A null list marks the object as not yet initialized; the same check in the public
        // methods lets them run before Start.
        if (LocationDioramaList == null)
        {
            Init();
        }
    }

    void Init()
    {
        cameraMoverMainMenu = Camera.main.GetComponent<CameraMoverMainMenu>();

        LocationDioramaList = new List<Diorama>();

        CarUnlockedDiorama.SetActive(false);

        SetDefaultLocationDiorama();
    }

    public void SetDefaultLocationDiorama(bool disableAllDioramas = true)
    {
        SetLocationDiorama(global::AreaManager.Areas.SARDINIA, disableAllDioramas);
    }

    public void SetLocationDiorama(AreaManager.Areas Location, bool disableAllDioramas = true)
    {
    }

    public void SetRallyCompleteDiorama()
    {
        if (LocationDioramaList == null)
        {
            Init();
        }

        DisableAllDioramas();

        cameraMoverMainMenu.MoveCameraToRallyCompletePosition();
        ConfettiForRallyComplete.Play();
    }



    public void SetCarUnlockDiorama()
    {
        if (LocationDioramaList == null)
        {
            Init();
        }

        DisableAllDioramas();

        CarUnlockedDiorama.SetActive(true);
    }

    public void EnableDefaultDiorama()
    {
        ConfettiForRallyComplete.Stop();
    }

    public void NavigateFromRallyCompleteToMainMenu()
    {
        cameraMoverMainMenu.ResetToStartPosition(true, 2f);
        EnableDefaultDiorama();

        StartCoroutine(HideRallyCompleteAfterDelay());
    }

    private System.Collections.IEnumerator HideRallyCompleteAfterDelay()
    {
        // This is a realtime wait, so the 3 seconds pass even while Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(3f);

        ConfettiForRallyComplete.Stop();
    }
    
    public void DisableAllDioramas()
    {
        if (LocationDioramaList == null)
        {
            Init();
        }

        foreach (var item in LocationDioramaList)
        {
            item.theGameObject.SetActive(false);
        }
    }
}
