/*
 * Simulates and draws a crowd on the GPU from placed marker objects. Start snaps each marker to
 * the FieldMapper terrain height and picks its speeds, wait time, hop timings, colour and a
 * destination near the closest safe zone. It then hides the marker and uploads these values into
 * compute buffers. InitializeBuffers copies the compute shader and material and builds the
 * indirect draw arguments. It also fills a per-instance MeshProperties buffer bound to both. Each
 * Update derives the car's speed and velocity, re-sends every kernel parameter, dispatches CSMain
 * and draws all instances from that shared buffer, and OnDestroy releases the buffers.
 */
using UnityEngine;


public class CrowdMotivator : MonoBehaviour
{
    //Settings
    [Space(10)]
    [Header("Terrain Settings")]
    public FieldMapper _mapper;
    [Header("Instanced Mesh")]
    public Mesh _mesh;
    public ComputeShader _compute;
    public Material _material;
    [Space(10)]

    public BoxCollider[] _safeZones;
    /// <summary>
    /// Markers only: their transforms seed the instances and they are deactivated in Start; the
    /// length fixes the crowd size and every buffer length.
    /// </summary>
    public GameObject[] _crowdPeople;
    /// <summary>
    /// Culling bounds for the draw are this size on each axis, centered on this object, so
    /// instances outside them may be culled.
    /// </summary>
    public float _range = 10.0f;
    public bool _debug = false;

    public MyCustomSettings _settings;
    public CrowdColorSettings _colorSettings;

    private ComputeBuffer _colorBuffer;
    private ComputeBuffer _originBuffer;
    private ComputeBuffer _waitBuffer;
    private ComputeBuffer _finalBuffer;
    private ComputeBuffer _speedBuffer;
    private ComputeBuffer _terrainData;
    private ComputeBuffer _meshPropertiesBuffer;
    private ComputeBuffer _argsBuffer;
    private ComputeBuffer _hopBuffer;

    [Space(10)]
    [Header("Car Settings")]

    public Transform _car;
    private Quaternion[] _crowdOriginsRotations;

    private bool[] _crowdSafe;
    private float _calculatedCarSpeed;

    private Vector3 _lastPosition;
    /// <summary>
    /// Holds the car's velocity over the last frame: the direction of movement times
    /// _calculatedCarSpeed.
    /// </summary>
    private Vector3 _averageSpeed;
    private Vector4[] _hopData;
    private Vector4[] _crowdOriginsPositions;
    private Vector4[] _localOffsets;
    private Color[] _colors;
    private float[] _crowdAlphaValues;
    /// <summary>
    /// x is the wait time chosen in Start; y stays zero here.
    /// </summary>
    private Vector2[] _waitTimes;
    /// <summary>
    /// x is walking speed, y is reset speed times _crowdResetSpeed.z, and z and w are zero.
    /// </summary>
    private Vector4[] _crowdSpeeds;
    private Vector4[] _crowdFinalPositions;
    private Matrix4x4[] _matrices;
    
    private MaterialPropertyBlock block;
    private int _crowdSize;
    private Bounds _bounds;

    /// <summary>
    /// Per-instance record read through one buffer by kernel and material; Size() must equal these
    /// fields' packed size in this order: 16+4+1+4+4 = 29 floats, 116 bytes.
    /// </summary>
    private struct MeshProperties
    {
        public Matrix4x4 mat;
        public Vector4 offset;
        public float alpha;
        public Vector4 color;
        public Vector4 data2;

        public static int Size()
        {
            return
                sizeof(float) * 4 * 4 +     //matrix
                sizeof(float) * 4 + //offset
                sizeof(float) +    //alpha
                sizeof(float) * 4 + //color
                sizeof(float) * 4;  //data2
        }
    }

    private MeshProperties[] _properties;
    /// <summary>
    /// Property ID used to bind the same properties buffer to both the kernel and the material.
    /// </summary>
    private int _handle;
    private MaterialPropertyBlock _materialBlock;
    private int _kernel;

    void Start()
    {
        // Replaces any inspector value with the player object, which must exist when Start runs.
        _car = GameEntryPoint.EventManager.playerManager.PlayerObject.transform;
        // Setup allocates the height grid and GenerateField fills it; both must come before
        // GetYValues and AdjustYPosition below.
        _mapper.Setup();
        _mapper.GenerateField();

        _materialBlock = new MaterialPropertyBlock();
        // Starting from the car's current position makes the first frame's measured speed zero
        // instead of a jump from the origin.
        _lastPosition = _car.position;

        _materialBlock.SetInt("Differentiator", GetInstanceID() + name.GetHashCode());
        _handle = Shader.PropertyToID("_Properties");

        _crowdSize = _crowdPeople.Length;

        //buffer initialization
        _originBuffer = new ComputeBuffer(_crowdSize, 4 * 4);
        _finalBuffer = new ComputeBuffer(_crowdSize, 4 * 4);
        _speedBuffer = new ComputeBuffer(_crowdSize, 4 * 4);
        _colorBuffer = new ComputeBuffer(_crowdSize, 4 * 4);
        _waitBuffer = new ComputeBuffer(_crowdSize, 2 * 4);
        _hopBuffer = new ComputeBuffer(_crowdSize, 4 * 4);

        _crowdOriginsPositions = new Vector4[_crowdSize];
        _waitTimes = new Vector2[_crowdSize];
        _crowdFinalPositions = new Vector4[_crowdSize];
        _localOffsets = new Vector4[_crowdSize];
        _crowdAlphaValues = new float[_crowdSize];
        _crowdSpeeds = new Vector4[_crowdSize];
        _crowdSafe = new bool[_crowdSize];
        _matrices = new Matrix4x4[_crowdSize];
        _colors = new Color[_crowdSize];
        _bounds = new Bounds(transform.position, Vector3.one * (_range + 1));
        _hopData = new Vector4[_crowdSize];
        var hDatas = _mapper.GetYValues();
        // One float per grid cell, _divisions squared entries, described to the kernel by _space,
        // _origin and _divisions.
        _terrainData = new ComputeBuffer(hDatas.Length, 1 * 4);
        _terrainData.SetData(hDatas);
        for (int i = 0; i < _crowdSize; i++)
        {
            // Snapping happens before the position is recorded as origin and put in the matrix, so
            // both use terrain height.
            _mapper.AdjustYPosition(_crowdPeople[i]);
            _crowdAlphaValues[i] = 0;
            _localOffsets[i] = Vector3.zero;
            // x picks a walking speed in the range, e.g. range (1, 3) with Random.value 0.5 gives
            // 2; y is a reset speed scaled by z.
            _crowdSpeeds[i] = new Vector4(
                Mathf.Lerp(
                    _settings._crowdSpeedRange.x,
                    _settings._crowdSpeedRange.y,
                    Random.value),
                Mathf.Lerp(
                    _settings._crowdResetSpeed.x,
                    _settings._crowdResetSpeed.y,
                    Random.value) * _settings._crowdResetSpeed.z,0,0);
            _crowdOriginsPositions[i] = _crowdPeople[i].transform.position;

            // A random yaw on top of the marker rotation keeps instances from all facing one way.
            _matrices[i] = Matrix4x4.TRS(
                _crowdPeople[i].transform.position,
                _crowdPeople[i].transform.rotation * Quaternion.Euler(0, Random.value * 360, 0)
                , _crowdPeople[i].transform.lossyScale);

            //x-hopping when idle, y-hoptimer, z-ignore
            _hopData[i] = new Vector4(Random.Range(0, 2), Random.Range(_settings._crowdHopTime.x, _settings._crowdHopTime.y), 1, Random.Range(_settings._crowdHopTime.x, _settings._crowdHopTime.y));

            // With no usable safe zone this is the start position itself.
            _crowdFinalPositions[i] = CalculateClosestSafeZonePosition(_crowdPeople[i].transform.position);
            // lrandomness lies in [0, _randomness]; srandomness is a random direction no longer
            // than lrandomness.
            var lrandomness = Random.value * _settings._randomness;
            var srandomness = Random.insideUnitSphere * _settings._randomness;
            srandomness = srandomness.normalized * Mathf.Min(lrandomness, srandomness.magnitude);

            // Pushes the destination further along origin-to-destination by lrandomness and adds
            // srandomness with y zeroed by Mul; e.g. origin (0,0,0), zone point (10,0,0),
            // lrandomness 2 gives (12,0,0) plus horizontal jitter. An origin already on the
            // destination normalizes to zero and gets jitter only.
            _crowdFinalPositions[i] += (_crowdFinalPositions[i] - _crowdOriginsPositions[i]).normalized * lrandomness + Mul(srandomness, new Vector4(1, 0, 1));
            _crowdSafe[i] = false;
            // From here the crowd exists only as GPU instances.
            _crowdPeople[i].gameObject.SetActive(false);
            // Each person samples the colour gradient at a random point.
            _colors[i] = _colorSettings._color.Evaluate(Random.value);
            _waitTimes[i].x = Mathf.Lerp(_settings._crowdWaitRange.x, _settings._crowdWaitRange.y, Random.value);
        }

        _hopBuffer.SetData(_hopData);
        _finalBuffer.SetData(_crowdFinalPositions);
        _colorBuffer.SetData(_colors);
        _originBuffer.SetData(_crowdOriginsPositions);
        _waitBuffer.SetData(_waitTimes);
        _speedBuffer.SetData(_crowdSpeeds);
        InitializeBuffers();
    }
    void InitializeBuffers()
    {
        // Copies keep several motivators from sharing one compute shader's and material's
        // parameters and bound buffers.
        _compute = Instantiate(_compute);
        _kernel = _compute.FindKernel("CSMain");

        _material = new Material(_material);

        // Standard indirect layout: index count per instance, instance count, start index, base
        // vertex, start instance (left 0).
        uint[] lArgs = new uint[5] { 0, 0, 0, 0, 0 };
        lArgs[0] = _mesh.GetIndexCount(0);
        lArgs[1] = (uint)_crowdSize;
        lArgs[2] = _mesh.GetIndexStart(0);
        lArgs[3] = _mesh.GetBaseVertex(0);
        // One element of five uints; the IndirectArguments type is required for
        // DrawMeshInstancedIndirect.
        _argsBuffer = new ComputeBuffer(1, lArgs.Length * sizeof(uint), ComputeBufferType.IndirectArguments);
        _argsBuffer.SetData(lArgs);

        _properties = new MeshProperties[_crowdSize];
        MeshProperties lTemp = new MeshProperties();
        // Alpha starts at 0 and colour at white here; the chosen colours travel separately in
        // _colorBuffer.
        for (int i = 0; i < _crowdSize; ++i)
        {
            lTemp.mat = _matrices[i];
            lTemp.data2 = Vector4.zero;
            lTemp.offset = _localOffsets[i];
            lTemp.alpha = _crowdAlphaValues[i];
            lTemp.color = Color.white;
            _properties[i] = lTemp;
        }

        _meshPropertiesBuffer = new ComputeBuffer(_crowdSize, MeshProperties.Size());
        _meshPropertiesBuffer.SetData(_properties);

        // Binding one buffer to both means whatever the kernel writes is what the material reads
        // when drawing, with no CPU copy.
        _compute.SetBuffer(_kernel, _handle, _meshPropertiesBuffer);
        _material.SetBuffer(_handle, _meshPropertiesBuffer);
    }
    /// <summary>
    /// Measures the distance from start to each zone's ClosestPoint and keeps the nearest; a start
    /// inside a box returns start itself.
    /// </summary>
    Vector3 CalculateClosestSafeZonePosition(Vector3 start)
    {
        float min = float.MaxValue;
        Vector3 closest = start;
        if (_safeZones != null)
        {
            for (int i = 0; i < _safeZones.Length; i++)
            {
                if (_safeZones[i] == null)
                    continue;
                Vector3 localP = _safeZones[i].ClosestPoint(start);
                float lmagnitude = (start - localP).magnitude;
                if (min > lmagnitude)
                {
                    closest = localP;
                    min = lmagnitude;
                }
            }
        }
        return closest;
    }

    /// <summary>
    /// Component-wise product, used here with (1,0,1,0) to drop y and w.
    /// </summary>
    Vector4 Mul(Vector4 a, Vector4 b)
    {
		   return new Vector4(a.x * b.x, a.y * b.y, a.z * b.z,a.w * b.w);
		}

    /// <summary>
    /// Every ComputeBuffer created in Start and InitializeBuffers is released here so GPU memory is
    /// not leaked when the component goes away.
    /// </summary>
    void OnDestroy()
    {
        if (_meshPropertiesBuffer != null)
            _meshPropertiesBuffer.Release();
        _meshPropertiesBuffer = null;

        if (_argsBuffer != null)
            _argsBuffer.Release();
        _argsBuffer = null;


        if (_originBuffer != null)
            _originBuffer.Release();

        if (_finalBuffer != null)
            _finalBuffer.Release();

        if (_speedBuffer != null)
            _speedBuffer.Release();

        if (_colorBuffer != null)
            _colorBuffer.Release();

        if (_waitBuffer != null)
            _waitBuffer.Release();

        if (_terrainData != null)
            _terrainData.Release();

           if (_hopBuffer != null)
            _hopBuffer.Release();
            
    }

    /// <summary>
    /// Runs each frame: sets all parameters and buffers on the kernel, dispatches, then rebinds the
    /// properties buffer on the material.
    /// </summary>
    void UpdateIndirectProperties()
    {
        //UPDATING UNCHANGED VALUE

        _compute.SetInt("_count", _crowdSize);

        _compute.SetFloat("_selfAvoidence", _settings._selfAvoidence);

        _compute.SetFloat("_falloff", _settings._falloff);

        _compute.SetVector("_carPosition", _car.transform.position);

        _compute.SetFloat("_maxCarSpeed", _settings._maxCarSpeed);


        _compute.SetFloat("_deltaTime", Time.deltaTime);

        _compute.SetVector("_carRight", _car.right);

        _compute.SetFloat("_avoidanceDistance", _settings._avoidanceDistance);

        _compute.SetFloat("_avoidanceDistance2", _settings._avoidanceDistance2);

        _compute.SetFloat("_avoidanceDampening", _settings._avoidanceDamping);

        _compute.SetFloat("_carAvoidenceSpeed", _settings._carAvoidenceSpeed);

        _compute.SetFloat("_lookaheadDistance", _settings._lookaheadDistance);

        _compute.SetFloat("_lookaheadAvoidenceDistance", _settings._lookaheadAvoidenceDistance);

        _compute.SetFloat("_lookaheadAvoidenceStrength", _settings._lookaheadAvoidenceStrength);


        _compute.SetBuffer(_kernel, "_Origins", _originBuffer);

        _compute.SetBuffer(_kernel, "_FinalPositions", _finalBuffer);

        _compute.SetBuffer(_kernel, "_TerrainData", _terrainData);

        _compute.SetBuffer(_kernel, "_Color", _colorBuffer);

        // Grid spacing, corner and size describe how _TerrainData is laid out.
        _compute.SetFloat("_space", _mapper._space);

        _compute.SetVector("_origin", _mapper.transform.position);

        _compute.SetInt("_divisions", _mapper._divisions);

        //UPDATING NEW VALUE AFTERWARDS
        _compute.SetFloat("_averageCarSpeed", _calculatedCarSpeed);

        _compute.SetBuffer(_kernel, "_Speeds", _speedBuffer);

        _compute.SetBuffer(_kernel, "_WaitData", _waitBuffer);

        _compute.SetVector("_carVelocity", _averageSpeed);

        _compute.SetFloat("_dynamicFalloff", _settings._dynamicFalloff);

        _compute.SetFloat("_fear", _settings._fear);

        // Names are matched by string in the kernel, so renaming either side leaves the value
        // unset without error.
        _compute.SetFloat("_spead", _settings._spread);

        _compute.SetFloat("_speadMin", _settings._spreadMin);

        _compute.SetFloat("_maxCarSpeedAvoidance", _settings._maxCarSpeedAvoidance);
        
        _compute.SetBuffer(_kernel, "_hopData", _hopBuffer);
        _compute.SetFloat("_hopSpeed", _settings._hopSpeed);
        _compute.SetFloat("_hopHeight", _settings._hopHeight);

        // Dispatches _crowdSize thread groups along x.
        _compute.Dispatch(_kernel, _crowdSize, 1, 1);

        _material.SetBuffer(_handle, _meshPropertiesBuffer);
    }
    void Update()
    {
        // Speed from one frame's displacement, e.g. 0.5 units in 0.02 s gives 25 units per second.
        _calculatedCarSpeed = (_car.position - _lastPosition).magnitude / Time.deltaTime;
        // Zero displacement normalizes to zero, so velocity is zero when the car has not moved.
        _averageSpeed = (_car.position - _lastPosition).normalized * _calculatedCarSpeed;

        // Rebuilt each frame so the culling bounds follow this object.
        _bounds = new Bounds(transform.position, Vector3.one * (_range + 1));
        UpdateIndirectProperties();
        // Stored after the dispatch so the next frame measures displacement since this one.
        _lastPosition = _car.position;
        Graphics.DrawMeshInstancedIndirect(_mesh, 0, _material, _bounds, _argsBuffer, 0, _materialBlock, UnityEngine.Rendering.ShadowCastingMode.On, true);
    }

}
