using UnityEngine;

/// <summary>
/// Every reset creates a new helmet from the prefab as a child of this object.
/// </summary>
public class _helmet : MonoBehaviour
{
    
    GameObject _obj_helmet;
    public GameObject _prefab_helmet;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void _syokika()
    {
        if(_obj_helmet != null)
        {
            // The old copy goes first so no two helmets exist at the same time.
            Destroy(_obj_helmet);
        }
        _obj_helmet = Instantiate(_prefab_helmet, this.transform.position, this.transform.rotation, this.transform);
    }
}
