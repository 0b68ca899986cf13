/*
 * A viewpoint collectable: collecting stores its flag only once but enters the view event on every
 * activation, using the given car and camera spots. Its OnEnable only hides the test mesh.
 */
using UnityEngine;

public class ViewCollectableControl : CollectableControl
{

    [Header("View Specific")]
    public Transform viewCameraPosition;
    public Transform viewCarPosition;
    public GameObject testMesh;

    private void OnEnable()
    {
        if (testMesh)
        {
            testMesh.SetActive(false);
        }
    }

    public override void Collect()
    {
        // The key is rebuilt on each collect instead of relying on a value cached at enable.
        this.saveKey = CalculateSaveKey();

        bool hasBeenCollected = GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(this.saveKey) == 1;
        if (!hasBeenCollected)
        {
            GameModeManager.FreeroamManager.CollectableManager.SetCollectable(this.saveKey, 1);
        }

        GameModeManager.instance.ViewEventManager.OnEnterViewEvent(viewCarPosition, viewCameraPosition);
    }
}
