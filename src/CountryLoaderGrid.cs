public class CountryLoaderGrid : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject prefab;
    public int numberToCreate;

    // Use this for initialization
    void Start()
    {
        Populate();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void Populate()
    {
        for (int i = 0; i < numberToCreate; i++)
        {
            // Runs once from Start; numberToCreate of zero or less creates nothing.
            Instantiate(prefab, gameObject.transform);
        }
    }
}
