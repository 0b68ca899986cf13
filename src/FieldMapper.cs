/*
 * Samples terrain heights on a square grid by raycasting down, and snaps objects to an
 * interpolated height from it. Cell (i, j) lies i*_space along +z and j*_space along -x from this
 * transform and is stored at i*_divisions + j. A missed ray stores this object's y. Setup must
 * allocate the array before GenerateField fills it, so changing _divisions needs both again. It
 * runs in edit mode and draws a cube at each sample when _debug is set.
 */
using UnityEngine;

[ExecuteAlways]
public class FieldMapper : MonoBehaviour
{
    //Settings
    public int _divisions = 10;
    public float _space = 1;
    public bool _debug = true;
    public bool _update = false;

    private float[] _yValues;

    public LayerMask _mask;
    public GameObject _target;

    public float[] GetYValues()
    {
        return _yValues;
    }

    /// <summary>
    /// Only reallocates; values stay zero until GenerateField runs, which Update does while _update
    /// is on.
    /// </summary>
    void OnValidate()
    {
        if (_update)
            Setup();
    }

    public void Setup()
    {
        _yValues = new float[_divisions * _divisions];
    }

    public void GenerateField()
    {
        if (_yValues == null)
            Setup();

        for (int i = 0; i < _divisions; i++)
        {
            for (int j = 0; j < _divisions; j++)
            {
                RaycastHit hit;
                // Rays start 20 above the cell and reach 100 down, so only ground from 20 above to
                // 80 below this object, on _mask layers, is hit.
                if (Physics.Raycast(transform.position + Vector3.forward * _space * i + Vector3.left * _space * j + Vector3.up * 20, Vector3.down, out hit, 100, _mask))
                {
                    _yValues[i * _divisions + j] = hit.point.y;
                }
                else
                {
                    _yValues[i * _divisions + j] = transform.position.y;
                }
            }
        }
    }
    void OnDrawGizmos()
    {
        if (_debug)
        {
            if (_yValues != null)
            {
                Gizmos.color = new Color(0, 1, 0.1f, 0.5f);
                for (int i = 0; i < _yValues.Length; i++)
                {
                    // Inverts the storage index: the row gives the z step and the column the -x
                    // step.
                    int z = i / _divisions;
                    int x = i % _divisions;
                    Vector3 pos = transform.position + Vector3.left * x * _space + z * Vector3.forward * _space;
                    pos.y = _yValues[i];
                    Gizmos.DrawCube(pos, Vector3.one);
                }
            }
        }
    }
    public void AdjustYPosition(GameObject g)
    {

        // InverseLerp clamps to [0,1]: XValue grows toward -x and ZValue toward +z over
        // _divisions*_space, so 0 or 1 means on or past an edge.
        float XValue = Mathf.InverseLerp(transform.position.x, transform.position.x - _space * _divisions, g.transform.position.x);
        float ZValue = Mathf.InverseLerp(transform.position.z, transform.position.z + _space * _divisions, g.transform.position.z);

        // -1 marks an axis inside the grid; otherwise it holds the clamped edge row or column.
        int clearX = -1;
        int clearZ = -1;
        float w = transform.position.y;
        if (XValue <= 0)
            clearX = 0;
        if (XValue >= 1)
            clearX = _divisions - 1;
        if (ZValue <= 0)
            clearZ = 0;
        if (ZValue >= 1)
            clearZ = _divisions - 1;
        //both

        if (clearX != -1 && clearZ != -1)
        {
            w = _yValues[Mathf.Clamp(clearZ * _divisions + clearX, 0, _divisions * _divisions - 1)];
        }
        else if (clearX != -1 && clearZ == -1)
        {
            //lerp at sides only
            int zFloor = Mathf.FloorToInt(ZValue * _divisions);
            // Ceil is capped at the last row so it stays in range.
            int zCeil = Mathf.Min(Mathf.CeilToInt(ZValue * _divisions), _divisions - 1);
            float sLerp = ZValue * _divisions - zFloor;
            w = Mathf.Lerp(_yValues[Mathf.Clamp(zFloor * _divisions + clearX, 0, _divisions * _divisions - 1)],
            _yValues[Mathf.Clamp(zCeil * _divisions + clearX, 0, _divisions * _divisions - 1)], sLerp);
        }
        else if (clearZ != -1 && clearX == -1)
        {
            //lerp at top bottom
            int xFloor = Mathf.FloorToInt(XValue * _divisions);
            int xCeil = Mathf.Min(Mathf.CeilToInt(XValue * _divisions), _divisions - 1);
            float sLerp = XValue * _divisions - xFloor;
            w = Mathf.Lerp(_yValues[Mathf.Clamp(clearZ * _divisions + xFloor, 0, _divisions * _divisions - 1)],
                   _yValues[Mathf.Clamp(clearZ * _divisions + xCeil, 0, _divisions * _divisions - 1)], sLerp);
        }
        else
        {
            //lerp all
            int zFloor = Mathf.FloorToInt(ZValue * _divisions);
            // Worked example with _divisions 10 and ZValue 0.57: zFloor 5, zCeil 6, zLerp 0.7.
            int zCeil = Mathf.Min(Mathf.CeilToInt(ZValue * _divisions), _divisions - 1);
            float zLerp = ZValue * _divisions - zFloor;
            //4points
            //x is top,z is left
            int xFloor = Mathf.FloorToInt(XValue * _divisions);
            int xCeil = Mathf.Min(Mathf.CeilToInt(XValue * _divisions), _divisions - 1);
            float xLerp = XValue * _divisions - xFloor;

            float a0 = _yValues[Mathf.Clamp(zCeil * _divisions + xFloor, 0, _divisions * _divisions - 1)];
            float a1 = _yValues[Mathf.Clamp(zCeil * _divisions + xCeil, 0, _divisions * _divisions - 1)];
            float a2 = _yValues[Mathf.Clamp(zFloor * _divisions + xFloor, 0, _divisions * _divisions - 1)];
            float a3 = _yValues[Mathf.Clamp(zFloor * _divisions + xCeil, 0, _divisions * _divisions - 1)];

            float v = Mathf.Lerp(a0, a1, xLerp);
            float b = Mathf.Lerp(a2, a3, xLerp);

            // Lerping v toward b by 1 - zLerp gives the zFloor row weight 1 - zLerp, so with zLerp
            // 0.7 the zCeil row weighs 0.7.
            w = Mathf.Lerp(v, b, 1 - zLerp);
        }

        //Bilinear interpolation
        g.transform.position = new Vector3(g.transform.position.x, w, g.transform.position.z);
    }

    /// <summary>
    /// Runs in edit mode too, re-sampling when _update is set or nothing is sampled yet,
    /// and snapping _target every frame.
    /// </summary>
    void Update()
    {
        // While _update is set this costs _divisions squared raycasts every frame.
        if (_update || _yValues == null)
            GenerateField();
        if (_target != null)
            AdjustYPosition(_target);
    }
}
