/*
 * Wraps one menu car model with its shader material, a selection flag and the index of its current
 * livery. The constructor finds the material, SetCarTexture swaps its main texture, and the rotate
 * methods turn the model.
 */
using UnityEngine;

public class CarMenuDisplay
{
    public GameObject CarGameObject;
    public Material CarMaterial;
    public bool isSelected;
    public int liveryIndex;

	public CarMenuDisplay(GameObject CarGameObject) {
        this.CarGameObject = CarGameObject;
        isSelected = false;
        liveryIndex = 0;

        Shader shader = Shader.Find("Custom/CarShader1");

        // for some reason the material doesnt set itself here so im manually going in and doing it
        MeshRenderer[] allRenders = CarGameObject.transform.GetComponentsInChildren<MeshRenderer>();
        // Takes the shared material of the first child renderer whose shader is Custom/CarShader1
        // and stops there, logging each renderer checked before it. If none matches, CarMaterial
        // stays null.
        foreach(MeshRenderer render in allRenders) {
            if(render.sharedMaterial.shader.name == shader.name) {
                CarMaterial = render.sharedMaterial;
                return;
            } else {
                Debug.Log(CarGameObject.transform.parent.gameObject.name + " _ " + CarGameObject.name + ": Couldn't find car shader: " + render.sharedMaterial.shader.name);
            }
        }
	}

    public void SetCarTexture(int liveryIndex, string liveryFilePath) {
        this.liveryIndex = liveryIndex;
        if (CarMaterial != null)
        {
            CarMaterial.SetTexture("_MainTex", Resources.Load<Texture>(liveryFilePath));
            CarMaterial.SetFloat("_Dirtyness", 0);
        }
    }

    public void HideCarShader()
    {
    }

    public void ShowCarShader()
    {
    }
    public void RotateCarForUpdate() {
        if(LeanTween.isTweening(CarGameObject)) {
            LeanTween.cancel(CarGameObject);
        }
        // Cancels any LeanTween first, then turns 20 degrees per second of unscaled time when
        // called each frame, so it keeps turning at time scale 0.
        CarGameObject.transform.Rotate(Vector3.up * Time.unscaledDeltaTime * 20);
    }

    public void RotateBackToStraight() {
        LeanTween.rotateY(CarGameObject, 0, 3f).setEaseOutCubic().setIgnoreTimeScale(true);
    }
}
