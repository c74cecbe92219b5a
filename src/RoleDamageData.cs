using System;

/// <summary>
/// A damage dealt to a role, passed by value to the Lua handlers.
/// </summary>
public struct RoleDamageData
{
}
