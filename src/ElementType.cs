/// <summary>
/// Seven element kinds with explicit values 0 to 6.
/// </summary>
public enum ElementType
{
    Body = 0,
    Equip = 1,
    Head = 2,
    Leg = 3,
    Backpack = 4,
    Weapon = 5,
    Scarf = 6
}
