/*
 * Represents one adventure board cell: an Id plus a type parsed from its name, with an empty check
 * and a sprite name built from the type's numeric value.
 */
using System;
using UnityEngine;

namespace IxdeZo.Data
{
    [XLua.Hotfix]
    public class AdventureGrid
    {
        public AdvGridType GridType;
        public int GridId;

        public AdventureGrid(int gridId, string gridType)
        {
            GridId = gridId;
            // Enum.Parse throws for a name that is not an AdvGridType member.
            GridType = (AdvGridType)Enum.Parse(typeof (AdvGridType), gridType);
        }

        public bool IsEmpty
        {
            get { return GridType == AdvGridType.Empty; }
        }

        public string SpriteName
        {
            get
            {
                return "5.9_11_" + (int)GridType;
            }
        }
    }
}
