using System;

/// <summary>
/// A heal dealt to a role, passed by value to the Lua handlers.
/// </summary>
public struct RoleHealData
{
}
