/*
 * Per-machine record. MaLiData holds an array of these in MaLiMa and a single one in MyMaLiMa.
 */
using System;
using UnityEngine;

[Serializable]
public struct MaLiMa_Struct
{
    public int CM_No;

    public int CM_Type;

    public string CM_NikeName;

    public int CM_Light_A;

    public int CM_Light_B;

    public int CM_JPA;

    public int CM_JPB;

    public int Hold_Time;

    public int M_Sn;

    public int Credit;
}
