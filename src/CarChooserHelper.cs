/*
 * Prepares a car-choosing panel in one of two layouts, with the class button shown and selected
 * first or hidden with the car button selected first, then initialises the class, car and livery
 * buttons.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CarChooserHelper : MonoBehaviour
{
    public CustomButtonCars ClassButton;
    public CustomButtonCars CarButton;
    public CustomButtonCars LiveryButton;
    public Panel panel;

    public void InitDisplayClass()
    {
        ShowClassButton();

        Init();
    }

    public void InitHideClass()
    {
        HideClassButton();

        Init();
    }

    void Init()
    {
        ClassButton.Init();
        CarButton.Init();
        LiveryButton.Init();
    }

    void ShowClassButton()
    {
        ButtonUtilities.EnableButtonAndUpdateNavigation(ClassButton);
        // FirstSelected and the EventSystem selection are both set, so the panel's stored start
        // point and the current focus agree.
        panel.FirstSelected = ClassButton.gameObject;
        EventSystem.current.SetSelectedGameObject(ClassButton.gameObject);
    }

    void HideClassButton()
    {
        ButtonUtilities.HideButtonAndUpdateNavigation(ClassButton);
        panel.FirstSelected = CarButton.gameObject;
        EventSystem.current.SetSelectedGameObject(CarButton.gameObject);
    }
}
