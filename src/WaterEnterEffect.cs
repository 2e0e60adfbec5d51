using UnityEngine;

public class WaterEnterEffect : MonoBehaviour
{

    public GameObject parti;
    public GameObject plyi;
    public GameObject clonl;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        // Spawns a new copy of parti every frame; each copy is destroyed after one particle
        // duration.
        clonl = Instantiate(parti, gameObject.transform.position, Quaternion.identity) as GameObject;
        Destroy(clonl, parti.GetComponent<ParticleSystem>().duration);
    }


}
