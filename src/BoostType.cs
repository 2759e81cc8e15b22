/// <summary>
/// Lists the two boost kinds, bombs and extra balls, as enum constants.
/// </summary>
public enum BoostType
{
    BOMB,
    EXTRA_BALLS
}
