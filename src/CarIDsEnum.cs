/// <summary>
/// Its only member is the not-yet-assigned marker, with value -1.
/// </summary>
public enum CarIDsEnum
{
    NotYetAssigned = -1,
}
