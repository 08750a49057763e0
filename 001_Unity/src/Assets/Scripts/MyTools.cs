/*
 * Holds one static UnityADS reference that scripts share instead of looking the component up.
 */
using System;
using UnityEngine;

[Serializable]
public class MyTools : MonoBehaviour
{
    [NonSerialized]
    public static UnityADS MyUnityADS;
}
