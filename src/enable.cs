using UnityEngine;

public class enable : MonoBehaviour
{
    public GameObject obj;
    void Start()
    {
        obj.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
