/*
 * Serializable record of name and number lists, an equipment position, gold, level and ID; Init
 * fills it with fixed values, and Save passes the whole object to the DBHelper singleton under the
 * key "UserData".
 */
using System;
using System.Collections.Generic;

using IxdeZo.Data;

using FensaVel.Helper;
using UnityEngine;

[Serializable]
public class UserData
{
    #region filed

    #region array
    public List<string> Names = new List<string>();
    public List<int> Numbers = new List<int>();
    public EquipPos pos;
    #endregion

    public int Gold;

    private int id;
    #endregion

    #region property
    public int Level
    {
        get;
        private set;
    }

    public int ID
    {
        get
        {
            return this.id;
        }
        set
        {
            this.id = value;
        }
    }
    #endregion

    #region method

    /// <summary>
    /// Appends to the lists rather than replacing them, so each extra call adds duplicate entries.
    /// </summary>
    public void Init()
    {
        Names.Add("tester1");
        Names.Add("tester2");
        this.Level = 10;
        this.Gold = 100;
        this.ID = 20;

        pos = EquipPos.Armour;
        Numbers.Add(0);
    }

    public void Save()
    {
        MonoSingleton<DBHelper>.Instance.SavePlayerPrefs("UserData", this);
    }

    public void Load()
    {
    }
    #endregion
}
