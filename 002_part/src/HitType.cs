/*
 * Lists six hit kinds by material, numbered 0 to 5, ending with GENERIC.
 */
using System;

[Serializable]
public enum HitType
{
    CONCRETE = 0,
	WOOD = 1,
	METAL = 2,
	OLD_METAL = 3,
	GLASS = 4,
	GENERIC = 5
}
