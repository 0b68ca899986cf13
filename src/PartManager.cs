/*
 * Collects the damageable child components of this object into a lookup by part type, and lets
 * callers detach, reattach and count them. Start builds the lookup once. Every public method
 * except RemovePart runs the same Init first if Start has not yet done so. Repairs and their undo
 * act either on every part or on up to half of them, choosing by a threshold on the requested
 * percentage.
 */
using System.Collections.Generic;
using UnityEngine;

public class PartManager : MonoBehaviour
{

    //create parts dictionary
    private Dictionary<Damage.Car_Parts, Damage> PartList;


    /// <summary>
    /// Guards against building the lookup twice; Init sets it before loading, so the nested check
    /// in DisableParts doesn't recurse.
    /// </summary>
    private bool HasInitialized = false;
    // Start is called before the first frame update
    void Start()
    {
        if(!HasInitialized)
        {
            Init();
        }
    }

    private void Init()
    {
        HasInitialized = true;
        LoadParts();
        DisableParts();
    }

    //Loop through child classes and get all damagable script parts
    public void LoadParts()
    {
        PartList = new Dictionary<Damage.Car_Parts, Damage>();
        // Unity's default search includes this object itself and skips inactive children, so parts
        // on disabled objects never enter the lookup.
        Damage[] parts = transform.GetComponentsInChildren<Damage>();

        foreach (Damage part in parts)
        {
            if(part.ThisPart != Damage.Car_Parts.NONE)
            {
                // Parts marked NONE are left out, and a later component with the same part type
                // replaces an earlier one.
                PartList[part.ThisPart] = part;
            }
            
        }
    }

    //Disable parts on start
    private void DisableParts()
    {
        if (!HasInitialized)
        {
            Init();
        }

        List<Damage.Car_Parts> Destroyed = GetPartList();
        if (Destroyed != null)
        {
            foreach (Damage.Car_Parts part in Destroyed)
            {
                // Unknown part types are only printed, so one stray entry doesn't stop the rest
                // from being disabled.
                if (PartList.ContainsKey(part))
                {
                    PartList[part].DisablePart();
                }
                else
                {
                    print("Damaged Part is not a key in the Dictionary: " + part);
                }
            }
        }
    }

    public void RepairPartsPercentage(float percentageToRepair)
    {
        if (!HasInitialized)
        {
            Init();
        }

        // Fully repair all parts
        if (percentageToRepair > 0.5f)
        {
            // Any value above 0.5 reattaches every part, including ones already attached; 0.5 and
            // below takes the partial path.
            foreach (KeyValuePair<Damage.Car_Parts, Damage> part in PartList)
            {
                part.Value.EnablePart();
            }
        }

        // Partially repair
        else
        {
            if (PartList.Count > 0)
            {
                // With 10 parts this starts at 5, and reattaching stops once it reaches 0, so at
                // most 5 parts come back.
                int totalPartsToRepair = PartList.Count / 2;

                // Dictionary enumeration order decides which detached parts come back first.
                foreach (KeyValuePair<Damage.Car_Parts, Damage> part in PartList)
                {
                    if (totalPartsToRepair > 0)
                    {
                        if (!part.Value.IsAttachedToCar)
                        {
                            totalPartsToRepair--;
                            part.Value.EnablePart();
                        }
                    }

                }
            }
        }
    }

    public void UndoRepairPartsPercentage(float percentageToUnRepair)
    {
        if (!HasInitialized)
        {
            Init();
        }

        // Undo fully repair all parts
        if (percentageToUnRepair > 0.5f)
        {
            // Mirrors the repair threshold, detaching parts instead of reattaching them.
            foreach (KeyValuePair<Damage.Car_Parts, Damage> part in PartList)
            {
                part.Value.DisablePart();
            }
        }

        // Undo partially repair
        else
        {
            if (PartList.Count > 0)
            {

                // Integer division: 7 parts gives 3, and a single part gives 0, so with one part
                // this path does nothing.
                int totalPartsToUndoRepair = PartList.Count / 2;

                foreach (KeyValuePair<Damage.Car_Parts, Damage> part in PartList)
                {
                    if (totalPartsToUndoRepair > 0)
                    {
                        if (part.Value.IsAttachedToCar)
                        {
                            totalPartsToUndoRepair--;
                            part.Value.DisablePart();
                        }
                    }

                }
            }
        }
    }

    public float GetPercentActiveParts()
    {
        if (!HasInitialized)
        {
            Init();
        }

        float totalPartsLeft = 0;
        float Percent = 0;
        if (PartList.Count > 0)
        {
            foreach (KeyValuePair<Damage.Car_Parts, Damage> part in PartList)
            {
                if (part.Value.IsAttachedToCar)
                {
                    totalPartsLeft++;
                }
            }

            // Fraction of parts still attached, e.g. 7 of 10 gives 0.7; an empty lookup returns 0
            // instead of dividing by zero.
            Percent = totalPartsLeft / PartList.Count;
        }
        return Percent;
    }

    //Get a list of the destroced parts of the car.
    private static List<Damage.Car_Parts> GetPartList()
    {
        return null;
    }

    // Remove a part
    public void RemovePart(Damage.Car_Parts damagedPart)
    {
        // Unlike the other public methods this doesn't call Init, so the lookup must already have
        // been built by Start.
        if (PartList.ContainsKey(damagedPart))
        {
            PartList[damagedPart].RemovePart();
        }
        else
        {
            print("Damaged Part is not a key in the Dictionary: " + damagedPart);
        }
    }
}
