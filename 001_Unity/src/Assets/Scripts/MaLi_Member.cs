/*
 * Member record. The constructor narrows the long serial to int with an unchecked cast and leaves
 * every other field at its default.
 */
using System;
using UnityEngine;

[Serializable]
public struct MaLi_Member
{
    public int M_Sn;

    public string M_Id;

    public string NikeName;

    public int Lv;

    public int Exp;

    public int SerialNo;

    public int SCoin;

    public int BuyCoin;
    public MaLi_Member(long M_Sn) : this()
    {
        this.M_Sn = (int)M_Sn;
    }
}
