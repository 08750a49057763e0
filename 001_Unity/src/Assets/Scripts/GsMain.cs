/*
 * Keeps its object alive across scene loads. On Start it adds a UnityADS component and exposes it
 * through static fields here and in MyTools.
 */
using System;
using UnityEngine;

[Serializable]
public class GsMain : MonoBehaviour
{
    [NonSerialized]
    public static UnityADS MyUnityADS;
    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
    }
    public virtual void Start()
    {
        GsMain.MyUnityADS = this.gameObject.AddComponent<UnityADS>();
        MyTools.MyUnityADS = GsMain.MyUnityADS;
    }
    public virtual void Update()
    {
    }
}
