/*
 * Marks a freeroam collectable as collected when an object on the Car layer enters its trigger,
 * and stores the flag under a save key built from area, type and, when the type has several items,
 * index. OnEnable has to run first, because it sets area and then the key that every later lookup
 * uses. An item that was already collected hides itself on enable. Otherwise, collecting hides the
 * mesh, plays the particles and then deactivates the whole object.
 */
using System.Collections;
using UnityEngine;

public class CollectableControl : MonoBehaviour
{
    public bool disableOnCollect = true;
    public bool glowInTheDark = true;
    public bool particlesOnCollect = true;

    public CollectableManager.Collectables type;
    public int index;

    public GameObject meshGO;
    public ParticleSystem collectParticles;

    private AreaManager.Areas area;
    float EMISSION_OFF = -10f;
    float EMISSION_ON;
    string EMISSION_KEY = "_EmissiveColor";

    protected string saveKey;

    void OnEnable()
    {
        this.area = GameModeManager.FreeroamManager.RallyData.GetCurrentStage().Area;
        this.saveKey = CalculateSaveKey();

        // A flag of 1 means collected, and any other value counts as not collected.
        bool hasBeenCollected = GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(this.saveKey) == 1;
        if (hasBeenCollected && disableOnCollect)
        {
            SetActive(false);
        }
        else if (glowInTheDark)
        {
            // This sets a shader-wide global, so it affects every material that reads _NightTime,
            // not only this object.
            SetEmissiveBasedOnTimeOfDay();
        }
    }

    public void SetActive(bool state)
    {
        gameObject.SetActive(state);
    }

    public void OnTriggerEnter(Collider other)
    {
        // The flag has to be exactly 0, so each key is collected once until its flag changes.
        if (other.gameObject.layer == LayerMask.NameToLayer("Car") && GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(this.saveKey) == 0)
        {
            Collect();
        }
    }

    public virtual void Collect()
    {
        GameModeManager.FreeroamManager.CollectableManager.SetCollectable(this.saveKey, 1);
        int value = GameModeManager.FreeroamManager.CollectableManager.GetCollectableUnlocked(this.saveKey);
        StartCoroutine(DoCollectRoutine());
    }

    private void SetEmissiveBasedOnTimeOfDay()
    {
        if (GameModeManager.FreeroamManager.RallyData.GetCurrentStage().Weather == ConditionTypes.Weather.Night)
        {
            Shader.SetGlobalFloat("_NightTime", 1);
        }
        else
        {
            Shader.SetGlobalFloat("_NightTime", 0);
        }
    }

    IEnumerator DoCollectRoutine()
    {
        if (disableOnCollect) { meshGO.SetActive(false); }

        //PLAYS A PARTICLE SYSTEM THEN DELA
        if (particlesOnCollect && collectParticles)
        {
            this.collectParticles.Play();
            // Waits the upper bound of the particles' start lifetime so the last particle can
            // finish before the object is switched off, and the wait is in scaled time.
            yield return new WaitForSeconds(this.collectParticles.main.startLifetime.constantMax);
        }

        if (disableOnCollect)
        {
            SetActive(false);
        }
    }

    protected string CalculateSaveKey()
    {
        // When the type total is above one, index 3 gives FREEROAM_<area>_<type>_3. When the type
        // has a single item, the suffix is dropped and index is ignored.
        string result = string.Format("FREEROAM_{0}_{1}", area, type);
        if (GameModeManager.FreeroamManager.CollectableManager.GetTypeTotal(type) > 1)
        {
            result += string.Format("_{0}", index);
        }

        return result;
    }
}
