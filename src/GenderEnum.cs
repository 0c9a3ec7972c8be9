/// <summary>
/// Lists gender values; Unknown is first, so it is the default value.
/// </summary>
public enum GenderEnum
{
    Unknown,
    Male,
    Female
}
