/*
 * Static helpers that load effect prefabs from Resources by path and instantiate them under the
 * given transform's parent, so each spawn is a sibling of that transform. The particle and light
 * helpers prepend their own folder to the path, while the generic helper takes a full Resources
 * path. A null transform logs a warning and yields null or nothing. The particle helpers catch any
 * failure while loading or instantiating and return null instead of throwing.
 */
using System;
using UnityEngine;

public class CarEffectPrefabSpawner
{
    public static ParticleSystem InstantiateParticleSystem(string Path, Transform transform)
    {
        if (transform != null)
        {
            ParticleSystem particleSystem = null;

            try
            {
                // Position and rotation are world-space values copied from the transform. If the
                // loaded object is not a GameObject, the cast yields null and GetComponent throws,
                // and that is caught below. A prefab without a ParticleSystem returns null without
                // throwing.
                GameObject gOparticle = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/CarEffects/Particles/" + Path), transform.position, transform.rotation, transform.parent) as GameObject;
                particleSystem = gOparticle.GetComponent<ParticleSystem>();
            }
            catch
            {
                Debug.LogWarning("Error creating prefab, prefab does not exist at supplied path: " + Path);
            }

            return particleSystem;
        }
        else
        {
            Debug.LogWarning("Error creating prefab, transform does not exist");
            return null;
        }
    }
    public static ParticleSystem InstantiateBrakeSparksParticleSystem(string Path, Transform transform,bool flipYRotation)
    {
        if (transform != null)
        {
            ParticleSystem particleSystem = null;

            try
            {
                // Spawns with identity rotation, then sets the local Y rotation to 0 or 180 and
                // zeroes the local position. The effect therefore ends up at the parent's origin,
                // not at transform.position.
                GameObject gOparticle = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/CarEffects/Particles/" + Path), transform.position, Quaternion.identity, transform.parent) as GameObject;
                if(flipYRotation)
                {
                    gOparticle.transform.localEulerAngles = new Vector3(0, 180, 0);
                }
                else
                {
                    gOparticle.transform.localEulerAngles = new Vector3(0, 0, 0);
                }
                
                gOparticle.transform.localPosition = Vector3.zero;
                particleSystem = gOparticle.GetComponent<ParticleSystem>();
            }
            catch
            {
                Debug.LogWarning("Error creating prefab, prefab does not exist at supplied path: " + Path);
            }

            return particleSystem;
        }
        else
        {
            Debug.LogWarning("Error creating prefab, transform does not exist");
            return null;
        }
    }
    public static ParticleSystem InstantiateWheelRoostParticleSystem(string Path, Transform transform, Vector3 modifiedPosition, Vector3 Offset, bool rotate180 = false)
    {
        if (transform != null)
        {
            ParticleSystem particleSystem = null;

            try
            {
                // Placed first at the world-space modifiedPosition, then rotated in parent-local
                // space. Offset is added in parent-local units, so an Offset of (0, 0, -0.5) moves
                // it half a unit along the parent's local negative z.
                GameObject gOparticle = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/CarEffects/Particles/" + Path), modifiedPosition, Quaternion.identity, transform.parent) as GameObject;
                if(rotate180)
                {
                    gOparticle.transform.localEulerAngles = new Vector3(0, 180, 0);
                } else
                {
                    gOparticle.transform.localEulerAngles = new Vector3(0, 0, 0);
                }
                gOparticle.transform.localPosition += Offset;
                particleSystem = gOparticle.GetComponent<ParticleSystem>();
            }
            catch
            {
                Debug.LogWarning("Error creating prefab, prefab does not exist at supplied path: " + Path);
            }

            return particleSystem;
        }
        else
        {
            Debug.LogWarning("Error creating prefab, transform does not exist");
            return null;
        }
    }
    /// <summary>
    /// Has no try/catch, so a failed load or instantiate propagates to the caller. After spawning,
    /// the light's rotation is reset to match its parent.
    /// </summary>
    public static Light InstantiateLight(string Path, Transform transform)
    {
        if (transform != null)
        {
            GameObject gOlight = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/CarEffects/Lights/" + Path), transform.position, transform.rotation, transform.parent) as GameObject;
            gOlight.transform.localEulerAngles = new Vector3(0, 0, 0);
            return gOlight.GetComponent<Light>();
        }
        else
        {
            Debug.LogWarning("Error creating prefab, prefab does not exist at supplied path: " + Path);
            return null;
        }
    }

    /// <summary>
    /// Path is a full Resources path, and nothing is returned. A null transform does nothing and
    /// logs nothing. The warning fires only when the instantiated object is not a GameObject.
    /// </summary>
    public static void InstantiateGenericPrefab(string Path, Transform transform)
    {
        if (transform != null)
        {
            GameObject gOlight = UnityEngine.Object.Instantiate(Resources.Load(Path), transform.position, transform.rotation, transform.parent) as GameObject;

            if (gOlight == null)
            {
                Debug.LogWarning("Error creating prefab, prefab does not exist at supplied path: " + Path);
            }
        }
    }
}
