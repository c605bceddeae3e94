/// <summary>
/// Holds the TypeSord choice that CardItem.CompareTo uses to compare by idSortType or by
/// idSortValue.
/// </summary>
public class SortCard
{
    public enum TypeSord
    {
        Type,
        Value
    }
}
