// Stand-in for Vegetation Studio Pro (AwesomeTechnologies.VegetationSystem): the vegetation system keeps its render and distance settings and its sun light.
using UnityEngine;

namespace AwesomeTechnologies.VegetationSystem
{
    public class VegetationRenderSettings
    {
        public bool DisableInstncedIndirectOsx;
    }

    public class VegetationSettings
    {
        public float PlantDistance = 200f;
        public float AdditionalTreeMeshDistance = 300f;
        public float AdditionalBillboardDistance = 500f;
        public float GrassDensity = 1f;
        public float PlantDensity = 1f;
    }

    public class VegetationSystemPro : MonoBehaviour
    {
        public bool LoadPotentialVegetationCells = true;
        public VegetationRenderSettings VegetationRenderSettings = new VegetationRenderSettings();
        public VegetationSettings VegetationSettings = new VegetationSettings();
        public float WindSpeedFactor = 1f;
        public Light SunDirectionalLight;

        // Nothing is drawn, so a refresh has nothing to rebuild.
        public void RefreshVegetationSystem()
        {
        }
    }
}
